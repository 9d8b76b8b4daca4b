/*
 * A progress window runs one file job on a BackgroundWorker: it either reads an output file into a
 * new calculation handler, or writes the output window's handler to a new file. The constructor
 * used fixes the job through gbReadFile; a read starts in the constructor, and a save starts when
 * the window is first shown. File names and the progress tracker are native blocks allocated with
 * calloc and freed in Dispose. Cancel and closing only set the tracker's cancel flag, and the
 * window stays open until the worker finishes and RunWorkerCompleted picks OK or shows why it
 * stopped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace joinpoint_MS;

public partial class frmDisplayMessage : Form
{
    /// <summary>
    /// The window whose handler a save writes; it stays null for a read.
    /// </summary>
    protected frmOutput gpOutputForm;

    /// <summary>
    /// Set only after WriteOutputFile returns without throwing.
    /// </summary>
    protected bool gbSaved;

    /// <summary>
    /// True only from the single-argument constructor, and fixed for the window's life.
    /// </summary>
    protected bool gbReadFile;

    protected bool gbCancel;

    /// <summary>
    /// When not null, a failed or cancelled job writes true through it.
    /// </summary>
    protected unsafe bool* gpbCancelSave;

    protected unsafe JpString* gpsOldFileName;

    protected unsafe JpString* gpsTempFileName;

    protected unsafe JpString* gpsNewOutFileName;

    protected bool gbNewFile;

    private Timer timer1;

    private ProgressBar progressBar;

    private Button btnCancel;

    private BackgroundWorker backgroundWorker1;

    private Label lblProcessText;

    private System.ComponentModel.IContainer components;

    private unsafe JpString* gpsSessionFileName;

    private unsafe JpString* gpsJPOutputFileName;

    /// <summary>
    /// Written on the worker thread and read in RunWorkerCompleted. It is false when an exception
    /// was caught or the cancel flag was set.
    /// </summary>
    private bool gbJobEndedWithoutError;

    /// <summary>
    /// Holds the error the worker caught, so the UI thread can show it afterwards.
    /// </summary>
    private unsafe JpException* gpException;

    private unsafe jpCalcHandler* gpHandler;

    private Timer timer2;

    /// <summary>
    /// Shared between threads: the UI thread sets its cancel flag while the worker's read checks
    /// it.
    /// </summary>
    private unsafe jpProgressTracker* gpProgressTracker;

    public unsafe jpProgressTracker* GetProgressTracker()
    {
        return gpProgressTracker;
    }

    /// <summary>
    /// Opening File: the output file is read into a calculation handler on the worker while the
    /// bar moves. The window closes itself with OK once it is read (GetCalcHandler); a file that
    /// cannot be read shows why and leaves Close.
    /// </summary>
    public unsafe frmDisplayMessage(string sOutputFileName)
    {
        InitializeComponent();
        gbReadFile = true;
        gpsJPOutputFileName = NewJpString(sOutputFileName);
        // calloc zero-fills the block, so the cancel flag starts false.
        gpProgressTracker = (jpProgressTracker*)Module1.calloc(1u, (uint)sizeof(jpProgressTracker));
        timer1.Start();
        backgroundWorker1.RunWorkerAsync();
    }

    /// <summary>
    /// Saving File: once shown, the output window's results are written to sNewFileName
    /// (sSourceFileName is its temporary file when bNewFile, else the file it came from). OK when it was saved.
    /// </summary>
    public unsafe frmDisplayMessage(frmOutput outputForm, string sSourceFileName, string sNewFileName, bool bNewFile)
    {
        InitializeComponent();
        gpOutputForm = outputForm;
        gbNewFile = bNewFile;
        // Exactly one of the two names gets the source path. For example, bNewFile true gives temp
        // = source and old = "".
        gpsTempFileName = NewJpString(bNewFile ? sSourceFileName : "");
        gpsOldFileName = NewJpString(bNewFile ? "" : sSourceFileName);
        gpsNewOutFileName = NewJpString(sNewFileName);
        // Nothing starts here; frmDisplayMessage_Shown calls SaveFile.
        gpProgressTracker = (jpProgressTracker*)Module1.calloc(1u, (uint)sizeof(jpProgressTracker));
    }

    /// <summary>The handler read by Opening File (null until it is read); the caller owns it.</summary>
    public unsafe jpCalcHandler* GetCalcHandler()
    {
        return gpHandler;
    }

    private static unsafe JpString* NewJpString(string s)
    {
        // The block is zeroed before StringInit sets up the embedded string.
        JpString* p = (JpString*)Module1.calloc(1u, (uint)sizeof(JpString));
        Module1.StringInit(&p->_Str);
        Module1.JpStringAssign(p, Module1.StringToChars(s));
        return p;
    }

    /// <summary>
    /// Taking the field by ref lets it be nulled, so a second Dispose skips it.
    /// </summary>
    private static unsafe void DeleteJpString(ref JpString* p)
    {
        if (p != null)
        {
            Module1.JpStringDestroy(p);
            Module1.delete(p, (uint)sizeof(JpString));
            p = null;
        }
    }

    protected override unsafe void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // These native blocks are freed whether or not disposing is true; gpHandler is not freed
        // here.
        DeleteJpString(ref gpsJPOutputFileName);
        DeleteJpString(ref gpsTempFileName);
        DeleteJpString(ref gpsOldFileName);
        DeleteJpString(ref gpsNewOutFileName);
        if (gpProgressTracker != null)
        {
            Module1.delete(gpProgressTracker, (uint)sizeof(jpProgressTracker));
            gpProgressTracker = null;
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        timer1 = new System.Windows.Forms.Timer(components);
        progressBar = new System.Windows.Forms.ProgressBar();
        btnCancel = new System.Windows.Forms.Button();
        backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
        lblProcessText = new System.Windows.Forms.Label();
        timer2 = new System.Windows.Forms.Timer(components);
        SuspendLayout();
        timer1.Interval = 1000;
        timer1.Tick += new System.EventHandler(timer1_Tick);
        progressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        progressBar.ForeColor = System.Drawing.Color.Teal;
        progressBar.Location = new System.Drawing.Point(13, 51);
        progressBar.Name = "progressBar";
        progressBar.Size = new System.Drawing.Size(282, 23);
        progressBar.TabIndex = 1;
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnCancel.Location = new System.Drawing.Point(197, 92);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(102, 24);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "&Cancel";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += new System.EventHandler(btnCancel_Click);
        backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
        backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
        backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
        lblProcessText.AutoSize = true;
        lblProcessText.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        lblProcessText.Location = new System.Drawing.Point(12, 25);
        lblProcessText.Name = "lblProcessText";
        lblProcessText.Size = new System.Drawing.Size(74, 13);
        lblProcessText.TabIndex = 3;
        lblProcessText.Text = "Opening File";
        timer2.Tick += new System.EventHandler(timer2_Tick);
        base.ClientSize = new System.Drawing.Size(311, 128);
        base.Controls.Add(lblProcessText);
        base.Controls.Add(btnCancel);
        base.Controls.Add(progressBar);
        base.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        base.MaximizeBox = false;
        base.MaximumSize = new System.Drawing.Size(327, 167);
        base.MinimizeBox = false;
        base.MinimumSize = new System.Drawing.Size(327, 167);
        base.Name = "frmDisplayMessage";
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        base.Text = "Opening File";
        base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDisplayMessage_FormClosing);
        base.Load += new System.EventHandler(frmDisplayMessage_Load);
        base.Shown += new System.EventHandler(frmDisplayMessage_Shown);
        ResumeLayout(performLayout: false);
        PerformLayout();
    }

    private void frmDisplayMessage_Load(object sender, EventArgs e)
    {
    }

    private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private unsafe void btnCancel_Click(object sender, EventArgs e)
    {
        // The button text acts as the state flag: it reads "Close" only after a failed or
        // cancelled job. In a save, setting DialogResult on a window shown with ShowDialog closes
        // it and returns Cancel.
        if (btnCancel.Text == "Close")
        {
            if (gbReadFile)
            {
                Close();
            }
            else
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }
        else
        {
            // This only requests a stop; the window stays until the worker completes.
            Module1.SetProgressCancel(gpProgressTracker, bCancel: true);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Starts the save on the worker; the timer keeps the bar moving meanwhile.
    /// </summary>
    private void SaveFile()
    {
        lblProcessText.Text = "Saving File";
        Text = "Saving File";
        timer1.Start();
        backgroundWorker1.RunWorkerAsync();
    }

    /// <summary>
    /// A read fills the handler from the output file; a save writes the output window's handler
    /// (with what was changed in the window) under the new name. A file error ends the job with
    /// an error.
    /// </summary>
    private unsafe void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
        gbJobEndedWithoutError = false;
        try
        {
            if (gbReadFile)
            {
                // The tracker is passed so the read itself can see a cancel request.
                gpHandler = jpCalcHandler.ReadOutputFile(Module1.JpStringData(gpsJPOutputFileName), gpProgressTracker);
            }
            else
            {
                jpCalcHandler* pHandler = gpOutputForm.GetCalcHandler();
                // The write gets no tracker, so Cancel can only affect the flag check after the
                // file is written.
                jpCalcHandler.WriteOutputFile(new string(Module1.JpStringData(gpsNewOutFileName)), pHandler->pSession, pHandler->GetResults().Cohorts, pHandler->GetResults().Tables);
                gbSaved = true;
            }
            // A null tracker counts as not cancelled. A cancel set after the work finished still
            // marks the job as not ended without error.
            gbJobEndedWithoutError = gpProgressTracker == null || !gpProgressTracker->bCancel;
        }
        catch (JpExceptionError x)
        {
            gpException = x.GetException();
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            gpException = JpException.Create(Module1.StringToChars(ex.Message), JpException.Level.Message);
        }
    }

    /// <summary>
    /// A finished job closes the window (OK); a failed or cancelled one shows why and leaves
    /// Close, whose result the caller reads.
    /// </summary>
    private unsafe void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        timer1.Stop();
        // The bar goes from marquee to a full bar of blocks.
        progressBar.Style = ProgressBarStyle.Blocks;
        progressBar.Value = progressBar.Maximum;
        // e.Error covers exceptions that DoWork did not catch.
        if (gbJobEndedWithoutError && e.Error == null)
        {
            base.DialogResult = DialogResult.OK;
            Close();
            return;
        }
        if (gpbCancelSave != null)
        {
            *gpbCancelSave = true;
        }
        gbCancel = true;
        // Messages are checked in this order: an uncaught exception, then a caught error shown in
        // dlgException and copied to the label, then a plain cancel.
        if (e.Error != null)
        {
            lblProcessText.Text = e.Error.Message;
        }
        else if (gpException != null)
        {
            new dlgException(gpException, Module1.StringToChars("Message")).ShowDialog(this);
            lblProcessText.Text = new string(JpException.GetMessage(gpException));
        }
        else
        {
            lblProcessText.Text = "Cancelled";
        }
        btnCancel.Text = "Close";
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        // The style only changes once a tick finds the worker busy, so the marquee starts after
        // about 1000 ms.
        if (backgroundWorker1.IsBusy)
        {
            progressBar.Style = ProgressBarStyle.Marquee;
        }
    }

    /// <summary>
    /// While the job runs, closing asks it to stop and waits for it.
    /// </summary>
    private unsafe void frmDisplayMessage_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (backgroundWorker1.IsBusy)
        {
            if (gpProgressTracker != null)
            {
                Module1.SetProgressCancel(gpProgressTracker, bCancel: true);
            }
            // Refusing to close keeps native state alive while the worker uses it. Once the worker
            // finishes, a later close goes through.
            e.Cancel = true;
        }
    }

    private void frmDisplayMessage_Shown(object sender, EventArgs e)
    {
        // A read has already started in its constructor.
        if (!gbReadFile)
        {
            SaveFile();
        }
    }

    private void timer2_Tick(object sender, EventArgs e)
    {
        // Each tick brings the window back in front of the others.
        BringToFront();
    }
}
