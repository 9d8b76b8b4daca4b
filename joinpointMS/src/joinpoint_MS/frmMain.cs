/*
 * Serves as the hidden host window of the program. It is built once from the command-line
 * arguments, loads the saved options and the recent-files list, and then opens the named file or,
 * failing that, a Start window. Every opened file gets a frmStart window, a number from
 * GetNextFileIndex and an openFiles entry in gvOpenFiles. All lookups by number (title, centre,
 * start point, save state) search that list in order, and RemoveOpenFileIndex disposes this form
 * once the list is empty. Menu and toolbar commands go to the session or output behind the active
 * frmStart, and a timer keeps the toolbar buttons enabled to match. The recent files are kept
 * newest first in gvsMRUFiles and written to a text file after each call that opens something and
 * again on disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;



namespace joinpoint_MS
{
    public partial class frmMain:Form
    {
        /// <summary>
        /// Designer controls: InitializeComponent creates these and wires their Click handlers, and
        /// the fields stay null when the parameterless constructor is used.
        /// </summary>
        private ToolStripMenuItem feedbackToolStripMenuItem;
        private ToolStripMenuItem contactJoinpointDevelopmentTeamToolStripMenuItem;
        private ToolStripMenuItem tsmHelpHowToText;
        private ToolStripMenuItem tsmHelpHowToSEERStat;
        private ToolStripMenuItem tsmHelpHowToAAR;
        private ToolStripMenuItem tsmHelpHowToCrude;
        private ToolStripMenuItem tsmHelpHowToJump;

        /// <summary>
        /// These version strings are handed as they are to dlgUpdate by lblWhatsNew_LinkClicked and
        /// returned by the two getters; being strings, they are null until assigned.
        /// </summary>
        public string gsUpdateVersion;
        public string gsMinUpdateVersion;
        public string gsUpdateStructure;

        /// <summary>
        /// This flag is read and written only through GetFileOpened and SetFileOpened in this
        /// class.
        /// </summary>
        public bool gbOpened;




        /// <summary>
        /// Constructor sets this to eNone, which is the only value UpdateType defines.
        /// </summary>
        public UpdateType gTypeofUpdate;
        /// <summary>
        /// This is the next window number to hand out. GetNextFileIndex returns it and then
        /// advances it, so each opened window gets its own number.
        /// </summary>
        public int giNextFileIndex;

        public string gsOpenFileFromStart;

        /// <summary>
        /// Kept equal to gvsMRUFiles.Count by ValidateMRUFiles and UpdateMRUList.
        /// </summary>
        private int giNumMRUFiles;
        private int giNumSessions;
        private int giFileOpenIndex;
        /// <summary>
        /// This is the scale factor passed to the About dialog, starting at 1.0.
        /// </summary>
        private double gdFontFactor = 1.0;
        /// <summary>
        /// Constructor sets these from the first command-line argument: the flag is true when there
        /// is one, and the path is its full form.
        /// </summary>
        private bool gbFileToOpen;
        private string gsFileToOpen;

        /// <summary>
        /// This holds one entry per open window, in the order the windows were added. The lookups
        /// stop at the first entry whose iOpenFileIndex matches.
        /// </summary>
        private List<openFiles> gvOpenFiles;

        /// <summary>
        /// This is the recent-files list, newest first and capped at MAX_MRU_FILES by
        /// UpdateMRUList. The reference is readonly, but callers holding it can still change the
        /// contents.
        /// </summary>
        public readonly List<string> gvsMRUFiles = new List<string>();
        /// <summary>
        /// These numbers are added by AddFileOpenIndex alongside each openFiles entry and removed
        /// again in RemoveOpenFileIndex.
        /// </summary>
        private readonly List<Int32> gviOpenFiles = new List<Int32>();



        /// <summary>
        /// LoadOptions sets this to the saved thread count or to the processor count; SetNumThreads
        /// can override it.
        /// </summary>
        private int giNumberOfThreads;

        /// <summary>
        /// Both file dialogs open in this folder. It changes whenever an existing file is opened or
        /// a data file is picked for a new session.
        /// </summary>
        private string gsLastOpenDirectory;

        /// <summary>
        /// Set to false in the constructor and reported by GetUpdateAvailable.
        /// </summary>
        private bool gbUpdateAvailable;

        /// <summary>
        /// GetNewFileLocation leaves its last clamped result in these two fields.
        /// </summary>
        private int iX;
        private int iY;

        /// <summary>
        /// This is the default placement point for windows opened from the main menu or the command
        /// line. It is read by GetLocation and replaced by SetLocation.
        /// </summary>
        private Point gLocation;

        /// <summary>
        /// Constructor creates these lists empty.
        /// </summary>
        private List<string> glstMultiExecSessionsToOpen;
        private List<int> glstMultiExecSessionStatus;

        private bool gbMultiSessionUpdateInProgress;
        private int giMultiSessionDelayTimer;

        private bool gbMultiSessionOptionExportJPO;

        private ToolStripButton tsbVerify;
        private ToolStripMenuItem jumpModelComparabilityRatioModelAnalysisToolStripMenuItem;
        private ToolStripMenuItem saveSessionTemplateAsToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem1;
        private ToolStripButton tsbClose;
        private ToolStripMenuItem mnuWindowCloseExcept;
        private ToolStripMenuItem contactTechSupportToolStripMenuItem;

        private Label lblUpdate;
        private LinkLabel lblWhatsNew;

        private ToolStripMenuItem loadSampleJoinpointSessionToolStripMenuItem;
        private ToolStripMenuItem standardJoinpointSessionToolStripMenuItem;
        private ToolStripMenuItem calculatingCrudeRatesToolStripMenuItem;
        private ToolStripMenuItem calculatingAgeAdjustedRatesToolStripMenuItem;

        private ToolStripMenuItem mnuHelpFAQ;
        private ToolStripMenuItem mnuHelpSample;


        private ToolStripMenuItem mnuHelpHomepage;
        private ToolStripMenuItem mnuHelpSRP;

        private MenuStrip menuStripMain;
        private ToolStripMenuItem fileToolStripMenu;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbNewSession;
        private ToolStripButton toolStripButton2;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbSilentExecute;
        private ToolStripButton tsbDisplayOptions;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbExecute;
        private ToolStripButton toolStripButton7;
        private OpenFileDialog dlgNewSession;
        private OpenFileDialog dlgOpenFile;
        private ToolStripMenuItem minimizeAllToolStripMenuItem;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem mnuHelpContents;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnuAbout;
        private ToolStripMenuItem fileMRU1;
        private ToolStripMenuItem fileMRU2;
        private ToolStripMenuItem fileMRU3;
        private ToolStripMenuItem fileMRU4;
        private ToolStripMenuItem fileMRU5;
        private ToolStripSeparator toolStripMenuItem6;
        /// <summary>
        /// The designer wires this worker's three handlers, all of which have empty bodies in this
        /// class.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ToolStripButton tsbPrint;
        /// <summary>
        /// This timer is created inside components, so disposing components also disposes the
        /// timer.
        /// </summary>
        private Timer timerButtons;
        private IContainer components;



        public frmMain(string[] args)
        {
            // Set only after Constructor returns, so the finally block can tell a throw from a
            // normal exit.
            var constructorSucceeded = false;

            // If Constructor throws, the finally block disposes the half-built form so its
            // controls and handles are released. The exception still propagates to the caller, and
            // no partly built frmMain is returned.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // This records the location set by InitializeComponent before Constructor runs, so
                // GetLocation reports the designer start position until SetLocation changes it.
                Point theCurrPoint = Location;
                gLocation = theCurrPoint;
                gbUpdateAvailable = false;

                // This must run after InitializeComponent, because a template needs dlgNewSession
                // and every frmStart is given this form.
                Constructor(args);

                constructorSucceeded = true;
            }
            finally
            {
                    // This calls Form's own Dispose, not the override below, so
                    // DisposeManagedResources and SaveMRUList do not run for a form whose
                    // Constructor threw.
                    if (!constructorSucceeded)
                {
                    base.Dispose(true);
                }
            }

        }

        /// <summary>
        /// This parameterless constructor skips InitializeComponent, so every control field stays
        /// null and gvOpenFiles is never created. Most members of an instance built this way would
        /// throw.
        /// </summary>
        public frmMain()
        {
        }

        /// <summary>
        /// Returns the folder the next file dialog will open in; LoadOptions sets it at start-up.
        /// </summary>
        public string GetLastOpenDirectory()
        {
            return gsLastOpenDirectory;
        }
        /// <summary>
        /// There is no duplicate check. AddStartForm calls this together with AddOpenFile, so both
        /// lists receive the same number.
        /// </summary>
        public void AddFileOpenIndex(int iIndexToAdd)
        {
            gviOpenFiles.Add(iIndexToAdd);
            // GC.KeepAlive(this) keeps the form reachable up to this point of the method and has
            // no other effect; the same call recurs throughout the class.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// This appends without checking. Because lookups take the first match, a second entry with
        /// the same number would never be found.
        /// </summary>
        public void AddOpenFile(openFiles newFile)
        {
            gvOpenFiles.Add(newFile);
            GC.KeepAlive(this);
        }

        public bool GetUpdateAvailable()
        {
            return gbUpdateAvailable;
        }
        /// <summary>
        /// The strings come back exactly as stored, or null if nothing has assigned them.
        /// </summary>
        public string GetUpdateVersion()
        {
            return gsUpdateVersion;
        }
        public string GetMinUpdateVersion()
        {
            return gsMinUpdateVersion;
        }
        /// <summary>
        /// This returns (0,0) when no open file has the given index, so callers cannot tell a
        /// missing file from a window at the origin. With Left 100, Top 50, Width 400 and Height
        /// 300, the centre is (300,200). Integer halving drops an odd pixel.
        /// </summary>
        public Point GetFormCenterPoint(int giOpenFileIndex)
        {
            Point returnPoint = new Point();
            bool bFound = false;
            for (int i = 0; i < gvOpenFiles.Count && !bFound; i++)
            {
                if (gvOpenFiles[i].iOpenFileIndex == giOpenFileIndex)
                {
                    Point theStartPoint = new Point(gvOpenFiles[i].theStartForm.Left, gvOpenFiles[i].theStartForm.Top);
                    returnPoint.Y = theStartPoint.Y + gvOpenFiles[i].theStartForm.Height / 2;
                    returnPoint.X = theStartPoint.X + gvOpenFiles[i].theStartForm.Width / 2;
                    bFound = true;
                }
            }
            GC.KeepAlive(this);
            return returnPoint;
        }
        /// <summary>
        /// Like GetFormCenterPoint, this returns (0,0) when the index is not found, and it stops at
        /// the first entry with a matching index.
        /// </summary>
        public Point GetFormStartPoint(int giOpenFileIndex)
        {
            Point returnPoint = new Point();
            bool bFound = false;
            for (int i = 0; i < gvOpenFiles.Count && !bFound; i++)
            {
                if (gvOpenFiles[i].iOpenFileIndex == giOpenFileIndex)
                {
                    Point theStartPoint = new Point(gvOpenFiles[i].theStartForm.Left, gvOpenFiles[i].theStartForm.Top);
                    returnPoint = theStartPoint;
                    bFound = true;
                }
            }
            GC.KeepAlive(this);
            return returnPoint;
        }

        /// <summary>
        /// The offset position is clamped to the virtual screen, which spans all monitors, using
        /// the size of the window being placed. For example, on a screen starting at (0,0) that is
        /// 1920 wide, with a width of 120, an X of 1850 plus the offset is pulled back to 1800.
        /// The result is also cached in iX and iY.
        /// </summary>
        public Point GetNewFileLocation(Point newPoint, Size size)
        {
            int liLeft;
            int liTop;
            int liWidth;
            int liHeight;
            // VirtualScreen is the bounding rectangle of all monitors. An area between monitors of
            // different sizes therefore counts as on-screen here.
            liWidth = System.Windows.Forms.SystemInformation.VirtualScreen.Width;
            liHeight = System.Windows.Forms.SystemInformation.VirtualScreen.Height;
            liLeft = System.Windows.Forms.SystemInformation.VirtualScreen.X;
            liTop = System.Windows.Forms.SystemInformation.VirtualScreen.Y;


            // Module1's offsets are added before any clamping, so the clamps apply to the shifted
            // point and not to the one passed in.
            newPoint.X += Module1.LEFT_OFFSET;
            newPoint.Y += Module1.TOP_OFFSET;

            if (newPoint.X < liLeft)
                newPoint.X = liLeft;
            if (newPoint.Y < liTop)
                newPoint.Y = liTop;

            // The left and top clamps run first and the right and bottom clamps run last. If the
            // form is wider or taller than the virtual screen, the point can therefore end up left
            // of or above liLeft or liTop.
            if (newPoint.X + size.Width > (liLeft + liWidth))
                newPoint.X = (liLeft + liWidth) - size.Width;
            if (newPoint.Y + size.Height > (liTop + liHeight))
                newPoint.Y = (liTop + liHeight) - size.Height;
            // The returned point and these cached fields always hold the same values.
            iX = newPoint.X;
            iY = newPoint.Y;

            GC.KeepAlive(this);
            return newPoint;
        }
        public List<openFiles> GetOpenFilesVector()
        {
            return gvOpenFiles;
        }
        /// <summary>
        /// This returns the current index and then advances the counter, so the first call returns
        /// the starting value of giNextFileIndex, which is 0 unless it was set elsewhere. Indices
        /// are never reused while the form lives, and the counter is not guarded against concurrent
        /// callers.
        /// </summary>
        public int GetNextFileIndex()
        {
            // For example, with giNextFileIndex at 4, the counter becomes 5 and 4 is returned.
            giNextFileIndex = giNextFileIndex + 1;
            return (giNextFileIndex - 1);
        }
        public int GetNumThreads()
        {
            return giNumberOfThreads;
        }
        /// <summary>
        /// No check is made here. The rule that the count must be greater than zero is applied only
        /// when LoadOptions reads the saved value.
        /// </summary>
        public void SetNumThreads(int iNumThreads)
        {
            giNumberOfThreads = iNumThreads;
        }
        /// <summary>
        /// Until SetLocation is called, this is the location the designer gave the form, captured
        /// in the constructor.
        /// </summary>
        public Point GetLocation()
        {
            return gLocation;
        }
        public void SetLocation(Point location)
        {
            gLocation = location;
        }
        public bool GetFileOpened()
        {
            return gbOpened;
        }
        public void SetFileOpened(bool bOpened)
        {
            gbOpened = bOpened;
        }
        /// <summary>
        /// Only the first entry with a matching index is updated. The cast throws
        /// InvalidCastException if that entry's theStartForm is not a frmStart.
        /// </summary>
        public void SetStartTitleSaveEnabled(int iOpenFileIndex,bool bEnabled)
        {
            bool bFound = false;

            for (int i = 0; i < gvOpenFiles.Count && !bFound; i++)
            {
                if (gvOpenFiles[i].iOpenFileIndex == iOpenFileIndex)
                {
                    ((frmStart)gvOpenFiles[i].theStartForm).SetTitleBarSaveEnabled(bEnabled);
                    bFound = true;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the first matching entry is updated, and its theStartForm must be a frmStart or the
        /// cast throws.
        /// </summary>
        public void SaveUnsaveTitle(int iOpenFileIndex,bool bNeedsToBeSaved)
        {
            bool bFound = false;
            for (int i = 0; i < gvOpenFiles.Count && !bFound; i++)
            {
                if (gvOpenFiles[i].iOpenFileIndex == iOpenFileIndex)
                {
                    ((frmStart)gvOpenFiles[i].theStartForm).UpdateTitleSave(bNeedsToBeSaved);
                    bFound = true;
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// This walks backwards so that RemoveAt does not shift entries that have not been checked
        /// yet. Paths that no longer exist are dropped, and giNumMRUFiles is brought back in line
        /// with the list.
        /// </summary>
        public void ValidateMRUFiles()
        {
            for (int i = gvsMRUFiles.Count - 1; i >= 0; i--)
            {
                // File.Exists is also false for directories, empty lines and paths that cannot be
                // checked, so such entries are dropped as well.
                if ( !System.IO.File.Exists(gvsMRUFiles[i]))
                    gvsMRUFiles.RemoveAt(i);
            }
            giNumMRUFiles = gvsMRUFiles.Count;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// SaveMRUList runs first, before the components are disposed, so the recent-file list is
        /// still written if a later disposal step throws.
        /// </summary>
        private void DisposeManagedResources()
        {
            SaveMRUList();
            // components owns timerButtons, so this stops the toolbar refresh timer.
            if (components != null)
            {
                components.Dispose();
            }
            // gvOpenFiles is only disposed if the list object itself implements IDisposable. The
            // openFiles entries it holds are not disposed here.
            IDisposable theDisposableFiles = (object)gvOpenFiles as IDisposable;
            if (theDisposableFiles != null)
                theDisposableFiles.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // On the disposing path, Form's Dispose(true) still runs if DisposeManagedResources
            // throws, because of the finally block. The finalizer path skips the managed clean-up
            // altogether.
            if (bDisposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// This reports whether any MDI child is a frmProgress, and stops scanning at the first one
        /// found.
        /// </summary>
        private bool IsProgressWindowOpen()
        {
            bool bProgressWindowOpen = false;
            frmProgress theProgressForm = null;
            for (int i = 0; i < this.MdiChildren.Length && !bProgressWindowOpen; i++)
            {
                theProgressForm = this.MdiChildren[i] as frmProgress;
                if (theProgressForm != null)
                    bProgressWindowOpen = true;
            }
            return bProgressWindowOpen;
        }



        /// <summary>
        /// LayoutMdi arranges only the forms that are MDI children of this form.
        /// </summary>
        private void OnCascadeClick()
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Each pass closes only the active child. A child that cancels its close, or a state with
        /// no active child, would otherwise loop forever, so the loop gives up after 1000 passes
        /// and may leave windows open.
        /// </summary>
        private void OnCloseAllMenuClick()
        {
            int iTimeout = 0;
            while (this.MdiChildren.Length > 0 && iTimeout < 1000)
            {
                iTimeout++;
                if ( this.ActiveMdiChild != null)
                    ActiveMdiChild.Close();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// This only minimizes the windows. They stay open and keep their state.
        /// </summary>
        private void OnMinimizeAllClick()
        {
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                this.MdiChildren[i].WindowState = FormWindowState.Minimized;
            }
            GC.KeepAlive(this);
        }



        /// <summary>
        /// This opens the same dialog as File &gt; Open and places new windows from GetLocation.
        /// </summary>
        private void OnOpenResultsClick()
        {
            OnOpenFileClick(null, GetLocation());
        }

        #region start, open files and recent files

        /// <summary>
        /// Rows of the File > Open panel, and so the length of the recent-files list.
        /// </summary>
        private const int MAX_MRU_FILES = 10;

        /// <summary>
        /// Sets up what the main form keeps for the whole run: the saved options, the file named on
        /// the command line, the recent-files list, and the splash screen when its option is on.
        /// The update check stays off (backgroundWorker1 is not started). Then the command-line
        /// file is opened, or the Start window when there is none or it did not open.
        /// </summary>
        private void Constructor(string[] args)
        {
            // These must exist before any file opens, because AddStartForm appends to gvOpenFiles.
            gvOpenFiles = new List<openFiles>();
            glstMultiExecSessionsToOpen = new List<string>();
            glstMultiExecSessionStatus = new List<int>();
            gTypeofUpdate = UpdateType.eNone;
            // Options load first so gsLastOpenDirectory is set before a template's data-file
            // dialog can appear while the command-line file opens.
            LoadOptions();

            // Only args[0] is used. GetFullPath throws on a malformed path, and the constructor's
            // finally block then disposes the form.
            gbFileToOpen = args != null && args.Length > 0;
            gsFileToOpen = gbFileToOpen ? Path.GetFullPath(args[0]) : null;

            // The saved list is loaded before anything opens. Otherwise OpenFiles would add the
            // new file to an empty list and SaveMRUList would overwrite the file with just that
            // one entry.
            LoadMRUList();

            if (!gbFileToOpen || !OpenFiles(new string[] { gsFileToOpen }, GetLocation()))
            {
                OpenStartWindow();
            }

            // Over the first window; the splash closes itself after four seconds or at a click.
            if (jpRegistry.ReadValue(OPTION_SPLASH_SCREEN, 0) == "1")
            {
                new frmSplashScreen().Show();
            }
        }

        /// <summary>
        /// The application options (File > Options), kept in the program's settings (jpRegistry,
        /// location 0) under these names.
        /// </summary>
        internal const string OPTION_NUM_THREADS = "Option.NumThreads";
        internal const string OPTION_SPLASH_SCREEN = "Option.SplashScreen";
        internal const string OPTION_USER_DATA_DIR = "Option.UserDataDir";
        internal const string OPTION_EMPQ_FSMO = "Option.EmpQFSMO";

        /// <summary>
        /// Takes the saved options: the number of threads of the sessions executed from now on
        /// (all processors when none is saved) and the default data folder, where the file dialogs
        /// open (My Documents when none is saved).
        /// </summary>
        public void LoadOptions()
        {
            int iThreads;
            // For example, a saved "8" gives 8 threads, while "0", "-2", "abc" or no value give
            // Environment.ProcessorCount, such as 4 on a four-processor machine.
            giNumberOfThreads = int.TryParse(jpRegistry.ReadValue(OPTION_NUM_THREADS, 0), out iThreads) && iThreads > 0 ? iThreads : Environment.ProcessorCount;
            gsLastOpenDirectory = jpRegistry.ReadValue(OPTION_USER_DATA_DIR, 0);
            if (string.IsNullOrEmpty(gsLastOpenDirectory))
            {
                gsLastOpenDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
        }

        /// <summary>
        /// The recent-files list is a plain text file, one path a line, in the program's folder
        /// under the user's application data.
        /// </summary>
        private static string GetMRUFileName()
        {
            string sFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // For an executable named Prog.exe, the path is RecentFiles.txt in a Prog folder under
            // the roaming application data.
            return Path.Combine(sFolder, Path.GetFileNameWithoutExtension(Application.ExecutablePath), "RecentFiles.txt");
        }

        /// <summary>
        /// Blank lines are skipped and only the first MAX_MRU_FILES non-blank lines are kept before
        /// ValidateMRUFiles drops missing files. For example, 12 lines whose second file is gone
        /// give 9 entries. A read error propagates to the caller.
        /// </summary>
        private void LoadMRUList()
        {
            string sFile = GetMRUFileName();
            gvsMRUFiles.Clear();
            if (File.Exists(sFile))
            {
                foreach (string sLine in File.ReadAllLines(sFile))
                {
                    if (sLine.Trim().Length > 0 && gvsMRUFiles.Count < MAX_MRU_FILES)
                        gvsMRUFiles.Add(sLine.Trim());
                }
            }
            ValidateMRUFiles();
        }

        /// <summary>
        /// This creates the folder if it is missing and replaces the whole file with the list,
        /// newest first. It is called after OpenFiles opens something and again during disposal,
        /// and an I/O failure throws to the caller.
        /// </summary>
        public void SaveMRUList()
        {
            string sFile = GetMRUFileName();
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            File.WriteAllLines(sFile, gvsMRUFiles.ToArray());
        }

        /// <summary>
        /// Puts the file at the top of the recent files. iPosition is the list position the file
        /// was opened from (-1: none); that entry and any other entry for the same file are
        /// removed first, and the list keeps at most MAX_MRU_FILES entries.
        /// </summary>
        public unsafe void UpdateMRUList(sbyte* sFileName, int iPosition)
        {
            // new string(sbyte*) reads up to the first zero byte and decodes it with the system's
            // default ANSI code page.
            UpdateMRUList(new string(sFileName), iPosition);
        }

        /// <summary>
        /// As a worked example, with [A,B,C] and B opened from position 1, B is removed at 1, any
        /// other B is removed regardless of case, and B is inserted first, giving [B,A,C]. With
        /// iPosition -1 only the case-insensitive removal runs.
        /// </summary>
        private void UpdateMRUList(string sFile, int iPosition)
        {
            if (iPosition >= 0 && iPosition < gvsMRUFiles.Count)
                gvsMRUFiles.RemoveAt(iPosition);
            gvsMRUFiles.RemoveAll(s => string.Equals(s, sFile, StringComparison.OrdinalIgnoreCase));
            gvsMRUFiles.Insert(0, sFile);
            // For example, with 10 entries plus a new file the list reaches 11, and the oldest
            // entry is cut off.
            if (gvsMRUFiles.Count > MAX_MRU_FILES)
                gvsMRUFiles.RemoveRange(MAX_MRU_FILES, gvsMRUFiles.Count - MAX_MRU_FILES);
            giNumMRUFiles = gvsMRUFiles.Count;
        }

        /// <summary>
        /// The file shown by the open window with this index (empty when there is none).
        /// </summary>
        public string GetOpenFileTitle(int iOpenFileIndex)
        {
            openFiles theFile = gvOpenFiles.Find(f => f.iOpenFileIndex == iOpenFileIndex);
            return theFile == null ? "" : theFile.sFileName;
        }

        /// <summary>
        /// The window with this index now shows sFile (after Save As).
        /// </summary>
        public void SetOpenFileTitle(int iOpenFileIndex, string sFile)
        {
            openFiles theFile = gvOpenFiles.Find(f => f.iOpenFileIndex == iOpenFileIndex);
            // An unknown number changes nothing.
            if (theFile != null)
                theFile.sFileName = sFile;
        }

        /// <summary>
        /// Forgets the window with this index. The program ends with its last window: the hidden
        /// main form is then disposed (Close would be ignored, as the form is disabled), which
        /// ends Application.Run and saves the recent files.
        /// </summary>
        public void RemoveOpenFileIndex(int iOpenFileIndex)
        {
            // List.Remove drops only the first occurrence of the number, whereas RemoveAll drops
            // every openFiles entry carrying it.
            gviOpenFiles.Remove(iOpenFileIndex);
            gvOpenFiles.RemoveAll(f => f.iOpenFileIndex == iOpenFileIndex);
            // BeginInvoke queues Dispose on the UI thread, so the caller returns before the form
            // goes away. It needs a window handle, which is why IsHandleCreated is checked first.
            if (gvOpenFiles.Count == 0 && IsHandleCreated)
                BeginInvoke(new MethodInvoker(Dispose));
        }

        /// <summary>
        /// Shows a window that was built without error and adds it to the open files.
        /// </summary>
        private bool AddStartForm(frmStart theStart, int iIndex, string sFile)
        {
            // A window that disposed itself while it was being built gets no entry and is not
            // shown. Its number is still used up, because GetNextFileIndex has already advanced.
            bool bShown = !theStart.IsDisposed;
            if (bShown)
            {
                AddFileOpenIndex(iIndex);
                AddOpenFile(new openFiles(iIndex, theStart, sFile));
                theStart.Show();
            }
            return bShown;
        }

        /// <summary>
        /// The Start window: its tab bars offer a new session, open files, samples and help.
        /// </summary>
        private void OpenStartWindow()
        {
            int iIndex = GetNextFileIndex();
            // GetLocation is passed in, but CenterScreen is set before Show, so the Start window
            // opens centred on the screen.
            frmStart theStart = new frmStart(StartType.eStart, "", this, iIndex, "", GetLocation());
            theStart.StartPosition = FormStartPosition.CenterScreen;
            // Only a Start window that reports success is added and shown.
            if (theStart.gbStartSuccess)
                AddStartForm(theStart, iIndex, "");
        }

        /// <summary>
        /// A session window for a new session on the data file, placed next to startPoint. A
        /// file that cannot be read or holds no data gives its message and no window.
        /// </summary>
        private unsafe bool OpenSessionWindow(string sDataFile, Point startPoint)
        {
            // Create returns a native session pointer, and null means no session could be built
            // from the file.
            jpSession* pSession = jpSession.Create(sDataFile);
            if (pSession == null)
            {
                MessageBox.Show("The data file \"" + sDataFile + "\" could not be read, or it holds no data.", "Error", MessageBoxButtons.OK);
                return false;
            }
            // The number is taken only once the session exists, so a failed read uses no number.
            int iIndex = GetNextFileIndex();
            frmStart theStart = new frmStart(StartType.eSession, sDataFile, this, iIndex, "", pSession, startPoint);
            return AddStartForm(theStart, iIndex, sDataFile);
        }

        /// <summary>
        /// Any file but a session (.jps), template (.jpt) or output (.jpo) file is taken as the
        /// data file of a new session.
        /// </summary>
        private bool OpenFile(string sFile, Point startPoint)
        {
            bool bOpened = false;
            // The extension is compared in lower case, so "A.JPS" counts as a session file.
            string sExtension = Path.GetExtension(sFile).ToLowerInvariant();
            if (!File.Exists(sFile))
            {
                MessageBox.Show("The file \"" + sFile + "\" does not exist.", "Open File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The folder is remembered whenever the file exists, even if opening it then
                // fails.
                gsLastOpenDirectory = Path.GetDirectoryName(Path.GetFullPath(sFile));
                if (sExtension == ".jpo")
                {
                    bOpened = OpenOutputWindow(sFile, startPoint);
                }
                else if (sExtension == ".jps")
                {
                    bOpened = OpenSessionFile(sFile, null, startPoint);
                }
                else if (sExtension == ".jpt")
                {
                    // A template starts a new session: its settings on a data file of the user's.
                    dlgNewSession.InitialDirectory = gsLastOpenDirectory;
                    // FileName is cleared so the dialog does not preselect the previous pick.
                    dlgNewSession.FileName = "";
                    // If this dialog is cancelled, nothing opens and false is returned.
                    if (dlgNewSession.ShowDialog() == DialogResult.OK)
                        bOpened = OpenSessionFile(sFile, dlgNewSession.FileName, startPoint);
                }
                else
                {
                    bOpened = OpenSessionWindow(sFile, startPoint);
                }
            }
            return bOpened;
        }

        /// <summary>
        /// A session window for a session file (sDataFile null), or for a new session from a
        /// template on sDataFile. A file that is not the program's, or whose data file cannot be
        /// read, gives its message and no window.
        /// </summary>
        private unsafe bool OpenSessionFile(string sFile, string sDataFile, Point startPoint)
        {
            jpSession* pSession;
            try
            {
                pSession = jpSession.ReadSessionFile(sFile, sDataFile);
            }
            catch (JpExceptionError x)
            {
                new dlgException(x.GetException(), Module1.StringToChars("Message")).ShowDialog();
                return false;
            }
            int iIndex = GetNextFileIndex();
            // For a session file, the window is tied to the full .jps path and shows it. For a
            // template, the session path stays empty and the window shows the data file the
            // session reports.
            string sSessionFile = sDataFile == null ? Path.GetFullPath(sFile) : "";
            string sShownFile = sDataFile == null ? sSessionFile : pSession->GetDataFileName();
            // A session file opens as ePolarSession and a template as eSession; both take the data
            // file name from the session.
            frmStart theStart = new frmStart(sDataFile == null ? StartType.ePolarSession : StartType.eSession, pSession->GetDataFileName(), this, iIndex, sSessionFile, pSession, startPoint);
            bool bOpened = AddStartForm(theStart, iIndex, sShownFile);
            // Only a window opened from a session file gets its path in the title.
            if (bOpened && sDataFile == null)
                theStart.SetTitle("Joinpoint Session - " + sSessionFile);
            return bOpened;
        }

        /// <summary>
        /// An output window for an output file: it is read ("Opening File") and shown without
        /// executing again.
        /// </summary>
        private bool OpenOutputWindow(string sFile, Point startPoint)
        {
            int iIndex = GetNextFileIndex();
            frmStart theStart = new frmStart(StartType.eHistoricalOutput, Path.GetFullPath(sFile), this, iIndex, "", startPoint);
            // A window whose read failed is disposed here, and the number it took is not handed
            // out again.
            if (!theStart.gbStartSuccess)
            {
                theStart.Dispose();
                return false;
            }
            return AddStartForm(theStart, iIndex, Path.GetFullPath(sFile));
        }

        /// <summary>
        /// A sample session: the session file of this type in the Samples folder beside the
        /// program (Standard.jps, AgeAdjRate.jps, CrudeRate.jps, JumpModel.jps).
        /// </summary>
        public bool OnLoadSampleClick(SampleType eSample, Point startPoint)
        {
            // Substring(2) removes the enum's two-letter prefix, so SampleType.stJumpModel gives
            // JumpModel.jps. Going through OpenFiles also adds the sample to the recent files.
            string sFile = Path.Combine(Application.StartupPath, "Samples", eSample.ToString().Substring(2) + ".jps");
            return OpenFiles(new string[] { sFile }, startPoint);
        }

        /// <summary>
        /// Opens each file in its own window and puts the files that opened at the top of the
        /// recent files. True when at least one opened.
        /// </summary>
        public bool OpenFiles(string[] vsFiles, Point startPoint)
        {
            bool bOpened = false;
            // A failed file shows its own message and does not stop the remaining files from
            // opening.
            foreach (string sFile in vsFiles)
            {
                if (OpenFile(sFile, startPoint))
                {
                    // Each success moves to the top, so after opening A and then B, B is listed
                    // first.
                    UpdateMRUList(Path.GetFullPath(sFile), -1);
                    bOpened = true;
                }
            }
            // The list file is written at most once per call, and only when something opened.
            if (bOpened)
                SaveMRUList();
            return bOpened;
        }

        /// <summary>
        /// New session: the user picks a data file, and a session window opens for it next to
        /// startPoint. True when it opened.
        /// </summary>
        public bool OnNewSessionClickFromStart(Label lblTitle, Point startPoint)
        {
            bool bOpened = false;
            dlgNewSession.InitialDirectory = gsLastOpenDirectory;
            dlgNewSession.FileName = "";
            if (dlgNewSession.ShowDialog() == DialogResult.OK)
            {
                // The folder is remembered even if the session then fails to open.
                gsLastOpenDirectory = Path.GetDirectoryName(dlgNewSession.FileName);
                // This calls OpenSessionWindow directly rather than OpenFiles, so the data file is
                // not added to the recent files.
                bOpened = OpenSessionWindow(dlgNewSession.FileName, startPoint);
            }
            return bOpened;
        }

        /// <summary>
        /// Open: the user picks one or more session, output or template files. True when at least
        /// one opened.
        /// </summary>
        public bool OnOpenFileClick(Label lblTitle, Point startPoint)
        {
            bool bOpened = false;
            dlgOpenFile.InitialDirectory = gsLastOpenDirectory;
            dlgOpenFile.FileName = "";
            // Multiselect is on, so FileNames can hold several paths, and each opens in its own
            // window.
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                bOpened = OpenFiles(dlgOpenFile.FileNames, startPoint);
            return bOpened;
        }

        private void OnNewSessionClick()
        {
            OnNewSessionClickFromStart(null, GetLocation());
        }

        /// <summary>
        /// The application options are the Options page of the File panel: it opens on the active
        /// window, or on the first open one.
        /// </summary>
        public void OnPreferencesClick()
        {
            frmStart theStart = GetActiveStartForm();
            // When the active form is not a frmStart, the first window in gvOpenFiles is used.
            // With no open windows, nothing happens.
            if (theStart == null && gvOpenFiles.Count > 0)
                theStart = gvOpenFiles[0].theStartForm as frmStart;
            if (theStart != null)
                theStart.ShowFileOptions();
        }

        #endregion

        #region hidden menu and toolbar: they act on the active window

        private frmStart GetActiveStartForm()
        {
            // Form.ActiveForm is this application's active top-level form. When it is not a
            // frmStart, or no form of the application is active, this returns null and the
            // commands below do nothing.
            return Form.ActiveForm as frmStart;
        }

        /// <summary>
        /// Callers check the result for null before acting on it.
        /// </summary>
        private frmSession GetActiveSession()
        {
            frmStart theStart = GetActiveStartForm();
            return theStart == null ? null : theStart.GetFrmSession();
        }

        private frmOutput GetActiveOutput()
        {
            frmStart theStart = GetActiveStartForm();
            return theStart == null ? null : theStart.GetFrmOutput();
        }

        private void OnVerifySessionClick()
        {
            if (GetActiveSession() != null)
                GetActiveSession().Verify();
        }

        private void OnSaveClick()
        {
            // A session takes precedence, so the output is saved only when no session is found.
            // Each GetActive call queries the active form again.
            if (GetActiveSession() != null)
                GetActiveSession().Save();
            else if (GetActiveOutput() != null)
                GetActiveOutput().Save();
        }

        private void OnSaveAsClick(SaveAsType eSaveAsType)
        {
            if (GetActiveSession() != null)
                GetActiveSession().SaveAs(eSaveAsType);
            else if (GetActiveOutput() != null)
                GetActiveOutput().SaveAs();
        }

        private void OnExecuteClick(bool bSilent)
        {
            // Execute receives the silent flag as given: the Execute button passes false and the
            // silent button passes true.
            if (GetActiveSession() != null)
                GetActiveSession().Execute(bSilent);
        }

        private void OnDisplayOptionsClick()
        {
            if (GetActiveOutput() != null)
                GetActiveOutput().OnDisplayOptionsClick();
        }

        private void OnPrintButtonClick()
        {
            if (GetActiveSession() != null)
                GetActiveSession().PrintSession();
            else if (GetActiveOutput() != null)
                GetActiveOutput().PrintOutput();
        }

        private void OnCloseMenuClick()
        {
            if (GetActiveStartForm() != null)
                GetActiveStartForm().Close();
        }

        private void OnCloseAllExcept()
        {
            frmStart theActive = GetActiveStartForm();
            // ToArray iterates a copy, so entries removed from gvOpenFiles while a window closes
            // do not break the foreach.
            foreach (openFiles theFile in gvOpenFiles.ToArray())
            {
                // When no frmStart is active, theActive is null and every window in the list is
                // closed.
                if (theFile.theStartForm != theActive)
                    theFile.theStartForm.Close();
            }
        }

        /// <summary>
        /// Enables the toolbar buttons that apply to the active window.
        /// </summary>
        private void OnTimerButtons()
        {
            // Save and Print need a session or an output, Close needs any active frmStart, Verify
            // and both Execute buttons need a session, and Display Options needs an output.
            bool bSession = GetActiveSession() != null;
            bool bOutput = GetActiveOutput() != null;
            tsbSave.Enabled = bSession || bOutput;
            tsbPrint.Enabled = bSession || bOutput;
            tsbClose.Enabled = GetActiveStartForm() != null;
            tsbVerify.Enabled = bSession;
            tsbExecute.Enabled = bSession;
            tsbSilentExecute.Enabled = bSession;
            tsbDisplayOptions.Enabled = bOutput;
        }

        #endregion
        #region Windows Form Designer Code

        /// <summary>
        /// Designer code that creates the menus, toolbar, dialogs, timer and worker and wires their
        /// handlers. It also makes this form a disabled, borderless, minimized MDI container with
        /// no icon or taskbar entry that accepts dropped files.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSampleJoinpointSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardJoinpointSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatingCrudeRatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatingAgeAdjustedRatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpModelComparabilityRatioModelAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSessionTemplateAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fileMRU1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMRU2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMRU3 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMRU4 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMRU5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindowCloseExcept = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpFAQ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSample = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpHowToText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpHowToSEERStat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpHowToAAR = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpHowToCrude = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpHowToJump = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.contactTechSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpHomepage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSRP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactJoinpointDevelopmentTeamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewSession = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVerify = new System.Windows.Forms.ToolStripButton();
            this.tsbExecute = new System.Windows.Forms.ToolStripButton();
            this.tsbSilentExecute = new System.Windows.Forms.ToolStripButton();
            this.tsbDisplayOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.dlgNewSession = new System.Windows.Forms.OpenFileDialog();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.timerButtons = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblWhatsNew = new System.Windows.Forms.LinkLabel();
            this.menuStripMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenu,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.feedbackToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(120, 24);
            this.menuStripMain.TabIndex = 1;
            this.menuStripMain.Text = "menuStrip1";
            this.menuStripMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStripMain_ItemClicked);
            // 
            // fileToolStripMenu
            // 
            this.fileToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.loadSampleJoinpointSessionToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAToolStripMenuItem,
            this.saveSessionTemplateAsToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.preferencesToolStripMenuItem,
            this.toolStripSeparator3,
            this.fileMRU1,
            this.fileMRU2,
            this.fileMRU3,
            this.fileMRU4,
            this.fileMRU5,
            this.toolStripMenuItem6,
            this.exitToolStripMenuItem});
            this.fileToolStripMenu.MergeIndex = 1;
            this.fileToolStripMenu.Name = "fileToolStripMenu";
            this.fileToolStripMenu.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenu.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.newToolStripMenuItem.Text = "&New Session...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.openToolStripMenuItem.Text = "&Open Joinpoint File (*.jps|*.jpo|*.jpt)";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // loadSampleJoinpointSessionToolStripMenuItem
            // 
            this.loadSampleJoinpointSessionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardJoinpointSessionToolStripMenuItem,
            this.calculatingCrudeRatesToolStripMenuItem,
            this.calculatingAgeAdjustedRatesToolStripMenuItem,
            this.jumpModelComparabilityRatioModelAnalysisToolStripMenuItem});
            this.loadSampleJoinpointSessionToolStripMenuItem.Name = "loadSampleJoinpointSessionToolStripMenuItem";
            this.loadSampleJoinpointSessionToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.loadSampleJoinpointSessionToolStripMenuItem.Text = "Sample &Joinpoint Sessions";
            this.loadSampleJoinpointSessionToolStripMenuItem.Click += new System.EventHandler(this.loadSampleJoinpointSessionToolStripMenuItem_Click);
            // 
            // standardJoinpointSessionToolStripMenuItem
            // 
            this.standardJoinpointSessionToolStripMenuItem.Name = "standardJoinpointSessionToolStripMenuItem";
            this.standardJoinpointSessionToolStripMenuItem.Size = new System.Drawing.Size(365, 22);
            this.standardJoinpointSessionToolStripMenuItem.Text = "Regression Analysis";
            this.standardJoinpointSessionToolStripMenuItem.Click += new System.EventHandler(this.standardJoinpointSessionToolStripMenuItem_Click);
            // 
            // calculatingCrudeRatesToolStripMenuItem
            // 
            this.calculatingCrudeRatesToolStripMenuItem.Name = "calculatingCrudeRatesToolStripMenuItem";
            this.calculatingCrudeRatesToolStripMenuItem.Size = new System.Drawing.Size(365, 22);
            this.calculatingCrudeRatesToolStripMenuItem.Text = "Crude Rate Calculation and Regression Analysis";
            this.calculatingCrudeRatesToolStripMenuItem.Click += new System.EventHandler(this.calculatingCrudeRatesToolStripMenuItem_Click);
            // 
            // calculatingAgeAdjustedRatesToolStripMenuItem
            // 
            this.calculatingAgeAdjustedRatesToolStripMenuItem.Name = "calculatingAgeAdjustedRatesToolStripMenuItem";
            this.calculatingAgeAdjustedRatesToolStripMenuItem.Size = new System.Drawing.Size(365, 22);
            this.calculatingAgeAdjustedRatesToolStripMenuItem.Text = "Age-Adjusted Rate Calculation and Regression Analysis";
            this.calculatingAgeAdjustedRatesToolStripMenuItem.Click += new System.EventHandler(this.calculatingAgeAdjustedRatesToolStripMenuItem_Click);
            // 
            // jumpModelComparabilityRatioModelAnalysisToolStripMenuItem
            // 
            this.jumpModelComparabilityRatioModelAnalysisToolStripMenuItem.Name = "jumpModelComparabilityRatioModelAnalysisToolStripMenuItem";
            this.jumpModelComparabilityRatioModelAnalysisToolStripMenuItem.Size = new System.Drawing.Size(365, 22);
            this.jumpModelComparabilityRatioModelAnalysisToolStripMenuItem.Text = "Jump Model/Comparability Ratio Model Analysis";
            this.jumpModelComparabilityRatioModelAnalysisToolStripMenuItem.Click += new System.EventHandler(this.jumpModelComparabilityRatioModelAnalysisToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(260, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAToolStripMenuItem
            // 
            this.saveAToolStripMenuItem.Name = "saveAToolStripMenuItem";
            this.saveAToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.saveAToolStripMenuItem.Text = "Save As...";
            this.saveAToolStripMenuItem.Click += new System.EventHandler(this.saveAToolStripMenuItem_Click);
            // 
            // saveSessionTemplateAsToolStripMenuItem
            // 
            this.saveSessionTemplateAsToolStripMenuItem.Name = "saveSessionTemplateAsToolStripMenuItem";
            this.saveSessionTemplateAsToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.saveSessionTemplateAsToolStripMenuItem.Text = "Save Session Template...";
            this.saveSessionTemplateAsToolStripMenuItem.Click += new System.EventHandler(this.saveSessionTemplateAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click_1);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.closeAllToolStripMenuItem.Text = "Close All";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(260, 6);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(260, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // fileMRU1
            // 
            this.fileMRU1.Name = "fileMRU1";
            this.fileMRU1.Size = new System.Drawing.Size(263, 22);
            this.fileMRU1.Text = "MRU 1";
            this.fileMRU1.Visible = false;
            this.fileMRU1.Click += new System.EventHandler(this.fileMRU1_Click);
            // 
            // fileMRU2
            // 
            this.fileMRU2.Name = "fileMRU2";
            this.fileMRU2.Size = new System.Drawing.Size(263, 22);
            this.fileMRU2.Text = "MRU 2";
            this.fileMRU2.Visible = false;
            this.fileMRU2.Click += new System.EventHandler(this.fileMRU2_Click);
            // 
            // fileMRU3
            // 
            this.fileMRU3.Name = "fileMRU3";
            this.fileMRU3.Size = new System.Drawing.Size(263, 22);
            this.fileMRU3.Text = "MRU 3";
            this.fileMRU3.Visible = false;
            this.fileMRU3.Click += new System.EventHandler(this.fileMRU3_Click);
            // 
            // fileMRU4
            // 
            this.fileMRU4.Name = "fileMRU4";
            this.fileMRU4.Size = new System.Drawing.Size(263, 22);
            this.fileMRU4.Text = "MRU 4";
            this.fileMRU4.Visible = false;
            this.fileMRU4.Click += new System.EventHandler(this.fileMRU4_Click);
            // 
            // fileMRU5
            // 
            this.fileMRU5.Name = "fileMRU5";
            this.fileMRU5.Size = new System.Drawing.Size(263, 22);
            this.fileMRU5.Text = "MRU 5";
            this.fileMRU5.Visible = false;
            this.fileMRU5.Click += new System.EventHandler(this.fileMRU5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(260, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.minimizeAllToolStripMenuItem,
            this.closeAllToolStripMenuItem1,
            this.mnuWindowCloseExcept});
            this.windowToolStripMenuItem.MergeIndex = 20;
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "&Window";
            this.windowToolStripMenuItem.Click += new System.EventHandler(this.windowToolStripMenuItem_Click);
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.cascadeToolStripMenuItem.Text = "Cascade";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
            // 
            // minimizeAllToolStripMenuItem
            // 
            this.minimizeAllToolStripMenuItem.Name = "minimizeAllToolStripMenuItem";
            this.minimizeAllToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.minimizeAllToolStripMenuItem.Text = "&Minimize All";
            this.minimizeAllToolStripMenuItem.Click += new System.EventHandler(this.minimizeAllToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem1
            // 
            this.closeAllToolStripMenuItem1.Name = "closeAllToolStripMenuItem1";
            this.closeAllToolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            this.closeAllToolStripMenuItem1.Text = "Close All";
            this.closeAllToolStripMenuItem1.Click += new System.EventHandler(this.closeAllToolStripMenuItem1_Click);
            // 
            // mnuWindowCloseExcept
            // 
            this.mnuWindowCloseExcept.Name = "mnuWindowCloseExcept";
            this.mnuWindowCloseExcept.Size = new System.Drawing.Size(158, 22);
            this.mnuWindowCloseExcept.Text = "Close All Except";
            this.mnuWindowCloseExcept.Click += new System.EventHandler(this.closeAllExceptToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpContents,
            this.mnuHelpFAQ,
            this.mnuHelpSample,
            this.toolStripMenuItem3,
            this.contactTechSupportToolStripMenuItem,
            this.mnuHelpHomepage,
            this.mnuHelpSRP,
            this.toolStripMenuItem4,
            this.mnuAbout});
            this.helpToolStripMenuItem.MergeIndex = 40;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // mnuHelpContents
            // 
            this.mnuHelpContents.Name = "mnuHelpContents";
            this.mnuHelpContents.Size = new System.Drawing.Size(259, 22);
            this.mnuHelpContents.Text = "Joinpoint Help Guide";
            this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
            // 
            // mnuHelpFAQ
            // 
            this.mnuHelpFAQ.Name = "mnuHelpFAQ";
            this.mnuHelpFAQ.Size = new System.Drawing.Size(259, 22);
            this.mnuHelpFAQ.Text = "Frequently Asked Questions (FAQs)";
            this.mnuHelpFAQ.Click += new System.EventHandler(this.mnuHelpFAQ_Click_1);
            // 
            // mnuHelpSample
            // 
            this.mnuHelpSample.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHelpHowToText,
            this.tsmHelpHowToSEERStat,
            this.tsmHelpHowToAAR,
            this.tsmHelpHowToCrude,
            this.tsmHelpHowToJump});
            this.mnuHelpSample.Name = "mnuHelpSample";
            this.mnuHelpSample.Size = new System.Drawing.Size(259, 22);
            this.mnuHelpSample.Text = "Sample Analyses";
            this.mnuHelpSample.Click += new System.EventHandler(this.mnuHelpSample_Click);
            // 
            // tsmHelpHowToText
            // 
            this.tsmHelpHowToText.Name = "tsmHelpHowToText";
            this.tsmHelpHowToText.Size = new System.Drawing.Size(350, 22);
            this.tsmHelpHowToText.Text = "How to use Joinpoint with my own data file";
            this.tsmHelpHowToText.Click += new System.EventHandler(this.tsmHelpHowToText_Click);
            // 
            // tsmHelpHowToSEERStat
            // 
            this.tsmHelpHowToSEERStat.Name = "tsmHelpHowToSEERStat";
            this.tsmHelpHowToSEERStat.Size = new System.Drawing.Size(350, 22);
            this.tsmHelpHowToSEERStat.Text = "How to use Joinpoint with SEER*Stat data";
            this.tsmHelpHowToSEERStat.Click += new System.EventHandler(this.tsmHelpHowToSEERStat_Click);
            // 
            // tsmHelpHowToAAR
            // 
            this.tsmHelpHowToAAR.Name = "tsmHelpHowToAAR";
            this.tsmHelpHowToAAR.Size = new System.Drawing.Size(350, 22);
            this.tsmHelpHowToAAR.Text = "How to use Joinpoint to calculate age-adjusted rates";
            this.tsmHelpHowToAAR.Click += new System.EventHandler(this.tsmHelpHowToAAR_Click);
            // 
            // tsmHelpHowToCrude
            // 
            this.tsmHelpHowToCrude.Name = "tsmHelpHowToCrude";
            this.tsmHelpHowToCrude.Size = new System.Drawing.Size(350, 22);
            this.tsmHelpHowToCrude.Text = "How to use Joinpoint to calculate crude rates";
            this.tsmHelpHowToCrude.Click += new System.EventHandler(this.tsmHelpHowToCrude_Click);
            // 
            // tsmHelpHowToJump
            // 
            this.tsmHelpHowToJump.Name = "tsmHelpHowToJump";
            this.tsmHelpHowToJump.Size = new System.Drawing.Size(350, 22);
            this.tsmHelpHowToJump.Text = "How to use the Jump Model";
            this.tsmHelpHowToJump.Click += new System.EventHandler(this.tsmHelpHowToJump_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(256, 6);
            // 
            // contactTechSupportToolStripMenuItem
            // 
            this.contactTechSupportToolStripMenuItem.Name = "contactTechSupportToolStripMenuItem";
            this.contactTechSupportToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.contactTechSupportToolStripMenuItem.Text = "Contact Tech Support";
            this.contactTechSupportToolStripMenuItem.Click += new System.EventHandler(this.contactTechSupportToolStripMenuItem_Click);
            // 
            // mnuHelpHomepage
            // 
            this.mnuHelpHomepage.Name = "mnuHelpHomepage";
            this.mnuHelpHomepage.Size = new System.Drawing.Size(259, 22);
            this.mnuHelpHomepage.Text = "Joinpoint Home Page";
            this.mnuHelpHomepage.Click += new System.EventHandler(this.mnuHelpHomepage_Click);
            // 
            // mnuHelpSRP
            // 
            this.mnuHelpSRP.Name = "mnuHelpSRP";
            this.mnuHelpSRP.Size = new System.Drawing.Size(259, 22);
            this.mnuHelpSRP.Text = "Surveillance Research Program";
            this.mnuHelpSRP.Click += new System.EventHandler(this.mnuHelpSRP_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(256, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(259, 22);
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.joinpointOnTheWebToolStripMenuItem_Click);
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contactJoinpointDevelopmentTeamToolStripMenuItem});
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            this.feedbackToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.feedbackToolStripMenuItem.Text = "Feed&back";
            // 
            // contactJoinpointDevelopmentTeamToolStripMenuItem
            // 
            this.contactJoinpointDevelopmentTeamToolStripMenuItem.Name = "contactJoinpointDevelopmentTeamToolStripMenuItem";
            this.contactJoinpointDevelopmentTeamToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.contactJoinpointDevelopmentTeamToolStripMenuItem.Text = "Contact &Joinpoint Development Team...";
            this.contactJoinpointDevelopmentTeamToolStripMenuItem.Click += new System.EventHandler(this.contactJoinpointDevelopmentTeamToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewSession,
            this.toolStripButton2,
            this.tsbSave,
            this.tsbClose,
            this.tsbPrint,
            this.toolStripSeparator5,
            this.tsbVerify,
            this.tsbExecute,
            this.tsbSilentExecute,
            this.tsbDisplayOptions,
            this.toolStripButton7});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(120, 28);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            this.toolStrip1.SizeChanged += new System.EventHandler(this.toolStrip1_SizeChanged);
            // 
            // tsbNewSession
            // 
            this.tsbNewSession.AutoSize = false;
            this.tsbNewSession.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNewSession.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewSession.Image")));
            this.tsbNewSession.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewSession.Name = "tsbNewSession";
            this.tsbNewSession.Size = new System.Drawing.Size(27, 27);
            this.tsbNewSession.Text = "toolStripButton1";
            this.tsbNewSession.ToolTipText = "New Session";
            this.tsbNewSession.Click += new System.EventHandler(this.tsbNewSession_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(27, 27);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Open";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(27, 27);
            this.tsbSave.Text = "toolStripButton3";
            this.tsbSave.ToolTipText = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.AutoSize = false;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(27, 27);
            this.tsbClose.Text = "Close";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.AutoSize = false;
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(27, 27);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 28);
            // 
            // tsbVerify
            // 
            this.tsbVerify.AutoSize = false;
            this.tsbVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVerify.Image = ((System.Drawing.Image)(resources.GetObject("tsbVerify.Image")));
            this.tsbVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVerify.Name = "tsbVerify";
            this.tsbVerify.Size = new System.Drawing.Size(27, 27);
            this.tsbVerify.Text = "toolStripButton4";
            this.tsbVerify.ToolTipText = "Verify Current Session";
            this.tsbVerify.Visible = false;
            this.tsbVerify.Click += new System.EventHandler(this.tsbVerify_Click);
            // 
            // tsbExecute
            // 
            this.tsbExecute.AutoSize = false;
            this.tsbExecute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExecute.Image = ((System.Drawing.Image)(resources.GetObject("tsbExecute.Image")));
            this.tsbExecute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExecute.Name = "tsbExecute";
            this.tsbExecute.Size = new System.Drawing.Size(27, 27);
            this.tsbExecute.Text = "toolStripButton5";
            this.tsbExecute.ToolTipText = "Execute Current Session";
            this.tsbExecute.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // tsbSilentExecute
            // 
            this.tsbSilentExecute.AutoSize = false;
            this.tsbSilentExecute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSilentExecute.Image = ((System.Drawing.Image)(resources.GetObject("tsbSilentExecute.Image")));
            this.tsbSilentExecute.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSilentExecute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSilentExecute.Name = "tsbSilentExecute";
            this.tsbSilentExecute.Size = new System.Drawing.Size(27, 27);
            this.tsbSilentExecute.Text = "toolStripButton3";
            this.tsbSilentExecute.ToolTipText = "Execute Current Session (Skip Warning Messages)";
            this.tsbSilentExecute.Click += new System.EventHandler(this.tsbSilentExecute_Click);
            // 
            // tsbDisplayOptions
            // 
            this.tsbDisplayOptions.AutoSize = false;
            this.tsbDisplayOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisplayOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsbDisplayOptions.Image")));
            this.tsbDisplayOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisplayOptions.Name = "tsbDisplayOptions";
            this.tsbDisplayOptions.Size = new System.Drawing.Size(27, 27);
            this.tsbDisplayOptions.Text = "toolStripButton6";
            this.tsbDisplayOptions.ToolTipText = "Display Options";
            this.tsbDisplayOptions.Click += new System.EventHandler(this.tsbDisplayOptions_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.AutoSize = false;
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(27, 27);
            this.toolStripButton7.Text = "toolStripButton7";
            this.toolStripButton7.ToolTipText = "Help";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // dlgNewSession
            // 
            this.dlgNewSession.Filter = resources.GetString("dlgNewSession.Filter");
            this.dlgNewSession.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgNewSession_FileOk);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = resources.GetString("dlgOpenFile.Filter");
            this.dlgOpenFile.Multiselect = true;
            this.dlgOpenFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgOpenFile_FileOk);
            // 
            // timerButtons
            // 
            this.timerButtons.Enabled = true;
            this.timerButtons.Interval = 1;
            this.timerButtons.Tick += new System.EventHandler(this.timerButtons_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblUpdate
            // 
            this.lblUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.BackColor = System.Drawing.Color.White;
            this.lblUpdate.Location = new System.Drawing.Point(-44, 28);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(94, 13);
            this.lblUpdate.TabIndex = 5;
            this.lblUpdate.Text = "Update Available! ";
            this.lblUpdate.Visible = false;
            // 
            // lblWhatsNew
            // 
            this.lblWhatsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWhatsNew.AutoSize = true;
            this.lblWhatsNew.Location = new System.Drawing.Point(44, 28);
            this.lblWhatsNew.Name = "lblWhatsNew";
            this.lblWhatsNew.Size = new System.Drawing.Size(71, 13);
            this.lblWhatsNew.TabIndex = 6;
            this.lblWhatsNew.TabStop = true;
            this.lblWhatsNew.Text = "What\'s New?";
            this.lblWhatsNew.Visible = false;
            this.lblWhatsNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWhatsNew_LinkClicked);
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(120, 0);
            this.ControlBox = false;
            this.Controls.Add(this.lblWhatsNew);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStripMain);
            this.Enabled = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Joinpoint ";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.VisibleChanged += new System.EventHandler(this.frmMain_VisibleChanged);
            this.DragDrop += new DragEventHandler(this.frmMain_DragDrop);
            this.DragEnter += new DragEventHandler(this.frmMain_DragEnter_1);
            this.Paint += new PaintEventHandler(this.frmMain_Paint);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        /// <summary>
        /// This handler is not wired in InitializeComponent. The Close menu item uses
        /// closeToolStripMenuItem_Click_1, which closes the active session, whereas closing this
        /// form would end the main window.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void blankSessionnoDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void tsbNewSession_Click(object sender, EventArgs e)
        {
            OnNewSessionClick();
        }

        private void tsbVerify_Click(object sender, EventArgs e)
        {
            OnVerifySessionClick();
        }

        private void resultsFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnOpenResultsClick();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            OnSaveClick();
        }

        /// <summary>
        /// This is wired to tsbExecute and runs without the silent flag.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            OnExecuteClick(false);
        }

        private void tsbSilentExecute_Click(object sender, EventArgs e)
        {
            OnExecuteClick(true);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSaveClick();
        }

        /// <summary>
        /// Save As with the normal type; the Save Session Template item passes SaveAsTypeTemplate
        /// instead.
        /// </summary>
        private void saveAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSaveAsClick(SaveAsType.SaveAsTypeNormal);
        }

        private void tsbDisplayOptions_Click(object sender, EventArgs e)
        {
            OnDisplayOptionsClick();
        }

        /// <summary>
        /// File &gt; Preferences shows the Options page of a window's File panel; it opens no
        /// separate dialog.
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnPreferencesClick();
        }

        private void minimizeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnMinimizeAllClick();
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnCascadeClick();
        }

        /// <summary>
        /// Despite its name, this handler is wired to Help &gt; About and shows the About dialog
        /// modally, scaled by gdFontFactor.
        /// </summary>
        private void joinpointOnTheWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout theAboutForm = new frmAbout(gdFontFactor);
            theAboutForm.ShowDialog();
            GC.KeepAlive(this);
        }

        private void mnuHelpFAQ_Click(object sender, EventArgs e)
        {
            Module1.LoadWebPage(WebPages.WebPageFAQ);
            GC.KeepAlive(this);
        }

        private void mnuHelpHomepage_Click(object sender, EventArgs e)
        {
            Module1.LoadWebPage(WebPages.WebPageJoinpointHome);
            GC.KeepAlive(this);
        }

        private void mnuSampleAnalysis_Click(object sender, EventArgs e)
        {
            Module1.LoadWebPage(WebPages.WebPageSampleAnalysis);
            GC.KeepAlive(this);
        }

        private void mnuHelpSRP_Click(object sender, EventArgs e)
        {
            Module1.LoadWebPage(WebPages.WebPageSurveillance);
            GC.KeepAlive(this);
        }

        private void fileMRU1_Click(object sender, EventArgs e)
        {
        }

        private void fileMRU2_Click(object sender, EventArgs e)
        {
        }

        private void fileMRU3_Click(object sender, EventArgs e)
        {
        }

        private void fileMRU4_Click(object sender, EventArgs e)
        {
        }

        private void fileMRU5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// timerButtons starts enabled with a 1 ms interval. In practice Windows Forms timers fire
        /// far less often, so OnTimerButtons runs repeatedly on the UI thread for the life of the
        /// form.
        /// </summary>
        private void timerButtons_Tick(object sender, EventArgs e)
        {
            OnTimerButtons();
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {

        }




        private void mnuHelpContents_Click(object sender, EventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.Contents);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The feedback form is shown modally.
        /// </summary>
        private void contactJoinpointDevelopmentTeamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFeedback theFeedbackForm = new frmFeedback();
            theFeedbackForm.ShowDialog();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The background worker's handlers are wired in InitializeComponent but do nothing here,
        /// so starting the worker has no effect.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {



        }

        private void dlgOpenFile_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// File &gt; Close is wired here and closes the active frmStart, not this form.
        /// </summary>
        private void closeToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            OnCloseMenuClick();
        }

        /// <summary>
        /// File &gt; Close All and Window &gt; Close All both run OnCloseAllMenuClick.
        /// </summary>
        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnCloseAllMenuClick();
        }

        /// <summary>
        /// The toolbar Help button opens the same help page as Help &gt; Joinpoint Help Guide.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {


            Module1.LoadHelpPage(HelpPages.Contents);
            GC.KeepAlive(this);
        }

        private void menuStripMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            OnPrintButtonClick();
        }

        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {

        }

        private void frmMain_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Only file drops are accepted. Any other dragged data keeps the default effect and is
        /// refused.
        /// </summary>
        private void frmMain_DragEnter_1(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dropped paths are read here but not acted on in this method.
        /// </summary>
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {

            string[] files = null;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This opens the update dialog with the stored version strings. The third argument, false,
        /// is passed as the code shows.
        /// </summary>
        private void lblWhatsNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dlgUpdate theUpdateBox = new dlgUpdate(gsUpdateVersion, gsMinUpdateVersion, false);
            theUpdateBox.ShowDialog();
            GC.KeepAlive(this);
        }

        private void dlgNewSession_FileOk(object sender, CancelEventArgs e)
        {

        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewSessionClick();
        }

        private void loadSampleJoinpointSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Windows opened this way are placed from GetLocation.
            OnOpenFileClick(null, GetLocation());
        }

        private void standardJoinpointSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The other sample items pass stCrudeRate, stAgeAdjRate and stJumpModel through the
            // same path.
            OnLoadSampleClick(SampleType.stStandard, GetLocation());
        }

        private void calculatingCrudeRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnLoadSampleClick(SampleType.stCrudeRate, GetLocation());
        }

        private void calculatingAgeAdjustedRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnLoadSampleClick(SampleType.stAgeAdjRate, GetLocation());
        }

        /// <summary>
        /// The FAQ menu item is wired to this handler. mnuHelpFAQ_Click loads the same page but is
        /// not wired in InitializeComponent.
        /// </summary>
        private void mnuHelpFAQ_Click_1(object sender, EventArgs e)
        {
            Module1.LoadWebPage(WebPages.WebPageFAQ);
            GC.KeepAlive(this);
        }

        private void sampleAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking the Sample Analyses parent item itself loads the sample-analysis web page,
        /// while its sub-items load help pages.
        /// </summary>
        private void mnuHelpSample_Click(object sender, EventArgs e)
        {
            Module1.LoadWebPage(WebPages.WebPageSampleAnalysis);
            GC.KeepAlive(this);
        }

        private void closeAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OnCloseAllMenuClick();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            // The toolbar Close button does the same as File > Close.
            OnCloseMenuClick();
        }

        private void closeAllExceptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Window > Close All Except keeps the active frmStart and closes every other window in
            // gvOpenFiles.
            OnCloseAllExcept();
        }

        /// <summary>
        /// The Close All Except caption is refreshed with the active child's title each time the
        /// Window menu is clicked. This assumes ActiveMdiChild is set whenever any child exists; if
        /// it is null, the line throws.
        /// </summary>
        private void windowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.MdiChildren.Length > 0)
            {
                mnuWindowCloseExcept.Text = "Close All Except \"" + ActiveMdiChild.Text + "\"";
            }
            GC.KeepAlive(this);
        }

        private void contactTechSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.LoadWebPage(WebPages.WebPageTechSupport);
            GC.KeepAlive(this);
        }

        private void jumpModelComparabilityRatioModelAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnLoadSampleClick(SampleType.stJumpModel, GetLocation());
        }

        private void saveSessionTemplateAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The session receives the template type, while an active output ignores it and runs
            // its plain SaveAs.
            OnSaveAsClick(SaveAsType.SaveAsTypeTemplate);
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStrip1_SizeChanged(object sender, EventArgs e)
        {
        }

		private void tsmHelpHowToSEERStat_Click(object sender, EventArgs e)
		{
			// The SEER*Stat how-to item loads HelpPages.ExampleData, and the own-data-file item
			// below loads HelpPages.UserDataFile.
			Module1.LoadHelpPage(HelpPages.ExampleData);
			GC.KeepAlive(this);
		}

		private void tsmHelpHowToText_Click(object sender, EventArgs e)
		{
			Module1.LoadHelpPage(HelpPages.UserDataFile);
			GC.KeepAlive(this);
		}

        private void tsmHelpHowToAAR_Click(object sender, EventArgs e)
        {
			// The age-adjusted and crude-rate items load their matching example help pages.
			Module1.LoadHelpPage(HelpPages.AgeExample);
			GC.KeepAlive(this);
		}

		private void tsmHelpHowToCrude_Click(object sender, EventArgs e)
		{
			Module1.LoadHelpPage(HelpPages.CrudeExample);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The Jump Model entry opens the sample jump help page, not a How-To page.
		/// </summary>
		private void tsmHelpHowToJump_Click(object sender, EventArgs e)
		{
			Module1.LoadHelpPage(HelpPages.JumpExample);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The main window stays hidden: whenever its visibility changes it is set back to
		/// invisible, so it only hosts the session windows and is never shown itself.
		/// </summary>
		private void frmMain_VisibleChanged(object sender, EventArgs e)
		{
			this.Visible = false;
		}
	}
}

namespace joinpoint_MS
{
    /// <summary>
    /// eNone is the only member, and Constructor assigns it to gTypeofUpdate.
    /// </summary>
    public enum UpdateType
    {
        eNone
    }

    /// <summary>
    /// OnSaveAsClick passes this to a session's SaveAs; an output's SaveAs is called without it.
    /// </summary>
    public enum SaveAsType
    {
        SaveAsTypeNormal,
        SaveAsTypeTemplate
    }
}
