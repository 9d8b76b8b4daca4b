namespace joinpoint_MS
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class dlgSessionPreferences : System.Windows.Forms.Form
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.Container components;

        /// <summary> Whether the Type I Error warning message box has been displayed. </summary>
        private bool gbShownTypeIErrorMessage;

        // -- Dialog controls -- //
        private System.Windows.Forms.GroupBox gbxAlphaLevels;
        private System.Windows.Forms.TextBox edtAAPCSigLevel;
        private System.Windows.Forms.TextBox edtAPCSigLevel;
        private System.Windows.Forms.TextBox edtJPSigLevel;
        private System.Windows.Forms.Label lblAAPCs;
        private System.Windows.Forms.Label lblAPCs;
        private System.Windows.Forms.Label lblJPLocations;
        private System.Windows.Forms.GroupBox gbxRandNumSeeds;
        private System.Windows.Forms.TextBox edtSeed;
        private System.Windows.Forms.Button btnResetSeed;
        private System.Windows.Forms.Label lblSeed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.TextBox edtJumpCRSigLevel;
        private System.Windows.Forms.Label lblJumpCRModel;
        private System.Windows.Forms.Button btnSetAsDefault;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnResetEmpQSeed;
        private System.Windows.Forms.Label lblSeedValue;
        private System.Windows.Forms.RadioButton rdoRandomSeed;
        private System.Windows.Forms.TextBox edtEmpQSeed;
        private System.Windows.Forms.RadioButton rdoConstantSeed;
        private System.Windows.Forms.Button btnLoadDefault;

        /// <summary> Where the defaults are kept among the program's settings (jpRegistry). </summary>
        private const int SESSION_DEFAULTS_LOCATION = 0;

        /// <summary> The session settings the boxes stand for (the names their defaults are kept under). </summary>
        internal static readonly jpSession.NumericVar[] gvSessionVars =
        {
            jpSession.NumericVar.nvJPSigLevel, jpSession.NumericVar.nvAPCSigLevel, jpSession.NumericVar.nvAAPCSigLevel,
            jpSession.NumericVar.nvJumpCRSigLevel, jpSession.NumericVar.nvSeed, jpSession.NumericVar.nvEmpQSeed
        };

        private TextBox[] SessionBoxes()
        {
            return new TextBox[] { edtJPSigLevel, edtAPCSigLevel, edtAAPCSigLevel, edtJumpCRSigLevel, edtSeed, edtEmpQSeed };
        }

        /// <summary>
        /// Shows the session's alpha levels and seeds; after OK the caller reads them back with
        /// the getters below.
        /// </summary>
        public dlgSessionPreferences(double dJPSigLevel, double dAPCSigLevel, double dAAPCSigLevel, double dJumpCRSigLevel, int iSeed, int iEmpQSeed, bool bConstantEmpQSeed)
        {
            bool bSucceeded = false;
            try
            {
                InitializeComponent();
                double[] vdValues = { dJPSigLevel, dAPCSigLevel, dAAPCSigLevel, dJumpCRSigLevel, iSeed, iEmpQSeed };
                TextBox[] vBoxes = SessionBoxes();
                for (int i = 0; i < vBoxes.Length; i++)
                {
                    vBoxes[i].Text = vdValues[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                rdoConstantSeed.Checked = bConstantEmpQSeed;
                rdoRandomSeed.Checked = !bConstantEmpQSeed;
                // Filling the boxes raised DefaultChanged; nothing differs from the session yet.
                btnSetAsDefault.Enabled = false;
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

        public unsafe double GetJPSigLevel() { return Module1.atof(Module1.StringToChars(edtJPSigLevel.Text)); }

        public unsafe double GetAPCSigLevel() { return Module1.atof(Module1.StringToChars(edtAPCSigLevel.Text)); }

        public unsafe double GetAAPCSigLevel() { return Module1.atof(Module1.StringToChars(edtAAPCSigLevel.Text)); }

        public unsafe double GetJumpCRSigLevel() { return Module1.atof(Module1.StringToChars(edtJumpCRSigLevel.Text)); }

        public unsafe int GetSeed() { return Module1.atoi(Module1.StringToChars(edtSeed.Text)); }

        public unsafe int GetEmpQSeed() { return Module1.atoi(Module1.StringToChars(edtEmpQSeed.Text)); }

        public bool GetConstantEmpQSeed() { return rdoConstantSeed.Checked; }

        /// <summary> The stored default of the given name, or null when none was set. </summary>
        internal static unsafe string ReadDefault(string sName)
        {
            jpRegistry theRegistry = default(jpRegistry);
            Module1.JpStringAssign(&theRegistry.sName, Module1.StringToChars("SessionDefault." + sName));
            string sValue = jpRegistry.ReadValue(&theRegistry, SESSION_DEFAULTS_LOCATION);
            Module1.JpRegistryDestroy(&theRegistry);
            return sValue;
        }

        private static unsafe void WriteDefault(string sName, string sValue)
        {
            jpRegistry theRegistry = default(jpRegistry);
            Module1.JpStringAssign(&theRegistry.sName, Module1.StringToChars("SessionDefault." + sName));
            jpRegistry.WriteValue(&theRegistry, SESSION_DEFAULTS_LOCATION, sValue);
            Module1.JpRegistryDestroy(&theRegistry);
        }

        /// <summary> Puts each stored default in its box; a value never stored is left as it is. </summary>
        private void OnLoadDefaultsClick()
        {
            TextBox[] vBoxes = SessionBoxes();
            for (int i = 0; i < vBoxes.Length; i++)
            {
                string sValue = ReadDefault(gvSessionVars[i].ToString());
                if (sValue != null)
                {
                    vBoxes[i].Text = sValue;
                }
            }
            string sRandom = ReadDefault(jpSession.NumericVar.nvEmpQRandomSeed.ToString());
            if (sRandom != null)
            {
                rdoRandomSeed.Checked = sRandom == "1";
                rdoConstantSeed.Checked = sRandom != "1";
            }
            System.GC.KeepAlive(this);
        }

        /// <summary> Stores the values on screen as the defaults. </summary>
        private void OnSetAsDefaultClick()
        {
            TextBox[] vBoxes = SessionBoxes();
            for (int i = 0; i < vBoxes.Length; i++)
            {
                WriteDefault(gvSessionVars[i].ToString(), vBoxes[i].Text.Trim());
            }
            WriteDefault(jpSession.NumericVar.nvEmpQRandomSeed.ToString(), rdoRandomSeed.Checked ? "1" : "0");
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Seeds take digits only. Typing a permutation-test seed (not the empirical quantile
        /// seed) first warns about Type I errors, as Reset Seed does; No keeps the seed as it is.
        /// </summary>
        private unsafe void OnSeedKeyPress(KeyPressEventArgs e, bool bEmpQSeed)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (!bEmpQSeed && !gbShownTypeIErrorMessage)
            {
                gbShownTypeIErrorMessage = true;
                if (System.Windows.Forms.MessageBox.Show(new string(Module1.TYPEI_ERROR_MESSAGE), "Warning", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    e.Handled = true;
                }
            }
            System.GC.KeepAlive(this);
        }

        private void OnHelpClick()
        {
            Module1.LoadHelpPage(HelpPages.Preferences);
        }

        /// <summary> Event handler. Called by btnOK for Click events. </summary>
        public unsafe void OnOkClick()
        {
            // Trimming writes back into the box, so a seed of only spaces counts as empty below.
            edtSeed.Text = edtSeed.Text.Trim();
            bool bSeedSpecified = true;
            bool bAlphaLevelIssue = false;
            // An empty seed does not stop the alpha checks. Both messages can appear in one click.
            if (string.IsNullOrEmpty(edtSeed.Text))
            {
                System.Windows.Forms.MessageBox.Show("You must enter (or have the computer generate) an initial seed for the random number generator.", "Note", System.Windows.Forms.MessageBoxButtons.OK);
                bSeedSpecified = false;
            }
            // Each level must lie strictly inside (0, 1), so 0 and 1 themselves are rejected. For
            // example, 0.05 passes and 1.0 fails. Non-numeric text also fails, because atof yields
            // 0.0 for it.
            if (Module1.atof(Module1.StringToChars(edtJPSigLevel.Text)) >= 1.0 || Module1.atof(Module1.StringToChars(edtJPSigLevel.Text)) <= 0.0)
                bAlphaLevelIssue = true;

            if (Module1.atof(Module1.StringToChars(edtAPCSigLevel.Text)) >= 1.0 || Module1.atof(Module1.StringToChars(edtAPCSigLevel.Text)) <= 0.0)
                bAlphaLevelIssue = true;

            if (Module1.atof(Module1.StringToChars(edtAAPCSigLevel.Text)) >= 1.0 || Module1.atof(Module1.StringToChars(edtAAPCSigLevel.Text)) <= 0.0)
                bAlphaLevelIssue = true;

            if (Module1.atof(Module1.StringToChars(edtJumpCRSigLevel.Text)) >= 1.0 || Module1.atof(Module1.StringToChars(edtJumpCRSigLevel.Text)) <= 0.0)
                bAlphaLevelIssue = true;

            // One combined message covers all four levels; it does not say which field failed.
            if (bAlphaLevelIssue)
            {
                System.Windows.Forms.MessageBox.Show("Alpha levels must be between 0 and 1.", "Note", System.Windows.Forms.MessageBoxButtons.OK);
            }

            // DialogResult is set only when every check passes, so the form stays open after any
            // failed check. Setting it closes a modal dialog.
            if (bSeedSpecified && !bAlphaLevelIssue)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            return;
        }

        /// <summary>
        /// Event handler. Called by btnResetEmpQSeed for Click events.  Generates a random seed
        /// and puts it in the textbox.
        /// </summary>
        public void OnEmpQSeedClick()
        {
            int nSeed;
            nSeed = Module1.rand();
            edtEmpQSeed.Text = nSeed.ToString();

            System.GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Event handler. Called by btnResetSeed for Click events. Generates a random seed
        /// and puts it in the textbox.  Warns the user about Type I Errors.
        /// </summary>
        public unsafe void OnSeedClick()
        {
            int nSeed;
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Yes;

            if (!gbShownTypeIErrorMessage)
            {
                // TYPEI_ERROR_MESSAGE is a character array, turned into a string for display.
                result = System.Windows.Forms.MessageBox.Show(new string(Module1.TYPEI_ERROR_MESSAGE), "Warning",
                    System.Windows.Forms.MessageBoxButtons.YesNo);
                gbShownTypeIErrorMessage = true;
            }

            // Answering No leaves the existing seed unchanged. The warning still counts as shown.
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                nSeed = Module1.rand();
                edtSeed.Text = nSeed.ToString();
            }

            System.GC.KeepAlive(this);
            return;
        }

        /// <summary>Called within a controls' Change event handler to enable the default buttons.</summary>
        public void EnableDefaultButtons()
        {
            btnSetAsDefault.Enabled = true;
            btnLoadDefault.Enabled = true;

            System.GC.KeepAlive(this);
            return;
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">Whether managed resources are being released.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Managed components are released only when disposing is true. The base class is
            // disposed even if releasing them throws.
            if (disposing) try
                {
                    this.DisposeComponents();
                }
                finally { base.Dispose(true); }
            else base.Dispose(false);
        }
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                IDisposable disposable = components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The text boxes, seed buttons and radio buttons are wired to DefaultChanged, so any edit
        /// enables both default buttons. btnSetAsDefault starts disabled, while btnLoadDefault
        /// starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxAlphaLevels = new System.Windows.Forms.GroupBox();
            this.edtJumpCRSigLevel = new System.Windows.Forms.TextBox();
            this.lblJumpCRModel = new System.Windows.Forms.Label();
            this.edtAAPCSigLevel = new System.Windows.Forms.TextBox();
            this.edtAPCSigLevel = new System.Windows.Forms.TextBox();
            this.edtJPSigLevel = new System.Windows.Forms.TextBox();
            this.lblAAPCs = new System.Windows.Forms.Label();
            this.lblAPCs = new System.Windows.Forms.Label();
            this.lblJPLocations = new System.Windows.Forms.Label();
            this.gbxRandNumSeeds = new System.Windows.Forms.GroupBox();
            this.edtSeed = new System.Windows.Forms.TextBox();
            this.btnResetSeed = new System.Windows.Forms.Button();
            this.lblSeed = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSetAsDefault = new System.Windows.Forms.Button();
            this.btnLoadDefault = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnResetEmpQSeed = new System.Windows.Forms.Button();
            this.lblSeedValue = new System.Windows.Forms.Label();
            this.rdoRandomSeed = new System.Windows.Forms.RadioButton();
            this.edtEmpQSeed = new System.Windows.Forms.TextBox();
            this.rdoConstantSeed = new System.Windows.Forms.RadioButton();
            this.gbxAlphaLevels.SuspendLayout();
            this.gbxRandNumSeeds.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAlphaLevels
            // 
            this.gbxAlphaLevels.Controls.Add(this.edtJumpCRSigLevel);
            this.gbxAlphaLevels.Controls.Add(this.lblJumpCRModel);
            this.gbxAlphaLevels.Controls.Add(this.edtAAPCSigLevel);
            this.gbxAlphaLevels.Controls.Add(this.edtAPCSigLevel);
            this.gbxAlphaLevels.Controls.Add(this.edtJPSigLevel);
            this.gbxAlphaLevels.Controls.Add(this.lblAAPCs);
            this.gbxAlphaLevels.Controls.Add(this.lblAPCs);
            this.gbxAlphaLevels.Controls.Add(this.lblJPLocations);
            this.gbxAlphaLevels.Location = new System.Drawing.Point(8, 12);
            this.gbxAlphaLevels.Name = "gbxAlphaLevels";
            this.gbxAlphaLevels.Size = new System.Drawing.Size(317, 162);
            this.gbxAlphaLevels.TabIndex = 10;
            this.gbxAlphaLevels.TabStop = false;
            this.gbxAlphaLevels.Text = "Alpha Levels";
            // 
            // edtJumpCRSigLevel
            // 
            this.edtJumpCRSigLevel.Location = new System.Drawing.Point(200, 128);
            this.edtJumpCRSigLevel.Name = "edtJumpCRSigLevel";
            this.edtJumpCRSigLevel.Size = new System.Drawing.Size(57, 22);
            this.edtJumpCRSigLevel.TabIndex = 50;
            this.edtJumpCRSigLevel.TextChanged += new System.EventHandler(this.DefaultChanged);
            // 
            // lblJumpCRModel
            // 
            this.lblJumpCRModel.AutoSize = true;
            this.lblJumpCRModel.Location = new System.Drawing.Point(6, 131);
            this.lblJumpCRModel.Name = "lblJumpCRModel";
            this.lblJumpCRModel.Size = new System.Drawing.Size(195, 13);
            this.lblJumpCRModel.TabIndex = 7;
            this.lblJumpCRModel.Text = "Jump Value and Comparability Ratio:";
            this.lblJumpCRModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edtAAPCSigLevel
            // 
            this.edtAAPCSigLevel.Location = new System.Drawing.Point(200, 96);
            this.edtAAPCSigLevel.Name = "edtAAPCSigLevel";
            this.edtAAPCSigLevel.Size = new System.Drawing.Size(57, 22);
            this.edtAAPCSigLevel.TabIndex = 40;
            this.edtAAPCSigLevel.TextChanged += new System.EventHandler(this.DefaultChanged);
            // 
            // edtAPCSigLevel
            // 
            this.edtAPCSigLevel.Location = new System.Drawing.Point(200, 64);
            this.edtAPCSigLevel.Name = "edtAPCSigLevel";
            this.edtAPCSigLevel.Size = new System.Drawing.Size(57, 22);
            this.edtAPCSigLevel.TabIndex = 30;
            this.edtAPCSigLevel.TextChanged += new System.EventHandler(this.DefaultChanged);
            // 
            // edtJPSigLevel
            // 
            this.edtJPSigLevel.Location = new System.Drawing.Point(200, 32);
            this.edtJPSigLevel.Name = "edtJPSigLevel";
            this.edtJPSigLevel.Size = new System.Drawing.Size(57, 22);
            this.edtJPSigLevel.TabIndex = 20;
            this.edtJPSigLevel.TextChanged += new System.EventHandler(this.DefaultChanged);
            // 
            // lblAAPCs
            // 
            this.lblAAPCs.Location = new System.Drawing.Point(6, 99);
            this.lblAAPCs.Name = "lblAAPCs";
            this.lblAAPCs.Size = new System.Drawing.Size(195, 13);
            this.lblAAPCs.TabIndex = 5;
            this.lblAAPCs.Text = "AAPCs:";
            this.lblAAPCs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAPCs
            // 
            this.lblAPCs.Location = new System.Drawing.Point(6, 67);
            this.lblAPCs.Name = "lblAPCs";
            this.lblAPCs.Size = new System.Drawing.Size(195, 13);
            this.lblAPCs.TabIndex = 3;
            this.lblAPCs.Text = "APCs:";
            this.lblAPCs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblJPLocations
            // 
            this.lblJPLocations.Location = new System.Drawing.Point(6, 35);
            this.lblJPLocations.Name = "lblJPLocations";
            this.lblJPLocations.Size = new System.Drawing.Size(195, 13);
            this.lblJPLocations.TabIndex = 1;
            this.lblJPLocations.Text = "Joinpoint Locations:";
            this.lblJPLocations.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbxRandNumSeeds
            // 
            this.gbxRandNumSeeds.Controls.Add(this.edtSeed);
            this.gbxRandNumSeeds.Controls.Add(this.btnResetSeed);
            this.gbxRandNumSeeds.Controls.Add(this.lblSeed);
            this.gbxRandNumSeeds.Controls.Add(this.label1);
            this.gbxRandNumSeeds.Location = new System.Drawing.Point(8, 180);
            this.gbxRandNumSeeds.Name = "gbxRandNumSeeds";
            this.gbxRandNumSeeds.Size = new System.Drawing.Size(317, 73);
            this.gbxRandNumSeeds.TabIndex = 60;
            this.gbxRandNumSeeds.TabStop = false;
            this.gbxRandNumSeeds.Text = "Permutation Test Seed";
            // 
            // edtSeed
            // 
            this.edtSeed.Location = new System.Drawing.Point(93, 42);
            this.edtSeed.MaxLength = 5;
            this.edtSeed.Name = "edtSeed";
            this.edtSeed.Size = new System.Drawing.Size(81, 22);
            this.edtSeed.TabIndex = 70;
            this.edtSeed.TextChanged += new System.EventHandler(this.DefaultChanged);
            this.edtSeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtSeed_KeyPress);
            // 
            // btnResetSeed
            // 
            this.btnResetSeed.Location = new System.Drawing.Point(209, 41);
            this.btnResetSeed.Name = "btnResetSeed";
            this.btnResetSeed.Size = new System.Drawing.Size(102, 24);
            this.btnResetSeed.TabIndex = 80;
            this.btnResetSeed.Text = "Reset Seed";
            this.btnResetSeed.UseVisualStyleBackColor = true;
            this.btnResetSeed.Click += new System.EventHandler(this.btnResetSeed_Click);
            // 
            // lblSeed
            // 
            this.lblSeed.AutoSize = true;
            this.lblSeed.Location = new System.Drawing.Point(8, 46);
            this.lblSeed.Name = "lblSeed";
            this.lblSeed.Size = new System.Drawing.Size(66, 13);
            this.lblSeed.TabIndex = 9;
            this.lblSeed.Text = "Seed Value:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Initial seed for random number generation";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(8, 400);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(102, 24);
            this.btnOK.TabIndex = 160;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(116, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 24);
            this.btnCancel.TabIndex = 170;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(223, 400);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(102, 24);
            this.btnHelp.TabIndex = 180;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSetAsDefault
            // 
            this.btnSetAsDefault.Enabled = false;
            this.btnSetAsDefault.Location = new System.Drawing.Point(116, 364);
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Size = new System.Drawing.Size(102, 24);
            this.btnSetAsDefault.TabIndex = 150;
            this.btnSetAsDefault.Text = "&Set As Default";
            this.btnSetAsDefault.UseVisualStyleBackColor = true;
            this.btnSetAsDefault.Click += new System.EventHandler(this.btnSetAsDefault_Click);
            // 
            // btnLoadDefault
            // 
            this.btnLoadDefault.Location = new System.Drawing.Point(8, 364);
            this.btnLoadDefault.Name = "btnLoadDefault";
            this.btnLoadDefault.Size = new System.Drawing.Size(102, 24);
            this.btnLoadDefault.TabIndex = 140;
            this.btnLoadDefault.Text = "&Load Defaults";
            this.btnLoadDefault.UseVisualStyleBackColor = true;
            this.btnLoadDefault.Click += new System.EventHandler(this.btnLoadDefault_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnResetEmpQSeed);
            this.groupBox1.Controls.Add(this.lblSeedValue);
            this.groupBox1.Controls.Add(this.rdoRandomSeed);
            this.groupBox1.Controls.Add(this.edtEmpQSeed);
            this.groupBox1.Controls.Add(this.rdoConstantSeed);
            this.groupBox1.Location = new System.Drawing.Point(8, 259);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 92);
            this.groupBox1.TabIndex = 90;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Empirical Quantile Seed";
            // 
            // btnResetEmpQSeed
            // 
            this.btnResetEmpQSeed.Location = new System.Drawing.Point(209, 60);
            this.btnResetEmpQSeed.Name = "btnResetEmpQSeed";
            this.btnResetEmpQSeed.Size = new System.Drawing.Size(102, 24);
            this.btnResetEmpQSeed.TabIndex = 130;
            this.btnResetEmpQSeed.Text = "Reset Seed";
            this.btnResetEmpQSeed.UseVisualStyleBackColor = true;
            this.btnResetEmpQSeed.Click += new System.EventHandler(this.btnResetEmpQSeed_Click);
            // 
            // lblSeedValue
            // 
            this.lblSeedValue.AutoSize = true;
            this.lblSeedValue.Location = new System.Drawing.Point(8, 65);
            this.lblSeedValue.Name = "lblSeedValue";
            this.lblSeedValue.Size = new System.Drawing.Size(66, 13);
            this.lblSeedValue.TabIndex = 443;
            this.lblSeedValue.Text = "Seed Value:";
            // 
            // rdoRandomSeed
            // 
            this.rdoRandomSeed.AutoSize = true;
            this.rdoRandomSeed.Location = new System.Drawing.Point(11, 42);
            this.rdoRandomSeed.Name = "rdoRandomSeed";
            this.rdoRandomSeed.Size = new System.Drawing.Size(91, 17);
            this.rdoRandomSeed.TabIndex = 110;
            this.rdoRandomSeed.TabStop = true;
            this.rdoRandomSeed.Text = "Varying Seed";
            this.rdoRandomSeed.UseVisualStyleBackColor = true;
            this.rdoRandomSeed.CheckedChanged += new System.EventHandler(this.DefaultChanged);
            // 
            // edtEmpQSeed
            // 
            this.edtEmpQSeed.Location = new System.Drawing.Point(93, 62);
            this.edtEmpQSeed.MaxLength = 5;
            this.edtEmpQSeed.Name = "edtEmpQSeed";
            this.edtEmpQSeed.Size = new System.Drawing.Size(81, 22);
            this.edtEmpQSeed.TabIndex = 120;
            this.edtEmpQSeed.Text = "10000";
            this.edtEmpQSeed.TextChanged += new System.EventHandler(this.DefaultChanged);
            this.edtEmpQSeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtEmpQSeed_KeyPress);
            // 
            // rdoConstantSeed
            // 
            this.rdoConstantSeed.AutoSize = true;
            this.rdoConstantSeed.Location = new System.Drawing.Point(11, 19);
            this.rdoConstantSeed.Name = "rdoConstantSeed";
            this.rdoConstantSeed.Size = new System.Drawing.Size(100, 17);
            this.rdoConstantSeed.TabIndex = 100;
            this.rdoConstantSeed.TabStop = true;
            this.rdoConstantSeed.Text = "Constant Seed";
            this.rdoConstantSeed.UseVisualStyleBackColor = true;
            this.rdoConstantSeed.CheckedChanged += new System.EventHandler(this.DefaultChanged);
            // 
            // dlgSessionPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 429);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSetAsDefault);
            this.Controls.Add(this.btnLoadDefault);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxRandNumSeeds);
            this.Controls.Add(this.gbxAlphaLevels);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSessionPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Session Preferences";
            this.gbxAlphaLevels.ResumeLayout(false);
            this.gbxAlphaLevels.PerformLayout();
            this.gbxRandNumSeeds.ResumeLayout(false);
            this.gbxRandNumSeeds.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Event handler. Called by btnOK for Click events.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOkClick();
        }

        /// <summary>
        /// Event handler. Called by btnResetSeed for Click events. Generates a random seed
        /// and puts it in the textbox.  Warns the user about Type I Errors.
        /// </summary>
        private void btnResetSeed_Click(object sender, EventArgs e)
        {
            // DefaultChanged is called explicitly here. Setting edtSeed.Text raises TextChanged
            // only when the value differs, so this call makes sure the default buttons get
            // enabled.
            OnSeedClick();
            this.DefaultChanged(sender, e);
        }

        /// <summary>
        /// Event handler. Called by edtSeed for KeyPress events.
        /// </summary>
        private void edtSeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The second argument separates the permutation-test seed (false) from the empirical
            // quantile seed (true).
            OnSeedKeyPress(e, false);
        }

        /// <summary>
        /// Event handler. Called by btnHelp for Click events.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            OnHelpClick();
        }

        /// <summary>
        /// Event handler. Called by btnLoadDefault for Click events. Loads the dialog with default settings.
        /// </summary>
        private void btnLoadDefault_Click(object sender, EventArgs e)
        {
            // Loading defaults sets control values, which raise DefaultChanged and enable both
            // buttons. The two lines below then disable them again, so this order matters.
            OnLoadDefaultsClick();
            btnSetAsDefault.Enabled = false;
            btnLoadDefault.Enabled = false;

            System.GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Event handler. Called by btnSetAsDefault for Click events. Stores the entered values as the default values.
        /// </summary>
        private void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            // After saving, the form matches the stored defaults, so both default buttons are
            // disabled until the next edit.
            OnSetAsDefaultClick();
            btnSetAsDefault.Enabled = false;
            btnLoadDefault.Enabled = false;

            System.GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Event handler for control changes.
        /// Enables default setting buttons.
        /// </summary>
        private void DefaultChanged(object sender, EventArgs e)
        {
            EnableDefaultButtons();
        }

        /// <summary>
        /// Event handler. Called by edtEmpQSeed for KeyPress events.
        /// </summary>
        private void edtEmpQSeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnSeedKeyPress(e, true);
        }

        /// <summary>
        /// Event handler. Called by btnResetEmpQSeed for Click events. Generates a random seed
        /// and puts it in the textbox.
        /// </summary>
        private void btnResetEmpQSeed_Click(object sender, EventArgs e)
        {
            // No explicit DefaultChanged call is needed here, because the TextChanged handler on
            // edtEmpQSeed already fires when the text changes.
            OnEmpQSeedClick();
        }
    }
}
