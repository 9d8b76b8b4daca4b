/*
 * Runs one calculation job of a session on a BackgroundWorker and shows its progress in this
 * window. The timer's first tick starts the worker. DoWork builds a calculation handler over the
 * native session, the two file names and the shared progress tracker, then reads the data, lists
 * errors, may ask about a permutation test, and executes. Later ticks poll the tracker to redraw
 * the bars. Cancel Job clears gbContinueJob and asks the tracker to stop. On completion a
 * successful run opens its output window, and Dispose frees the native memory through
 * ReleaseResources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace joinpoint_MS
{

	public partial class frmProgress : global::System.Windows.Forms.Form
	{

		/// <summary>
		/// With disposing true, the native memory is freed first, and the finally block still runs
		/// base.Dispose if ReleaseResources throws; on the finalizer path (false) ReleaseResources
		/// is not called.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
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
		/// timer1 is created enabled with a 1000 ms interval, so the first tick, which starts the
		/// job, comes about a second after the window's message loop runs; tableLayoutPanel1 starts
		/// 0 high and may grow to at most 158.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.btnCancel = new Button();
			this.lblCurrentStep = new Label();
			this.lblOverall = new Label();
			this.progressBar_Overall = new ProgressBar();
			this.backgroundWorker1 = new BackgroundWorker();
			this.timer1 = new global::System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lblProgessText = new Label();
			this.panel1 = new Panel();
			this.progressBarSub = new ProgressBar();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.btnCancel.Anchor = AnchorStyles.Bottom;
			this.btnCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnCancel.Location = new Point(164, 133);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(102, 24);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "&Cancel Job";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.lblCurrentStep.AutoSize = true;
			this.lblCurrentStep.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblCurrentStep.Location = new Point(1, 7);
			this.lblCurrentStep.Name = "lblCurrentStep";
			this.lblCurrentStep.Size = new Size(104, 13);
			this.lblCurrentStep.TabIndex = 1;
			this.lblCurrentStep.Text = "Current Operation:";
			this.lblOverall.Anchor = AnchorStyles.Bottom;
			this.lblOverall.AutoSize = true;
			this.lblOverall.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblOverall.Location = new Point(1, 85);
			this.lblOverall.Name = "lblOverall";
			this.lblOverall.Size = new Size(46, 13);
			this.lblOverall.TabIndex = 3;
			this.lblOverall.Text = "Overall:";
			this.progressBar_Overall.Anchor = AnchorStyles.Bottom;
			this.progressBar_Overall.Location = new Point(4, 102);
			this.progressBar_Overall.Name = "progressBar_Overall";
			this.progressBar_Overall.Size = new Size(431, 23);
			this.progressBar_Overall.TabIndex = 4;
			this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80f));
			this.tableLayoutPanel1.Location = new Point(15, 47);
			this.tableLayoutPanel1.MaximumSize = new Size(400, 158);
			this.tableLayoutPanel1.MinimumSize = new Size(400, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(400, 0);
			this.tableLayoutPanel1.TabIndex = 6;
			this.lblProgessText.BackColor = Color.Transparent;
			this.lblProgessText.Dock = DockStyle.Fill;
			this.lblProgessText.Location = new Point(0, 0);
			this.lblProgessText.Name = "lblProgessText";
			this.lblProgessText.Size = new Size(431, 19);
			this.lblProgessText.TabIndex = 7;
			this.lblProgessText.Text = "Doing Something... ";
			this.lblProgessText.TextAlign = ContentAlignment.MiddleCenter;
			this.panel1.Controls.Add(this.lblProgessText);
			this.panel1.Location = new Point(4, 25);
			this.panel1.Margin = new Padding(3, 3, 0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(431, 19);
			this.panel1.TabIndex = 8;
			this.progressBarSub.Location = new Point(4, 53);
			this.progressBarSub.Name = "progressBarSub";
			this.progressBarSub.Size = new Size(431, 23);
			this.progressBarSub.TabIndex = 9;
			this.progressBarSub.Visible = false;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			ClientSize = new Size(438, 169);
			this.Controls.Add(this.progressBarSub);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.progressBar_Overall);
			this.Controls.Add(this.lblOverall);
			this.Controls.Add(this.lblCurrentStep);
			this.Controls.Add(this.btnCancel);
			this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.MaximizeBox = false;
			this.MaximumSize = new Size(454, 407);
			this.MinimumSize = new Size(454, 207);
			this.Name = "frmProgress";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Job Status";
			this.FormClosing += new FormClosingEventHandler(this.frmProgress_FormClosing);
			this.Load += new EventHandler(this.frmProgress_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Supplies the thread count, the centre point for placement and the file indices used when
		/// the output window is opened.
		/// </summary>
		public frmMain gMainForm;

		/// <summary>
		/// Its giProgressWindowCounter is decremented once when the job completes.
		/// </summary>
		public frmSession gSessionWin;

		private Button btnCancel;

		private Label lblCurrentStep;

		private Label lblOverall;

		private ProgressBar progressBar_Overall;

		private BackgroundWorker backgroundWorker1;

		private global::System.Windows.Forms.Timer timer1;

		private TableLayoutPanel tableLayoutPanel1;

		protected int giSubMin;

		protected int giSubMax;

		protected int giSubPos;

		protected int giMin;

		protected int giMax;

		protected int giPos;

		protected int giFileIndex;

		protected double gdFontFactor;

		/// <summary>
		/// Passed to ReadData; SetVerifyData must set it before the first timer tick starts the
		/// worker.
		/// </summary>
		protected bool gbVerifyDataPriorToExecution;

		/// <summary>
		/// When true, engine errors only go to the status label and the error lists return OK
		/// without opening a dialog.
		/// </summary>
		protected bool gbSuppressErrorWindows;

		protected string gsSessionLabel;

		protected string gsSessionFileName;

		protected int giSessionRunNumber;

		/// <summary>
		/// Null until Worker runs on the window thread, so UpdateProgressDisplay checks it before
		/// use; it holds one bar per thread, in the same order as gProgressLabels.
		/// </summary>
		protected List<ProgressBar> gProgressBars;

		protected List<Label> gProgressLabels;

		protected Label lblProgessText;

		protected Panel panel1;

		protected ProgressBar progressBarSub;

		/// <summary>
		/// Set from a caught JpExceptionError; ReleaseResources frees both its message and the
		/// structure.
		/// </summary>
		protected unsafe JpException* gpException;

		public int gpiProgressBarsHeight;

		/// <summary>
		/// Cleared on the window thread by Cancel Job, or by the worker when the error list is
		/// declined, no cohorts are read, or the permutation warning is cancelled; it chooses the
		/// final status text.
		/// </summary>
		private bool gbContinueJob;

		/// <summary>
		/// True only when Execute succeeded and the job was not cancelled; it keeps the temporary
		/// output file from deletion and opens the output window.
		/// </summary>
		private bool gbJobEndedWithoutError;

		/// <summary>
		/// The timer keeps ticking, so this guard makes RunWorkerAsync run only once.
		/// </summary>
		private bool gbJobInitiated;

		/// <summary>
		/// Supplied by the caller; ReleaseResources does not free it.
		/// </summary>
		private unsafe jpSession* gpSession;

		private unsafe JpString* gpsSessionFileName;

		/// <summary>
		/// Filled by DoWork with a fresh path in the temp directory before the handler is created.
		/// </summary>
		private unsafe JpString* gpsTempOutputFileName;

		/// <summary>
		/// Zeroed by calloc, initialised in SetUpProgress, written through the handler on the
		/// worker side and read by every later timer tick.
		/// </summary>
		private unsafe jpMultiProgressTracker* gpProgressTracker;

		private IContainer components;

		/// <summary>
		/// Delegate.Invoke runs ShowMessage synchronously on the calling thread, which in DoWork is
		/// the worker thread.
		/// </summary>
		protected unsafe void ErrorMessage(JpException* x, global::System.Windows.Forms.Form Parent)
		{
			error_delegate showError = new error_delegate(ShowMessage);
			showError.Invoke(x, Parent);
			GC.KeepAlive(this);
		}

		protected unsafe void ShowNagWin(string sTitle, string sText, int iType, [MarshalAs(UnmanagedType.U1)] bool bAllowCancel, bool* bContinue)
		{
			// A warning the user chose not to see again goes on as its OK would.
			if (IsNagHidden(iType))
			{
				*bContinue = true;
				return;
			}
			// The dialog is handed the bContinue pointer and writes the answer through it, so the
			// pointed-to bool must stay valid until ShowDialog returns.
			dlgNagWarning dlgNagWarning = new dlgNagWarning(Module1.StringToChars(sTitle), Module1.StringToChars(sText), iType, bAllowCancel, bContinue, this.gdFontFactor);
			dlgNagWarning.ShowDialog();
			GC.KeepAlive(this);
		}

		protected unsafe delegate void NagWinDelegate(string sTitle, string sText, int iType, [MarshalAs(UnmanagedType.U1)] bool bAllowCancel, bool* bContinue);

		/// <summary>
		/// Calls ShowNagWin on the current thread; AskOnWindowThread wraps it in Control.Invoke to
		/// reach the window thread.
		/// </summary>
		protected unsafe void InvokeNagWin(string sTitle, string sText, int iType, [MarshalAs(UnmanagedType.U1)] bool bAllowCancel, bool* bContinue)
		{
			NagWinDelegate showNagWin = new NagWinDelegate(ShowNagWin);
			showNagWin.Invoke(sTitle, sText, iType, bAllowCancel, bContinue);
		}

		protected unsafe delegate global::System.Windows.Forms.DialogResult CohortErrorDelegate(std.bbd* pCalculationHandler, string sSessionLabel, int iSessionRunNumber);

		protected unsafe global::System.Windows.Forms.DialogResult InvokeCohortErrorList(std.bbd* pCalculationHandler, string sSessionLabel, int iSessionRunNumber)
		{
			CohortErrorDelegate showCohortErrors = new CohortErrorDelegate(ShowCohortErrorWin);
			// The fields are passed rather than the parameters; both calls in DoWork pass those
			// same fields, so the title comes out the same.
			global::System.Windows.Forms.DialogResult dialogResult = showCohortErrors.Invoke(pCalculationHandler, gsSessionLabel, giSessionRunNumber);
			global::System.GC.KeepAlive(this);
			return dialogResult;
		}

		protected delegate void buildProgressUIDelegate(int iNumberOfBars);

		/// <summary>
		/// Runs on the window thread through BeginInvoke from SetUpProgress. For 3 bars it puts
		/// labels "Cohort 1" to "Cohort 3" in column 0 and bars in column 1 of rows 0 to 2, keeping
		/// the table hidden until UpdateProgressDisplay shows it.
		/// </summary>
		protected void Worker(int iNumberOfBars)
		{
			Label label = null;
			ProgressBar progressBar = null;
			gProgressBars = new List<ProgressBar>();
			gProgressLabels = new List<Label>();
			this.tableLayoutPanel1.RowCount = iNumberOfBars;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.Visible = false;
			for (int cohortCounter = 0; cohortCounter < iNumberOfBars; cohortCounter++)
			{
				label = new Label();
				label.Text = "Cohort " + (cohortCounter + 1);
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.AutoSize = true;
				gProgressLabels.Add(label);
				progressBar = new ProgressBar();
				gProgressBars.Add(progressBar);
				progressBar.Width = 350;
				this.tableLayoutPanel1.Controls.Add(label, 0, cohortCounter);
				this.tableLayoutPanel1.Controls.Add(progressBar, 1, cohortCounter);
			}
			// The padding leaves room for the scroll bars that AutoScroll adds once the rows pass
			// the 158 maximum height.
			this.tableLayoutPanel1.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarThumbWidth);
			this.gpiProgressBarsHeight = this.tableLayoutPanel1.Height;
			this.progressBarSub.Location = new Point(this.progressBarSub.Location.X, this.tableLayoutPanel1.Location.Y + this.tableLayoutPanel1.Height / 2 - 68);
			GC.KeepAlive(this);
		}

		protected unsafe delegate void error_delegate(JpException* x, global::System.Windows.Forms.Form Parent);

		protected delegate void SetTextDelegate(string text, Label l);

		/// <summary>
		/// From another thread it re-enters itself through Control.Invoke, blocking until the
		/// window thread has set the text; ShowMessage uses this from the worker.
		/// </summary>
		protected void SetText(string text, Label l)
		{
			object[] array = null;
			if (l.InvokeRequired)
			{
				SetTextDelegate setText = new SetTextDelegate(SetText);
				array = new object[2] { text, l };
				Invoke(setText, array);
			}
			else
			{
				l.Text = text;
			}
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetContinue()
		{
			return gbContinueJob;
		}

		public ProgressBar GetMainProgressBar()
		{
			return progressBar_Overall;
		}

		/// <summary>
		/// ProgressBar throws ArgumentOutOfRangeException outside Minimum..Maximum, so
		/// UpdateProgressDisplay sets Maximum and clamps the value before calling this.
		/// </summary>
		public void SetPosition(int iPosition)
		{
			this.progressBar_Overall.Value = iPosition;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// An empty result, including from a null pointer, leaves the current text in place.
		/// </summary>
		public unsafe void SetProcessText(sbyte* sText)
		{
			string text = new string(sText);
			if (!string.IsNullOrEmpty(text))
			{
				lblProgessText.Text = text;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Must run before the first timer tick, because DoWork hands this pointer to the handler
		/// it creates.
		/// </summary>
		public unsafe void SetSessionFileName(sbyte* sSessionFileName)
		{
			Module1.Clear_JpString(this.gpsSessionFileName);
			Module1.set_JpString(this.gpsSessionFileName, sSessionFileName);
			GC.KeepAlive(this);
		}

		public void SetVerifyData([MarshalAs(UnmanagedType.U1)] bool bVerifyDataPriorToExecution)
		{
			gbVerifyDataPriorToExecution = bVerifyDataPriorToExecution;
		}

		private void InitializeBackgoundWorker()
		{
		}

		/// <summary>
		/// Called from the worker. BeginInvoke does not wait, so Execute can start before the bars
		/// exist; UpdateProgressDisplay copes with gProgressBars still null.
		/// </summary>
		private unsafe void SetUpProgress(int iNumOfCohorts, int iNumOfThreads)
		{
			Module1.Init_jpMultiProgressTracker(this.gpProgressTracker, iNumOfCohorts);
			int iNumberOfBars = iNumOfThreads;
			buildProgressUIDelegate buildDelegate = new buildProgressUIDelegate(Worker);
			object[] args = new object[]
			{
				iNumberOfBars
			};
			BeginInvoke(buildDelegate, args);
		}

		/// <summary>
		/// The button text doubles as state: after completion it reads "Close" and closes the
		/// window; before that it asks the job to stop and the worker winds down on its own.
		/// </summary>
		private unsafe void btnCancel_Click(object sender, EventArgs e)
		{
			if (btnCancel.Text == "Close")
			{
				Close();
			}
			else
			{
				gbContinueJob = false;
				Module1.RequestCancellation(this.gpProgressTracker, true);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The job window of one run of a session. The caller sets the session file name and
		/// the verify flag, then shows the window; the run starts on the first timer tick.
		/// </summary>
		public unsafe frmProgress(frmMain mainForm, frmSession sessionWin, jpSession* pSession, string sSessionLabel, int iSessionRunNumber, int iFileIndex, double dFontFactor, [MarshalAs(UnmanagedType.U1)] bool bSuppressErrorWindows)
		{
			// If anything below throws, the finally block disposes the base form and the exception
			// still reaches the caller.
			bool bSucceeded = false;
			try
			{
				InitializeComponent();
				this.gMainForm = mainForm;
				this.gSessionWin = sessionWin;
				this.gpSession = pSession;
				this.gsSessionLabel = sSessionLabel;
				this.giSessionRunNumber = iSessionRunNumber;
				this.giFileIndex = iFileIndex;
				this.gdFontFactor = dFontFactor;
				this.gbSuppressErrorWindows = bSuppressErrorWindows;
				this.gbContinueJob = true;
				this.gbJobEndedWithoutError = false;
				this.gbJobInitiated = false;
				// calloc zeroes the memory, so both names start empty and the tracker reads zero
				// cohorts until SetUpProgress initialises it.
				this.gpsSessionFileName = (JpString*)Module1.calloc(1, (uint)sizeof(JpString));
				this.gpsTempOutputFileName = (JpString*)Module1.calloc(1, (uint)sizeof(JpString));
				this.gpProgressTracker = (jpMultiProgressTracker*)Module1.calloc(1, (uint)sizeof(jpMultiProgressTracker));
				this.Text = "Job Status - " + sSessionLabel + " (Run " + iSessionRunNumber + ")";
				this.lblProgessText.Text = "Reading the data...";
				Point center = mainForm.GetFormCenterPoint(iFileIndex);
				// StartPosition is Manual, so this location holds; for a 454-wide form centred at
				// X 600, Left becomes 600 - 227 = 373.
				this.Location = new Point(center.X - this.Width / 2, center.Y - this.Height / 2);
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Frees the native names and the tracker; the temporary output file goes too when the
		/// run did not end with results.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			// Each pointer is set to null once freed, so a second call frees nothing again.
			if (this.components != null)
			{
				this.components.Dispose();
			}
			if (this.gpsTempOutputFileName != null)
			{
				// After a successful run the output window was opened on this file, so it is
				// deleted only when the job did not end without error.
				if (!this.gbJobEndedWithoutError)
				{
					Module1.DeleteTmpFile(Module1.JpStringData(this.gpsTempOutputFileName));
				}
				Module1.JpStringDestroy(this.gpsTempOutputFileName);
				Module1.delete(this.gpsTempOutputFileName, (uint)sizeof(JpString));
				this.gpsTempOutputFileName = null;
			}
			if (this.gpsSessionFileName != null)
			{
				Module1.JpStringDestroy(this.gpsSessionFileName);
				Module1.delete(this.gpsSessionFileName, (uint)sizeof(JpString));
				this.gpsSessionFileName = null;
			}
			if (this.gpException != null)
			{
				Marshal.FreeHGlobal((IntPtr)this.gpException->sMessage);
				Module1.delete(this.gpException, (uint)sizeof(JpException));
				this.gpException = null;
			}
			if (this.gpProgressTracker != null)
			{
				Module1.delete(this.gpProgressTracker, (uint)sizeof(jpMultiProgressTracker));
				this.gpProgressTracker = null;
			}
		}

		/// <summary>
		/// Shows an engine error in dlgException (on the calling thread); with error windows
		/// suppressed it only goes to the status line.
		/// </summary>
		protected unsafe void ShowMessage(JpException* x, global::System.Windows.Forms.Form Parent)
		{
			JpException.Level eLevel = JpException.GetLevel(x);
			if (this.gbSuppressErrorWindows)
			{
				this.SetText(new string(JpException.GetMessage(x)), this.lblProgessText);
			}
			else
			{
				dlgException dlg = new dlgException(x, this.gsSessionLabel, this.giSessionRunNumber, Module1.StringToChars(eLevel == JpException.Level.Message ? "Message" : (eLevel == JpException.Level.Skippable ? "Warning" : "Error")));
				dlg.ShowDialog();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Lists the errors the handler found in the data or in cohorts (dlgSessionError); OK
		/// goes on with the cohorts that have no errors. Without errors, or with error windows
		/// suppressed, it returns OK at once.
		/// </summary>
		protected unsafe global::System.Windows.Forms.DialogResult ShowCohortErrorWin(std.bbd* pCalculationHandler, string sSessionLabel, int iSessionRunNumber)
		{
			global::System.Windows.Forms.DialogResult result = global::System.Windows.Forms.DialogResult.OK;
			jpCalculationHandler* pHandler = Module1.CalculationHandlerPtrGet(pCalculationHandler);
			// With error windows suppressed, the && stops before the handler's error count is
			// read.
			if (!this.gbSuppressErrorWindows && pHandler->GetNumDataErrors() > 0)
			{
				dlgSessionError dlg = new dlgSessionError(pHandler->GetDataErrors());
				dlg.Text = "Session Error - " + sSessionLabel + " (Run " + iSessionRunNumber + ")";
				result = dlg.ShowDialog();
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The run: the calculation handler reads the session's data, data errors are listed,
		/// one progress bar is built per thread, and the cohorts are calculated into the
		/// temporary output file. Engine errors end the run through ErrorMessage.
		/// </summary>
		private unsafe void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// The unique_ptr is one pointer; std.bbd is declared without a size, so a pointer
			// variable holds it.
			void* pHandlerStorage = null;
			// The finally block releases this handler on every path, including exceptions other
			// than JpExceptionError, which then reach RunWorkerCompleted as e.Error.
			std.bbd* handler = (std.bbd*)&pHandlerStorage;
			// A thread setting of zero or below still gives one thread.
			int iNumThreads = Math.Max(1, this.gMainForm.GetNumThreads());
			// The "N" format gives 32 hex digits without hyphens, so the name is "jp" plus 32
			// digits plus ".jpo" in the temp directory.
			string sTempOutputFile = Path.Combine(Path.GetTempPath(), "jp" + Guid.NewGuid().ToString("N") + ".jpo");
			Module1.set_JpString(this.gpsTempOutputFileName, Module1.StringToChars(sTempOutputFile));
			// The handler keeps the form's session, name and tracker pointers, so these must
			// outlive it until the finally block below.
			Module1.CalculationHandlerPtrInit(handler, jpCalculationHandler.Create(this.gpSession, this.gpsSessionFileName, this.gpsTempOutputFileName, this.gpProgressTracker));
			try
			{
				jpCalculationHandler* pHandler = Module1.CalculationHandlerPtrGet(handler);
				// ReadData counts the cohorts that run (checking every value when asked); Execute
				// calculates them on up to iNumThreads threads, keeping the tracker's progress and
				// stopping on its cancel request. The errors of each step are listed after it.
				int iNumCohorts = pHandler->ReadData(this.gbVerifyDataPriorToExecution);
				// The job stops when the user does not answer OK or when no cohort was read.
				if (this.InvokeCohortErrorList(handler, this.gsSessionLabel, this.giSessionRunNumber) != global::System.Windows.Forms.DialogResult.OK || iNumCohorts == 0)
				{
					this.gbContinueJob = false;
				}
				if (this.gbContinueJob && !this.gbSuppressErrorWindows && this.gpSession->getNumVar(jpSession.NumericVar.nvModelSelection) == (int)jpSession.ModelSelection.PermutationTest && !IsNagHidden(PERMUTATION_TEST_NAG))
				{
					// For example a maximum of 3 joinpoints and a minimum of 0 gives 3 tests.
					int nTests = this.gpSession->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS) - this.gpSession->getNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS);
					this.gbContinueJob = this.AskOnWindowThread("Permutation Test", "The permutation test fits the models again for each of its " + this.gpSession->getNumVar(jpSession.NumericVar.nvNumPermutations) + " permutations, in up to " + nTests + " tests for each of the " + iNumCohorts + " cohorts, so the job can take a long time. Cancel Job stops it.", PERMUTATION_TEST_NAG);
				}
				if (this.gbContinueJob)
				{
					// For example 8 threads and 3 cohorts gives 3 bars, as no more threads than
					// cohorts can be busy.
					this.SetUpProgress(iNumCohorts, Math.Min(iNumThreads, iNumCohorts));
					// gbContinueJob is read after Execute returns, so a cancel during the
					// calculation marks the run unsuccessful even when Execute returns true.
					this.gbJobEndedWithoutError = pHandler->Execute(iNumThreads) && this.gbContinueJob;
					// This second listing shows errors found while calculating; its dialog result
					// is not used.
					this.InvokeCohortErrorList(handler, this.gsSessionLabel, this.giSessionRunNumber);
				}
			}
			catch (JpExceptionError x)
			{
				// The exception is kept in the field so ReleaseResources frees it; the tracker is
				// flagged before the dialog is shown.
				this.gpException = x.GetException();
				Module1.SetMultiTrackerExceptionThrown(this.gpProgressTracker, true);
				this.ErrorMessage(this.gpException, this);
			}
			finally
			{
				Module1.CalculationHandlerPtrGet(handler)->Release();
				Module1.CalculationHandlerPtrDestroy(handler);
			}
		}

		/// <summary>The warning (dlgNagWarning registry option) before a permutation test run.</summary>
		private const int PERMUTATION_TEST_NAG = 5;

		/// <summary>True when the user asked not to see the warning of this registry option again.</summary>
		private static unsafe bool IsNagHidden(int iRegistryOption)
		{
			// Any stored value other than "1", including none, means the warning is shown.
			jpRegistry theRegistry = default(jpRegistry);
			Module1.JpStringAssign(&theRegistry.sName, Module1.StringToChars(global::joinpoint_MS.dlgNagWarning.HIDE_NAG_WARNING));
			string sValue = jpRegistry.ReadValue(&theRegistry, iRegistryOption);
			Module1.JpRegistryDestroy(&theRegistry);
			return sValue == "1";
		}

		/// <summary>
		/// Shows a warning with OK and Cancel (InvokeNagWin) on the window's thread, waiting for
		/// it; false when the user cancels.
		/// </summary>
		private unsafe bool AskOnWindowThread(string sTitle, string sText, int iRegistryOption)
		{
			// Both start true, so the job goes on if the dialog never writes an answer; bAnswer
			// lives in the delegate's frame, so its pointer is valid for the whole call.
			bool bContinue = true;
			this.Invoke((MethodInvoker)delegate
			{
				bool bAnswer = true;
				this.InvokeNagWin(sTitle, sText, iRegistryOption, true, &bAnswer);
				bContinue = bAnswer;
			});
			return bContinue;
		}

		/// <summary>
		/// Back on the window's thread: a run with results opens them in a new output window and
		/// closes this one; otherwise the window stays with Close.
		/// </summary>
		private unsafe void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Stopping first keeps further ticks from polling the tracker after the final update
			// below.
			this.timer1.Stop();
			// The counter is decremented once per window and never goes below zero.
			if (this.gSessionWin != null && this.gSessionWin.giProgressWindowCounter > 0)
			{
				this.gSessionWin.giProgressWindowCounter--;
			}
			// e.Error holds an exception that escaped DoWork, that is, one that was not a
			// JpExceptionError.
			if (e.Error != null)
			{
				this.gbJobEndedWithoutError = false;
				MessageBox.Show(e.Error.Message, "Job Error - " + this.gsSessionLabel, MessageBoxButtons.OK);
			}
			this.UpdateProgressDisplay();
			if (this.gbJobEndedWithoutError)
			{
				int iOpenFileIndex = this.gMainForm.GetNextFileIndex();
				frmStart theOutput = new frmStart(StartType.eNewOutput, new string(Module1.JpStringData(this.gpsTempOutputFileName)), this.gMainForm, iOpenFileIndex, new string(Module1.JpStringData(this.gpsSessionFileName)), this.Location);
				// If the output window fails to start, control falls through to the status text
				// and the Close button.
				if (theOutput.gbStartSuccess)
				{
					this.gMainForm.AddFileOpenIndex(iOpenFileIndex);
					this.gMainForm.AddOpenFile(new openFiles(iOpenFileIndex, theOutput, new string(Module1.JpStringData(this.gpsTempOutputFileName))));
					theOutput.Show();
					this.Close();
					return;
				}
			}
			this.SetText(this.gbContinueJob ? "The job ended without results." : "The job was cancelled.", this.lblProgessText);
			// From now on the button closes the window; the worker is no longer busy, so
			// FormClosing lets it close.
			this.btnCancel.Text = "Close";
		}

		/// <summary>
		/// Shows the tracker's state: overall bar by cohorts finished, each thread's bar by the
		/// progress of the cohort it works on.
		/// </summary>
		private unsafe void UpdateProgressDisplay()
		{
			// For 10 cohorts with 3 done, Maximum becomes 10, the bar 3 and the text "3 of 10
			// cohorts calculated"; before the tracker is initialised, Maximum is 1 and the value
			// 0.
			jpMultiProgressTracker* pTracker = this.gpProgressTracker;
			int iNumOfCohorts = pTracker->iNumOfCohorts;
			int iDone = Math.Min(pTracker->GetNumCohortsDone(), iNumOfCohorts);
			this.progressBar_Overall.Maximum = Math.Max(1, iNumOfCohorts);
			this.SetPosition(iDone);
			if (this.gProgressBars != null)
			{
				if (!this.tableLayoutPanel1.Visible)
				{
					// Worker builds the bars hidden; the window grows by their height, so the
					// overall bar and the button (anchored at the bottom) move below them.
					this.tableLayoutPanel1.Visible = true;
					this.gpiProgressBarsHeight = this.tableLayoutPanel1.PreferredSize.Height;
					// The growth is capped at MaximumSize, 407 pixels high.
					this.Height = Math.Min(this.MaximumSize.Height, this.Height + this.gpiProgressBarsHeight);
				}
				for (int i = 0; i < this.gProgressBars.Count; i++)
				{
					// A negative cohort means the thread is idle; progress is clamped to the bars'
					// default 0 to 100 range.
					int iCohort = pTracker->GetThreadCohort(i);
					this.gProgressLabels[i].Text = iCohort >= 0 ? "Cohort " + (iCohort + 1) : "Idle";
					this.gProgressBars[i].Value = iCohort >= 0 ? Math.Max(0, Math.Min(100, pTracker->GetThreadProgress(i))) : 0;
				}
			}
			this.progressBarSub.Visible = Module1.GetShowSubProgress(pTracker);
			// Once the button reads Close, the final message set by RunWorkerCompleted is not
			// overwritten.
			if (iNumOfCohorts > 0 && this.btnCancel.Text != "Close")
			{
				this.lblProgessText.Text = iDone + " of " + iNumOfCohorts + " cohorts calculated";
			}
		}

		/// <summary>
		/// The first tick starts the run; later ticks show its progress.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (!this.gbJobInitiated)
			{
				this.gbJobInitiated = true;
				this.backgroundWorker1.RunWorkerAsync();
			}
			else
			{
				this.UpdateProgressDisplay();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The window stays while the job runs; Cancel Job stops it first.
		/// </summary>
		private void frmProgress_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close while the worker is busy is refused, including one from the title bar.
			if (this.backgroundWorker1.IsBusy)
			{
				MessageBox.Show("The job is still running. Use Cancel Job to stop it first.", "Job Status", MessageBoxButtons.OK);
				e.Cancel = true;
			}
		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void frmProgress_Load(object sender, EventArgs e)
		{
		}
	}
}
