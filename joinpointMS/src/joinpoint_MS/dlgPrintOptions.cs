/*
 * A modal dialog that collects print choices and writes them, through Module1 setters, into a
 * native jpPrintOptions structure held by pointer. It also reads session flags through a jpSession
 * pointer to decide which choices are offered. The constructor builds the controls, locks out
 * Trends when the session lacks a flag, stores both pointers and runs Init, which marks printing
 * as cancelled and sets which model choices are enabled. Change handlers keep dependent controls
 * in step. Print validates the choices, writes every option and closes with OK, while Cancel
 * leaves the cancel flag set.
 */
using System.Runtime.InteropServices;
namespace joinpoint_MS
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.Runtime.ExceptionServices;

public unsafe partial class dlgPrintOptions : System.Windows.Forms.Form
{

        #region Declarations

        /// <summary>
        /// The caller owns this structure, and this form only writes into it. It stays marked
        /// cancelled unless Print passes validation.
        /// </summary>
        private jpPrintOptions* gpPrintOptions;
        /// <summary>
        /// This session is read in Init and in the cohort handler to decide which controls are
        /// enabled.
        /// </summary>
        private jpSession* gpSession;

        #endregion

        #region Constructor

        /// <summary>
        /// Neither pointer is checked for null, so both must point at live structures for as long
        /// as the dialog is in use.
        /// </summary>
        public dlgPrintOptions(jpPrintOptions* pPrintOptions, jpSession* pSession)
        {
            bool constructorSucceeded = false;
            try
            {
                InitializeComponent();
                // This uses the parameter because gpSession is not assigned yet. If the time-count
                // flag is false, Trends is unchecked and disabled, so neither Print All nor
                // validation can count it.
                if( ! Module1.SessionGetNumVarFlag(pSession, jpSession.NumericVar.nvTimeCount) )	
                {
                   chkPrintTrends.Checked = false;
		           chkPrintTrends.Enabled = false;

                }
                gpPrintOptions = pPrintOptions;
                gpSession = pSession;
                Init();
                constructorSucceeded = true;
            }
            finally
            {
                // If InitializeComponent or Init throws, the partly built form is passed to
                // base.Dispose(true) before the exception leaves the constructor.
                if (!constructorSucceeded) 
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion

        /// <summary>
        /// The options start as cancelled; only Print clears the flag. The jump model section is
        /// offered for jump and comparability ratio runs, and the model choices follow the
        /// current-cohort choice.
        /// </summary>
        private void Init()
        {
            // Setting the cancel flag first means any close other than a successful Print leaves
            // the options cancelled.
            Module1.SetCancelPrinting(gpPrintOptions, true);
            // A nonzero model type enables the section. A disabled box is also unchecked so it
            // cannot reach SetPrintJumpModel.
            chkPrintJumpModel.Enabled = gpSession->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) != 0;
            if (!chkPrintJumpModel.Enabled)
            {
                chkPrintJumpModel.Checked = false;
            }
            // In InitializeComponent the current-cohort radio is checked before its handler is
            // attached, and gpSession was still unset then. Calling the handler here applies its
            // model rules to that default.
            rdCurrentCohort_CheckedChanged(this, EventArgs.Empty);

            GC.KeepAlive(this);
        }

        private void OnHelpClick()
        {
            Module1.LoadHelpPage(HelpPages.Printing);
        }

        #region Dispose

        /// <summary>
        /// Setting components to null makes a second call a no-op.
        /// </summary>
        void ReleaseComponents()
        {
            if(components != null) 
            {
                    components.Dispose();
                components = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This attribute lets the finally block run for corrupted-state exceptions too.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            try
            {
             // A_0 is true for an explicit Dispose. On the finalizer path it is false, and the
             // managed components are left alone.
             if(A_0) {
                ReleaseComponents();
            }
        }
            finally
            {

                // Because this call sits in finally, the base form is disposed even if releasing
                // the components throws.
                base.Dispose(A_0);
            }

        }

        #endregion


        #region Windows Form Designer generated code
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.GroupBox gpbxCohortSelection;
        private System.Windows.Forms.RadioButton rdPrintAllCohorts;
        private System.Windows.Forms.RadioButton rdCurrentCohort;
        private System.Windows.Forms.GroupBox grpbxModelSelection;
        private System.Windows.Forms.RadioButton rbAllModels;
        private System.Windows.Forms.RadioButton rbBestFitModel;
        private System.Windows.Forms.RadioButton rbCurrentModel;
        private System.Windows.Forms.GroupBox grpbxTabInfo;
        private System.Windows.Forms.CheckBox chkPrintComparison;
        private System.Windows.Forms.CheckBox chkPrintPermTests;
		private System.Windows.Forms.CheckBox chkPrintTrends;
        private System.Windows.Forms.CheckBox chkPrintModelEstimates;
        private System.Windows.Forms.CheckBox chkPrintData;
        private System.Windows.Forms.CheckBox chkPrintGraph;
        private System.Windows.Forms.CheckBox chkPrintSession;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.GroupBox gbxExportGraphs;
        private System.Windows.Forms.Label lblPixelsHeight;
        private System.Windows.Forms.Label lblPixelsWidth;
        private System.Windows.Forms.Label lblHighResHeight;
        private System.Windows.Forms.Label lblHighResWidth;
        private System.Windows.Forms.TextBox edtHighResHeight;
        private System.Windows.Forms.TextBox edtHighResWidth;
        private System.Windows.Forms.CheckBox chkUseHighRes;
        private System.Windows.Forms.CheckBox chkPrintJumpModel;
        private System.Windows.Forms.CheckBox chkPrintAll;
        private System.ComponentModel.Container components;

        /// <summary>
        /// This returns false and shows one warning for the first rule that fails, and returns true
        /// otherwise. At least one section must be checked, and with high resolution on, both sizes
        /// must lie in 1..10000. The text boxes allow five characters, so for example 12000 passes
        /// the length limit but is rejected here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool ValidateOptions()
        {

            bool fResult;
            string szMess = null;

            fResult = true;

            if (!chkPrintGraph.Checked && !chkPrintData.Checked && !chkPrintModelEstimates.Checked && !chkPrintJumpModel.Checked && !chkPrintTrends.Checked && !chkPrintPermTests.Checked && !chkPrintComparison.Checked && !chkPrintSession.Checked)
            {
                fResult = false;
                MessageBox.Show("You must select to print information from at least one tab.", "Warning", MessageBoxButtons.OK);
            }
            else if (chkUseHighRes.Checked)
            {
                // Sizes are only checked when high resolution is on. Otherwise the boxes are
                // disabled and ignored.
                if ((Module1.atoi(Module1.StringToChars(edtHighResWidth.Text)) <= 0) || (Module1.atoi(Module1.StringToChars(edtHighResHeight.Text)) <= 0) ||(Module1.atoi(Module1.StringToChars(edtHighResWidth.Text)) > 10000) || (Module1.atoi(Module1.StringToChars(edtHighResHeight.Text)) > 10000))
                {
                    szMess = "High Resolution Graphs must have a width and height greater than zero and less than or equal to 10000.";

                    MessageBox.Show(szMess, "Warning", MessageBoxButtons.OK);

                    fResult = false;
                }
            }

            GC.KeepAlive(this);
            return fResult;
        }

        /// <summary>
        /// This sets the defaults: current cohort, final selected model, Graph checked, and
        /// high-resolution boxes disabled at 2100 by 1500. Print has DialogResult None, so a failed
        /// validation keeps the dialog open, while Cancel has DialogResult Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new Button();
            btnPrint = new Button();
            gpbxCohortSelection = new GroupBox();
            rdPrintAllCohorts = new RadioButton();

            rdCurrentCohort = new RadioButton();
            grpbxModelSelection = new GroupBox();

            rbAllModels = new RadioButton();

            rbBestFitModel = new RadioButton();

            rbCurrentModel = new RadioButton();

            grpbxTabInfo = new GroupBox();

            chkPrintAll = new CheckBox();

            chkPrintJumpModel = new CheckBox();

            chkPrintComparison = new CheckBox();

            chkPrintPermTests = new CheckBox();

            chkPrintSession = new CheckBox();

            chkPrintTrends = new CheckBox();

            chkPrintModelEstimates = new CheckBox();

            chkPrintData = new CheckBox();

            chkPrintGraph = new CheckBox();

            btnHelp = new Button();

            gbxExportGraphs = new GroupBox();

            lblPixelsHeight = new Label();

            lblPixelsWidth = new Label();

            lblHighResHeight = new Label();

            lblHighResWidth = new Label();

            edtHighResHeight = new TextBox();

            edtHighResWidth = new TextBox();

            chkUseHighRes = new CheckBox();


            this.gpbxCohortSelection.SuspendLayout();
            this.grpbxModelSelection.SuspendLayout();
            this.grpbxTabInfo.SuspendLayout();
            this.gbxExportGraphs.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(239, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 24);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(131, 327);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(102, 24);
            this.btnPrint.TabIndex = 17;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // gpbxCohortSelection
            // 
            this.gpbxCohortSelection.Controls.Add(this.rdPrintAllCohorts);
            this.gpbxCohortSelection.Controls.Add(this.rdCurrentCohort);
            this.gpbxCohortSelection.Location = new System.Drawing.Point(14, 15);
            this.gpbxCohortSelection.Name = "gpbxCohortSelection";
            this.gpbxCohortSelection.Size = new System.Drawing.Size(219, 72);
            this.gpbxCohortSelection.TabIndex = 2;
            this.gpbxCohortSelection.TabStop = false;
            this.gpbxCohortSelection.Text = "Cohort Selection";
            this.gpbxCohortSelection.Enter += new System.EventHandler(this.gpbxCohortSelection_Enter);
            // 
            // rdPrintAllCohorts
            // 
            this.rdPrintAllCohorts.AutoSize = true;
            this.rdPrintAllCohorts.Location = new System.Drawing.Point(10, 42);
            this.rdPrintAllCohorts.Name = "rdPrintAllCohorts";
            this.rdPrintAllCohorts.Size = new System.Drawing.Size(109, 17);
            this.rdPrintAllCohorts.TabIndex = 1;
            this.rdPrintAllCohorts.TabStop = true;
            this.rdPrintAllCohorts.Text = "Print All Cohorts";
            this.rdPrintAllCohorts.UseVisualStyleBackColor = true;
            this.rdPrintAllCohorts.CheckedChanged += new System.EventHandler(this.rdPrintAllCohorts_CheckedChanged);
            // 
            // rdCurrentCohort
            // 
            this.rdCurrentCohort.AutoSize = true;
            this.rdCurrentCohort.Checked = true;
            this.rdCurrentCohort.Location = new System.Drawing.Point(10, 19);
            this.rdCurrentCohort.Name = "rdCurrentCohort";
            this.rdCurrentCohort.Size = new System.Drawing.Size(150, 17);
            this.rdCurrentCohort.TabIndex = 0;
            this.rdCurrentCohort.TabStop = true;
            this.rdCurrentCohort.Text = "Print the Current Cohort";
            this.rdCurrentCohort.UseVisualStyleBackColor = true;
            this.rdCurrentCohort.CheckedChanged += new System.EventHandler(this.rdCurrentCohort_CheckedChanged);
            // 
            // grpbxModelSelection
            // 
            this.grpbxModelSelection.Controls.Add(this.rbAllModels);
            this.grpbxModelSelection.Controls.Add(this.rbBestFitModel);
            this.grpbxModelSelection.Controls.Add(this.rbCurrentModel);
            this.grpbxModelSelection.Location = new System.Drawing.Point(14, 93);
            this.grpbxModelSelection.Name = "grpbxModelSelection";
            this.grpbxModelSelection.Size = new System.Drawing.Size(219, 96);
            this.grpbxModelSelection.TabIndex = 3;
            this.grpbxModelSelection.TabStop = false;
            this.grpbxModelSelection.Text = "Model Selection";
            // 
            // rbAllModels
            // 
            this.rbAllModels.AutoSize = true;
            this.rbAllModels.Location = new System.Drawing.Point(10, 65);
            this.rbAllModels.Name = "rbAllModels";
            this.rbAllModels.Size = new System.Drawing.Size(106, 17);
            this.rbAllModels.TabIndex = 4;
            this.rbAllModels.TabStop = true;
            this.rbAllModels.Text = "Print All Models";
            this.rbAllModels.UseVisualStyleBackColor = true;
            // 
            // rbBestFitModel
            // 
            this.rbBestFitModel.AutoSize = true;
            this.rbBestFitModel.Checked = true;
            this.rbBestFitModel.Location = new System.Drawing.Point(10, 42);
            this.rbBestFitModel.Name = "rbBestFitModel";
            this.rbBestFitModel.Size = new System.Drawing.Size(206, 17);
            this.rbBestFitModel.TabIndex = 3;
            this.rbBestFitModel.TabStop = true;
            this.rbBestFitModel.Text = "Print the Final Selected Model Only";
            this.rbBestFitModel.UseVisualStyleBackColor = true;
            // 
            // rbCurrentModel
            // 
            this.rbCurrentModel.AutoSize = true;
            this.rbCurrentModel.Location = new System.Drawing.Point(10, 19);
            this.rbCurrentModel.Name = "rbCurrentModel";
            this.rbCurrentModel.Size = new System.Drawing.Size(196, 17);
            this.rbCurrentModel.TabIndex = 2;
            this.rbCurrentModel.TabStop = true;
            this.rbCurrentModel.Text = "Print the Currently Viewed Model";
            this.rbCurrentModel.UseVisualStyleBackColor = true;
            // 
            // grpbxTabInfo
            // 
            this.grpbxTabInfo.Controls.Add(this.chkPrintAll);
            this.grpbxTabInfo.Controls.Add(this.chkPrintJumpModel);
            this.grpbxTabInfo.Controls.Add(this.chkPrintComparison);
            this.grpbxTabInfo.Controls.Add(this.chkPrintPermTests);
            this.grpbxTabInfo.Controls.Add(this.chkPrintSession);
            this.grpbxTabInfo.Controls.Add(this.chkPrintTrends);
            this.grpbxTabInfo.Controls.Add(this.chkPrintModelEstimates);
            this.grpbxTabInfo.Controls.Add(this.chkPrintData);
            this.grpbxTabInfo.Controls.Add(this.chkPrintGraph);
            this.grpbxTabInfo.Location = new System.Drawing.Point(251, 15);
            this.grpbxTabInfo.Name = "grpbxTabInfo";
            this.grpbxTabInfo.Size = new System.Drawing.Size(198, 278);
            this.grpbxTabInfo.TabIndex = 4;
            this.grpbxTabInfo.TabStop = false;
            this.grpbxTabInfo.Text = "Sections To Print ";
            // 
            // chkPrintAll
            // 
            this.chkPrintAll.AutoSize = true;
            this.chkPrintAll.Location = new System.Drawing.Point(15, 20);
            this.chkPrintAll.Name = "chkPrintAll";
            this.chkPrintAll.Size = new System.Drawing.Size(66, 17);
            this.chkPrintAll.TabIndex = 8;
            this.chkPrintAll.Text = "Print All";
            this.chkPrintAll.UseVisualStyleBackColor = true;
            this.chkPrintAll.CheckedChanged += new System.EventHandler(this.chkPrintAll_CheckedChanged);
            // 
            // chkPrintJumpModel
            // 
            this.chkPrintJumpModel.AutoSize = true;
            this.chkPrintJumpModel.Location = new System.Drawing.Point(15, 155);
            this.chkPrintJumpModel.Name = "chkPrintJumpModel";
            this.chkPrintJumpModel.Size = new System.Drawing.Size(89, 17);
            this.chkPrintJumpModel.TabIndex = 13;
            this.chkPrintJumpModel.Text = "Jump Model";
            this.chkPrintJumpModel.UseVisualStyleBackColor = true;
            // 
            // chkPrintComparison
            // 
            this.chkPrintComparison.AutoSize = true;
			this.chkPrintComparison.Enabled = false;
            this.chkPrintComparison.Location = new System.Drawing.Point(15, 230);
            this.chkPrintComparison.Name = "chkPrintComparison";
            this.chkPrintComparison.Size = new System.Drawing.Size(88, 17);
            this.chkPrintComparison.TabIndex = 16;
            this.chkPrintComparison.Text = "Comparison";
            this.chkPrintComparison.UseVisualStyleBackColor = true;
            // 
            // chkPrintPermTests
            // 
            this.chkPrintPermTests.AutoSize = true;
            this.chkPrintPermTests.Location = new System.Drawing.Point(15, 205);
            this.chkPrintPermTests.Name = "chkPrintPermTests";
            this.chkPrintPermTests.Size = new System.Drawing.Size(109, 17);
            this.chkPrintPermTests.TabIndex = 15;
            this.chkPrintPermTests.Text = "Model Selection";
            this.chkPrintPermTests.UseVisualStyleBackColor = true;
            // 
            // chkPrintSession
            // 
            this.chkPrintSession.AutoSize = true;
            this.chkPrintSession.Location = new System.Drawing.Point(15, 55);
            this.chkPrintSession.Name = "chkPrintSession";
            this.chkPrintSession.Size = new System.Drawing.Size(124, 17);
            this.chkPrintSession.TabIndex = 9;
            this.chkPrintSession.Text = "Session Parameters";
            this.chkPrintSession.UseVisualStyleBackColor = true;
            // 
            // chkPrintTrends
            // 
            this.chkPrintTrends.AutoSize = true;
            this.chkPrintTrends.Location = new System.Drawing.Point(15, 180);
            this.chkPrintTrends.Name = "chkPrintTrends";
            this.chkPrintTrends.Size = new System.Drawing.Size(60, 17);
            this.chkPrintTrends.TabIndex = 14;
            this.chkPrintTrends.Text = "Trends";
            this.chkPrintTrends.UseVisualStyleBackColor = true;
            // 
            // chkPrintModelEstimates
            // 
            this.chkPrintModelEstimates.AutoSize = true;
            this.chkPrintModelEstimates.Location = new System.Drawing.Point(15, 130);
            this.chkPrintModelEstimates.Name = "chkPrintModelEstimates";
            this.chkPrintModelEstimates.Size = new System.Drawing.Size(110, 17);
            this.chkPrintModelEstimates.TabIndex = 12;
            this.chkPrintModelEstimates.Text = "Model Estimates";
            this.chkPrintModelEstimates.UseVisualStyleBackColor = true;
            // 
            // chkPrintData
            // 
            this.chkPrintData.AutoSize = true;
            this.chkPrintData.Location = new System.Drawing.Point(15, 105);
            this.chkPrintData.Name = "chkPrintData";
            this.chkPrintData.Size = new System.Drawing.Size(50, 17);
            this.chkPrintData.TabIndex = 11;
            this.chkPrintData.Text = "Data";
            this.chkPrintData.UseVisualStyleBackColor = true;
            // 
            // chkPrintGraph
            // 
            this.chkPrintGraph.AutoSize = true;
            this.chkPrintGraph.Checked = true;
            this.chkPrintGraph.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintGraph.Location = new System.Drawing.Point(15, 80);
            this.chkPrintGraph.Name = "chkPrintGraph";
            this.chkPrintGraph.Size = new System.Drawing.Size(58, 17);
            this.chkPrintGraph.TabIndex = 10;
            this.chkPrintGraph.Text = "Graph";
            this.chkPrintGraph.UseVisualStyleBackColor = true;
            this.chkPrintGraph.CheckedChanged += new System.EventHandler(this.chkPrintGraph_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(347, 327);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(102, 24);
            this.btnHelp.TabIndex = 19;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // gbxExportGraphs
            // 
            this.gbxExportGraphs.Controls.Add(this.lblPixelsHeight);
            this.gbxExportGraphs.Controls.Add(this.lblPixelsWidth);
            this.gbxExportGraphs.Controls.Add(this.lblHighResHeight);
            this.gbxExportGraphs.Controls.Add(this.lblHighResWidth);
            this.gbxExportGraphs.Controls.Add(this.edtHighResHeight);
            this.gbxExportGraphs.Controls.Add(this.edtHighResWidth);
            this.gbxExportGraphs.Controls.Add(this.chkUseHighRes);
            this.gbxExportGraphs.Location = new System.Drawing.Point(14, 195);
            this.gbxExportGraphs.Name = "gbxExportGraphs";
            this.gbxExportGraphs.Size = new System.Drawing.Size(219, 98);
            this.gbxExportGraphs.TabIndex = 7;
            this.gbxExportGraphs.TabStop = false;
            this.gbxExportGraphs.Text = "Graphs";
            // 
            // lblPixelsHeight
            // 
            this.lblPixelsHeight.AutoSize = true;
            this.lblPixelsHeight.Location = new System.Drawing.Point(169, 66);
            this.lblPixelsHeight.Name = "lblPixelsHeight";
            this.lblPixelsHeight.Size = new System.Drawing.Size(35, 13);
            this.lblPixelsHeight.TabIndex = 9;
            this.lblPixelsHeight.Text = "Pixels";
            // 
            // lblPixelsWidth
            // 
            this.lblPixelsWidth.AutoSize = true;
            this.lblPixelsWidth.Location = new System.Drawing.Point(169, 44);
            this.lblPixelsWidth.Name = "lblPixelsWidth";
            this.lblPixelsWidth.Size = new System.Drawing.Size(35, 13);
            this.lblPixelsWidth.TabIndex = 8;
            this.lblPixelsWidth.Text = "Pixels";
            // 
            // lblHighResHeight
            // 
            this.lblHighResHeight.AutoSize = true;
            this.lblHighResHeight.Location = new System.Drawing.Point(37, 66);
            this.lblHighResHeight.Name = "lblHighResHeight";
            this.lblHighResHeight.Size = new System.Drawing.Size(45, 13);
            this.lblHighResHeight.TabIndex = 7;
            this.lblHighResHeight.Text = "Height:";
            // 
            // lblHighResWidth
            // 
            this.lblHighResWidth.AutoSize = true;
            this.lblHighResWidth.Location = new System.Drawing.Point(37, 44);
            this.lblHighResWidth.Name = "lblHighResWidth";
            this.lblHighResWidth.Size = new System.Drawing.Size(42, 13);
            this.lblHighResWidth.TabIndex = 6;
            this.lblHighResWidth.Text = "Width:";
            // 
            // edtHighResHeight
            // 
            this.edtHighResHeight.Enabled = false;
            this.edtHighResHeight.Location = new System.Drawing.Point(85, 63);
            this.edtHighResHeight.MaxLength = 5;
            this.edtHighResHeight.Name = "edtHighResHeight";
            this.edtHighResHeight.Size = new System.Drawing.Size(81, 22);
            this.edtHighResHeight.TabIndex = 7;
            this.edtHighResHeight.Text = "1500";
            // 
            // edtHighResWidth
            // 
            this.edtHighResWidth.Enabled = false;
            this.edtHighResWidth.Location = new System.Drawing.Point(85, 41);
            this.edtHighResWidth.MaxLength = 5;
            this.edtHighResWidth.Name = "edtHighResWidth";
            this.edtHighResWidth.Size = new System.Drawing.Size(81, 22);
            this.edtHighResWidth.TabIndex = 6;
            this.edtHighResWidth.Text = "2100";
            // 
            // chkUseHighRes
            // 
            this.chkUseHighRes.AutoSize = true;
            this.chkUseHighRes.Location = new System.Drawing.Point(11, 19);
            this.chkUseHighRes.Name = "chkUseHighRes";
            this.chkUseHighRes.Size = new System.Drawing.Size(167, 17);
            this.chkUseHighRes.TabIndex = 5;
            this.chkUseHighRes.Text = "&Use High Resolution Graph";
            this.chkUseHighRes.UseVisualStyleBackColor = true;
            this.chkUseHighRes.CheckedChanged += new System.EventHandler(this.chkUseHighRes_CheckedChanged);
            // 
            // dlgPrintOptions
            // 
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(461, 361);
            this.ControlBox = false;
            this.Controls.Add(this.gbxExportGraphs);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.grpbxTabInfo);
            this.Controls.Add(this.grpbxModelSelection);
            this.Controls.Add(this.gpbxCohortSelection);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(477, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(477, 400);
            this.Name = "dlgPrintOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Options";
            this.gpbxCohortSelection.ResumeLayout(false);
            this.gpbxCohortSelection.PerformLayout();
            this.grpbxModelSelection.ResumeLayout(false);
            this.grpbxModelSelection.PerformLayout();
            this.grpbxTabInfo.ResumeLayout(false);
            this.grpbxTabInfo.PerformLayout();
            this.gbxExportGraphs.ResumeLayout(false);
            this.gbxExportGraphs.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The cancel flag is set again here, so it holds even though the dialog is closing.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Module1.SetCancelPrinting(gpPrintOptions, true);

            this.Close();
        }

        private void gpbxCohortSelection_Enter(object sender, System.EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Both model choices are offered for the current cohort, except All Models, which is
        /// barred for comparison, jump comparability ratio and clustering sessions.
        /// </summary>
        private void rdCurrentCohort_CheckedChanged(object sender, System.EventArgs e)

        {
            this.rbCurrentModel.Enabled = true;

            this.rbAllModels.Enabled = !Module1.SessionIsComparison(gpSession) && !Module1.SessionIsJumpCompRatio(gpSession) && !Module1.SessionIsClustering(gpSession);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Printing all cohorts forces the final selected model and locks out the other two
        /// choices.
        /// </summary>
        private void rdPrintAllCohorts_CheckedChanged(object sender, System.EventArgs e)
        {
            this.rbCurrentModel.Enabled = false;
            this.rbAllModels.Enabled = false;
            this.rbBestFitModel.Checked = true;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// When validation fails nothing is written and the dialog stays open.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (this.ValidateOptions())
            {
                Module1.SetCancelPrinting(gpPrintOptions, false);
                Module1.SetPrintSessionInfo(gpPrintOptions, chkPrintSession.Checked);
                if (this.rdCurrentCohort.Checked)
                {
                    Module1.SetPrintCohortSelection(gpPrintOptions, jpPrintOptions.CohortSelection.csCurrentCohort);
                }
                else
                {
                    Module1.SetPrintCohortSelection(gpPrintOptions, jpPrintOptions.CohortSelection.csAllCohorts);
                }

                // The three radio buttons share one group, so the final branch means All Models.
                if (rbCurrentModel.Checked)
                {
                    Module1.SetPrintModels(gpPrintOptions, jpPrintOptions.Models.mCurrentModel);
                }
                else if (rbBestFitModel.Checked)
                {
                    Module1.SetPrintModels(gpPrintOptions, jpPrintOptions.Models.mBestFitModel);
                }
                else
                {
                    Module1.SetPrintModels(gpPrintOptions, jpPrintOptions.Models.mAllModels);
                }
                // The cancel flag is cleared a second time, which repeats the earlier call with
                // the same value.
                Module1.SetCancelPrinting(gpPrintOptions, false);
                Module1.SetPrintGraph(gpPrintOptions, chkPrintGraph.Checked);
                Module1.SetPrintData(gpPrintOptions, chkPrintData.Checked);
                Module1.SetPrintModelEstimates(gpPrintOptions, chkPrintModelEstimates.Checked);
                Module1.SetPrintJumpModel(gpPrintOptions, chkPrintJumpModel.Checked);
	            Module1.SetPrintTrends(gpPrintOptions, chkPrintTrends.Checked);
                Module1.SetPrintPermutationTests(gpPrintOptions, chkPrintPermTests.Checked);
                Module1.SetPrintComparisons(gpPrintOptions, chkPrintComparison.Checked);
                // The graph size is written only with high resolution on. Otherwise the structure
                // keeps whatever size it already held.
                if (chkUseHighRes.Checked)
                {
                    Module1.SetPrintGraphSize(gpPrintOptions, Module1.atoi(Module1.StringToChars(edtHighResWidth.Text)), Module1.atoi(Module1.StringToChars(edtHighResHeight.Text)));
                }

                // Setting DialogResult on a modal form already ends it, and Close follows that.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            OnHelpClick();
        }

        private void chkUseHighRes_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both size boxes follow the checkbox, so values can be typed only when they will be
            // used.
            this.edtHighResWidth.Enabled = this.chkUseHighRes.Checked;
            this.edtHighResHeight.Enabled = this.chkUseHighRes.Checked;

            GC.KeepAlive(this);
        }

        private void chkPrintGraph_CheckedChanged(object sender, System.EventArgs e)
        {
            // Disabling the group also disables its child controls, but their checked state and
            // text are kept.
            this.gbxExportGraphs.Enabled = this.chkPrintGraph.Checked;

            GC.KeepAlive(this);
        }

        #region Event Handlers

        private void chkPrintAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking Print All does nothing, so the sections keep their current state.
            if (chkPrintAll.Checked)
            {
                // Each section takes its Enabled state, so sections that are locked out end up
                // unchecked instead of selected.
                this.chkPrintSession.Checked = this.chkPrintSession.Enabled;
                this.chkPrintGraph.Checked = this.chkPrintGraph.Enabled;
                this.chkPrintData.Checked = this.chkPrintData.Enabled;
                this.chkPrintModelEstimates.Checked = this.chkPrintModelEstimates.Enabled;
                this.chkPrintJumpModel.Checked = this.chkPrintJumpModel.Enabled;
                this.chkPrintTrends.Checked = this.chkPrintTrends.Enabled;
                this.chkPrintPermTests.Checked = this.chkPrintPermTests.Enabled;
                this.chkPrintComparison.Checked = this.chkPrintComparison.Enabled;
            }

            GC.KeepAlive(this);
        }
        #endregion
    }
}
