using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace joinpoint_MS
{
    public partial class frmStart : Form
    {
        #region protected properties
        // To manage all 3 caption items left->right
        protected int cCaption; // caption height
        #endregion

        #region designer controls
        /// <summary>
        /// The designer controls below are laid out by InitializeComponent, so the constructors
        /// must call it before touching any of them.
        /// </summary>
        private Panel pnlBlank;
        private ImageList imglistRecentFiles;
        private OpenFileDialog dlgOpenFile;
        private PictureBox imgRecentDir3;
        private PictureBox imgRecentDir4;
        private PictureBox imgRecentDir5;
        private PictureBox imgRecentDir6;
        private PictureBox imgRecentDir8;
        private PictureBox imgRecentDir7;
        private PictureBox imgRecentDir9;
        private PictureBox imgRecentDir10;
        private PictureBox imgRecentDir2;
        private PictureBox imgRecentDir1;
        private Button btnDefaultDirBrowse;
        private FolderBrowserDialog folderBrowserDialog;
        private Button btnTabView;
        private LinkLabel lblWhatsNew;
        private Label lblUpdate;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbClose;
        private CheckBox chkEmpQFSMO;
        private LinkLabel llblUpdateAvailable;
        private Button btnTabSampleSession;
        private Panel pnlFileMenu;
        private Panel pnlOpen;
        private Button btnBrowse;
        private Label lblOpen;
        private Panel pnlHeaderBar;
        private Label lblRecentHeader;
        private Button btnRecentFolders;
        private Button btnRecentFiles;
        private Panel pnlOpenVerticalSeperator;
        private Panel pnlRecentFiles;
        private PictureBox imgRecentFiles3;
        private PictureBox imgRecentFiles4;
        private PictureBox imgRecentFiles5;
        private PictureBox imgRecentFiles6;
        private PictureBox imgRecentFiles8;
        private PictureBox imgRecentFiles7;
        private PictureBox imgRecentFiles9;
        private PictureBox imgRecentFiles10;
        private PictureBox imgRecentFiles2;
        private PictureBox imgRecentFiles1;
        private Label lblRecentFilesTime10;
        private Label lblRecentFilesTime9;
        private Panel pnlRecentFilesSep10;
        private Label lblRecentFilesTime8;
        private Panel pnlRecentFilesSep9;
        private Label lblRecentFilesTime7;
        private Panel pnlRecentFilesSep8;
        private Label lblRecentFilesTime6;
        private Panel pnlRecentFilesSep7;
        private Label lblRecentFilesTime5;
        private Panel pnlRecentFilesSep6;
        private Label lblRecentFilesTime4;
        private Panel pnlRecentFilesSep5;
        private Label lblRecentFilesTime3;
        private Panel pnlRecentFilesSep4;
        private Panel pnlRecentFilesSep3;
        private Label lblRecentFilesTime2;
        private Panel pnlRecentFilesSep2;
        private Label lblRecentFilesTime1;
        private Panel pnlRecentFilesSep1;
        private Label lblRecentFile8Name;
        private Label lblRecentFile8Path;
        private Label lblRecentFile10Name;
        private Label lblRecentFile10Path;
        private Label lblRecentFile7Name;
        private Label lblRecentFile7Path;
        private Label lblRecentFile6Name;
        private Label lblRecentFile6Path;
        private Label lblRecentFile9Name;
        private Label lblRecentFile9Path;
        private Label lblRecentFile3Name;
        private Label lblRecentFile3Path;
        private Label lblRecentFile4Name;
        private Label lblRecentFile4Path;
        private Label lblRecentFile5Name;
        private Label lblRecentFile5Path;
        private Label lblRecentFile2Name;
        private Label lblRecentFile2Path;
        private Label lblRecentFile1Name;
        private Label lblRecentFile1Path;
        private Panel pnlRecentDirectories;
        private Label lblRecentDirectoryTime2;
        private Label lblRecentDirectoryTime3;
        private Label lblRecentDirectoryTime4;
        private Label lblRecentDirectoryTime5;
        private Label lblRecentDirectoryTime6;
        private Label lblRecentDirectoryTime7;
        private Label lblRecentDirectoryTime8;
        private Label lblRecentDirectoryTime9;
        private Label lblRecentDirectoryTime10;
        private Label lblRecentDirectoryTime1;
        private Panel pnlRecentDirectorySep10;
        private Panel pnlRecentDirectorySep8;
        private Panel pnlRecentDirectorySep7;
        private Panel pnlRecentDirectorySep6;
        private Panel pnlRecentDirectorySep3;
        private Panel panel7;
        private Panel pnlRecentDirectorySep5;
        private Panel pnlRecentDirectorySep4;
        private Panel pnlRecentDirectorySep9;
        private Panel pnlRecentDirectorySep2;
        private Panel pnlRecentDirectorySep1;
        private Label lblRecentDirectory10;
        private Label lblRecentPath10;
        private Label lblRecentDirectory9;
        private Label lblRecentPath9;
        private Label lblRecentDirectory8;
        private Label lblRecentPath8;
        private Label lblRecentDirectory7;
        private Label lblRecentPath7;
        private Label lblRecentDirectory6;
        private Label lblRecentPath6;
        private Label lblRecentDirectory3;
        private Label lblRecentPath3;
        private Label lblRecentDirectory4;
        private Label lblRecentPath4;
        private Label lblRecentDirectory5;
        private Label lblRecentPath5;
        private Label lblRecentDirectory2;
        private Label lblRecentPath2;
        private Label lblRecentDirectory1;
        private Label lblRecentPath1;
        private Panel pnlLeftBar;
        private Panel panel2;
        private Button btnFileOpen;
        private Button btnFileSave;
        private Button btnFileSaveAs;
        private Button btnFilePrint;
        private Button btnFileClose;
        private Button btnFileOptions;
        private Button btnFileNew;
        private Button btnFileBack;
        private Panel pnlOptions;
        private Button btnHelp;
        private Label lblOptions;
        private Label label1;
        private ComboBox cmbNumThreads;
        private CheckBox chkSplashScreen;
        private Button btnOk;
        private Button btnCancel;
        private Button btnTurnOnNags;
        private TextBox edtUserDataDir;
        private Label lblDefaultDirectory;
        private Panel pnlTitleBar;
        private ToolStrip toolStrip1;
        private ToolStripLabel ToolLabelTitleBarApp;
        private ToolStripButton tsbSave;
        private Label lblMainTitle;
        private ToolStrip toolStripTopRight;
        private ToolStripButton toolButtonTitleBarHelp;
        private ToolStripButton toolButtonTitleBarMinimize;
        private ToolStripButton toolButtonTitleBarMaximize;
        private ToolStripButton toolButtonTitleBarRestore;
        private ToolStripButton toolButtonTitleBarClose;
        private Panel pnlMain;
        private Button btnTabFile;
        private Button btnTabStart;
        private Button btnTabHelp;
        private Panel pnlMenu;
        private Panel pnlHideToolbarEdge;
        private Panel pnlSeparatorTop;
        private Panel pnlSeperatorBottom;
        private Panel pnlJPFile;
        private Panel pnlButtons;
        private IContainer components;
        #endregion

        #region state
        private StartType gWindowType;
        private Form gSessionMenu;
        private Form gHelpMenu;
        private Form gStartMenu;
        private Form gOutputMenu;
        private Form gSampleSessionMenu;
        private Form gViewMenu;
        private List<string> gvsRecentDirectories;
        private frmSession gSessionForm;
        private frmOutput gOutputForm;
        private frmMain gMainForm;
        private string gsFilename;
        private string gsSessionFilename;
        private int giOpenFileIndex;
        private bool gbFileOptionsHaveChanged;
        private bool gbNeedsToSave;
        private MouseFilter gMouseFilter;
        private Menu_Tabs geCurrentTab;
        private Menu_Tabs geTabBeforeFileClick;
        private File_Buttons geCurrentFileTab;
        private Color gNormalButtonColor;
        private Color gSelectedButtonColor;
        private double gdFontFactor = 1.0;
        #endregion

        #region  properties
        //Member variables for form position maximized
        private Point normalPosition; // stated position for restore from maximize
        private Rectangle normalBounds; // stated size and position for restore from maximize
        
        private ValueType OffSet; // caption height

        /// <summary>
        /// Constructor for the start form class
        /// </summary>
        /// <param name="eStart">Determines what type of window file will load</param>
        /// <param name="sFilename">Contains the file path for the data file when loading the starter/session</param>
        /// <param name="mainForm">The main screen of Joinpoint.  The specific one for this file output</param>
        /// <param name="iOpenFileIndex">For opening with the joinpoint session </param>
        /// <param name="sSessionFilename">Fyle path for the session</param>
        /// <param name="pSession">the memory pointer to the native session object</param>
        /// <param name="startPoint">Screen position the new window is placed next to</param>
        public unsafe frmStart(StartType eStart, string sFilename, frmMain mainForm, int iOpenFileIndex, string sSessionFilename, jpSession* pSession, Point startPoint)
        {
            //standardized legacy windows forms caption held as int = 32
            cCaption = 32;

            //really suggest none of these are changed.  These three relations add up to windows MS, white to grey to black
            //it is easy to end up with looking like you are using  flip phone, so don't touch these setting please.
            gNormalButtonColor = SystemColors.Window;
            gSelectedButtonColor = SystemColors.MenuBar;

            // Stays false until every setup step has run. If anything throws first, the finally
            // block disposes the half-built form and the exception still reaches the caller.
            bool bSuccess = false;
            try
            {
                //Creates the controls of the form
                InitializeComponent();

                //Sets the form to our declared StartType
                gWindowType = eStart;

                //File name set
                gsFilename = sFilename;

                //session file name set
                gsSessionFilename = sSessionFilename;

                //Main form set
                gMainForm = mainForm;

                //index set
                giOpenFileIndex = iOpenFileIndex;

                //Sets the width of the resize edge
                MouseFilter.SetEdge(5);

                //Gives us a custom background color for the form window
                SetColor();

                //Handles window stuff, things probably not to think about
                this.DoubleBuffered = true;
                // ResizeRedraw repaints the whole client area on every size change. Without it, a
                // borderless frame dragged by its edges leaves stale strips at the newly exposed
                // borders.
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                //Sets the JP file to the specific session file that was opened
                InitFromSession(pSession);
                //sets the position of the start form: next to the caller's point, within the screen at the size the session gave it
                this.Location = gMainForm.GetNewFileLocation(startPoint, this.Size);
                // Not reached if InitFromSession throws. Closing the form inside InitFromSession
                // does not throw, so this line still runs in that case.
                bSuccess = true;
            }
            finally
            {
                //GC the window up, dispose
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// This overload opens a start or file window without a native session. Its result is
        /// reported through gbStartSuccess rather than by throwing.
        /// </summary>
        public frmStart(StartType eStart, string sFilename, frmMain mainForm, int iOpenFileIndex, string sSessionFilename, Point startPoint)
        {
            //standardized legacy windows forms caption held as int = 32
            cCaption = 32;

            //really suggest none of these are changed.  These three relations add up to windows MS, white to grey to black
            //it is easy to end up with looking like you are using  flip phone, so don't touch these setting please.
            gNormalButtonColor = SystemColors.Window;
            gSelectedButtonColor = SystemColors.MenuBar;

            bool bSuccess = false;
            try
            {
                //Creates the controls of the form
                InitializeComponent();

                //Sets the form to our declared StartType
                gWindowType = eStart;

                //File name set
                gsFilename = sFilename;

                //session file name set
                gsSessionFilename = sSessionFilename;

                //Main form set
                gMainForm = mainForm;

                //index set
                giOpenFileIndex = iOpenFileIndex;

                //Sets the width of the resize edge
                MouseFilter.SetEdge(5);

                //Gives us a custom background color for the form window
                SetColor();


                // Both update labels follow the main form's update flag once, at construction.
                // Later notices come in through UpdateAvailable.
                lblWhatsNew.Visible = gMainForm.GetUpdateAvailable();
                lblUpdate.Visible = gMainForm.GetUpdateAvailable();

                //Handles window stuff, things probably not to think about
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                //Records whether initialization succeeded
                gbStartSuccess = Init();

                //sets the position of the starting window: next to the caller's point, within the screen at the size Init gave it
                this.Location = gMainForm.GetNewFileLocation(startPoint, this.Size);
                // gbStartSuccess holds Init's own result. bSuccess only records that no exception
                // escaped, so a window can build without error and still report gbStartSuccess as
                // false.
                bSuccess = true;
            }
            finally
            {
                //GC the window up, dispose
                if (!bSuccess)
                    base.Dispose(true);
            }
        }


        #endregion

        #region public methods
        /// <summary>
        /// Callers should read this after constructing with the overload that has no session
        /// pointer. The session overload never sets it.
        /// </summary>
        public bool gbStartSuccess;

        public Panel GetJPFilePanel() { Panel ret = this.pnlJPFile; return ret; }

        public StartType GetStartType() { StartType ret = gWindowType; return ret; }

        public frmSession GetFrmSession() { frmSession ret = gSessionForm; return ret; }

        public frmOutput GetFrmOutput() { frmOutput ret = gOutputForm; return ret; }
        public int GetOpenFileIndex() { int ret = giOpenFileIndex; return ret; }

        /// <summary>
        /// Shows the update link at any later time, for example when an update check finishes after
        /// the window is already open.
        /// </summary>
        public void UpdateAvailable()
        {
            llblUpdateAvailable.Visible = true;
            // The interop-facing methods end with GC.KeepAlive so the form stays reachable until
            // the control update completes, even when the caller holds no other managed reference.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Marshalled as a single byte so a native caller reads the bool as a one-byte value
        /// instead of a four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OnClose()
        {
            // Start and sample-session windows have nothing to close, so they return true and
            // never block the close. True means the window may close; CloseSession and
            // CloseOutput return true to cancel it.
            bool ret = true;

            if (gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession)
                ret = !CloseSession();
            else if (gWindowType == StartType.eNewOutput || gWindowType == StartType.eHistoricalOutput)
                ret = !CloseOutput();

            return ret;

        }

        /// <summary>
        /// Rebuilds both recent lists from the main form's MRU files. Slots are numbered from 1, so
        /// the first MRU entry fills row 1.
        /// </summary>
        public void RefreshFileMenuRecents()
        {
            // A new list on every call keeps folders from a previous refresh from piling up.
            // UpdateRecentDirectories fills it again from the current MRU files.
            gvsRecentDirectories = new List<string>();
            // Validation runs before the loop so that the slot numbers match the list as it is
            // after validation.
            gMainForm.ValidateMRUFiles();

            for (int i = 0; i < gMainForm.gvsMRUFiles.Count; i++)
            {
                this.SetRecentFiles(gMainForm.gvsMRUFiles[i], i + 1);
                this.UpdateRecentDirectories(gMainForm.gvsMRUFiles[i]);
            }

            // This loop runs only after every file has been seen, so each folder gets its slot
            // from the finished list.
            for (int i = 0; i < gvsRecentDirectories.Count; i++)
            {
                this.SetRecentDirectories(gvsRecentDirectories[i], i + 1);
            }
            GC.KeepAlive(this);
        }

        public void SetFrmSession(frmSession newSession)
        {
            gSessionForm = newSession;
        }

        public void SetStartType(StartType newStartType)
        {
            gWindowType = newStartType;
        }

        public void SetTitle(string sTitle)
        {
            this.lblMainTitle.Text = sTitle;
            GC.KeepAlive(this);
        }

        public void SetTitleBarSaveEnabled([MarshalAs(UnmanagedType.U1)] bool bEnabled)
        {
            this.tsbSave.Enabled = bEnabled;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each call leaves at most one trailing asterisk. For example, "data.jpt" becomes
        /// "data.jpt*", a second true call leaves it unchanged, and a false call turns it back into
        /// "data.jpt".
        /// </summary>
        public void UpdateTitleSave([MarshalAs(UnmanagedType.U1)] bool bNeedsToSave)
        {
            if (bNeedsToSave)
            {
                // The EndsWith check keeps repeated dirty notifications from stacking asterisks,
                // as in "data.jpt**".
                if (lblMainTitle.Text.EndsWith("*") == false)
                {
                    lblMainTitle.Text += "*";
                }
            }
            else if (lblMainTitle.Text.EndsWith("*"))
            {
                // Removes exactly one character, the trailing asterisk, from the end of the title.
                lblMainTitle.Text = lblMainTitle.Text.Remove(lblMainTitle.Text.Length - 1, 1);
            }
            GC.KeepAlive(this);
        }

        public Label GetMainLabel()
        {
            return this.lblMainTitle;
        }

        /// <summary>
        /// The session form must already have TopLevel set to false. Windows Forms refuses to add a
        /// top-level form as a child control.
        /// </summary>
        public void AddSessionToJPFilePanel(frmSession newSession)
        {
            this.pnlJPFile.Controls.Add(newSession);
            GC.KeepAlive(this);
        }

        public void SetTabStartText(string newText)
        {
            this.btnTabStart.Text = newText;
            GC.KeepAlive(this);
        }

        public void CloseStartForm()
        {
            Close();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetNeedsToSave()
        {
            return gbNeedsToSave;
        }

        public void SetFileMenuVisibility([MarshalAs(UnmanagedType.U1)] bool bVisible)
        {
            this.pnlFileMenu.Visible = bVisible;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This changes only the flag. The title asterisk is kept separately through
        /// UpdateTitleSave, so callers update both.
        /// </summary>
        public void SetNeedsToSave([MarshalAs(UnmanagedType.U1)] bool bNeedsToSave)
        {
            gbNeedsToSave = bNeedsToSave;
        }

        #endregion

        #region Protected methods
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                components.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The frame has no system border, so resizing is provided by answering WM_NCHITTEST with
        /// border hit codes when the cursor is within the edge band.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_NCHITTEST = 0x84;
            const int HTLEFT = 10;
            const int HTRIGHT = 11;
            const int HTTOP = 12;
            const int HTTOPLEFT = 13;
            const int HTTOPRIGHT = 14;
            const int HTBOTTOM = 15;
            const int HTBOTTOMLEFT = 16;
            const int HTBOTTOMRIGHT = 17;

            if (m.Msg == WM_NCHITTEST)
            {
                // Width of the resize band in client pixels, measured inward from each side of the
                // client area.
                int edge = 6;

                System.Drawing.Point screen = Cursor.Position;
                System.Drawing.Point client = this.PointToClient(screen);

                var mouseAt = m.LParam;
                // The low and high words of lParam are cast to short so that screen coordinates
                // stay signed. On a monitor left of or above the primary one, X or Y is negative,
                // and reading them unsigned would give values near 65535.
                int xPos = (short)(mouseAt.ToInt64() & 0xffff);
                int yPos = (short)((mouseAt.ToInt64() & 0xffff0000) >> 16);
                System.Drawing.Point lookUpPoint = new System.Drawing.Point(xPos, yPos);
                System.Drawing.Point cursorAt = this.PointToClient(lookUpPoint);

                // Get rectangle for entire window
                var bounds = new Rectangle();
                bounds.Width = ClientSize.Width;
                bounds.Height = ClientSize.Height;

                bool bOnBottomRight;
                bool bOnBottomLeft;
                bool bOnTopRight;
                bool bOnTopLeft;
                bool bOnTop;
                bool bOnBottom;
                bool bOnLeft;
                bool bOnRight;

                // Every test also requires the client height to be at least the band width, so a
                // collapsed window reports no border hits.
                if ((cursorAt.X >= bounds.Width - edge) && (cursorAt.Y >= bounds.Height - edge) && (bounds.Height >= edge))
                    bOnBottomRight = true; else bOnBottomRight = false;
                if ((cursorAt.X <= edge) && (cursorAt.Y >= bounds.Height - edge) && (bounds.Height >= edge))
                    bOnBottomLeft = true; else bOnBottomLeft = false;
                if ((cursorAt.X >= bounds.Width - edge) && (cursorAt.Y <= edge) && (bounds.Height >= edge))
                    bOnTopRight = true; else bOnTopRight = false;
                if ((cursorAt.X <= edge) && (cursorAt.Y <= edge) && (bounds.Height >= edge))
                    bOnTopLeft = true; else bOnTopLeft = false;
                if ((cursorAt.Y <= edge) && (bounds.Height >= edge))
                    bOnTop = true; else bOnTop = false;
                if ((cursorAt.Y >= bounds.Height - edge) && (bounds.Height >= edge))
                    bOnBottom = true; else bOnBottom = false;
                if ((cursorAt.X <= edge) && (bounds.Height >= edge))
                    bOnLeft = true; else bOnLeft = false;
                if ((cursorAt.X >= bounds.Width - edge) && (bounds.Height >= edge))
                    bOnRight = true; else bOnRight = false;

                // Corners are tested before plain edges, so a point in both a corner and an edge
                // band gets the diagonal resize code.
                if (bOnTopLeft) //left / right  top
                {
                    // In a right-to-left mirrored layout client X runs from the right, so left and
                    // right corner codes are swapped to match what the user sees.
                    if (this.IsMirrored)
                        m.Result = (IntPtr)(HTTOPRIGHT); else m.Result = (IntPtr)(HTTOPLEFT);
                    GC.KeepAlive(this);
                }
                else if (bOnTopRight)
                {
                    if (this.IsMirrored)
                        m.Result = (IntPtr)(HTTOPLEFT); else m.Result = (IntPtr)(HTTOPRIGHT);
                    GC.KeepAlive(this);
                }
                else if (bOnBottomLeft)
                {
                    if (this.IsMirrored)
                        m.Result = (IntPtr)(HTBOTTOMRIGHT); else m.Result = (IntPtr)(HTBOTTOMLEFT);
                    GC.KeepAlive(this);
                }
                else if (bOnBottomRight)
                {
                    if (this.IsMirrored)
                        m.Result = (IntPtr)(HTBOTTOMLEFT); else m.Result = (IntPtr)(HTBOTTOMRIGHT);
                    GC.KeepAlive(this);
                }
                else if (bOnLeft)
                {
                    m.Result = (IntPtr)(HTLEFT);
                    GC.KeepAlive(this);
                }
                else if (bOnTop)
                {
                    m.Result = (IntPtr)(HTTOP);
                    GC.KeepAlive(this);
                }
                else if (bOnRight)
                {
                    m.Result = (IntPtr)(HTRIGHT);
                    GC.KeepAlive(this);
                }
                else if (bOnBottom)
                {
                    m.Result = (IntPtr)(HTBOTTOM);
                    GC.KeepAlive(this);
                }
                else // leave it to Windows
                    base.WndProc(ref m);
            }
            else
                base.WndProc(ref m);

        }

        #endregion

        #region private methods

        /// <summary>
        /// Resets all seven file buttons first and then shades only the clicked one. An
        /// unrecognised value leaves every button unshaded.
        /// </summary>
        private void FileButtonShadeClick(File_Buttons fileButtonClicked)
        {
            btnFileNew.BackColor = Module1.GetColor(ColorType.BackGround);
            btnFileOpen.BackColor = Module1.GetColor(ColorType.BackGround);
            btnFileSave.BackColor = Module1.GetColor(ColorType.BackGround);
            btnFileSaveAs.BackColor = Module1.GetColor(ColorType.BackGround);
            btnFilePrint.BackColor = Module1.GetColor(ColorType.BackGround);
            btnFileClose.BackColor = Module1.GetColor(ColorType.BackGround);
            btnFileOptions.BackColor = Module1.GetColor(ColorType.BackGround);
            switch (fileButtonClicked)
            {
                case File_Buttons.eNew:
                    Color MenuBarNew = Module1.GetColor(ColorType.Primary);
                    btnFileNew.BackColor = MenuBarNew;
                    break;
                case File_Buttons.eOpen:
                    Color MenuBarOpen = Module1.GetColor(ColorType.Primary);
                    btnFileOpen.BackColor = MenuBarOpen;
                    break;
                case File_Buttons.eSave:
                    Color MenuBarSave = Module1.GetColor(ColorType.Primary);
                    btnFileSave.BackColor = MenuBarSave;
                    break;
                case File_Buttons.eSaveAs:
                    Color MenuBarSaveAs = Module1.GetColor(ColorType.Primary);
                    btnFileSaveAs.BackColor = MenuBarSaveAs;
                    break;
                case File_Buttons.ePrint:
                    Color MenuBarPrint = Module1.GetColor(ColorType.Primary);
                    btnFilePrint.BackColor = MenuBarPrint;
                    break;
                case File_Buttons.eClose:
                    Color MenuBarClose = Module1.GetColor(ColorType.Primary);
                    btnFileClose.BackColor = MenuBarClose;
                    break;
                case File_Buttons.eOptions:
                    Color MenuBarOptions = Module1.GetColor(ColorType.Primary);
                    btnFileOptions.BackColor = MenuBarOptions;
                    break;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Any panel other than the open or options panel hides both of them.
        /// </summary>
        private void HideFilePanelsExceptThis(Panel thePanel)
        {
            //Only the open and options panels are expandable
            pnlOpen.Visible = thePanel == pnlOpen;
            pnlOptions.Visible = thePanel == pnlOptions;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Sets a bunch of data of the window such as width, what is visable to the user, initiates the user ability to make sessions if thats the case.
        /// </summary>
        /// <param name="pSession">the memory pointer to the native session object</param>
        private unsafe void InitFromSession(jpSession* pSession)
        {
            //the menus hosted by this form: help, start, session, output, sample session and view
            frmStartMenu startMenu = null;
            frmSessionMenu sessionMenu = null;
            frmHelpMenu helpMenu = null;
            frmOutputMenu outputMenu = null;
            frmSampleSessionMenu sampleSessionMenu = null;
            frmViewMenu viewMenu = null;

            //the new sessionform which is the window that pops up when they hit session
            gSessionForm = new frmSession(giOpenFileIndex, gMainForm);
            // Required before adding the form to a panel, because a top-level form cannot be a
            // child control.
            gSessionForm.TopLevel = false;
            gSessionForm.SetupSession(pSession, gdFontFactor, (int)Module1.jpPC(pSession), Module1.StringToChars(gsSessionFilename));

            // If the session form was disposed during setup, nothing is hosted. The file index is
            // handed back to the main form and this window closes.
            if (!gSessionForm.IsDisposed)
            {
                //anchoring sets relative to the other windows, keeps them locked together/completes group of associated controls
                gSessionForm.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                this.pnlJPFile.Controls.Add(gSessionForm);
                gSessionForm.Top = 0;
                gSessionForm.Left = 0;
                gSessionForm.Visible = true;
                btnTabStart.Text = "Session";
                // The title starts with the unsaved asterisk because a session that has just been
                // built has not been written to its session file.
                lblMainTitle.Text = gsFilename + "*";

                //width of the panel reflective the width of the sesion gSessionForm since it will always fill the TOP of the start form when the data tab is present
                pnlJPFile.Width = gSessionForm.Width;

                //to make it so we always get a relative size of the JP session* window, otherwise there will be ugly headers
                this.Width = gSessionForm.Width + 2;
                // The anchored form grew with the panel: it is fitted to the panel again (its tab pages
                // scroll), so none of it is cut off.
                gSessionForm.Size = pnlJPFile.ClientSize;

                //Menus always set along with their tabs but the start form is different from navegatation tab so it can it have differnt behaviors
                helpMenu = new frmHelpMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
                startMenu = new frmStartMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
                sessionMenu = new frmSessionMenu(gdFontFactor, gSessionForm, gMainForm, lblMainTitle, this);
                outputMenu = new frmOutputMenu(gOutputForm, gMainForm, lblMainTitle, this);
                sampleSessionMenu = new frmSampleSessionMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
                viewMenu = new frmViewMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);

                pnlMenu.Controls.Add(helpMenu);
                pnlMenu.Controls.Add(startMenu);
                pnlMenu.Controls.Add(sessionMenu);
                pnlMenu.Controls.Add(outputMenu);
                pnlMenu.Controls.Add(sampleSessionMenu);
                pnlMenu.Controls.Add(viewMenu);

                gHelpMenu = helpMenu;
                gStartMenu = startMenu;
                gSessionMenu = sessionMenu;
                gOutputMenu = outputMenu;
                gSampleSessionMenu = sampleSessionMenu;
                gViewMenu = viewMenu;

                //start is default to open for start menu if that win dow type is actually set to start
                gStartMenu.Visible = gWindowType == StartType.eStart;

                //replaces the start form with session form if thats what they want
                gSessionMenu.Visible = gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession;

                //output form is replaced with the exchange if they want a different menu outside of the data menu
                gOutputMenu.Visible = gWindowType == StartType.eNewOutput || gWindowType == StartType.eHistoricalOutput;

                //Extends the menus to the width of the form
                gOutputMenu.Width = this.Width;
                gSampleSessionMenu.Width = this.Width;
                gViewMenu.Width = this.Width;
                gHelpMenu.Visible = true;

                //Defaults the highlght to the start tab.
                SetMenuTabs(Menu_Tabs.eStart);
            }
            else
            {
                // Hands the open-file slot back so the main form does not keep an index for a
                // window that never opened.
                gMainForm.RemoveOpenFileIndex(giOpenFileIndex);
                Close();
            }
        }

        /// <summary>
        /// Toggles between the maximized window and its previous size and position.
        /// </summary>
        private void MaximizeWindow()
        {
            Screen s = null;
            // remove max size prohibition on maximize
            Size maximumResolution = new Size();
            maximumResolution.Height = 0;
            maximumResolution.Width = 0;
            // A zero MaximumSize removes any size limit, so the maximize below is not clipped by a
            // limit left over from an earlier maximize.
            MaximumSize = maximumResolution;

            if (toolButtonTitleBarRestore.Visible == true)
            {
                // Bounds is restored first and Location after it, so the saved top-left position
                // is the one that sticks.
                this.Bounds = normalBounds;
                this.Location = normalPosition;

                // Set window state to normal
                this.WindowState = FormWindowState.Normal;

                // Update buttons visibility
                toolButtonTitleBarRestore.Visible = false;
                toolButtonTitleBarMaximize.Visible = true;
            }
            else
            {
                // save original position for subsequent restore
                normalPosition = this.Location;

                // save original size/position for subsequent restore
                normalBounds = this.Bounds; // Location+Size

                // Uses the screen holding most of the window, so maximizing on a secondary monitor
                // fills that monitor.
                s = Screen.FromHandle(this.Handle);

                // move window to the top left of its screen
                this.Location = s.Bounds.Location;

                // maximize to the working area so the taskbar stays visible
                Rectangle workingRect = s.WorkingArea;
                // MaximizedBounds is relative to the screen's own origin, so X and Y are 0. Only
                // the working-area size is used, which keeps the taskbar uncovered. For example, a
                // 1920×1080 screen with a 40-pixel taskbar gives 1920×1040.
                Rectangle bounds = new Rectangle();
                bounds.X = 0;
                bounds.Y = 0;
                bounds.Width = workingRect.Width;
                bounds.Height = workingRect.Height;
                MaximizedBounds = bounds;

                this.WindowState = FormWindowState.Maximized;
                // If maximizing still produced a window larger than the working area, MaximumSize
                // is capped at the working-area size.
                if ((this.Bounds.Width > workingRect.Width) || (this.Bounds.Height > workingRect.Height))
                {
                    maximumResolution.Height = workingRect.Height;
                    maximumResolution.Width = workingRect.Width;
                    MaximumSize = maximumResolution;
                }
                // If the window is still too large, it returns to Normal state with bounds sized
                // to the working area, keeping its current top-left corner.
                if ((this.Bounds.Width > workingRect.Width) || (this.Bounds.Height > workingRect.Height))
                {
                    this.WindowState = FormWindowState.Normal;
                    bounds.X = this.Bounds.X;
                    bounds.Y = this.Bounds.Y;
                    bounds.Width = workingRect.Width;
                    bounds.Height = workingRect.Height;
                    this.Bounds = bounds;
                }

                // Manual start position stops Windows Forms from moving the window again when its
                // handle is recreated.
                this.StartPosition = FormStartPosition.Manual;

                // Update buttons visibility
                toolButtonTitleBarRestore.Visible = true;
                toolButtonTitleBarMaximize.Visible = false;
            }
            GC.KeepAlive(this);
        }

        private void OnDefaultDirectoryBrowseClick()
        {
            //lets the user select the default directory for their session data
            folderBrowserDialog.SelectedPath = edtUserDataDir.Text;

            // The box is updated only when OK is pressed with a different folder, so cancelling or
            // choosing the same folder leaves the text unchanged and raises no change event.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && folderBrowserDialog.SelectedPath != edtUserDataDir.Text)
            {
                edtUserDataDir.Text = folderBrowserDialog.SelectedPath;
            }
        }
        #endregion
    }
}

namespace joinpoint_MS
{
    public enum StartType
    {
        eStart,
        eSession,
        ePolarSession,
        eNewOutput,
        eHistoricalOutput
    }

    public enum Menu_Tabs
    {
        eFile,
        eStart,
        eSample,
        eView,
        eHelp
    }

    public enum File_Buttons
    {
        eNone,
        eNew,
        eOpen,
        eSave,
        eSaveAs,
        ePrint,
        eClose,
        eOptions
    }

    public enum Open_Buttons
    {
        RecentFiles,
        RecentFolders
    }
}
