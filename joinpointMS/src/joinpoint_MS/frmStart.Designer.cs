using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
    public partial class frmStart : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The window, top to bottom: the title bar (quick Save, title, Help / minimize / maximize /
        /// close), the tab buttons (File, Start, Sample, View, Help), pnlMenu for the tab bars,
        /// and pnlJPFile for the session or output form. The File panel (pnlFileMenu) covers all
        /// below the title bar when the File tab is chosen: a left bar of buttons and the Open and
        /// Options pages. Colours of the bars are set by SetColor; the tab shading by SetMenuTabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Color primary = Module1.GetColor(ColorType.Primary);
            Color background = Module1.GetColor(ColorType.BackGround);
            Font uiFont = new Font("Segoe UI", 9F);
            Font headingFont = new Font("Segoe UI", 18F);

            this.imglistRecentFiles = new ImageList(this.components);
            this.dlgOpenFile = new OpenFileDialog();
            this.folderBrowserDialog = new FolderBrowserDialog();

            // ---- title bar ----
            this.pnlTitleBar = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.ToolLabelTitleBarApp = new ToolStripLabel();
            this.tsbSave = new ToolStripButton();
            this.tsbOpen = new ToolStripButton();
            this.tsbClose = new ToolStripButton();
            this.lblMainTitle = new Label();
            this.toolStripTopRight = new ToolStrip();
            this.toolButtonTitleBarHelp = new ToolStripButton();
            this.toolButtonTitleBarMinimize = new ToolStripButton();
            this.toolButtonTitleBarMaximize = new ToolStripButton();
            this.toolButtonTitleBarRestore = new ToolStripButton();
            this.toolButtonTitleBarClose = new ToolStripButton();
            this.pnlHideToolbarEdge = new Panel();

            this.toolStrip1.SuspendLayout();
            this.toolStripTopRight.SuspendLayout();
            this.pnlTitleBar.SuspendLayout();
            this.SuspendLayout();

            this.pnlTitleBar.Dock = DockStyle.Top;
            this.pnlTitleBar.Height = 32;
            this.pnlTitleBar.BackColor = primary;
            this.pnlTitleBar.Name = "pnlTitleBar";
            this.pnlTitleBar.MouseDown += new MouseEventHandler(this.pnlTitleBar_MouseDown);
            this.pnlTitleBar.DoubleClick += new EventHandler(this.pnlTitleBar_DoubleClick);

            this.ToolLabelTitleBarApp.ForeColor = Color.White;
            this.ToolLabelTitleBarApp.Name = "ToolLabelTitleBarApp";
            this.ToolLabelTitleBarApp.Click += new EventHandler(this.ToolLabelTitleBarApp_Click);
            SetTitleButton(this.tsbSave, "tsbSave", "Save", "Save");
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            this.tsbSave.EnabledChanged += new EventHandler(this.tsbSave_EnabledChanged);
            SetTitleButton(this.tsbOpen, "tsbOpen", "Open", "Open");
            this.tsbOpen.Visible = false;
            SetTitleButton(this.tsbClose, "tsbClose", "Close", "Close");
            this.tsbClose.Visible = false;
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            SetTitleStrip(this.toolStrip1, "toolStrip1", DockStyle.Left, primary);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.ToolLabelTitleBarApp, this.tsbSave, this.tsbOpen, this.tsbClose });

            SetTitleButton(this.toolButtonTitleBarHelp, "toolButtonTitleBarHelp", "?", "Help");
            this.toolButtonTitleBarHelp.Click += new EventHandler(this.toolButtonTitleBarHelp_Click);
            SetTitleButton(this.toolButtonTitleBarMinimize, "toolButtonTitleBarMinimize", "_", "Minimize");
            this.toolButtonTitleBarMinimize.Click += new EventHandler(this.toolButtonTitleBarMinimize_Click);
            SetTitleButton(this.toolButtonTitleBarMaximize, "toolButtonTitleBarMaximize", "[ ]", "Maximize");
            this.toolButtonTitleBarMaximize.Click += new EventHandler(this.toolButtonTitleBarMaximize_Click);
            // Restore shows while the window is maximized; MaximizeWindow toggles back.
            SetTitleButton(this.toolButtonTitleBarRestore, "toolButtonTitleBarRestore", "[=]", "Restore Down");
            this.toolButtonTitleBarRestore.Visible = false;
            this.toolButtonTitleBarRestore.Click += new EventHandler(this.toolButtonTitleBarMaximize_Click);
            SetTitleButton(this.toolButtonTitleBarClose, "toolButtonTitleBarClose", "X", "Close");
            this.toolButtonTitleBarClose.Click += new EventHandler(this.toolButtonTitleBarClose_Click);
            SetTitleStrip(this.toolStripTopRight, "toolStripTopRight", DockStyle.Right, primary);
            this.toolStripTopRight.Items.AddRange(new ToolStripItem[] { this.toolButtonTitleBarHelp, this.toolButtonTitleBarMinimize,
                this.toolButtonTitleBarMaximize, this.toolButtonTitleBarRestore, this.toolButtonTitleBarClose });

            this.lblMainTitle.Dock = DockStyle.Fill;
            this.lblMainTitle.BackColor = primary;
            this.lblMainTitle.ForeColor = Color.White;
            this.lblMainTitle.Font = uiFont;
            this.lblMainTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.MouseDown += new MouseEventHandler(this.lblMainTitle_MouseDown);
            this.lblMainTitle.TextChanged += new EventHandler(this.lblMainTitle_TextChanged);
            this.lblMainTitle.Click += new EventHandler(this.lblMainTitle_Click);
            this.lblMainTitle.DoubleClick += new EventHandler(this.lblMainTitle_DoubleClick);

            // The fill label is added first so that it takes what the two docked strips leave.
            this.pnlTitleBar.Controls.Add(this.lblMainTitle);
            this.pnlTitleBar.Controls.Add(this.toolStripTopRight);
            this.pnlTitleBar.Controls.Add(this.toolStrip1);

            this.pnlHideToolbarEdge.Dock = DockStyle.Top;
            this.pnlHideToolbarEdge.Height = 2;
            this.pnlHideToolbarEdge.BackColor = primary;
            this.pnlHideToolbarEdge.Name = "pnlHideToolbarEdge";

            // ---- tab buttons ----
            this.pnlMain = new Panel();
            this.pnlButtons = new Panel();
            this.btnTabFile = new Button();
            this.btnTabStart = new Button();
            this.btnTabSampleSession = new Button();
            this.btnTabView = new Button();
            this.btnTabHelp = new Button();
            this.lblUpdate = new Label();
            this.lblWhatsNew = new LinkLabel();
            this.llblUpdateAvailable = new LinkLabel();

            this.pnlMain.Dock = DockStyle.Top;
            this.pnlMain.Height = 30;
            this.pnlMain.BackColor = SystemColors.Window;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.MouseDown += new MouseEventHandler(this.pnlMain_MouseDown);
            this.pnlButtons.Dock = DockStyle.Left;
            this.pnlButtons.Width = 330;
            this.pnlButtons.Name = "pnlButtons";
            SetTabButton(this.btnTabFile, "btnTabFile", "File", 60, uiFont);
            this.btnTabFile.Click += new EventHandler(this.btnTabFile_Click);
            SetTabButton(this.btnTabStart, "btnTabStart", "Start", 70, uiFont);
            this.btnTabStart.Click += new EventHandler(this.btnTabStart_Click);
            SetTabButton(this.btnTabSampleSession, "btnTabSampleSession", "Sample", 70, uiFont);
            this.btnTabSampleSession.Click += new EventHandler(this.btnTabSampleSession_Click);
            SetTabButton(this.btnTabView, "btnTabView", "View", 60, uiFont);
            this.btnTabView.Click += new EventHandler(this.btnView_Click);
            SetTabButton(this.btnTabHelp, "btnTabHelp", "Help", 60, uiFont);
            this.btnTabHelp.Click += new EventHandler(this.btnTabHelp_Click);
            // Left-docked buttons line up from the last added, so File is added last.
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnTabHelp, this.btnTabView, this.btnTabSampleSession, this.btnTabStart, this.btnTabFile });

            // The update notices stay hidden: the update check is off.
            SetLabel(this.lblUpdate, "lblUpdate", "Update Available!", 640, 8, 110, 16, false);
            this.lblUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblUpdate.Click += new EventHandler(this.lblUpdate_Click);
            SetLabel(this.lblWhatsNew, "lblWhatsNew", "What's New?", 755, 8, 80, 16, false);
            this.lblWhatsNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblWhatsNew.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblWhatsNew_LinkClicked);
            SetLabel(this.llblUpdateAvailable, "llblUpdateAvailable", "A new version is available", 755, 8, 180, 16, false);
            this.llblUpdateAvailable.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.llblUpdateAvailable.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llblUpdateAvailable_LinkClicked);
            this.pnlMain.Controls.AddRange(new Control[] { this.pnlButtons, this.lblUpdate, this.lblWhatsNew, this.llblUpdateAvailable });

            // ---- tab bars and the file form ----
            this.pnlSeparatorTop = new Panel();
            this.pnlMenu = new Panel();
            this.pnlSeperatorBottom = new Panel();
            this.pnlJPFile = new Panel();

            SetSeparator(this.pnlSeparatorTop, "pnlSeparatorTop", DockStyle.Top);
            this.pnlMenu.Dock = DockStyle.Top;
            this.pnlMenu.Height = 62;
            this.pnlMenu.BackColor = SystemColors.Window;
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.MouseMove += new MouseEventHandler(this.pnlMenu_MouseMove);
            SetSeparator(this.pnlSeperatorBottom, "pnlSeperatorBottom", DockStyle.Top);
            this.pnlJPFile.Dock = DockStyle.Fill;
            this.pnlJPFile.BackColor = SystemColors.Window;
            this.pnlJPFile.Name = "pnlJPFile";
            this.pnlJPFile.Resize += new EventHandler(this.pnlJPFile_Resize);

            // ---- File panel ----
            this.pnlFileMenu = new Panel();
            this.pnlLeftBar = new Panel();
            this.panel2 = new Panel();
            this.btnFileBack = new Button();
            this.btnFileNew = new Button();
            this.btnFileOpen = new Button();
            this.btnFileSave = new Button();
            this.btnFileSaveAs = new Button();
            this.btnFilePrint = new Button();
            this.btnFileClose = new Button();
            this.btnFileOptions = new Button();
            this.pnlBlank = new Panel();

            this.pnlFileMenu.Location = new Point(0, 34);
            this.pnlFileMenu.Size = new Size(949, 707);
            this.pnlFileMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlFileMenu.BackColor = SystemColors.Window;
            this.pnlFileMenu.Name = "pnlFileMenu";
            this.pnlFileMenu.Visible = false;

            this.pnlLeftBar.Dock = DockStyle.Left;
            this.pnlLeftBar.Width = 140;
            this.pnlLeftBar.BackColor = primary;
            this.pnlLeftBar.Name = "pnlLeftBar";
            Button[] fileButtons = { this.btnFileBack, this.btnFileNew, this.btnFileOpen, this.btnFileSave, this.btnFileSaveAs, this.btnFilePrint, this.btnFileClose, this.btnFileOptions };
            string[] fileButtonTexts = { "<  Back", "New", "Open", "Save", "Save As", "Print", "Close", "Options" };
            for (int i = 0; i < fileButtons.Length; i++)
            {
                fileButtons[i].Name = "btnFile" + fileButtonTexts[i].Replace("<", "").Replace(" ", "");
                fileButtons[i].Text = "   " + fileButtonTexts[i];
                fileButtons[i].Location = new Point(0, 8 + i * 44 + (i > 0 ? 12 : 0));
                fileButtons[i].Size = new Size(140, 40);
                fileButtons[i].FlatStyle = FlatStyle.Flat;
                fileButtons[i].FlatAppearance.BorderSize = 0;
                fileButtons[i].BackColor = i == 0 ? primary : background;
                fileButtons[i].ForeColor = Color.White;
                fileButtons[i].Font = uiFont;
                fileButtons[i].TextAlign = ContentAlignment.MiddleLeft;
            }
            this.btnFileBack.Click += new EventHandler(this.btnFileBack_Click);
            this.btnFileNew.Click += new EventHandler(this.btnFileNew_Click);
            this.btnFileOpen.Click += new EventHandler(this.btnFileOpen_Click);
            this.btnFileSave.Click += new EventHandler(this.btnFileSave_Click);
            this.btnFileSaveAs.Click += new EventHandler(this.btnFileSaveAs_Click);
            this.btnFilePrint.Click += new EventHandler(this.btnFilePrint_Click);
            this.btnFileClose.Click += new EventHandler(this.btnFileClose_Click);
            this.btnFileOptions.Click += new EventHandler(this.btnFileOptions_Click);
            this.pnlLeftBar.Controls.AddRange(fileButtons);

            SetSeparator(this.panel2, "panel2", DockStyle.Left);
            this.pnlBlank.Dock = DockStyle.Fill;
            this.pnlBlank.BackColor = SystemColors.Window;
            this.pnlBlank.Name = "pnlBlank";

            // ---- File panel: Open page ----
            this.pnlOpen = new Panel();
            this.lblOpen = new Label();
            this.btnRecentFiles = new Button();
            this.btnRecentFolders = new Button();
            this.btnBrowse = new Button();
            this.pnlOpenVerticalSeperator = new Panel();
            this.pnlHeaderBar = new Panel();
            this.lblRecentHeader = new Label();
            this.pnlRecentFiles = new Panel();
            this.pnlRecentDirectories = new Panel();
            this.panel7 = new Panel();

            this.pnlOpen.Dock = DockStyle.Fill;
            this.pnlOpen.BackColor = SystemColors.Window;
            this.pnlOpen.Name = "pnlOpen";
            this.pnlOpen.Visible = false;
            SetLabel(this.lblOpen, "lblOpen", "Open", 20, 10, 200, 40, true);
            this.lblOpen.Font = headingFont;
            SetPageButton(this.btnRecentFiles, "btnRecentFiles", "Recent Files", 20, 60, 160, uiFont);
            this.btnRecentFiles.Click += new EventHandler(this.btnRecentFiles_Click);
            SetPageButton(this.btnRecentFolders, "btnRecentFolders", "Recent Folders", 20, 100, 160, uiFont);
            this.btnRecentFolders.Click += new EventHandler(this.btnRecentFolders_Click);
            SetPageButton(this.btnBrowse, "btnBrowse", "Browse...", 20, 140, 160, uiFont);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.pnlOpenVerticalSeperator.Location = new Point(192, 60);
            this.pnlOpenVerticalSeperator.Size = new Size(1, 600);
            this.pnlOpenVerticalSeperator.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlOpenVerticalSeperator.BackColor = SystemColors.ControlDark;
            this.pnlOpenVerticalSeperator.Name = "pnlOpenVerticalSeperator";

            this.pnlHeaderBar.Location = new Point(204, 60);
            this.pnlHeaderBar.Size = new Size(590, 30);
            this.pnlHeaderBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlHeaderBar.BackColor = SystemColors.MenuBar;
            this.pnlHeaderBar.Name = "pnlHeaderBar";
            this.lblRecentHeader.Dock = DockStyle.Fill;
            this.lblRecentHeader.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblRecentHeader.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRecentHeader.Name = "lblRecentHeader";
            this.lblRecentHeader.Text = "  Recent Files";
            this.pnlHeaderBar.Controls.Add(this.lblRecentHeader);

            SetRecentPanel(this.pnlRecentFiles, "pnlRecentFiles", true);
            this.pnlRecentFiles.MouseEnter += new EventHandler(this.pnlRecentFiles_MouseEnter);
            SetRecentPanel(this.pnlRecentDirectories, "pnlRecentDirectories", false);
            this.pnlRecentDirectories.MouseEnter += new EventHandler(this.pnlRecentDirectories_MouseEnter);

            // Recent files: ten rows of icon, name (bold), folder, time written and a separator.
            PictureBox[] fileIcons = { this.imgRecentFiles1 = new PictureBox(), this.imgRecentFiles2 = new PictureBox(), this.imgRecentFiles3 = new PictureBox(), this.imgRecentFiles4 = new PictureBox(), this.imgRecentFiles5 = new PictureBox(),
                this.imgRecentFiles6 = new PictureBox(), this.imgRecentFiles7 = new PictureBox(), this.imgRecentFiles8 = new PictureBox(), this.imgRecentFiles9 = new PictureBox(), this.imgRecentFiles10 = new PictureBox() };
            Label[] fileNames = { this.lblRecentFile1Name = new Label(), this.lblRecentFile2Name = new Label(), this.lblRecentFile3Name = new Label(), this.lblRecentFile4Name = new Label(), this.lblRecentFile5Name = new Label(),
                this.lblRecentFile6Name = new Label(), this.lblRecentFile7Name = new Label(), this.lblRecentFile8Name = new Label(), this.lblRecentFile9Name = new Label(), this.lblRecentFile10Name = new Label() };
            Label[] filePaths = { this.lblRecentFile1Path = new Label(), this.lblRecentFile2Path = new Label(), this.lblRecentFile3Path = new Label(), this.lblRecentFile4Path = new Label(), this.lblRecentFile5Path = new Label(),
                this.lblRecentFile6Path = new Label(), this.lblRecentFile7Path = new Label(), this.lblRecentFile8Path = new Label(), this.lblRecentFile9Path = new Label(), this.lblRecentFile10Path = new Label() };
            Label[] fileTimes = { this.lblRecentFilesTime1 = new Label(), this.lblRecentFilesTime2 = new Label(), this.lblRecentFilesTime3 = new Label(), this.lblRecentFilesTime4 = new Label(), this.lblRecentFilesTime5 = new Label(),
                this.lblRecentFilesTime6 = new Label(), this.lblRecentFilesTime7 = new Label(), this.lblRecentFilesTime8 = new Label(), this.lblRecentFilesTime9 = new Label(), this.lblRecentFilesTime10 = new Label() };
            Panel[] fileSeparators = { this.pnlRecentFilesSep1 = new Panel(), this.pnlRecentFilesSep2 = new Panel(), this.pnlRecentFilesSep3 = new Panel(), this.pnlRecentFilesSep4 = new Panel(), this.pnlRecentFilesSep5 = new Panel(),
                this.pnlRecentFilesSep6 = new Panel(), this.pnlRecentFilesSep7 = new Panel(), this.pnlRecentFilesSep8 = new Panel(), this.pnlRecentFilesSep9 = new Panel(), this.pnlRecentFilesSep10 = new Panel() };
            SetRecentRows(this.pnlRecentFiles, "RecentFile", fileIcons, fileNames, filePaths, fileTimes, fileSeparators, uiFont);
            EventHandler[] fileNameClicks = { this.lblRecentFile1Name_Click, this.lblRecentFile2Name_Click, this.lblRecentFile3Name_Click, this.lblRecentFile4Name_Click, this.lblRecentFile5Name_Click,
                this.lblRecentFile6Name_Click, this.lblRecentFile7Name_Click, this.lblRecentFile8Name_Click, this.lblRecentFile9Name_Click, this.lblRecentFile10Name_Click };
            EventHandler[] filePathClicks = { this.lblRecentFile1Path_Click, this.lblRecentFile2Path_Click, this.lblRecentFile3Path_Click, this.lblRecentFile4Path_Click, this.lblRecentFile5Path_Click,
                this.lblRecentFile6Path_Click, this.lblRecentFile7Path_Click, this.lblRecentFile8Path_Click, this.lblRecentFile9Path_Click, this.lblRecentFile10Path_Click };
            EventHandler[] fileNameEnters = { this.lblRecentFile1Name_MouseEnter, this.lblRecentFile2Name_MouseEnter, this.lblRecentFile3Name_MouseEnter, this.lblRecentFile4Name_MouseEnter, this.lblRecentFile5Name_MouseEnter,
                this.lblRecentFile6Name_MouseEnter, this.lblRecentFile7Name_MouseEnter, this.lblRecentFile8Name_MouseEnter, this.lblRecentFile9Name_MouseEnter, this.lblRecentFile10Name_MouseEnter };
            EventHandler[] filePathEnters = { this.lblRecentFile1Path_MouseEnter, this.lblRecentFile2Path_MouseEnter, this.lblRecentFile3Path_MouseEnter, this.lblRecentFile4Path_MouseEnter, this.lblRecentFile5Path_MouseEnter,
                this.lblRecentFile6Path_MouseEnter, this.lblRecentFile7Path_MouseEnter, this.lblRecentFile8Path_MouseEnter, this.lblRecentFile9Path_MouseEnter, this.lblRecentFile10Path_MouseEnter };

            // Recent folders: the same rows for the folders of the recent files.
            PictureBox[] dirIcons = { this.imgRecentDir1 = new PictureBox(), this.imgRecentDir2 = new PictureBox(), this.imgRecentDir3 = new PictureBox(), this.imgRecentDir4 = new PictureBox(), this.imgRecentDir5 = new PictureBox(),
                this.imgRecentDir6 = new PictureBox(), this.imgRecentDir7 = new PictureBox(), this.imgRecentDir8 = new PictureBox(), this.imgRecentDir9 = new PictureBox(), this.imgRecentDir10 = new PictureBox() };
            Label[] dirNames = { this.lblRecentDirectory1 = new Label(), this.lblRecentDirectory2 = new Label(), this.lblRecentDirectory3 = new Label(), this.lblRecentDirectory4 = new Label(), this.lblRecentDirectory5 = new Label(),
                this.lblRecentDirectory6 = new Label(), this.lblRecentDirectory7 = new Label(), this.lblRecentDirectory8 = new Label(), this.lblRecentDirectory9 = new Label(), this.lblRecentDirectory10 = new Label() };
            Label[] dirPaths = { this.lblRecentPath1 = new Label(), this.lblRecentPath2 = new Label(), this.lblRecentPath3 = new Label(), this.lblRecentPath4 = new Label(), this.lblRecentPath5 = new Label(),
                this.lblRecentPath6 = new Label(), this.lblRecentPath7 = new Label(), this.lblRecentPath8 = new Label(), this.lblRecentPath9 = new Label(), this.lblRecentPath10 = new Label() };
            Label[] dirTimes = { this.lblRecentDirectoryTime1 = new Label(), this.lblRecentDirectoryTime2 = new Label(), this.lblRecentDirectoryTime3 = new Label(), this.lblRecentDirectoryTime4 = new Label(), this.lblRecentDirectoryTime5 = new Label(),
                this.lblRecentDirectoryTime6 = new Label(), this.lblRecentDirectoryTime7 = new Label(), this.lblRecentDirectoryTime8 = new Label(), this.lblRecentDirectoryTime9 = new Label(), this.lblRecentDirectoryTime10 = new Label() };
            Panel[] dirSeparators = { this.pnlRecentDirectorySep1 = new Panel(), this.pnlRecentDirectorySep2 = new Panel(), this.pnlRecentDirectorySep3 = new Panel(), this.pnlRecentDirectorySep4 = new Panel(), this.pnlRecentDirectorySep5 = new Panel(),
                this.pnlRecentDirectorySep6 = new Panel(), this.pnlRecentDirectorySep7 = new Panel(), this.pnlRecentDirectorySep8 = new Panel(), this.pnlRecentDirectorySep9 = new Panel(), this.pnlRecentDirectorySep10 = new Panel() };
            SetRecentRows(this.pnlRecentDirectories, "RecentDirectory", dirIcons, dirNames, dirPaths, dirTimes, dirSeparators, uiFont);
            EventHandler[] dirNameClicks = { this.lblRecentDirectory1_Click, this.lblRecentDirectory2_Click, this.lblRecentDirectory3_Click, this.lblRecentDirectory4_Click, this.lblRecentDirectory5_Click,
                this.lblRecentDirectory6_Click, this.lblRecentDirectory7_Click, this.lblRecentDirectory8_Click, this.lblRecentDirectory9_Click, this.lblRecentDirectory10_Click };
            EventHandler[] dirPathClicks = { this.lblRecentPath1_Click, this.lblRecentPath2_Click, this.lblRecentPath3_Click, this.lblRecentPath4_Click, this.lblRecentPath5_Click,
                this.lblRecentPath6_Click, this.lblRecentPath7_Click, this.lblRecentPath8_Click, this.lblRecentPath9_Click, this.lblRecentPath10_Click };
            EventHandler[] dirNameEnters = { this.lblRecentDirectory1_MouseEnter, this.lblRecentDirectory2_MouseEnter, this.lblRecentDirectory3_MouseEnter, this.lblRecentDirectory4_MouseEnter, this.lblRecentDirectory5_MouseEnter,
                this.lblRecentDirectory6_MouseEnter, this.lblRecentDirectory7_MouseEnter, this.lblRecentDirectory8_MouseEnter, this.lblRecentDirectory9_MouseEnter, this.lblRecentDirectory10_MouseEnter };
            EventHandler[] dirPathEnters = { this.lblRecentPath1_MouseEnter, this.lblRecentPath2_MouseEnter, this.lblRecentPath3_MouseEnter, this.lblRecentPath4_MouseEnter, this.lblRecentPath5_MouseEnter,
                this.lblRecentPath6_MouseEnter, this.lblRecentPath7_MouseEnter, this.lblRecentPath8_MouseEnter, this.lblRecentPath9_MouseEnter, this.lblRecentPath10_MouseEnter };

            for (int i = 0; i < 10; i++)
            {
                fileNames[i].Click += fileNameClicks[i];
                filePaths[i].Click += filePathClicks[i];
                fileNames[i].MouseEnter += fileNameEnters[i];
                filePaths[i].MouseEnter += filePathEnters[i];
                dirNames[i].Click += dirNameClicks[i];
                dirPaths[i].Click += dirPathClicks[i];
                dirNames[i].MouseEnter += dirNameEnters[i];
                dirPaths[i].MouseEnter += dirPathEnters[i];
            }
            // Spare space below the ten folder rows.
            this.panel7.Location = new Point(0, 500);
            this.panel7.Size = new Size(10, 10);
            this.panel7.Name = "panel7";
            this.pnlRecentDirectories.Controls.Add(this.panel7);

            this.pnlOpen.Controls.AddRange(new Control[] { this.lblOpen, this.btnRecentFiles, this.btnRecentFolders, this.btnBrowse, this.pnlOpenVerticalSeperator,
                this.pnlHeaderBar, this.pnlRecentFiles, this.pnlRecentDirectories });

            // ---- File panel: Options page ----
            this.pnlOptions = new Panel();
            this.lblOptions = new Label();
            this.label1 = new Label();
            this.cmbNumThreads = new ComboBox();
            this.chkSplashScreen = new CheckBox();
            this.lblDefaultDirectory = new Label();
            this.edtUserDataDir = new TextBox();
            this.btnDefaultDirBrowse = new Button();
            this.chkEmpQFSMO = new CheckBox();
            this.btnTurnOnNags = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.btnHelp = new Button();

            this.pnlOptions.Dock = DockStyle.Fill;
            this.pnlOptions.BackColor = SystemColors.Window;
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Visible = false;
            SetLabel(this.lblOptions, "lblOptions", "Options", 20, 10, 200, 40, true);
            this.lblOptions.Font = headingFont;
            SetLabel(this.label1, "label1", "Number of threads:", 24, 70, 170, 20, true);
            this.label1.Font = uiFont;
            this.cmbNumThreads.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNumThreads.Location = new Point(200, 67);
            this.cmbNumThreads.Size = new Size(80, 23);
            this.cmbNumThreads.Name = "cmbNumThreads";
            this.cmbNumThreads.SelectedIndexChanged += new EventHandler(this.cmbNumThreads_SelectedIndexChanged);
            SetCheckBox(this.chkSplashScreen, "chkSplashScreen", "Show the splash screen at start-up", 24, 105, uiFont);
            this.chkSplashScreen.CheckedChanged += new EventHandler(this.chkSplashScreen_CheckedChanged);
            SetLabel(this.lblDefaultDirectory, "lblDefaultDirectory", "Default data folder:", 24, 142, 170, 20, true);
            this.lblDefaultDirectory.Font = uiFont;
            this.edtUserDataDir.Location = new Point(200, 139);
            this.edtUserDataDir.Size = new Size(400, 23);
            this.edtUserDataDir.Name = "edtUserDataDir";
            this.edtUserDataDir.TextChanged += new EventHandler(this.edtUserDataDir_TextChanged);
            SetPageButton(this.btnDefaultDirBrowse, "btnDefaultDirBrowse", "Browse...", 606, 137, 90, uiFont);
            this.btnDefaultDirBrowse.Height = 27;
            this.btnDefaultDirBrowse.Click += new EventHandler(this.btnDefaultDirBrowse_Click);
            SetCheckBox(this.chkEmpQFSMO, "chkEmpQFSMO", "Empirical quantile confidence intervals: final selected model only", 24, 178, uiFont);
            this.chkEmpQFSMO.CheckedChanged += new EventHandler(this.chkEmpQFSMO_CheckedChanged);
            SetPageButton(this.btnTurnOnNags, "btnTurnOnNags", "Turn On All Warning Messages", 24, 218, 240, uiFont);
            this.btnTurnOnNags.Click += new EventHandler(this.btnTurnOnNags_Click);
            SetPageButton(this.btnOk, "btnOk", "OK", 24, 280, 90, uiFont);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            SetPageButton(this.btnCancel, "btnCancel", "Cancel", 120, 280, 90, uiFont);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // The page's Help opens the same page as the title bar's Help: the options controls
            // while this page is shown.
            SetPageButton(this.btnHelp, "btnHelp", "Help", 216, 280, 90, uiFont);
            this.btnHelp.Click += new EventHandler(this.toolButtonTitleBarHelp_Click);
            this.pnlOptions.Controls.AddRange(new Control[] { this.lblOptions, this.label1, this.cmbNumThreads, this.chkSplashScreen, this.lblDefaultDirectory,
                this.edtUserDataDir, this.btnDefaultDirBrowse, this.chkEmpQFSMO, this.btnTurnOnNags, this.btnOk, this.btnCancel, this.btnHelp });

            // The three pages fill what the left bar leaves: Open or Options in front when shown,
            // the blank page behind them.
            this.pnlFileMenu.Controls.AddRange(new Control[] { this.pnlOpen, this.pnlOptions, this.pnlBlank, this.panel2, this.pnlLeftBar });

            // ---- dialogs ----
            this.imglistRecentFiles.ColorDepth = ColorDepth.Depth32Bit;
            this.imglistRecentFiles.ImageSize = new Size(32, 32);
            this.dlgOpenFile.Filter = "Session, Output and Template Files (*.jps, *.jpo, *.jpt)|*.jps;*.jpo;*.jpt|All Files (*.*)|*.*";
            this.dlgOpenFile.Multiselect = true;

            // ---- the window ----
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(949, 741);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmStart";
            // The File panel is first, so it lies over the rest; the top bars are docked from the
            // last added (the title bar) down.
            this.Controls.AddRange(new Control[] { this.pnlFileMenu, this.pnlJPFile, this.pnlSeperatorBottom, this.pnlMenu, this.pnlSeparatorTop,
                this.pnlMain, this.pnlHideToolbarEdge, this.pnlTitleBar });
            this.Load += new EventHandler(this.frmStart_Load);
            this.Shown += new EventHandler(this.frmStart_Shown);
            this.FormClosing += new FormClosingEventHandler(this.frmStart_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmStart_FormClosed);
            this.HelpRequested += new HelpEventHandler(this.frmStart_HelpRequested);

            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripTopRight.ResumeLayout(false);
            this.toolStripTopRight.PerformLayout();
            this.pnlTitleBar.ResumeLayout(false);
            this.ResumeLayout(false);
            // Docks the bars now, so that pnlJPFile has its real size before a session or output
            // form is anchored in it.
            this.PerformLayout();
        }

        private static void SetTitleStrip(ToolStrip strip, string name, DockStyle dock, Color backColor)
        {
            strip.Name = name;
            strip.Dock = dock;
            strip.AutoSize = false;
            strip.Height = 32;
            strip.Width = dock == DockStyle.Left ? 110 : 150;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            // Docked at a side a strip would stack its buttons vertically; the title bar keeps them in a row.
            strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            strip.CanOverflow = false;
            strip.RenderMode = ToolStripRenderMode.System;
            strip.BackColor = backColor;
        }

        private static void SetTitleButton(ToolStripButton button, string name, string text, string toolTip)
        {
            button.Name = name;
            button.Text = text;
            button.ToolTipText = toolTip;
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.ForeColor = Color.White;
        }

        private static void SetTabButton(Button button, string name, string text, int width, Font font)
        {
            button.Name = name;
            button.Text = text;
            button.Dock = DockStyle.Left;
            button.Width = width;
            button.Font = font;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.BackColor = SystemColors.Window;
        }

        private static void SetPageButton(Button button, string name, string text, int x, int y, int width, Font font)
        {
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, y);
            button.Size = new Size(width, 34);
            button.Font = font;
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = SystemColors.Window;
        }

        private static void SetLabel(Label label, string name, string text, int x, int y, int width, int height, bool visible)
        {
            label.Name = name;
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(width, height);
            label.Visible = visible;
        }

        private static void SetCheckBox(CheckBox box, string name, string text, int x, int y, Font font)
        {
            box.Name = name;
            box.Text = text;
            box.Location = new Point(x, y);
            box.Size = new Size(600, 24);
            box.Font = font;
        }

        private static void SetSeparator(Panel panel, string name, DockStyle dock)
        {
            panel.Name = name;
            panel.Dock = dock;
            panel.Size = new Size(1, 1);
            panel.BackColor = SystemColors.ControlDark;
        }

        private static void SetRecentPanel(Panel panel, string name, bool visible)
        {
            panel.Name = name;
            panel.Location = new Point(204, 92);
            panel.Size = new Size(590, 560);
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.AutoScroll = true;
            panel.BackColor = SystemColors.Window;
            panel.Visible = visible;
        }

        /// <summary>
        /// Lays out the ten rows of a recent list, 52 pixels each; the rows stay hidden until a
        /// file or folder fills them.
        /// </summary>
        private static void SetRecentRows(Panel panel, string name, PictureBox[] icons, Label[] names, Label[] paths, Label[] times, Panel[] separators, Font font)
        {
            for (int i = 0; i < names.Length; i++)
            {
                int y = i * 52;
                icons[i].Name = "img" + name + (i + 1);
                icons[i].Location = new Point(8, y + 10);
                icons[i].Size = new Size(32, 32);
                icons[i].SizeMode = PictureBoxSizeMode.StretchImage;
                SetLabel(names[i], "lbl" + name + (i + 1) + "Name", "", 48, y + 6, 360, 20, false);
                names[i].Font = new Font("Segoe UI", 9F, FontStyle.Bold);
                names[i].Cursor = Cursors.Hand;
                SetLabel(paths[i], "lbl" + name + (i + 1) + "Path", "", 48, y + 26, 360, 20, false);
                paths[i].Font = font;
                paths[i].ForeColor = SystemColors.GrayText;
                paths[i].Cursor = Cursors.Hand;
                SetLabel(times[i], "lbl" + name + "Time" + (i + 1), "", 420, y + 6, 150, 20, false);
                times[i].Font = font;
                separators[i].Name = "pnl" + name + "Sep" + (i + 1);
                separators[i].Location = new Point(8, y + 50);
                separators[i].Size = new Size(560, 1);
                separators[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                separators[i].BackColor = SystemColors.ControlLight;
                separators[i].Visible = false;
                icons[i].Visible = false;
                panel.Controls.AddRange(new Control[] { icons[i], names[i], paths[i], times[i], separators[i] });
            }
        }

        #endregion
    }
}
