namespace joinpoint_MS
{
    public partial class dlgDisplayOptions : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tbcDisplayOptions = new System.Windows.Forms.TabControl();
            tabGraphOptions = new System.Windows.Forms.TabPage();
            btnDataPointLabels = new System.Windows.Forms.Button();
            gbxLegend = new System.Windows.Forms.GroupBox();
            txtAAPCSegRangePrec = new System.Windows.Forms.TextBox();
            lblAAPCDecimalPlaces = new System.Windows.Forms.Label();
            chkAAPCRanges = new System.Windows.Forms.CheckBox();
            txtAAPCPrec = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            chkShowAAPCLegend = new System.Windows.Forms.CheckBox();
            gbxLocationFont = new System.Windows.Forms.GroupBox();
            lblLegendLocation = new System.Windows.Forms.Label();
            btnLegendFont = new System.Windows.Forms.Button();
            cmbLegendLocation = new System.Windows.Forms.ComboBox();
            lblLegendFontSize = new System.Windows.Forms.Label();
            txtLegendXLocation = new System.Windows.Forms.TextBox();
            lblLegendFontName = new System.Windows.Forms.Label();
            txtLegendYLocation = new System.Windows.Forms.TextBox();
            lblLegendFontLabel = new System.Windows.Forms.Label();
            lblLegendXLocation = new System.Windows.Forms.Label();
            lblLegendYLocation = new System.Windows.Forms.Label();
            txtCREstimatePrec = new System.Windows.Forms.TextBox();
            lblCREstimateDecimals = new System.Windows.Forms.Label();
            lblAPCSegmentsDecimals = new System.Windows.Forms.Label();
            txtAPCSegRangePrec = new System.Windows.Forms.TextBox();
            chkAPCRanges = new System.Windows.Forms.CheckBox();
            txtApcSlopePrec = new System.Windows.Forms.TextBox();
            lblAPCDecimals = new System.Windows.Forms.Label();
            chkShowLegend = new System.Windows.Forms.CheckBox();
            btnGraphSetAsDefault = new System.Windows.Forms.Button();
            btnGraphLoadDefault = new System.Windows.Forms.Button();
            gbxTitles = new System.Windows.Forms.GroupBox();
            txtGraphYAxisLabel = new System.Windows.Forms.TextBox();
            txtGraphXAxisLabel = new System.Windows.Forms.TextBox();
            txtGraphTitle = new System.Windows.Forms.TextBox();
            lblYAxisLabel = new System.Windows.Forms.Label();
            lblGraphXAxisLabel = new System.Windows.Forms.Label();
            lblGraphTitle = new System.Windows.Forms.Label();
            gbxColorsSymbols = new System.Windows.Forms.GroupBox();
            btnFootnotesFont = new System.Windows.Forms.Button();
            lblFootnotesFontSize = new System.Windows.Forms.Label();
            lblFootnotesFontName = new System.Windows.Forms.Label();
            lblFootnotesFontLabel = new System.Windows.Forms.Label();
            btnTitleFont = new System.Windows.Forms.Button();
            lblTitleFontSize = new System.Windows.Forms.Label();
            lblTitlesFontName = new System.Windows.Forms.Label();
            lblTitlesFontLabel = new System.Windows.Forms.Label();
            ddlObsSeriesShapeCohortTwo = new System.Windows.Forms.ComboBox();
            lblObservedCurveSymbolCohortTwo = new System.Windows.Forms.Label();
            nudObsSeriesSize = new System.Windows.Forms.NumericUpDown();
            nudGraphLineWidth = new System.Windows.Forms.NumericUpDown();
            ddlObsSeriesShape = new System.Windows.Forms.ComboBox();
            ddlColorOption = new System.Windows.Forms.ComboBox();
            btnGraphSetSingleColor = new System.Windows.Forms.Button();
            chkShowGridLines = new System.Windows.Forms.CheckBox();
            lblJoinpointLineWidth = new System.Windows.Forms.Label();
            lblObservedCurveSymbol = new System.Windows.Forms.Label();
            lblSymbolSize = new System.Windows.Forms.Label();
            lblGraphColorOption = new System.Windows.Forms.Label();
            gbxXScale = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            txtLabelAngle = new System.Windows.Forms.TextBox();
            chkUseCustomLabels = new System.Windows.Forms.CheckBox();
            lblGraphXPrec = new System.Windows.Forms.Label();
            txtGraphXPrec = new System.Windows.Forms.TextBox();
            chkXAxisJPLabels = new System.Windows.Forms.CheckBox();
            txtXAxisMin = new System.Windows.Forms.TextBox();
            txtXAxisStepVal = new System.Windows.Forms.TextBox();
            txtXAxisMax = new System.Windows.Forms.TextBox();
            lblXAxisStepVal = new System.Windows.Forms.Label();
            lblXAxisMax = new System.Windows.Forms.Label();
            lblXAxisMin = new System.Windows.Forms.Label();
            rdoXManual = new System.Windows.Forms.RadioButton();
            rdoXBestFit = new System.Windows.Forms.RadioButton();
            gbxYScale = new System.Windows.Forms.GroupBox();
            lblGraphYPrec = new System.Windows.Forms.Label();
            txtGraphYPrec = new System.Windows.Forms.TextBox();
            chkUseLogScale = new System.Windows.Forms.CheckBox();
            chkYMinZero = new System.Windows.Forms.CheckBox();
            rdoManualYScale = new System.Windows.Forms.RadioButton();
            txtYAxisMin = new System.Windows.Forms.TextBox();
            txtYAxisStepVal = new System.Windows.Forms.TextBox();
            txtYAxisMax = new System.Windows.Forms.TextBox();
            lblYAxisStepVal = new System.Windows.Forms.Label();
            lblYAxisMax = new System.Windows.Forms.Label();
            lblYAxisMin = new System.Windows.Forms.Label();
            rdoScalePerBygroup = new System.Windows.Forms.RadioButton();
            tabStatisticsOptions = new System.Windows.Forms.TabPage();
            chkNumericValues = new System.Windows.Forms.CheckBox();
            gbxDecimalSeparator = new System.Windows.Forms.GroupBox();
            rdoDecSepComma = new System.Windows.Forms.RadioButton();
            rdoDecSepPeriod = new System.Windows.Forms.RadioButton();
            gbxJumpOptions = new System.Windows.Forms.GroupBox();
            lblComparabilityRationPrecision = new System.Windows.Forms.Label();
            lblJumpModelPrecision = new System.Windows.Forms.Label();
            lblJumpDisplay = new System.Windows.Forms.Label();
            txtComparabilityRatioDPlaces = new System.Windows.Forms.TextBox();
            lblJumpStatistic = new System.Windows.Forms.Label();
            chkShowComparabilityRatio = new System.Windows.Forms.CheckBox();
            lblNumDPlaces = new System.Windows.Forms.Label();
            txtJumpModelDPlaces = new System.Windows.Forms.TextBox();
            chkShowJumpModel = new System.Windows.Forms.CheckBox();
            gbxPairwiseComparisonTabOptions = new System.Windows.Forms.GroupBox();
            txtCompPValue = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            txtCompSigLevel = new System.Windows.Forms.TextBox();
            lblComparisonStatistic = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            lblComparisonPrec = new System.Windows.Forms.Label();
            gbxModelSelectionOptions = new System.Windows.Forms.GroupBox();
            edtAPCDifference = new System.Windows.Forms.TextBox();
            lblModelSelPrec = new System.Windows.Forms.Label();
            lblAPCDifference = new System.Windows.Forms.Label();
            lblModelSelStatistic = new System.Windows.Forms.Label();
            lblPermTestPValPrec = new System.Windows.Forms.Label();
            txtFStatDPlaces = new System.Windows.Forms.TextBox();
            gbxTrendsTabOptions = new System.Windows.Forms.GroupBox();
            lblEstimatedJoinpointsTrendsPrecision = new System.Windows.Forms.Label();
            lblPValue = new System.Windows.Forms.Label();
            lblTrendsPrec = new System.Windows.Forms.Label();
            txtPValue = new System.Windows.Forms.TextBox();
            lblTrendsStatistic = new System.Windows.Forms.Label();
            lblAAPCValues = new System.Windows.Forms.Label();
            chkTrdShowJPEst = new System.Windows.Forms.CheckBox();
            lblAverageAnnualPercentChange = new System.Windows.Forms.Label();
            txtTrdJPValuesDPlaces = new System.Windows.Forms.TextBox();
            lblAPCValues = new System.Windows.Forms.Label();
            txtAPCDPlaces = new System.Windows.Forms.TextBox();
            lblAnnualPercentChange = new System.Windows.Forms.Label();
            txtAAPCDPlaces = new System.Windows.Forms.TextBox();
            txtAPCSegRanges = new System.Windows.Forms.TextBox();
            txtAAPCSegRngDPlaces = new System.Windows.Forms.TextBox();
            lblProbLessAbst = new System.Windows.Forms.Label();
            chkShowAAPCValues = new System.Windows.Forms.CheckBox();
            txtProbLessAbst = new System.Windows.Forms.TextBox();
            chkShowAPCValues = new System.Windows.Forms.CheckBox();
            lblAPC1 = new System.Windows.Forms.Label();
            lblAAPC = new System.Windows.Forms.Label();
            btnDefineAAPCs = new System.Windows.Forms.Button();
            gbxModelEstimatesOptions = new System.Windows.Forms.GroupBox();
            lblModelStatisticsPrecision = new System.Windows.Forms.Label();
            lblEstimatedJoinpointsMEPrecision = new System.Windows.Forms.Label();
            lblRegressionCoefficientsPrecision = new System.Windows.Forms.Label();
            lblCovarianceMatrixPrecision = new System.Windows.Forms.Label();
            lblCorrelationMatrixPrecision = new System.Windows.Forms.Label();
            lblModelEstimatesDisplay = new System.Windows.Forms.Label();
            lblModelEstimatesPrec = new System.Windows.Forms.Label();
            lblModelEstimatesStatistic = new System.Windows.Forms.Label();
            txtCorrDPlaces = new System.Windows.Forms.TextBox();
            chkShowCovarMatrix = new System.Windows.Forms.CheckBox();
            txtCovarDPlaces = new System.Windows.Forms.TextBox();
            chkShowRegrCoeffs = new System.Windows.Forms.CheckBox();
            txtParEstDPlaces = new System.Windows.Forms.TextBox();
            chkShowEstJPValues = new System.Windows.Forms.CheckBox();
            txtJPValuesDPlaces = new System.Windows.Forms.TextBox();
            chkShowCorrMatrix = new System.Windows.Forms.CheckBox();
            txtSqErrorsDPlaces = new System.Windows.Forms.TextBox();
            chkShowModelStats = new System.Windows.Forms.CheckBox();
            gbxDataTabOptions = new System.Windows.Forms.GroupBox();
            lblVarianceCovarianceMatrixPrecision = new System.Windows.Forms.Label();
            lblStandardErrorPrecision = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblAPCValuesData = new System.Windows.Forms.Label();
            chkShowAPCColumn = new System.Windows.Forms.CheckBox();
            txtVarCovarMatrix = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            chkVarCovarMatrix = new System.Windows.Forms.CheckBox();
            label4 = new System.Windows.Forms.Label();
            chkShowSEColumn = new System.Windows.Forms.CheckBox();
            lblXValueDPlaces = new System.Windows.Forms.Label();
            txtSEDPlaces = new System.Windows.Forms.TextBox();
            lblYValueDPlaces = new System.Windows.Forms.Label();
            txtAPCValueDPlaces = new System.Windows.Forms.TextBox();
            txtXValueDPlaces = new System.Windows.Forms.TextBox();
            txtYValueDPlaces = new System.Windows.Forms.TextBox();
            btnDataSetAsDefault = new System.Windows.Forms.Button();
            btnDataLoadDefault = new System.Windows.Forms.Button();
            gbxClusterOptions = new System.Windows.Forms.GroupBox();
            lblClusterStatistic = new System.Windows.Forms.Label();
            txtClusterQStar = new System.Windows.Forms.TextBox();
            lblClusterNumDPlaces = new System.Windows.Forms.Label();
            lblClusterQStar = new System.Windows.Forms.Label();
            txtClusterEstParameters = new System.Windows.Forms.TextBox();
            txtClusterMADWD = new System.Windows.Forms.TextBox();
            txtClusterEstJoinpoints = new System.Windows.Forms.TextBox();
            lblClusterMADWD = new System.Windows.Forms.Label();
            txtClusterAPCSegRanges = new System.Windows.Forms.TextBox();
            lblClusterAPCSegRanges = new System.Windows.Forms.Label();
            txtClusterAPCValues = new System.Windows.Forms.TextBox();
            lblClusterAPCValues = new System.Windows.Forms.Label();
            lblClusterEstParameter = new System.Windows.Forms.Label();
            lblClusterEstJoinpoints = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnApply = new System.Windows.Forms.Button();
            btnHelp = new System.Windows.Forms.Button();
            fontDialog = new System.Windows.Forms.FontDialog();
            llblBeta = new System.Windows.Forms.LinkLabel();
            lblBetaNote = new System.Windows.Forms.Label();
            tbcDisplayOptions.SuspendLayout();
            tabGraphOptions.SuspendLayout();
            gbxLegend.SuspendLayout();
            gbxLocationFont.SuspendLayout();
            gbxTitles.SuspendLayout();
            gbxColorsSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudObsSeriesSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudGraphLineWidth).BeginInit();
            gbxXScale.SuspendLayout();
            gbxYScale.SuspendLayout();
            tabStatisticsOptions.SuspendLayout();
            gbxDecimalSeparator.SuspendLayout();
            gbxJumpOptions.SuspendLayout();
            gbxPairwiseComparisonTabOptions.SuspendLayout();
            gbxModelSelectionOptions.SuspendLayout();
            gbxTrendsTabOptions.SuspendLayout();
            gbxModelEstimatesOptions.SuspendLayout();
            gbxDataTabOptions.SuspendLayout();
            gbxClusterOptions.SuspendLayout();
            SuspendLayout();

            // 
            // tbcDisplayOptions
            // 
            tbcDisplayOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbcDisplayOptions.Controls.Add(tabGraphOptions);
            tbcDisplayOptions.Controls.Add(tabStatisticsOptions);
            tbcDisplayOptions.Location = new System.Drawing.Point(12, 12);
            tbcDisplayOptions.Name = "tbcDisplayOptions";
            tbcDisplayOptions.SelectedIndex = 0;
            tbcDisplayOptions.Size = new System.Drawing.Size(803, 564);
            tbcDisplayOptions.TabIndex = 0;
            tbcDisplayOptions.SelectedIndexChanged += tbcDisplayOptions_SelectedIndexChanged;
            // 
            // tabGraphOptions
            // 
            tabGraphOptions.Controls.Add(btnDataPointLabels);
            tabGraphOptions.Controls.Add(gbxLegend);
            tabGraphOptions.Controls.Add(btnGraphSetAsDefault);
            tabGraphOptions.Controls.Add(btnGraphLoadDefault);
            tabGraphOptions.Controls.Add(gbxTitles);
            tabGraphOptions.Controls.Add(gbxColorsSymbols);
            tabGraphOptions.Controls.Add(gbxXScale);
            tabGraphOptions.Controls.Add(gbxYScale);
            tabGraphOptions.Location = new System.Drawing.Point(4, 22);
            tabGraphOptions.Name = "tabGraphOptions";
            tabGraphOptions.Padding = new System.Windows.Forms.Padding(3);
            tabGraphOptions.Size = new System.Drawing.Size(795, 538);
            tabGraphOptions.TabIndex = 0;
            tabGraphOptions.Text = "Graph";
            tabGraphOptions.UseVisualStyleBackColor = true;
            // 
            // btnDataPointLabels
            // 
            btnDataPointLabels.Location = new System.Drawing.Point(595, 509);
            btnDataPointLabels.Name = "btnDataPointLabels";
            btnDataPointLabels.Size = new System.Drawing.Size(194, 24);
            btnDataPointLabels.TabIndex = 62;
            btnDataPointLabels.Text = "Add Data Point Labels to Graph...";
            btnDataPointLabels.UseVisualStyleBackColor = true;
            btnDataPointLabels.Visible = false;
            // 
            // gbxLegend
            // 
            gbxLegend.Controls.Add(txtAAPCSegRangePrec);
            gbxLegend.Controls.Add(lblAAPCDecimalPlaces);
            gbxLegend.Controls.Add(chkAAPCRanges);
            gbxLegend.Controls.Add(txtAAPCPrec);
            gbxLegend.Controls.Add(label6);
            gbxLegend.Controls.Add(chkShowAAPCLegend);
            gbxLegend.Controls.Add(gbxLocationFont);
            gbxLegend.Controls.Add(txtCREstimatePrec);
            gbxLegend.Controls.Add(lblCREstimateDecimals);
            gbxLegend.Controls.Add(lblAPCSegmentsDecimals);
            gbxLegend.Controls.Add(txtAPCSegRangePrec);
            gbxLegend.Controls.Add(chkAPCRanges);
            gbxLegend.Controls.Add(txtApcSlopePrec);
            gbxLegend.Controls.Add(lblAPCDecimals);
            gbxLegend.Controls.Add(chkShowLegend);
            gbxLegend.Location = new System.Drawing.Point(6, 102);
            gbxLegend.Name = "gbxLegend";
            gbxLegend.Size = new System.Drawing.Size(390, 215);
            gbxLegend.TabIndex = 7;
            gbxLegend.TabStop = false;
            gbxLegend.Text = "Legends";
            // 
            // txtAAPCSegRangePrec
            // 
            txtAAPCSegRangePrec.Location = new System.Drawing.Point(354, 80);
            txtAAPCSegRangePrec.Name = "txtAAPCSegRangePrec";
            txtAAPCSegRangePrec.Size = new System.Drawing.Size(32, 22);
            txtAAPCSegRangePrec.TabIndex = 74;
            // 
            // lblAAPCDecimalPlaces
            // 
            lblAAPCDecimalPlaces.AutoSize = true;
            lblAAPCDecimalPlaces.Location = new System.Drawing.Point(199, 83);
            lblAAPCDecimalPlaces.Name = "lblAAPCDecimalPlaces";
            lblAAPCDecimalPlaces.Size = new System.Drawing.Size(155, 13);
            lblAAPCDecimalPlaces.TabIndex = 73;
            lblAAPCDecimalPlaces.Text = "AAPC Ranges Decimal Places:";
            lblAAPCDecimalPlaces.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkAAPCRanges
            // 
            chkAAPCRanges.AutoSize = true;
            chkAAPCRanges.Checked = true;
            chkAAPCRanges.CheckState = System.Windows.Forms.CheckState.Checked;
            chkAAPCRanges.Location = new System.Drawing.Point(202, 34);
            chkAAPCRanges.Name = "chkAAPCRanges";
            chkAAPCRanges.Size = new System.Drawing.Size(129, 17);
            chkAAPCRanges.TabIndex = 75;
            chkAAPCRanges.Text = "Show AAPC Ranges ";
            chkAAPCRanges.UseVisualStyleBackColor = true;
            // 
            // txtAAPCPrec
            // 
            txtAAPCPrec.Location = new System.Drawing.Point(354, 55);
            txtAAPCPrec.Name = "txtAAPCPrec";
            txtAAPCPrec.Size = new System.Drawing.Size(32, 22);
            txtAAPCPrec.TabIndex = 72;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(199, 58);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(107, 13);
            label6.TabIndex = 71;
            label6.Text = "APC Decimal Places:";
            label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkShowAAPCLegend
            // 
            chkShowAAPCLegend.AutoSize = true;
            chkShowAAPCLegend.Checked = true;
            chkShowAAPCLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            chkShowAAPCLegend.Location = new System.Drawing.Point(201, 16);
            chkShowAAPCLegend.Name = "chkShowAAPCLegend";
            chkShowAAPCLegend.Size = new System.Drawing.Size(131, 17);
            chkShowAAPCLegend.TabIndex = 70;
            chkShowAAPCLegend.Text = "Show AAPC Legend*";
            chkShowAAPCLegend.UseVisualStyleBackColor = true;
            chkShowAAPCLegend.CheckedChanged += chkShowAAPCLegend_CheckedChanged;
            // 
            // gbxLocationFont
            // 
            gbxLocationFont.Controls.Add(lblLegendLocation);
            gbxLocationFont.Controls.Add(btnLegendFont);
            gbxLocationFont.Controls.Add(cmbLegendLocation);
            gbxLocationFont.Controls.Add(lblLegendFontSize);
            gbxLocationFont.Controls.Add(txtLegendXLocation);
            gbxLocationFont.Controls.Add(lblLegendFontName);
            gbxLocationFont.Controls.Add(txtLegendYLocation);
            gbxLocationFont.Controls.Add(lblLegendFontLabel);
            gbxLocationFont.Controls.Add(lblLegendXLocation);
            gbxLocationFont.Controls.Add(lblLegendYLocation);
            gbxLocationFont.Location = new System.Drawing.Point(6, 127);
            gbxLocationFont.Name = "gbxLocationFont";
            gbxLocationFont.Size = new System.Drawing.Size(378, 81);
            gbxLocationFont.TabIndex = 69;
            gbxLocationFont.TabStop = false;
            gbxLocationFont.Text = "Location and Font";
            // 
            // lblLegendLocation
            // 
            lblLegendLocation.AutoSize = true;
            lblLegendLocation.Location = new System.Drawing.Point(6, 24);
            lblLegendLocation.Name = "lblLegendLocation";
            lblLegendLocation.Size = new System.Drawing.Size(54, 13);
            lblLegendLocation.TabIndex = 9;
            lblLegendLocation.Text = "Location:";
            // 
            // btnLegendFont
            // 
            btnLegendFont.Location = new System.Drawing.Point(282, 50);
            btnLegendFont.Name = "btnLegendFont";
            btnLegendFont.Size = new System.Drawing.Size(75, 23);
            btnLegendFont.TabIndex = 68;
            btnLegendFont.Text = "Change...";
            btnLegendFont.UseVisualStyleBackColor = true;
            btnLegendFont.Click += btnLegendFont_Click;
            // 
            // cmbLegendLocation
            // 
            cmbLegendLocation.FormattingEnabled = true;
            cmbLegendLocation.Items.AddRange(new object[] { "Right", "Left", "Top", "Bottom", "Custom" });
            cmbLegendLocation.Location = new System.Drawing.Point(66, 20);
            cmbLegendLocation.Name = "cmbLegendLocation";
            cmbLegendLocation.Size = new System.Drawing.Size(64, 21);
            cmbLegendLocation.TabIndex = 10;
            cmbLegendLocation.Text = "Bottom";
            cmbLegendLocation.SelectedIndexChanged += cmbLegendLocation_SelectedIndexChanged_1;
            // 
            // lblLegendFontSize
            // 
            lblLegendFontSize.AutoSize = true;
            lblLegendFontSize.Location = new System.Drawing.Point(237, 55);
            lblLegendFontSize.Name = "lblLegendFontSize";
            lblLegendFontSize.Size = new System.Drawing.Size(19, 13);
            lblLegendFontSize.TabIndex = 67;
            lblLegendFontSize.Text = "32";
            // 
            // txtLegendXLocation
            // 
            txtLegendXLocation.Location = new System.Drawing.Point(195, 20);
            txtLegendXLocation.Name = "txtLegendXLocation";
            txtLegendXLocation.Size = new System.Drawing.Size(37, 22);
            txtLegendXLocation.TabIndex = 21;
            txtLegendXLocation.TextChanged += Graph_SomethingDefaultChanged;
            // 
            // lblLegendFontName
            // 
            lblLegendFontName.AutoSize = true;
            lblLegendFontName.Location = new System.Drawing.Point(60, 55);
            lblLegendFontName.Name = "lblLegendFontName";
            lblLegendFontName.Size = new System.Drawing.Size(53, 13);
            lblLegendFontName.TabIndex = 66;
            lblLegendFontName.Text = "Segoe UI";
            // 
            // txtLegendYLocation
            // 
            txtLegendYLocation.Location = new System.Drawing.Point(296, 20);
            txtLegendYLocation.Name = "txtLegendYLocation";
            txtLegendYLocation.Size = new System.Drawing.Size(37, 22);
            txtLegendYLocation.TabIndex = 22;
            txtLegendYLocation.TextChanged += Graph_SomethingDefaultChanged;
            // 
            // lblLegendFontLabel
            // 
            lblLegendFontLabel.AutoSize = true;
            lblLegendFontLabel.Location = new System.Drawing.Point(6, 55);
            lblLegendFontLabel.Name = "lblLegendFontLabel";
            lblLegendFontLabel.Size = new System.Drawing.Size(34, 13);
            lblLegendFontLabel.TabIndex = 65;
            lblLegendFontLabel.Text = "Font:";
            // 
            // lblLegendXLocation
            // 
            lblLegendXLocation.AutoSize = true;
            lblLegendXLocation.Location = new System.Drawing.Point(135, 24);
            lblLegendXLocation.Name = "lblLegendXLocation";
            lblLegendXLocation.Size = new System.Drawing.Size(61, 13);
            lblLegendXLocation.TabIndex = 23;
            lblLegendXLocation.Text = "X Position:";
            // 
            // lblLegendYLocation
            // 
            lblLegendYLocation.AutoSize = true;
            lblLegendYLocation.Location = new System.Drawing.Point(238, 24);
            lblLegendYLocation.Name = "lblLegendYLocation";
            lblLegendYLocation.Size = new System.Drawing.Size(60, 13);
            lblLegendYLocation.TabIndex = 24;
            lblLegendYLocation.Text = "Y Position:";
            // 
            // txtCREstimatePrec
            // 
            txtCREstimatePrec.Location = new System.Drawing.Point(155, 105);
            txtCREstimatePrec.Name = "txtCREstimatePrec";
            txtCREstimatePrec.Size = new System.Drawing.Size(32, 22);
            txtCREstimatePrec.TabIndex = 16;
            txtCREstimatePrec.TextChanged += Graph_SomethingDefaultChanged;
            txtCREstimatePrec.KeyPress += txtCREstimatePrec_KeyPress;
            // 
            // lblCREstimateDecimals
            // 
            lblCREstimateDecimals.Location = new System.Drawing.Point(7, 108);
            lblCREstimateDecimals.Name = "lblCREstimateDecimals";
            lblCREstimateDecimals.Size = new System.Drawing.Size(154, 13);
            lblCREstimateDecimals.TabIndex = 14;
            lblCREstimateDecimals.Text = "CR Estimate Decimal Places:";
            // 
            // lblAPCSegmentsDecimals
            // 
            lblAPCSegmentsDecimals.AutoSize = true;
            lblAPCSegmentsDecimals.Location = new System.Drawing.Point(7, 83);
            lblAPCSegmentsDecimals.Name = "lblAPCSegmentsDecimals";
            lblAPCSegmentsDecimals.Size = new System.Drawing.Size(148, 13);
            lblAPCSegmentsDecimals.TabIndex = 18;
            lblAPCSegmentsDecimals.Text = "APC Ranges Decimal Places:";
            // 
            // txtAPCSegRangePrec
            // 
            txtAPCSegRangePrec.Location = new System.Drawing.Point(155, 80);
            txtAPCSegRangePrec.Name = "txtAPCSegRangePrec";
            txtAPCSegRangePrec.Size = new System.Drawing.Size(32, 22);
            txtAPCSegRangePrec.TabIndex = 20;
            txtAPCSegRangePrec.TextChanged += Graph_SomethingDefaultChanged;
            txtAPCSegRangePrec.KeyPress += txtAPCSegRangePrec_KeyPress;
            // 
            // chkAPCRanges
            // 
            chkAPCRanges.AutoSize = true;
            chkAPCRanges.Checked = true;
            chkAPCRanges.CheckState = System.Windows.Forms.CheckState.Checked;
            chkAPCRanges.Location = new System.Drawing.Point(10, 34);
            chkAPCRanges.Name = "chkAPCRanges";
            chkAPCRanges.Size = new System.Drawing.Size(122, 17);
            chkAPCRanges.TabIndex = 17;
            chkAPCRanges.Text = "Show APC Ranges ";
            chkAPCRanges.UseVisualStyleBackColor = true;
            chkAPCRanges.CheckedChanged += Graph_SomethingDefaultChanged;
            // 
            // txtApcSlopePrec
            // 
            txtApcSlopePrec.Location = new System.Drawing.Point(155, 55);
            txtApcSlopePrec.Name = "txtApcSlopePrec";
            txtApcSlopePrec.Size = new System.Drawing.Size(32, 22);
            txtApcSlopePrec.TabIndex = 13;
            txtApcSlopePrec.TextChanged += Graph_SomethingDefaultChanged;
            txtApcSlopePrec.KeyPress += txtApcSlopePrec_KeyPress;
            // 
            // lblAPCDecimals
            // 
            lblAPCDecimals.Location = new System.Drawing.Point(7, 58);
            lblAPCDecimals.Name = "lblAPCDecimals";
            lblAPCDecimals.Size = new System.Drawing.Size(154, 13);
            lblAPCDecimals.TabIndex = 11;
            lblAPCDecimals.Text = "APC/Slope Decimal Places:";
            // 
            // chkShowLegend
            // 
            chkShowLegend.AutoSize = true;
            chkShowLegend.Checked = true;
            chkShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            chkShowLegend.Location = new System.Drawing.Point(9, 16);
            chkShowLegend.Name = "chkShowLegend";
            chkShowLegend.Size = new System.Drawing.Size(119, 17);
            chkShowLegend.TabIndex = 8;
            chkShowLegend.Text = "Show APC Legend";
            chkShowLegend.UseVisualStyleBackColor = true;
            chkShowLegend.CheckedChanged += Graph_SomethingDefaultChanged;
            // 
            // btnGraphSetAsDefault
            // 
            btnGraphSetAsDefault.Enabled = false;
            btnGraphSetAsDefault.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnGraphSetAsDefault.Location = new System.Drawing.Point(112, 509);
            btnGraphSetAsDefault.Name = "btnGraphSetAsDefault";
            btnGraphSetAsDefault.Size = new System.Drawing.Size(102, 24);
            btnGraphSetAsDefault.TabIndex = 61;
            btnGraphSetAsDefault.Text = "&Set As Default";
            btnGraphSetAsDefault.UseVisualStyleBackColor = true;
            btnGraphSetAsDefault.Click += btnGraphSetAsDefault_Click;
            // 
            // btnGraphLoadDefault
            // 
            btnGraphLoadDefault.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnGraphLoadDefault.Location = new System.Drawing.Point(7, 509);
            btnGraphLoadDefault.Name = "btnGraphLoadDefault";
            btnGraphLoadDefault.Size = new System.Drawing.Size(102, 24);
            btnGraphLoadDefault.TabIndex = 60;
            btnGraphLoadDefault.Text = "&Load Defaults";
            btnGraphLoadDefault.UseVisualStyleBackColor = true;
            btnGraphLoadDefault.Click += btnGraphLoadDefault_Click;
            // 
            // gbxTitles
            // 
            gbxTitles.Controls.Add(txtGraphYAxisLabel);
            gbxTitles.Controls.Add(txtGraphXAxisLabel);
            gbxTitles.Controls.Add(txtGraphTitle);
            gbxTitles.Controls.Add(lblYAxisLabel);
            gbxTitles.Controls.Add(lblGraphXAxisLabel);
            gbxTitles.Controls.Add(lblGraphTitle);
            gbxTitles.Location = new System.Drawing.Point(6, 6);
            gbxTitles.Name = "gbxTitles";
            gbxTitles.Size = new System.Drawing.Size(783, 96);
            gbxTitles.TabIndex = 0;
            gbxTitles.TabStop = false;
            gbxTitles.Text = "Titles";
            // 
            // txtGraphYAxisLabel
            // 
            txtGraphYAxisLabel.Location = new System.Drawing.Point(80, 67);
            txtGraphYAxisLabel.Name = "txtGraphYAxisLabel";
            txtGraphYAxisLabel.Size = new System.Drawing.Size(693, 22);
            txtGraphYAxisLabel.TabIndex = 6;
            txtGraphYAxisLabel.TextChanged += Graph_SomethingChanged;
            // 
            // txtGraphXAxisLabel
            // 
            txtGraphXAxisLabel.Location = new System.Drawing.Point(81, 42);
            txtGraphXAxisLabel.Name = "txtGraphXAxisLabel";
            txtGraphXAxisLabel.Size = new System.Drawing.Size(692, 22);
            txtGraphXAxisLabel.TabIndex = 4;
            txtGraphXAxisLabel.TextChanged += Graph_SomethingChanged;
            // 
            // txtGraphTitle
            // 
            txtGraphTitle.Location = new System.Drawing.Point(80, 17);
            txtGraphTitle.Name = "txtGraphTitle";
            txtGraphTitle.Size = new System.Drawing.Size(693, 22);
            txtGraphTitle.TabIndex = 2;
            txtGraphTitle.TextChanged += Graph_SomethingChanged;
            // 
            // lblYAxisLabel
            // 
            lblYAxisLabel.AutoSize = true;
            lblYAxisLabel.Location = new System.Drawing.Point(6, 70);
            lblYAxisLabel.Name = "lblYAxisLabel";
            lblYAxisLabel.Size = new System.Drawing.Size(69, 13);
            lblYAxisLabel.TabIndex = 5;
            lblYAxisLabel.Text = "Y-Axis Label:";
            // 
            // lblGraphXAxisLabel
            // 
            lblGraphXAxisLabel.AutoSize = true;
            lblGraphXAxisLabel.Location = new System.Drawing.Point(6, 45);
            lblGraphXAxisLabel.Name = "lblGraphXAxisLabel";
            lblGraphXAxisLabel.Size = new System.Drawing.Size(70, 13);
            lblGraphXAxisLabel.TabIndex = 3;
            lblGraphXAxisLabel.Text = "X-Axis Label:";
            // 
            // lblGraphTitle
            // 
            lblGraphTitle.AutoSize = true;
            lblGraphTitle.Location = new System.Drawing.Point(6, 20);
            lblGraphTitle.Name = "lblGraphTitle";
            lblGraphTitle.Size = new System.Drawing.Size(32, 13);
            lblGraphTitle.TabIndex = 1;
            lblGraphTitle.Text = "Title:";
            // 
            // gbxColorsSymbols
            // 
            gbxColorsSymbols.Controls.Add(btnFootnotesFont);
            gbxColorsSymbols.Controls.Add(lblFootnotesFontSize);
            gbxColorsSymbols.Controls.Add(lblFootnotesFontName);
            gbxColorsSymbols.Controls.Add(lblFootnotesFontLabel);
            gbxColorsSymbols.Controls.Add(btnTitleFont);
            gbxColorsSymbols.Controls.Add(lblTitleFontSize);
            gbxColorsSymbols.Controls.Add(lblTitlesFontName);
            gbxColorsSymbols.Controls.Add(lblTitlesFontLabel);
            gbxColorsSymbols.Controls.Add(ddlObsSeriesShapeCohortTwo);
            gbxColorsSymbols.Controls.Add(lblObservedCurveSymbolCohortTwo);
            gbxColorsSymbols.Controls.Add(nudObsSeriesSize);
            gbxColorsSymbols.Controls.Add(nudGraphLineWidth);
            gbxColorsSymbols.Controls.Add(ddlObsSeriesShape);
            gbxColorsSymbols.Controls.Add(ddlColorOption);
            gbxColorsSymbols.Controls.Add(btnGraphSetSingleColor);
            gbxColorsSymbols.Controls.Add(chkShowGridLines);
            gbxColorsSymbols.Controls.Add(lblJoinpointLineWidth);
            gbxColorsSymbols.Controls.Add(lblObservedCurveSymbol);
            gbxColorsSymbols.Controls.Add(lblSymbolSize);
            gbxColorsSymbols.Controls.Add(lblGraphColorOption);
            gbxColorsSymbols.Location = new System.Drawing.Point(402, 102);
            gbxColorsSymbols.Name = "gbxColorsSymbols";
            gbxColorsSymbols.Size = new System.Drawing.Size(387, 215);
            gbxColorsSymbols.TabIndex = 47;
            gbxColorsSymbols.TabStop = false;
            gbxColorsSymbols.Text = "Colors, Symbols and Fonts";
            // 
            // btnFootnotesFont
            // 
            btnFootnotesFont.Location = new System.Drawing.Point(301, 126);
            btnFootnotesFont.Name = "btnFootnotesFont";
            btnFootnotesFont.Size = new System.Drawing.Size(75, 23);
            btnFootnotesFont.TabIndex = 68;
            btnFootnotesFont.Text = "Change...";
            btnFootnotesFont.UseVisualStyleBackColor = true;
            btnFootnotesFont.Click += btnFootnotesFont_Click;
            // 
            // lblFootnotesFontSize
            // 
            lblFootnotesFontSize.AutoSize = true;
            lblFootnotesFontSize.Location = new System.Drawing.Point(256, 131);
            lblFootnotesFontSize.Name = "lblFootnotesFontSize";
            lblFootnotesFontSize.Size = new System.Drawing.Size(19, 13);
            lblFootnotesFontSize.TabIndex = 67;
            lblFootnotesFontSize.Text = "32";
            // 
            // lblFootnotesFontName
            // 
            lblFootnotesFontName.AutoSize = true;
            lblFootnotesFontName.Location = new System.Drawing.Point(96, 131);
            lblFootnotesFontName.Name = "lblFootnotesFontName";
            lblFootnotesFontName.Size = new System.Drawing.Size(53, 13);
            lblFootnotesFontName.TabIndex = 66;
            lblFootnotesFontName.Text = "Segoe UI";
            // 
            // lblFootnotesFontLabel
            // 
            lblFootnotesFontLabel.AutoSize = true;
            lblFootnotesFontLabel.Location = new System.Drawing.Point(5, 131);
            lblFootnotesFontLabel.Name = "lblFootnotesFontLabel";
            lblFootnotesFontLabel.Size = new System.Drawing.Size(90, 13);
            lblFootnotesFontLabel.TabIndex = 65;
            lblFootnotesFontLabel.Text = "Footnotes Font:";
            // 
            // btnTitleFont
            // 
            btnTitleFont.Location = new System.Drawing.Point(302, 100);
            btnTitleFont.Name = "btnTitleFont";
            btnTitleFont.Size = new System.Drawing.Size(75, 23);
            btnTitleFont.TabIndex = 64;
            btnTitleFont.Text = "Change...";
            btnTitleFont.UseVisualStyleBackColor = true;
            btnTitleFont.Click += btnTitleFont_Click;
            // 
            // lblTitleFontSize
            // 
            lblTitleFontSize.AutoSize = true;
            lblTitleFontSize.Location = new System.Drawing.Point(257, 105);
            lblTitleFontSize.Name = "lblTitleFontSize";
            lblTitleFontSize.Size = new System.Drawing.Size(19, 13);
            lblTitleFontSize.TabIndex = 63;
            lblTitleFontSize.Text = "32";
            // 
            // lblTitlesFontName
            // 
            lblTitlesFontName.AutoSize = true;
            lblTitlesFontName.Location = new System.Drawing.Point(72, 105);
            lblTitlesFontName.Name = "lblTitlesFontName";
            lblTitlesFontName.Size = new System.Drawing.Size(53, 13);
            lblTitlesFontName.TabIndex = 62;
            lblTitlesFontName.Text = "Segoe UI";
            // 
            // lblTitlesFontLabel
            // 
            lblTitlesFontLabel.AutoSize = true;
            lblTitlesFontLabel.Location = new System.Drawing.Point(6, 105);
            lblTitlesFontLabel.Name = "lblTitlesFontLabel";
            lblTitlesFontLabel.Size = new System.Drawing.Size(64, 13);
            lblTitlesFontLabel.TabIndex = 60;
            lblTitlesFontLabel.Text = "Titles Font:";
            // 
            // ddlObsSeriesShapeCohortTwo
            // 
            ddlObsSeriesShapeCohortTwo.FormattingEnabled = true;
            ddlObsSeriesShapeCohortTwo.Items.AddRange(new object[] { "None", "Square", "Circle", "Diamond", "Triangle", "Cross", "4-point Star", "5-point Star", "6-point Star", "10-point Star" });
            ddlObsSeriesShapeCohortTwo.Location = new System.Drawing.Point(136, 76);
            ddlObsSeriesShapeCohortTwo.Name = "ddlObsSeriesShapeCohortTwo";
            ddlObsSeriesShapeCohortTwo.Size = new System.Drawing.Size(93, 21);
            ddlObsSeriesShapeCohortTwo.TabIndex = 58;
            ddlObsSeriesShapeCohortTwo.SelectedIndexChanged += Graph_SomethingDefaultChanged;
            // 
            // lblObservedCurveSymbolCohortTwo
            // 
            lblObservedCurveSymbolCohortTwo.AutoSize = true;
            lblObservedCurveSymbolCohortTwo.Location = new System.Drawing.Point(6, 79);
            lblObservedCurveSymbolCohortTwo.Name = "lblObservedCurveSymbolCohortTwo";
            lblObservedCurveSymbolCohortTwo.Size = new System.Drawing.Size(110, 13);
            lblObservedCurveSymbolCohortTwo.TabIndex = 57;
            lblObservedCurveSymbolCohortTwo.Text = "Cohort Two Symbol:";
            // 
            // nudObsSeriesSize
            // 
            nudObsSeriesSize.Location = new System.Drawing.Point(342, 49);
            nudObsSeriesSize.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            nudObsSeriesSize.Name = "nudObsSeriesSize";
            nudObsSeriesSize.Size = new System.Drawing.Size(36, 22);
            nudObsSeriesSize.TabIndex = 56;
            nudObsSeriesSize.ValueChanged += Graph_SomethingDefaultChanged;
            // 
            // nudGraphLineWidth
            // 
            nudGraphLineWidth.Location = new System.Drawing.Point(341, 24);
            nudGraphLineWidth.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudGraphLineWidth.Name = "nudGraphLineWidth";
            nudGraphLineWidth.Size = new System.Drawing.Size(36, 22);
            nudGraphLineWidth.TabIndex = 52;
            nudGraphLineWidth.ValueChanged += Graph_SomethingDefaultChanged;
            // 
            // ddlObsSeriesShape
            // 
            ddlObsSeriesShape.FormattingEnabled = true;
            ddlObsSeriesShape.Items.AddRange(new object[] { "None", "Square", "Circle", "Diamond", "Triangle", "Cross", "4-point Star", "5-point Star", "6-point Star", "10-point Star" });
            ddlObsSeriesShape.Location = new System.Drawing.Point(136, 50);
            ddlObsSeriesShape.Name = "ddlObsSeriesShape";
            ddlObsSeriesShape.Size = new System.Drawing.Size(93, 21);
            ddlObsSeriesShape.TabIndex = 54;
            ddlObsSeriesShape.SelectedIndexChanged += Graph_SomethingDefaultChanged;
            // 
            // ddlColorOption
            // 
            ddlColorOption.FormattingEnabled = true;
            ddlColorOption.Items.AddRange(new object[] { "Color", "Black & White", "Single Color" });
            ddlColorOption.Location = new System.Drawing.Point(136, 24);
            ddlColorOption.Name = "ddlColorOption";
            ddlColorOption.Size = new System.Drawing.Size(93, 21);
            ddlColorOption.TabIndex = 49;
            ddlColorOption.SelectedIndexChanged += Graph_SomethingDefaultChanged;
            // 
            // btnGraphSetSingleColor
            // 
            btnGraphSetSingleColor.Location = new System.Drawing.Point(234, 23);
            btnGraphSetSingleColor.Name = "btnGraphSetSingleColor";
            btnGraphSetSingleColor.Size = new System.Drawing.Size(23, 23);
            btnGraphSetSingleColor.TabIndex = 50;
            btnGraphSetSingleColor.UseVisualStyleBackColor = true;
            btnGraphSetSingleColor.Click += btnGraphSetSingleColor_Click;
            // 
            // chkShowGridLines
            // 
            chkShowGridLines.AutoSize = true;
            chkShowGridLines.Location = new System.Drawing.Point(245, 79);
            chkShowGridLines.Name = "chkShowGridLines";
            chkShowGridLines.Size = new System.Drawing.Size(109, 17);
            chkShowGridLines.TabIndex = 59;
            chkShowGridLines.Text = "Show Grid Lines";
            chkShowGridLines.UseVisualStyleBackColor = true;
            chkShowGridLines.CheckedChanged += Graph_SomethingChanged;
            // 
            // lblJoinpointLineWidth
            // 
            lblJoinpointLineWidth.Location = new System.Drawing.Point(242, 27);
            lblJoinpointLineWidth.Name = "lblJoinpointLineWidth";
            lblJoinpointLineWidth.Size = new System.Drawing.Size(99, 13);
            lblJoinpointLineWidth.TabIndex = 51;
            lblJoinpointLineWidth.Text = "Joinpoint line width:";
            lblJoinpointLineWidth.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblObservedCurveSymbol
            // 
            lblObservedCurveSymbol.AutoSize = true;
            lblObservedCurveSymbol.Location = new System.Drawing.Point(6, 53);
            lblObservedCurveSymbol.Name = "lblObservedCurveSymbol";
            lblObservedCurveSymbol.Size = new System.Drawing.Size(131, 13);
            lblObservedCurveSymbol.TabIndex = 53;
            lblObservedCurveSymbol.Text = "Observed Curve Symbol:";
            // 
            // lblSymbolSize
            // 
            lblSymbolSize.Location = new System.Drawing.Point(242, 53);
            lblSymbolSize.Name = "lblSymbolSize";
            lblSymbolSize.Size = new System.Drawing.Size(99, 13);
            lblSymbolSize.TabIndex = 55;
            lblSymbolSize.Text = "Symbol Size:";
            lblSymbolSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGraphColorOption
            // 
            lblGraphColorOption.AutoSize = true;
            lblGraphColorOption.Location = new System.Drawing.Point(6, 27);
            lblGraphColorOption.Name = "lblGraphColorOption";
            lblGraphColorOption.Size = new System.Drawing.Size(113, 13);
            lblGraphColorOption.TabIndex = 48;
            lblGraphColorOption.Text = "Graph Color Option:";
            // 
            // gbxXScale
            // 
            gbxXScale.Controls.Add(label1);
            gbxXScale.Controls.Add(txtLabelAngle);
            gbxXScale.Controls.Add(chkUseCustomLabels);
            gbxXScale.Controls.Add(lblGraphXPrec);
            gbxXScale.Controls.Add(txtGraphXPrec);
            gbxXScale.Controls.Add(chkXAxisJPLabels);
            gbxXScale.Controls.Add(txtXAxisMin);
            gbxXScale.Controls.Add(txtXAxisStepVal);
            gbxXScale.Controls.Add(txtXAxisMax);
            gbxXScale.Controls.Add(lblXAxisStepVal);
            gbxXScale.Controls.Add(lblXAxisMax);
            gbxXScale.Controls.Add(lblXAxisMin);
            gbxXScale.Controls.Add(rdoXManual);
            gbxXScale.Controls.Add(rdoXBestFit);
            gbxXScale.Location = new System.Drawing.Point(7, 318);
            gbxXScale.Name = "gbxXScale";
            gbxXScale.Size = new System.Drawing.Size(389, 185);
            gbxXScale.TabIndex = 21;
            gbxXScale.TabStop = false;
            gbxXScale.Text = "X-Axis";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(189, 157);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(112, 13);
            label1.TabIndex = 35;
            label1.Text = "Custom Label Angle:";
            // 
            // txtLabelAngle
            // 
            txtLabelAngle.Location = new System.Drawing.Point(301, 153);
            txtLabelAngle.Name = "txtLabelAngle";
            txtLabelAngle.Size = new System.Drawing.Size(79, 22);
            txtLabelAngle.TabIndex = 34;
            txtLabelAngle.TextChanged += txt_TextChanged;
            // 
            // chkUseCustomLabels
            // 
            chkUseCustomLabels.AutoSize = true;
            chkUseCustomLabels.Location = new System.Drawing.Point(8, 156);
            chkUseCustomLabels.Name = "chkUseCustomLabels";
            chkUseCustomLabels.Size = new System.Drawing.Size(122, 17);
            chkUseCustomLabels.TabIndex = 33;
            chkUseCustomLabels.Text = "Use Custom Labels";
            chkUseCustomLabels.UseVisualStyleBackColor = true;
            chkUseCustomLabels.CheckedChanged += Graph_SomethingChanged;
            // 
            // lblGraphXPrec
            // 
            lblGraphXPrec.AutoSize = true;
            lblGraphXPrec.Location = new System.Drawing.Point(6, 118);
            lblGraphXPrec.Name = "lblGraphXPrec";
            lblGraphXPrec.Size = new System.Drawing.Size(115, 13);
            lblGraphXPrec.TabIndex = 30;
            lblGraphXPrec.Text = "X Label # Dec. Places:";
            // 
            // txtGraphXPrec
            // 
            txtGraphXPrec.Location = new System.Drawing.Point(128, 114);
            txtGraphXPrec.Name = "txtGraphXPrec";
            txtGraphXPrec.Size = new System.Drawing.Size(79, 22);
            txtGraphXPrec.TabIndex = 31;
            txtGraphXPrec.TextChanged += txt_TextChanged;
            txtGraphXPrec.KeyPress += txtGraphXPrec_KeyPress;
            // 
            // chkXAxisJPLabels
            // 
            chkXAxisJPLabels.AutoSize = true;
            chkXAxisJPLabels.Location = new System.Drawing.Point(8, 138);
            chkXAxisJPLabels.Name = "chkXAxisJPLabels";
            chkXAxisJPLabels.Size = new System.Drawing.Size(142, 17);
            chkXAxisJPLabels.TabIndex = 32;
            chkXAxisJPLabels.Text = "Show Joinpoint Labels";
            chkXAxisJPLabels.UseVisualStyleBackColor = true;
            chkXAxisJPLabels.CheckedChanged += Graph_SomethingChanged;
            // 
            // txtXAxisMin
            // 
            txtXAxisMin.Location = new System.Drawing.Point(301, 36);
            txtXAxisMin.Name = "txtXAxisMin";
            txtXAxisMin.Size = new System.Drawing.Size(79, 22);
            txtXAxisMin.TabIndex = 25;
            txtXAxisMin.KeyPress += txtXAxisMin_KeyPress;
            // 
            // txtXAxisStepVal
            // 
            txtXAxisStepVal.Location = new System.Drawing.Point(301, 86);
            txtXAxisStepVal.Name = "txtXAxisStepVal";
            txtXAxisStepVal.Size = new System.Drawing.Size(79, 22);
            txtXAxisStepVal.TabIndex = 29;
            txtXAxisStepVal.KeyPress += txtXAxisStepVal_KeyPress;
            // 
            // txtXAxisMax
            // 
            txtXAxisMax.Location = new System.Drawing.Point(301, 61);
            txtXAxisMax.Name = "txtXAxisMax";
            txtXAxisMax.Size = new System.Drawing.Size(79, 22);
            txtXAxisMax.TabIndex = 27;
            txtXAxisMax.KeyPress += txtXAxisMax_KeyPress;
            // 
            // lblXAxisStepVal
            // 
            lblXAxisStepVal.AutoSize = true;
            lblXAxisStepVal.Location = new System.Drawing.Point(204, 90);
            lblXAxisStepVal.Name = "lblXAxisStepVal";
            lblXAxisStepVal.Size = new System.Drawing.Size(97, 13);
            lblXAxisStepVal.TabIndex = 28;
            lblXAxisStepVal.Text = "X-Axis Step Value:";
            // 
            // lblXAxisMax
            // 
            lblXAxisMax.AutoSize = true;
            lblXAxisMax.Location = new System.Drawing.Point(204, 65);
            lblXAxisMax.Name = "lblXAxisMax";
            lblXAxisMax.Size = new System.Drawing.Size(92, 13);
            lblXAxisMax.TabIndex = 26;
            lblXAxisMax.Text = "X-Axis Maximum:";
            // 
            // lblXAxisMin
            // 
            lblXAxisMin.AutoSize = true;
            lblXAxisMin.Location = new System.Drawing.Point(204, 40);
            lblXAxisMin.Name = "lblXAxisMin";
            lblXAxisMin.Size = new System.Drawing.Size(91, 13);
            lblXAxisMin.TabIndex = 24;
            lblXAxisMin.Text = "X-Axis Minimum:";
            // 
            // rdoXManual
            // 
            rdoXManual.AutoSize = true;
            rdoXManual.Location = new System.Drawing.Point(181, 14);
            rdoXManual.Name = "rdoXManual";
            rdoXManual.Size = new System.Drawing.Size(167, 17);
            rdoXManual.TabIndex = 23;
            rdoXManual.TabStop = true;
            rdoXManual.Text = "Manual scale for all cohorts";
            rdoXManual.UseVisualStyleBackColor = true;
            rdoXManual.CheckedChanged += Graph_SomethingChanged;
            // 
            // rdoXBestFit
            // 
            rdoXBestFit.AutoSize = true;
            rdoXBestFit.Location = new System.Drawing.Point(8, 14);
            rdoXBestFit.Name = "rdoXBestFit";
            rdoXBestFit.Size = new System.Drawing.Size(156, 17);
            rdoXBestFit.TabIndex = 22;
            rdoXBestFit.TabStop = true;
            rdoXBestFit.Text = "Best scale for each cohort";
            rdoXBestFit.UseVisualStyleBackColor = true;
            rdoXBestFit.CheckedChanged += Graph_SomethingChanged;
            // 
            // gbxYScale
            // 
            gbxYScale.Controls.Add(lblGraphYPrec);
            gbxYScale.Controls.Add(txtGraphYPrec);
            gbxYScale.Controls.Add(chkUseLogScale);
            gbxYScale.Controls.Add(chkYMinZero);
            gbxYScale.Controls.Add(rdoManualYScale);
            gbxYScale.Controls.Add(txtYAxisMin);
            gbxYScale.Controls.Add(txtYAxisStepVal);
            gbxYScale.Controls.Add(txtYAxisMax);
            gbxYScale.Controls.Add(lblYAxisStepVal);
            gbxYScale.Controls.Add(lblYAxisMax);
            gbxYScale.Controls.Add(lblYAxisMin);
            gbxYScale.Controls.Add(rdoScalePerBygroup);
            gbxYScale.Location = new System.Drawing.Point(402, 318);
            gbxYScale.Name = "gbxYScale";
            gbxYScale.Size = new System.Drawing.Size(387, 185);
            gbxYScale.TabIndex = 33;
            gbxYScale.TabStop = false;
            gbxYScale.Text = "Y-Axis";
            // 
            // lblGraphYPrec
            // 
            lblGraphYPrec.AutoSize = true;
            lblGraphYPrec.Location = new System.Drawing.Point(6, 119);
            lblGraphYPrec.Name = "lblGraphYPrec";
            lblGraphYPrec.Size = new System.Drawing.Size(114, 13);
            lblGraphYPrec.TabIndex = 43;
            lblGraphYPrec.Text = "Y Label # Dec. Places:";
            // 
            // txtGraphYPrec
            // 
            txtGraphYPrec.Location = new System.Drawing.Point(123, 115);
            txtGraphYPrec.Name = "txtGraphYPrec";
            txtGraphYPrec.Size = new System.Drawing.Size(67, 22);
            txtGraphYPrec.TabIndex = 44;
            txtGraphYPrec.TextChanged += txt_TextChanged;
            txtGraphYPrec.KeyPress += txtGraphYPrec_KeyPress;
            // 
            // chkUseLogScale
            // 
            chkUseLogScale.AutoSize = true;
            chkUseLogScale.Location = new System.Drawing.Point(8, 157);
            chkUseLogScale.Name = "chkUseLogScale";
            chkUseLogScale.Size = new System.Drawing.Size(137, 17);
            chkUseLogScale.TabIndex = 46;
            chkUseLogScale.Text = "Use Logarithmic Scale";
            chkUseLogScale.UseVisualStyleBackColor = true;
            chkUseLogScale.CheckedChanged += Graph_SomethingChanged;
            // 
            // chkYMinZero
            // 
            chkYMinZero.AutoSize = true;
            chkYMinZero.Location = new System.Drawing.Point(8, 139);
            chkYMinZero.Name = "chkYMinZero";
            chkYMinZero.Size = new System.Drawing.Size(165, 17);
            chkYMinZero.TabIndex = 45;
            chkYMinZero.Text = "Set Y-Axis Minimum to Zero";
            chkYMinZero.UseVisualStyleBackColor = true;
            chkYMinZero.CheckedChanged += Graph_SomethingChanged;
            // 
            // rdoManualYScale
            // 
            rdoManualYScale.AutoSize = true;
            rdoManualYScale.Location = new System.Drawing.Point(182, 15);
            rdoManualYScale.Name = "rdoManualYScale";
            rdoManualYScale.Size = new System.Drawing.Size(167, 17);
            rdoManualYScale.TabIndex = 36;
            rdoManualYScale.Text = "Manual scale for all cohorts";
            rdoManualYScale.UseVisualStyleBackColor = true;
            rdoManualYScale.CheckedChanged += Graph_SomethingChanged;
            // 
            // txtYAxisMin
            // 
            txtYAxisMin.Location = new System.Drawing.Point(302, 38);
            txtYAxisMin.Name = "txtYAxisMin";
            txtYAxisMin.Size = new System.Drawing.Size(79, 22);
            txtYAxisMin.TabIndex = 38;
            txtYAxisMin.KeyPress += txtYAxisMin_KeyPress;
            // 
            // txtYAxisStepVal
            // 
            txtYAxisStepVal.Location = new System.Drawing.Point(302, 88);
            txtYAxisStepVal.Name = "txtYAxisStepVal";
            txtYAxisStepVal.Size = new System.Drawing.Size(79, 22);
            txtYAxisStepVal.TabIndex = 42;
            txtYAxisStepVal.KeyPress += txtYAxisStepVal_KeyPress;
            // 
            // txtYAxisMax
            // 
            txtYAxisMax.Location = new System.Drawing.Point(302, 63);
            txtYAxisMax.Name = "txtYAxisMax";
            txtYAxisMax.Size = new System.Drawing.Size(79, 22);
            txtYAxisMax.TabIndex = 40;
            txtYAxisMax.KeyPress += txtYAxisMax_KeyPress;
            // 
            // lblYAxisStepVal
            // 
            lblYAxisStepVal.AutoSize = true;
            lblYAxisStepVal.Location = new System.Drawing.Point(205, 92);
            lblYAxisStepVal.Name = "lblYAxisStepVal";
            lblYAxisStepVal.Size = new System.Drawing.Size(96, 13);
            lblYAxisStepVal.TabIndex = 41;
            lblYAxisStepVal.Text = "Y-Axis Step Value:";
            // 
            // lblYAxisMax
            // 
            lblYAxisMax.AutoSize = true;
            lblYAxisMax.Location = new System.Drawing.Point(205, 67);
            lblYAxisMax.Name = "lblYAxisMax";
            lblYAxisMax.Size = new System.Drawing.Size(91, 13);
            lblYAxisMax.TabIndex = 39;
            lblYAxisMax.Text = "Y-Axis Maximum:";
            // 
            // lblYAxisMin
            // 
            lblYAxisMin.AutoSize = true;
            lblYAxisMin.Location = new System.Drawing.Point(205, 42);
            lblYAxisMin.Name = "lblYAxisMin";
            lblYAxisMin.Size = new System.Drawing.Size(90, 13);
            lblYAxisMin.TabIndex = 37;
            lblYAxisMin.Text = "Y-Axis Minimum:";
            // 
            // rdoScalePerBygroup
            // 
            rdoScalePerBygroup.AutoSize = true;
            rdoScalePerBygroup.Location = new System.Drawing.Point(9, 14);
            rdoScalePerBygroup.Name = "rdoScalePerBygroup";
            rdoScalePerBygroup.Size = new System.Drawing.Size(156, 17);
            rdoScalePerBygroup.TabIndex = 35;
            rdoScalePerBygroup.Text = "Best scale for each cohort";
            rdoScalePerBygroup.UseVisualStyleBackColor = true;
            rdoScalePerBygroup.CheckedChanged += Graph_SomethingChanged;
            // 
            // tabStatisticsOptions
            // 
            tabStatisticsOptions.Controls.Add(chkNumericValues);
            tabStatisticsOptions.Controls.Add(gbxDecimalSeparator);
            tabStatisticsOptions.Controls.Add(gbxJumpOptions);
            tabStatisticsOptions.Controls.Add(gbxPairwiseComparisonTabOptions);
            tabStatisticsOptions.Controls.Add(gbxModelSelectionOptions);
            tabStatisticsOptions.Controls.Add(gbxTrendsTabOptions);
            tabStatisticsOptions.Controls.Add(gbxModelEstimatesOptions);
            tabStatisticsOptions.Controls.Add(gbxDataTabOptions);
            tabStatisticsOptions.Controls.Add(btnDataSetAsDefault);
            tabStatisticsOptions.Controls.Add(btnDataLoadDefault);
            tabStatisticsOptions.Controls.Add(gbxClusterOptions);
            tabStatisticsOptions.Location = new System.Drawing.Point(4, 22);
            tabStatisticsOptions.Name = "tabStatisticsOptions";
            tabStatisticsOptions.Padding = new System.Windows.Forms.Padding(3);
            tabStatisticsOptions.Size = new System.Drawing.Size(795, 538);
            tabStatisticsOptions.TabIndex = 1;
            tabStatisticsOptions.Text = "Statistics";
            tabStatisticsOptions.UseVisualStyleBackColor = true;
            // 
            // chkNumericValues
            // 
            chkNumericValues.AutoSize = true;
            chkNumericValues.Location = new System.Drawing.Point(7, 481);
            chkNumericValues.Name = "chkNumericValues";
            chkNumericValues.Size = new System.Drawing.Size(208, 17);
            chkNumericValues.TabIndex = 33;
            chkNumericValues.Text = "Display Numeric Values For Cohorts";
            chkNumericValues.UseVisualStyleBackColor = true;
            chkNumericValues.CheckedChanged += chkNumericValues_CheckedChanged_1;
            // 
            // gbxDecimalSeparator
            // 
            gbxDecimalSeparator.Controls.Add(rdoDecSepComma);
            gbxDecimalSeparator.Controls.Add(rdoDecSepPeriod);
            gbxDecimalSeparator.Location = new System.Drawing.Point(670, 1);
            gbxDecimalSeparator.Name = "gbxDecimalSeparator";
            gbxDecimalSeparator.Size = new System.Drawing.Size(119, 71);
            gbxDecimalSeparator.TabIndex = 32;
            gbxDecimalSeparator.TabStop = false;
            gbxDecimalSeparator.Text = "Decimal Separator";
            // 
            // rdoDecSepComma
            // 
            rdoDecSepComma.AutoSize = true;
            rdoDecSepComma.Location = new System.Drawing.Point(18, 42);
            rdoDecSepComma.Name = "rdoDecSepComma";
            rdoDecSepComma.Size = new System.Drawing.Size(63, 17);
            rdoDecSepComma.TabIndex = 1;
            rdoDecSepComma.TabStop = true;
            rdoDecSepComma.Text = "Comma";
            rdoDecSepComma.UseVisualStyleBackColor = true;
            rdoDecSepComma.CheckedChanged += Statistics_SomethingChanged;
            // 
            // rdoDecSepPeriod
            // 
            rdoDecSepPeriod.AutoSize = true;
            rdoDecSepPeriod.Location = new System.Drawing.Point(18, 19);
            rdoDecSepPeriod.Name = "rdoDecSepPeriod";
            rdoDecSepPeriod.Size = new System.Drawing.Size(58, 17);
            rdoDecSepPeriod.TabIndex = 0;
            rdoDecSepPeriod.TabStop = true;
            rdoDecSepPeriod.Text = "Period";
            rdoDecSepPeriod.UseVisualStyleBackColor = true;
            rdoDecSepPeriod.CheckedChanged += Statistics_SomethingChanged;
            // 
            // gbxJumpOptions
            // 
            gbxJumpOptions.Controls.Add(lblComparabilityRationPrecision);
            gbxJumpOptions.Controls.Add(lblJumpModelPrecision);
            gbxJumpOptions.Controls.Add(lblJumpDisplay);
            gbxJumpOptions.Controls.Add(txtComparabilityRatioDPlaces);
            gbxJumpOptions.Controls.Add(lblJumpStatistic);
            gbxJumpOptions.Controls.Add(chkShowComparabilityRatio);
            gbxJumpOptions.Controls.Add(lblNumDPlaces);
            gbxJumpOptions.Controls.Add(txtJumpModelDPlaces);
            gbxJumpOptions.Controls.Add(chkShowJumpModel);
            gbxJumpOptions.Location = new System.Drawing.Point(340, 320);
            gbxJumpOptions.Name = "gbxJumpOptions";
            gbxJumpOptions.Size = new System.Drawing.Size(300, 112);
            gbxJumpOptions.TabIndex = 31;
            gbxJumpOptions.TabStop = false;
            gbxJumpOptions.Text = "Jump Model Tab";
            // 
            // lblComparabilityRationPrecision
            // 
            lblComparabilityRationPrecision.Location = new System.Drawing.Point(43, 68);
            lblComparabilityRationPrecision.Name = "lblComparabilityRationPrecision";
            lblComparabilityRationPrecision.Size = new System.Drawing.Size(176, 13);
            lblComparabilityRationPrecision.TabIndex = 14;
            lblComparabilityRationPrecision.Text = "Comparability Ratio";
            lblComparabilityRationPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblJumpModelPrecision
            // 
            lblJumpModelPrecision.Location = new System.Drawing.Point(43, 42);
            lblJumpModelPrecision.Name = "lblJumpModelPrecision";
            lblJumpModelPrecision.Size = new System.Drawing.Size(176, 13);
            lblJumpModelPrecision.TabIndex = 13;
            lblJumpModelPrecision.Text = "Jump Model";
            lblJumpModelPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblJumpDisplay
            // 
            lblJumpDisplay.AutoSize = true;
            lblJumpDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblJumpDisplay.Location = new System.Drawing.Point(13, 15);
            lblJumpDisplay.Name = "lblJumpDisplay";
            lblJumpDisplay.Size = new System.Drawing.Size(41, 13);
            lblJumpDisplay.TabIndex = 0;
            lblJumpDisplay.Text = "Display";
            // 
            // txtComparabilityRatioDPlaces
            // 
            txtComparabilityRatioDPlaces.Location = new System.Drawing.Point(226, 65);
            txtComparabilityRatioDPlaces.Name = "txtComparabilityRatioDPlaces";
            txtComparabilityRatioDPlaces.Size = new System.Drawing.Size(40, 22);
            txtComparabilityRatioDPlaces.TabIndex = 12;
            txtComparabilityRatioDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // lblJumpStatistic
            // 
            lblJumpStatistic.AutoSize = true;
            lblJumpStatistic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblJumpStatistic.Location = new System.Drawing.Point(108, 15);
            lblJumpStatistic.Name = "lblJumpStatistic";
            lblJumpStatistic.Size = new System.Drawing.Size(44, 13);
            lblJumpStatistic.TabIndex = 1;
            lblJumpStatistic.Text = "Statistic";
            // 
            // chkShowComparabilityRatio
            // 
            chkShowComparabilityRatio.AutoSize = true;
            chkShowComparabilityRatio.Location = new System.Drawing.Point(24, 68);
            chkShowComparabilityRatio.Name = "chkShowComparabilityRatio";
            chkShowComparabilityRatio.Size = new System.Drawing.Size(15, 14);
            chkShowComparabilityRatio.TabIndex = 11;
            chkShowComparabilityRatio.UseVisualStyleBackColor = true;
            // 
            // lblNumDPlaces
            // 
            lblNumDPlaces.AutoSize = true;
            lblNumDPlaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblNumDPlaces.Location = new System.Drawing.Point(205, 15);
            lblNumDPlaces.Name = "lblNumDPlaces";
            lblNumDPlaces.Size = new System.Drawing.Size(90, 13);
            lblNumDPlaces.TabIndex = 2;
            lblNumDPlaces.Text = "# Decimal Places";
            lblNumDPlaces.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtJumpModelDPlaces
            // 
            txtJumpModelDPlaces.Location = new System.Drawing.Point(226, 39);
            txtJumpModelDPlaces.Name = "txtJumpModelDPlaces";
            txtJumpModelDPlaces.Size = new System.Drawing.Size(40, 22);
            txtJumpModelDPlaces.TabIndex = 10;
            txtJumpModelDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // chkShowJumpModel
            // 
            chkShowJumpModel.AutoSize = true;
            chkShowJumpModel.Location = new System.Drawing.Point(24, 42);
            chkShowJumpModel.Name = "chkShowJumpModel";
            chkShowJumpModel.Size = new System.Drawing.Size(15, 14);
            chkShowJumpModel.TabIndex = 9;
            chkShowJumpModel.UseVisualStyleBackColor = true;
            // 
            // gbxPairwiseComparisonTabOptions
            // 
            gbxPairwiseComparisonTabOptions.Controls.Add(txtCompPValue);
            gbxPairwiseComparisonTabOptions.Controls.Add(label14);
            gbxPairwiseComparisonTabOptions.Controls.Add(txtCompSigLevel);
            gbxPairwiseComparisonTabOptions.Controls.Add(lblComparisonStatistic);
            gbxPairwiseComparisonTabOptions.Controls.Add(label13);
            gbxPairwiseComparisonTabOptions.Controls.Add(lblComparisonPrec);
            gbxPairwiseComparisonTabOptions.Location = new System.Drawing.Point(340, 320);
            gbxPairwiseComparisonTabOptions.Name = "gbxPairwiseComparisonTabOptions";
            gbxPairwiseComparisonTabOptions.Size = new System.Drawing.Size(300, 112);
            gbxPairwiseComparisonTabOptions.TabIndex = 29;
            gbxPairwiseComparisonTabOptions.TabStop = false;
            gbxPairwiseComparisonTabOptions.Text = "Pairwise Comparison Tab";
            // 
            // txtCompPValue
            // 
            txtCompPValue.Location = new System.Drawing.Point(226, 39);
            txtCompPValue.Name = "txtCompPValue";
            txtCompPValue.Size = new System.Drawing.Size(40, 22);
            txtCompPValue.TabIndex = 4;
            // 
            // label14
            // 
            label14.Location = new System.Drawing.Point(43, 42);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(176, 13);
            label14.TabIndex = 3;
            label14.Text = "Comparison P-Value";
            label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtCompSigLevel
            // 
            txtCompSigLevel.Location = new System.Drawing.Point(226, 65);
            txtCompSigLevel.Name = "txtCompSigLevel";
            txtCompSigLevel.Size = new System.Drawing.Size(40, 22);
            txtCompSigLevel.TabIndex = 6;
            // 
            // lblComparisonStatistic
            // 
            lblComparisonStatistic.AutoSize = true;
            lblComparisonStatistic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblComparisonStatistic.Location = new System.Drawing.Point(108, 15);
            lblComparisonStatistic.Name = "lblComparisonStatistic";
            lblComparisonStatistic.Size = new System.Drawing.Size(44, 13);
            lblComparisonStatistic.TabIndex = 1;
            lblComparisonStatistic.Text = "Statistic";
            // 
            // label13
            // 
            label13.Location = new System.Drawing.Point(43, 68);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(176, 13);
            label13.TabIndex = 5;
            label13.Text = "Significance Level";
            label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblComparisonPrec
            // 
            lblComparisonPrec.AutoSize = true;
            lblComparisonPrec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblComparisonPrec.Location = new System.Drawing.Point(205, 15);
            lblComparisonPrec.Name = "lblComparisonPrec";
            lblComparisonPrec.Size = new System.Drawing.Size(90, 13);
            lblComparisonPrec.TabIndex = 2;
            lblComparisonPrec.Text = "# Decimal Places";
            lblComparisonPrec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbxModelSelectionOptions
            // 
            gbxModelSelectionOptions.Controls.Add(edtAPCDifference);
            gbxModelSelectionOptions.Controls.Add(lblModelSelPrec);
            gbxModelSelectionOptions.Controls.Add(lblAPCDifference);
            gbxModelSelectionOptions.Controls.Add(lblModelSelStatistic);
            gbxModelSelectionOptions.Controls.Add(lblPermTestPValPrec);
            gbxModelSelectionOptions.Controls.Add(txtFStatDPlaces);
            gbxModelSelectionOptions.Location = new System.Drawing.Point(7, 363);
            gbxModelSelectionOptions.Name = "gbxModelSelectionOptions";
            gbxModelSelectionOptions.Size = new System.Drawing.Size(300, 101);
            gbxModelSelectionOptions.TabIndex = 28;
            gbxModelSelectionOptions.TabStop = false;
            gbxModelSelectionOptions.Text = "Model Selection Tab";
            // 
            // edtAPCDifference
            // 
            edtAPCDifference.Location = new System.Drawing.Point(225, 65);
            edtAPCDifference.Name = "edtAPCDifference";
            edtAPCDifference.Size = new System.Drawing.Size(40, 22);
            edtAPCDifference.TabIndex = 8;
            edtAPCDifference.TextChanged += Statistics_SomethingChanged;
            // 
            // lblModelSelPrec
            // 
            lblModelSelPrec.AutoSize = true;
            lblModelSelPrec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblModelSelPrec.Location = new System.Drawing.Point(205, 15);
            lblModelSelPrec.Name = "lblModelSelPrec";
            lblModelSelPrec.Size = new System.Drawing.Size(90, 13);
            lblModelSelPrec.TabIndex = 2;
            lblModelSelPrec.Text = "# Decimal Places";
            lblModelSelPrec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAPCDifference
            // 
            lblAPCDifference.Location = new System.Drawing.Point(43, 68);
            lblAPCDifference.Name = "lblAPCDifference";
            lblAPCDifference.Size = new System.Drawing.Size(176, 13);
            lblAPCDifference.TabIndex = 7;
            lblAPCDifference.Text = "APC Difference";
            lblAPCDifference.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblModelSelStatistic
            // 
            lblModelSelStatistic.AutoSize = true;
            lblModelSelStatistic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblModelSelStatistic.Location = new System.Drawing.Point(108, 15);
            lblModelSelStatistic.Name = "lblModelSelStatistic";
            lblModelSelStatistic.Size = new System.Drawing.Size(44, 13);
            lblModelSelStatistic.TabIndex = 1;
            lblModelSelStatistic.Text = "Statistic";
            lblModelSelStatistic.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblPermTestPValPrec
            // 
            lblPermTestPValPrec.Location = new System.Drawing.Point(43, 42);
            lblPermTestPValPrec.Name = "lblPermTestPValPrec";
            lblPermTestPValPrec.Size = new System.Drawing.Size(176, 13);
            lblPermTestPValPrec.TabIndex = 3;
            lblPermTestPValPrec.Text = "Test for Number of Joinpoints";
            lblPermTestPValPrec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtFStatDPlaces
            // 
            txtFStatDPlaces.Location = new System.Drawing.Point(226, 39);
            txtFStatDPlaces.Name = "txtFStatDPlaces";
            txtFStatDPlaces.Size = new System.Drawing.Size(40, 22);
            txtFStatDPlaces.TabIndex = 4;
            txtFStatDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // gbxTrendsTabOptions
            // 
            gbxTrendsTabOptions.Controls.Add(lblEstimatedJoinpointsTrendsPrecision);
            gbxTrendsTabOptions.Controls.Add(lblPValue);
            gbxTrendsTabOptions.Controls.Add(lblTrendsPrec);
            gbxTrendsTabOptions.Controls.Add(txtPValue);
            gbxTrendsTabOptions.Controls.Add(lblTrendsStatistic);
            gbxTrendsTabOptions.Controls.Add(lblAAPCValues);
            gbxTrendsTabOptions.Controls.Add(chkTrdShowJPEst);
            gbxTrendsTabOptions.Controls.Add(lblAverageAnnualPercentChange);
            gbxTrendsTabOptions.Controls.Add(txtTrdJPValuesDPlaces);
            gbxTrendsTabOptions.Controls.Add(lblAPCValues);
            gbxTrendsTabOptions.Controls.Add(txtAPCDPlaces);
            gbxTrendsTabOptions.Controls.Add(lblAnnualPercentChange);
            gbxTrendsTabOptions.Controls.Add(txtAAPCDPlaces);
            gbxTrendsTabOptions.Controls.Add(txtAPCSegRanges);
            gbxTrendsTabOptions.Controls.Add(txtAAPCSegRngDPlaces);
            gbxTrendsTabOptions.Controls.Add(lblProbLessAbst);
            gbxTrendsTabOptions.Controls.Add(chkShowAAPCValues);
            gbxTrendsTabOptions.Controls.Add(txtProbLessAbst);
            gbxTrendsTabOptions.Controls.Add(chkShowAPCValues);
            gbxTrendsTabOptions.Controls.Add(lblAPC1);
            gbxTrendsTabOptions.Controls.Add(lblAAPC);
            gbxTrendsTabOptions.Controls.Add(btnDefineAAPCs);
            gbxTrendsTabOptions.Location = new System.Drawing.Point(340, 1);
            gbxTrendsTabOptions.Name = "gbxTrendsTabOptions";
            gbxTrendsTabOptions.Size = new System.Drawing.Size(300, 315);
            gbxTrendsTabOptions.TabIndex = 27;
            gbxTrendsTabOptions.TabStop = false;
            gbxTrendsTabOptions.Text = "Trends Tab";
            // 
            // lblEstimatedJoinpointsTrendsPrecision
            // 
            lblEstimatedJoinpointsTrendsPrecision.Location = new System.Drawing.Point(43, 42);
            lblEstimatedJoinpointsTrendsPrecision.Name = "lblEstimatedJoinpointsTrendsPrecision";
            lblEstimatedJoinpointsTrendsPrecision.Size = new System.Drawing.Size(176, 13);
            lblEstimatedJoinpointsTrendsPrecision.TabIndex = 26;
            lblEstimatedJoinpointsTrendsPrecision.Text = "Estimated Joinpoints";
            lblEstimatedJoinpointsTrendsPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPValue
            // 
            lblPValue.Location = new System.Drawing.Point(43, 250);
            lblPValue.Name = "lblPValue";
            lblPValue.Size = new System.Drawing.Size(176, 13);
            lblPValue.TabIndex = 25;
            lblPValue.Text = "P-Value";
            lblPValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTrendsPrec
            // 
            lblTrendsPrec.AutoSize = true;
            lblTrendsPrec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblTrendsPrec.Location = new System.Drawing.Point(205, 15);
            lblTrendsPrec.Name = "lblTrendsPrec";
            lblTrendsPrec.Size = new System.Drawing.Size(90, 13);
            lblTrendsPrec.TabIndex = 2;
            lblTrendsPrec.Text = "# Decimal Places";
            lblTrendsPrec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtPValue
            // 
            txtPValue.Location = new System.Drawing.Point(226, 247);
            txtPValue.Name = "txtPValue";
            txtPValue.Size = new System.Drawing.Size(40, 22);
            txtPValue.TabIndex = 24;
            txtPValue.TextChanged += Statistics_SomethingChanged;
            // 
            // lblTrendsStatistic
            // 
            lblTrendsStatistic.AutoSize = true;
            lblTrendsStatistic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblTrendsStatistic.Location = new System.Drawing.Point(108, 15);
            lblTrendsStatistic.Name = "lblTrendsStatistic";
            lblTrendsStatistic.Size = new System.Drawing.Size(44, 13);
            lblTrendsStatistic.TabIndex = 1;
            lblTrendsStatistic.Text = "Statistic";
            lblTrendsStatistic.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblAAPCValues
            // 
            lblAAPCValues.Location = new System.Drawing.Point(43, 224);
            lblAAPCValues.Name = "lblAAPCValues";
            lblAAPCValues.Size = new System.Drawing.Size(176, 13);
            lblAAPCValues.TabIndex = 23;
            lblAAPCValues.Text = "AAPC Values";
            lblAAPCValues.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkTrdShowJPEst
            // 
            chkTrdShowJPEst.AutoSize = true;
            chkTrdShowJPEst.Checked = true;
            chkTrdShowJPEst.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTrdShowJPEst.Location = new System.Drawing.Point(24, 42);
            chkTrdShowJPEst.Name = "chkTrdShowJPEst";
            chkTrdShowJPEst.Size = new System.Drawing.Size(15, 14);
            chkTrdShowJPEst.TabIndex = 3;
            chkTrdShowJPEst.UseVisualStyleBackColor = true;
            chkTrdShowJPEst.Visible = false;
            // 
            // lblAverageAnnualPercentChange
            // 
            lblAverageAnnualPercentChange.AutoSize = true;
            lblAverageAnnualPercentChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblAverageAnnualPercentChange.Location = new System.Drawing.Point(43, 172);
            lblAverageAnnualPercentChange.Name = "lblAverageAnnualPercentChange";
            lblAverageAnnualPercentChange.Size = new System.Drawing.Size(192, 13);
            lblAverageAnnualPercentChange.TabIndex = 22;
            lblAverageAnnualPercentChange.Text = "Average Annual Percent Change";
            // 
            // txtTrdJPValuesDPlaces
            // 
            txtTrdJPValuesDPlaces.Location = new System.Drawing.Point(226, 39);
            txtTrdJPValuesDPlaces.Name = "txtTrdJPValuesDPlaces";
            txtTrdJPValuesDPlaces.Size = new System.Drawing.Size(40, 22);
            txtTrdJPValuesDPlaces.TabIndex = 4;
            txtTrdJPValuesDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // lblAPCValues
            // 
            lblAPCValues.Location = new System.Drawing.Point(43, 120);
            lblAPCValues.Name = "lblAPCValues";
            lblAPCValues.Size = new System.Drawing.Size(176, 13);
            lblAPCValues.TabIndex = 21;
            lblAPCValues.Text = "APC Values";
            lblAPCValues.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAPCDPlaces
            // 
            txtAPCDPlaces.Location = new System.Drawing.Point(226, 117);
            txtAPCDPlaces.Name = "txtAPCDPlaces";
            txtAPCDPlaces.Size = new System.Drawing.Size(40, 22);
            txtAPCDPlaces.TabIndex = 6;
            txtAPCDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // lblAnnualPercentChange
            // 
            lblAnnualPercentChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblAnnualPercentChange.Location = new System.Drawing.Point(43, 68);
            lblAnnualPercentChange.Name = "lblAnnualPercentChange";
            lblAnnualPercentChange.Size = new System.Drawing.Size(192, 13);
            lblAnnualPercentChange.TabIndex = 20;
            lblAnnualPercentChange.Text = "Annual Percent Change";
            lblAnnualPercentChange.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAAPCDPlaces
            // 
            txtAAPCDPlaces.Location = new System.Drawing.Point(226, 221);
            txtAAPCDPlaces.Name = "txtAAPCDPlaces";
            txtAAPCDPlaces.Size = new System.Drawing.Size(40, 22);
            txtAAPCDPlaces.TabIndex = 11;
            txtAAPCDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // txtAPCSegRanges
            // 
            txtAPCSegRanges.Location = new System.Drawing.Point(226, 91);
            txtAPCSegRanges.Name = "txtAPCSegRanges";
            txtAPCSegRanges.Size = new System.Drawing.Size(40, 22);
            txtAPCSegRanges.TabIndex = 19;
            txtAPCSegRanges.TextChanged += Statistics_SomethingChanged;
            // 
            // txtAAPCSegRngDPlaces
            // 
            txtAAPCSegRngDPlaces.Location = new System.Drawing.Point(226, 195);
            txtAAPCSegRngDPlaces.Name = "txtAAPCSegRngDPlaces";
            txtAAPCSegRngDPlaces.Size = new System.Drawing.Size(40, 22);
            txtAAPCSegRngDPlaces.TabIndex = 13;
            txtAAPCSegRngDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // lblProbLessAbst
            // 
            lblProbLessAbst.Location = new System.Drawing.Point(43, 146);
            lblProbLessAbst.Name = "lblProbLessAbst";
            lblProbLessAbst.Size = new System.Drawing.Size(176, 13);
            lblProbLessAbst.TabIndex = 17;
            lblProbLessAbst.Text = "P-Value";
            lblProbLessAbst.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkShowAAPCValues
            // 
            chkShowAAPCValues.AutoSize = true;
            chkShowAAPCValues.Checked = true;
            chkShowAAPCValues.CheckState = System.Windows.Forms.CheckState.Checked;
            chkShowAAPCValues.Location = new System.Drawing.Point(24, 172);
            chkShowAAPCValues.Name = "chkShowAAPCValues";
            chkShowAAPCValues.Size = new System.Drawing.Size(15, 14);
            chkShowAAPCValues.TabIndex = 10;
            chkShowAAPCValues.UseVisualStyleBackColor = true;
            chkShowAAPCValues.Visible = false;
            // 
            // txtProbLessAbst
            // 
            txtProbLessAbst.Location = new System.Drawing.Point(226, 143);
            txtProbLessAbst.Name = "txtProbLessAbst";
            txtProbLessAbst.Size = new System.Drawing.Size(40, 22);
            txtProbLessAbst.TabIndex = 18;
            txtProbLessAbst.TextChanged += Statistics_SomethingChanged;
            // 
            // chkShowAPCValues
            // 
            chkShowAPCValues.AutoSize = true;
            chkShowAPCValues.Checked = true;
            chkShowAPCValues.CheckState = System.Windows.Forms.CheckState.Checked;
            chkShowAPCValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            chkShowAPCValues.Location = new System.Drawing.Point(24, 68);
            chkShowAPCValues.Name = "chkShowAPCValues";
            chkShowAPCValues.Size = new System.Drawing.Size(15, 14);
            chkShowAPCValues.TabIndex = 5;
            chkShowAPCValues.UseVisualStyleBackColor = true;
            chkShowAPCValues.Visible = false;
            // 
            // lblAPC1
            // 
            lblAPC1.Location = new System.Drawing.Point(43, 94);
            lblAPC1.Name = "lblAPC1";
            lblAPC1.Size = new System.Drawing.Size(176, 13);
            lblAPC1.TabIndex = 7;
            lblAPC1.Text = "APC Segment Ranges";
            lblAPC1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAAPC
            // 
            lblAAPC.Location = new System.Drawing.Point(43, 198);
            lblAAPC.Name = "lblAAPC";
            lblAAPC.Size = new System.Drawing.Size(176, 13);
            lblAAPC.TabIndex = 12;
            lblAAPC.Text = "AAPC Segment Ranges";
            lblAAPC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnDefineAAPCs
            // 
            btnDefineAAPCs.Location = new System.Drawing.Point(24, 279);
            btnDefineAAPCs.Name = "btnDefineAAPCs";
            btnDefineAAPCs.Size = new System.Drawing.Size(242, 23);
            btnDefineAAPCs.TabIndex = 14;
            btnDefineAAPCs.Text = "Specify AAPC Ranges...";
            btnDefineAAPCs.UseVisualStyleBackColor = true;
            btnDefineAAPCs.Click += btnDefineAAPCs_Click;
            // 
            // gbxModelEstimatesOptions
            // 
            gbxModelEstimatesOptions.Controls.Add(lblModelStatisticsPrecision);
            gbxModelEstimatesOptions.Controls.Add(lblEstimatedJoinpointsMEPrecision);
            gbxModelEstimatesOptions.Controls.Add(lblRegressionCoefficientsPrecision);
            gbxModelEstimatesOptions.Controls.Add(lblCovarianceMatrixPrecision);
            gbxModelEstimatesOptions.Controls.Add(lblCorrelationMatrixPrecision);
            gbxModelEstimatesOptions.Controls.Add(lblModelEstimatesDisplay);
            gbxModelEstimatesOptions.Controls.Add(lblModelEstimatesPrec);
            gbxModelEstimatesOptions.Controls.Add(lblModelEstimatesStatistic);
            gbxModelEstimatesOptions.Controls.Add(txtCorrDPlaces);
            gbxModelEstimatesOptions.Controls.Add(chkShowCovarMatrix);
            gbxModelEstimatesOptions.Controls.Add(txtCovarDPlaces);
            gbxModelEstimatesOptions.Controls.Add(chkShowRegrCoeffs);
            gbxModelEstimatesOptions.Controls.Add(txtParEstDPlaces);
            gbxModelEstimatesOptions.Controls.Add(chkShowEstJPValues);
            gbxModelEstimatesOptions.Controls.Add(txtJPValuesDPlaces);
            gbxModelEstimatesOptions.Controls.Add(chkShowCorrMatrix);
            gbxModelEstimatesOptions.Controls.Add(txtSqErrorsDPlaces);
            gbxModelEstimatesOptions.Controls.Add(chkShowModelStats);
            gbxModelEstimatesOptions.Location = new System.Drawing.Point(7, 182);
            gbxModelEstimatesOptions.Name = "gbxModelEstimatesOptions";
            gbxModelEstimatesOptions.Size = new System.Drawing.Size(300, 177);
            gbxModelEstimatesOptions.TabIndex = 20;
            gbxModelEstimatesOptions.TabStop = false;
            gbxModelEstimatesOptions.Text = "Model Estimates Tab";
            // 
            // lblModelStatisticsPrecision
            // 
            lblModelStatisticsPrecision.Location = new System.Drawing.Point(43, 42);
            lblModelStatisticsPrecision.Name = "lblModelStatisticsPrecision";
            lblModelStatisticsPrecision.Size = new System.Drawing.Size(176, 13);
            lblModelStatisticsPrecision.TabIndex = 21;
            lblModelStatisticsPrecision.Text = "Model Statistics";
            lblModelStatisticsPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblEstimatedJoinpointsMEPrecision
            // 
            lblEstimatedJoinpointsMEPrecision.Location = new System.Drawing.Point(43, 68);
            lblEstimatedJoinpointsMEPrecision.Name = "lblEstimatedJoinpointsMEPrecision";
            lblEstimatedJoinpointsMEPrecision.Size = new System.Drawing.Size(176, 13);
            lblEstimatedJoinpointsMEPrecision.TabIndex = 20;
            lblEstimatedJoinpointsMEPrecision.Text = "Estimated Joinpoints";
            lblEstimatedJoinpointsMEPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRegressionCoefficientsPrecision
            // 
            lblRegressionCoefficientsPrecision.Location = new System.Drawing.Point(43, 94);
            lblRegressionCoefficientsPrecision.Name = "lblRegressionCoefficientsPrecision";
            lblRegressionCoefficientsPrecision.Size = new System.Drawing.Size(176, 13);
            lblRegressionCoefficientsPrecision.TabIndex = 19;
            lblRegressionCoefficientsPrecision.Text = "Regression Coefficients";
            lblRegressionCoefficientsPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCovarianceMatrixPrecision
            // 
            lblCovarianceMatrixPrecision.Location = new System.Drawing.Point(43, 120);
            lblCovarianceMatrixPrecision.Name = "lblCovarianceMatrixPrecision";
            lblCovarianceMatrixPrecision.Size = new System.Drawing.Size(176, 13);
            lblCovarianceMatrixPrecision.TabIndex = 18;
            lblCovarianceMatrixPrecision.Text = "Covariance Matrix";
            lblCovarianceMatrixPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCorrelationMatrixPrecision
            // 
            lblCorrelationMatrixPrecision.Location = new System.Drawing.Point(43, 146);
            lblCorrelationMatrixPrecision.Name = "lblCorrelationMatrixPrecision";
            lblCorrelationMatrixPrecision.Size = new System.Drawing.Size(176, 13);
            lblCorrelationMatrixPrecision.TabIndex = 17;
            lblCorrelationMatrixPrecision.Text = "Correlation Matrix";
            lblCorrelationMatrixPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblModelEstimatesDisplay
            // 
            lblModelEstimatesDisplay.AutoSize = true;
            lblModelEstimatesDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblModelEstimatesDisplay.Location = new System.Drawing.Point(13, 15);
            lblModelEstimatesDisplay.Name = "lblModelEstimatesDisplay";
            lblModelEstimatesDisplay.Size = new System.Drawing.Size(41, 13);
            lblModelEstimatesDisplay.TabIndex = 0;
            lblModelEstimatesDisplay.Text = "Display";
            lblModelEstimatesDisplay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblModelEstimatesPrec
            // 
            lblModelEstimatesPrec.AutoSize = true;
            lblModelEstimatesPrec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblModelEstimatesPrec.Location = new System.Drawing.Point(205, 15);
            lblModelEstimatesPrec.Name = "lblModelEstimatesPrec";
            lblModelEstimatesPrec.Size = new System.Drawing.Size(90, 13);
            lblModelEstimatesPrec.TabIndex = 2;
            lblModelEstimatesPrec.Text = "# Decimal Places";
            lblModelEstimatesPrec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblModelEstimatesStatistic
            // 
            lblModelEstimatesStatistic.AutoSize = true;
            lblModelEstimatesStatistic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblModelEstimatesStatistic.Location = new System.Drawing.Point(108, 15);
            lblModelEstimatesStatistic.Name = "lblModelEstimatesStatistic";
            lblModelEstimatesStatistic.Size = new System.Drawing.Size(44, 13);
            lblModelEstimatesStatistic.TabIndex = 1;
            lblModelEstimatesStatistic.Text = "Statistic";
            lblModelEstimatesStatistic.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtCorrDPlaces
            // 
            txtCorrDPlaces.Location = new System.Drawing.Point(226, 143);
            txtCorrDPlaces.Name = "txtCorrDPlaces";
            txtCorrDPlaces.Size = new System.Drawing.Size(40, 22);
            txtCorrDPlaces.TabIndex = 16;
            txtCorrDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // chkShowCovarMatrix
            // 
            chkShowCovarMatrix.AutoSize = true;
            chkShowCovarMatrix.Location = new System.Drawing.Point(24, 120);
            chkShowCovarMatrix.Name = "chkShowCovarMatrix";
            chkShowCovarMatrix.Size = new System.Drawing.Size(15, 14);
            chkShowCovarMatrix.TabIndex = 13;
            chkShowCovarMatrix.UseVisualStyleBackColor = true;
            chkShowCovarMatrix.CheckedChanged += chkShowCovarMatrix_CheckedChanged;
            // 
            // txtCovarDPlaces
            // 
            txtCovarDPlaces.Location = new System.Drawing.Point(226, 117);
            txtCovarDPlaces.Name = "txtCovarDPlaces";
            txtCovarDPlaces.Size = new System.Drawing.Size(40, 22);
            txtCovarDPlaces.TabIndex = 14;
            txtCovarDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // chkShowRegrCoeffs
            // 
            chkShowRegrCoeffs.AutoSize = true;
            chkShowRegrCoeffs.Location = new System.Drawing.Point(24, 94);
            chkShowRegrCoeffs.Name = "chkShowRegrCoeffs";
            chkShowRegrCoeffs.Size = new System.Drawing.Size(15, 14);
            chkShowRegrCoeffs.TabIndex = 11;
            chkShowRegrCoeffs.UseVisualStyleBackColor = true;
            chkShowRegrCoeffs.CheckedChanged += chkShowRegrCoeffs_CheckedChanged;
            // 
            // txtParEstDPlaces
            // 
            txtParEstDPlaces.Location = new System.Drawing.Point(226, 91);
            txtParEstDPlaces.Name = "txtParEstDPlaces";
            txtParEstDPlaces.Size = new System.Drawing.Size(40, 22);
            txtParEstDPlaces.TabIndex = 12;
            txtParEstDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // chkShowEstJPValues
            // 
            chkShowEstJPValues.AutoSize = true;
            chkShowEstJPValues.Location = new System.Drawing.Point(24, 68);
            chkShowEstJPValues.Name = "chkShowEstJPValues";
            chkShowEstJPValues.Size = new System.Drawing.Size(15, 14);
            chkShowEstJPValues.TabIndex = 9;
            chkShowEstJPValues.UseVisualStyleBackColor = true;
            chkShowEstJPValues.CheckedChanged += chkShowEstJPValues_CheckedChanged;
            // 
            // txtJPValuesDPlaces
            // 
            txtJPValuesDPlaces.Location = new System.Drawing.Point(226, 65);
            txtJPValuesDPlaces.Name = "txtJPValuesDPlaces";
            txtJPValuesDPlaces.Size = new System.Drawing.Size(40, 22);
            txtJPValuesDPlaces.TabIndex = 10;
            txtJPValuesDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // chkShowCorrMatrix
            // 
            chkShowCorrMatrix.AutoSize = true;
            chkShowCorrMatrix.Location = new System.Drawing.Point(24, 146);
            chkShowCorrMatrix.Name = "chkShowCorrMatrix";
            chkShowCorrMatrix.Size = new System.Drawing.Size(15, 14);
            chkShowCorrMatrix.TabIndex = 15;
            chkShowCorrMatrix.UseVisualStyleBackColor = true;
            chkShowCorrMatrix.CheckedChanged += chkShowCorrMatrix_CheckedChanged;
            // 
            // txtSqErrorsDPlaces
            // 
            txtSqErrorsDPlaces.Location = new System.Drawing.Point(226, 39);
            txtSqErrorsDPlaces.Name = "txtSqErrorsDPlaces";
            txtSqErrorsDPlaces.Size = new System.Drawing.Size(40, 22);
            txtSqErrorsDPlaces.TabIndex = 4;
            txtSqErrorsDPlaces.TextChanged += Statistics_SomethingChanged;
            // 
            // chkShowModelStats
            // 
            chkShowModelStats.AutoSize = true;
            chkShowModelStats.Location = new System.Drawing.Point(24, 42);
            chkShowModelStats.Name = "chkShowModelStats";
            chkShowModelStats.Size = new System.Drawing.Size(15, 14);
            chkShowModelStats.TabIndex = 3;
            chkShowModelStats.UseVisualStyleBackColor = true;
            chkShowModelStats.CheckedChanged += chkShowModelStats_CheckedChanged;
            // 
            // gbxDataTabOptions
            // 
            gbxDataTabOptions.Controls.Add(lblVarianceCovarianceMatrixPrecision);
            gbxDataTabOptions.Controls.Add(lblStandardErrorPrecision);
            gbxDataTabOptions.Controls.Add(label3);
            gbxDataTabOptions.Controls.Add(lblAPCValuesData);
            gbxDataTabOptions.Controls.Add(chkShowAPCColumn);
            gbxDataTabOptions.Controls.Add(txtVarCovarMatrix);
            gbxDataTabOptions.Controls.Add(label5);
            gbxDataTabOptions.Controls.Add(chkVarCovarMatrix);
            gbxDataTabOptions.Controls.Add(label4);
            gbxDataTabOptions.Controls.Add(chkShowSEColumn);
            gbxDataTabOptions.Controls.Add(lblXValueDPlaces);
            gbxDataTabOptions.Controls.Add(txtSEDPlaces);
            gbxDataTabOptions.Controls.Add(lblYValueDPlaces);
            gbxDataTabOptions.Controls.Add(txtAPCValueDPlaces);
            gbxDataTabOptions.Controls.Add(txtXValueDPlaces);
            gbxDataTabOptions.Controls.Add(txtYValueDPlaces);
            gbxDataTabOptions.Location = new System.Drawing.Point(7, 1);
            gbxDataTabOptions.Name = "gbxDataTabOptions";
            gbxDataTabOptions.Size = new System.Drawing.Size(300, 177);
            gbxDataTabOptions.TabIndex = 16;
            gbxDataTabOptions.TabStop = false;
            gbxDataTabOptions.Text = "Data Tab Options";
            // 
            // lblVarianceCovarianceMatrixPrecision
            // 
            lblVarianceCovarianceMatrixPrecision.Location = new System.Drawing.Point(43, 146);
            lblVarianceCovarianceMatrixPrecision.Name = "lblVarianceCovarianceMatrixPrecision";
            lblVarianceCovarianceMatrixPrecision.Size = new System.Drawing.Size(176, 13);
            lblVarianceCovarianceMatrixPrecision.TabIndex = 19;
            lblVarianceCovarianceMatrixPrecision.Text = "Variance-Covariance Matrix";
            lblVarianceCovarianceMatrixPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStandardErrorPrecision
            // 
            lblStandardErrorPrecision.Location = new System.Drawing.Point(43, 94);
            lblStandardErrorPrecision.Name = "lblStandardErrorPrecision";
            lblStandardErrorPrecision.Size = new System.Drawing.Size(176, 13);
            lblStandardErrorPrecision.TabIndex = 17;
            lblStandardErrorPrecision.Text = "Standard Error";
            lblStandardErrorPrecision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(13, 15);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 13);
            label3.TabIndex = 0;
            label3.Text = "Display";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblAPCValuesData
            // 
            lblAPCValuesData.Location = new System.Drawing.Point(43, 120);
            lblAPCValuesData.Name = "lblAPCValuesData";
            lblAPCValuesData.Size = new System.Drawing.Size(176, 13);
            lblAPCValuesData.TabIndex = 15;
            lblAPCValuesData.Text = "APC Values";
            lblAPCValuesData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkShowAPCColumn
            // 
            chkShowAPCColumn.AutoSize = true;
            chkShowAPCColumn.Location = new System.Drawing.Point(24, 120);
            chkShowAPCColumn.Name = "chkShowAPCColumn";
            chkShowAPCColumn.Size = new System.Drawing.Size(15, 14);
            chkShowAPCColumn.TabIndex = 9;
            chkShowAPCColumn.UseVisualStyleBackColor = true;
            chkShowAPCColumn.CheckedChanged += chkShowAPCColumn_CheckedChanged;
            // 
            // txtVarCovarMatrix
            // 
            txtVarCovarMatrix.Location = new System.Drawing.Point(226, 143);
            txtVarCovarMatrix.Name = "txtVarCovarMatrix";
            txtVarCovarMatrix.Size = new System.Drawing.Size(40, 22);
            txtVarCovarMatrix.TabIndex = 14;
            txtVarCovarMatrix.TextChanged += Statistics_SomethingChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(205, 15);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(90, 13);
            label5.TabIndex = 2;
            label5.Text = "# Decimal Places";
            label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // chkVarCovarMatrix
            // 
            chkVarCovarMatrix.AutoSize = true;
            chkVarCovarMatrix.Location = new System.Drawing.Point(24, 146);
            chkVarCovarMatrix.Name = "chkVarCovarMatrix";
            chkVarCovarMatrix.Size = new System.Drawing.Size(15, 14);
            chkVarCovarMatrix.TabIndex = 13;
            chkVarCovarMatrix.UseVisualStyleBackColor = true;
            chkVarCovarMatrix.CheckedChanged += chkVarCovarMatrix_CheckedChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(108, 15);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(44, 13);
            label4.TabIndex = 1;
            label4.Text = "Statistic";
            label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // chkShowSEColumn
            // 
            chkShowSEColumn.AutoSize = true;
            chkShowSEColumn.Location = new System.Drawing.Point(24, 94);
            chkShowSEColumn.Name = "chkShowSEColumn";
            chkShowSEColumn.Size = new System.Drawing.Size(35, 17);
            chkShowSEColumn.TabIndex = 7;
            chkShowSEColumn.Text = "   ";
            chkShowSEColumn.UseVisualStyleBackColor = true;
            chkShowSEColumn.CheckedChanged += chkShowSEColumn_CheckedChanged;
            // 
            // lblXValueDPlaces
            // 
            lblXValueDPlaces.Location = new System.Drawing.Point(43, 42);
            lblXValueDPlaces.Name = "lblXValueDPlaces";
            lblXValueDPlaces.Size = new System.Drawing.Size(176, 13);
            lblXValueDPlaces.TabIndex = 3;
            lblXValueDPlaces.Text = "X Values";
            lblXValueDPlaces.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSEDPlaces
            // 
            txtSEDPlaces.Location = new System.Drawing.Point(226, 91);
            txtSEDPlaces.Name = "txtSEDPlaces";
            txtSEDPlaces.Size = new System.Drawing.Size(40, 22);
            txtSEDPlaces.TabIndex = 8;
            txtSEDPlaces.TextChanged += Statistics_SomethingChanged;
            txtSEDPlaces.KeyPress += txtSEDPlaces_KeyPress;
            // 
            // lblYValueDPlaces
            // 
            lblYValueDPlaces.Location = new System.Drawing.Point(43, 68);
            lblYValueDPlaces.Name = "lblYValueDPlaces";
            lblYValueDPlaces.Size = new System.Drawing.Size(176, 13);
            lblYValueDPlaces.TabIndex = 5;
            lblYValueDPlaces.Text = "Y Values";
            lblYValueDPlaces.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAPCValueDPlaces
            // 
            txtAPCValueDPlaces.Location = new System.Drawing.Point(226, 117);
            txtAPCValueDPlaces.Name = "txtAPCValueDPlaces";
            txtAPCValueDPlaces.Size = new System.Drawing.Size(40, 22);
            txtAPCValueDPlaces.TabIndex = 10;
            txtAPCValueDPlaces.TextChanged += Statistics_SomethingChanged;
            txtAPCValueDPlaces.KeyPress += txtAPCValueDPlaces_KeyPress;
            // 
            // txtXValueDPlaces
            // 
            txtXValueDPlaces.Location = new System.Drawing.Point(226, 39);
            txtXValueDPlaces.Name = "txtXValueDPlaces";
            txtXValueDPlaces.Size = new System.Drawing.Size(40, 22);
            txtXValueDPlaces.TabIndex = 4;
            txtXValueDPlaces.TextChanged += Statistics_SomethingChanged;
            txtXValueDPlaces.KeyPress += txtXValueDPlaces_KeyPress;
            // 
            // txtYValueDPlaces
            // 
            txtYValueDPlaces.Location = new System.Drawing.Point(226, 65);
            txtYValueDPlaces.Name = "txtYValueDPlaces";
            txtYValueDPlaces.Size = new System.Drawing.Size(40, 22);
            txtYValueDPlaces.TabIndex = 6;
            txtYValueDPlaces.TextChanged += Statistics_SomethingChanged;
            txtYValueDPlaces.KeyPress += txtYValueDPlaces_KeyPress;
            // 
            // btnDataSetAsDefault
            // 
            btnDataSetAsDefault.Enabled = false;
            btnDataSetAsDefault.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDataSetAsDefault.Location = new System.Drawing.Point(112, 509);
            btnDataSetAsDefault.Name = "btnDataSetAsDefault";
            btnDataSetAsDefault.Size = new System.Drawing.Size(102, 24);
            btnDataSetAsDefault.TabIndex = 12;
            btnDataSetAsDefault.Text = "&Set As Default";
            btnDataSetAsDefault.UseVisualStyleBackColor = true;
            btnDataSetAsDefault.Click += btnDataSetAsDefault_Click;
            // 
            // btnDataLoadDefault
            // 
            btnDataLoadDefault.Enabled = false;
            btnDataLoadDefault.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDataLoadDefault.Location = new System.Drawing.Point(7, 509);
            btnDataLoadDefault.Name = "btnDataLoadDefault";
            btnDataLoadDefault.Size = new System.Drawing.Size(102, 24);
            btnDataLoadDefault.TabIndex = 11;
            btnDataLoadDefault.Text = "&Load Defaults";
            btnDataLoadDefault.UseVisualStyleBackColor = true;
            btnDataLoadDefault.Click += btnDataLoadDefault_Click;
            // 
            // gbxClusterOptions
            // 
            gbxClusterOptions.Controls.Add(lblClusterStatistic);
            gbxClusterOptions.Controls.Add(txtClusterQStar);
            gbxClusterOptions.Controls.Add(lblClusterNumDPlaces);
            gbxClusterOptions.Controls.Add(lblClusterQStar);
            gbxClusterOptions.Controls.Add(txtClusterEstParameters);
            gbxClusterOptions.Controls.Add(txtClusterMADWD);
            gbxClusterOptions.Controls.Add(txtClusterEstJoinpoints);
            gbxClusterOptions.Controls.Add(lblClusterMADWD);
            gbxClusterOptions.Controls.Add(txtClusterAPCSegRanges);
            gbxClusterOptions.Controls.Add(lblClusterAPCSegRanges);
            gbxClusterOptions.Controls.Add(txtClusterAPCValues);
            gbxClusterOptions.Controls.Add(lblClusterAPCValues);
            gbxClusterOptions.Controls.Add(lblClusterEstParameter);
            gbxClusterOptions.Controls.Add(lblClusterEstJoinpoints);
            gbxClusterOptions.Location = new System.Drawing.Point(341, 320);
            gbxClusterOptions.Name = "gbxClusterOptions";
            gbxClusterOptions.Size = new System.Drawing.Size(300, 204);
            gbxClusterOptions.TabIndex = 30;
            gbxClusterOptions.TabStop = false;
            gbxClusterOptions.Text = "Cross-Cluster Tab";
            // 
            // lblClusterStatistic
            // 
            lblClusterStatistic.AutoSize = true;
            lblClusterStatistic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblClusterStatistic.Location = new System.Drawing.Point(108, 15);
            lblClusterStatistic.Name = "lblClusterStatistic";
            lblClusterStatistic.Size = new System.Drawing.Size(44, 13);
            lblClusterStatistic.TabIndex = 1;
            lblClusterStatistic.Text = "Statistic";
            // 
            // txtClusterQStar
            // 
            txtClusterQStar.Location = new System.Drawing.Point(226, 39);
            txtClusterQStar.Name = "txtClusterQStar";
            txtClusterQStar.Size = new System.Drawing.Size(40, 22);
            txtClusterQStar.TabIndex = 24;
            // 
            // lblClusterNumDPlaces
            // 
            lblClusterNumDPlaces.AutoSize = true;
            lblClusterNumDPlaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblClusterNumDPlaces.Location = new System.Drawing.Point(205, 15);
            lblClusterNumDPlaces.Name = "lblClusterNumDPlaces";
            lblClusterNumDPlaces.Size = new System.Drawing.Size(90, 13);
            lblClusterNumDPlaces.TabIndex = 2;
            lblClusterNumDPlaces.Text = "# Decimal Places";
            lblClusterNumDPlaces.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblClusterQStar
            // 
            lblClusterQStar.Location = new System.Drawing.Point(43, 42);
            lblClusterQStar.Name = "lblClusterQStar";
            lblClusterQStar.Size = new System.Drawing.Size(176, 13);
            lblClusterQStar.TabIndex = 23;
            lblClusterQStar.Text = "Q*";
            // 
            // txtClusterEstParameters
            // 
            txtClusterEstParameters.Location = new System.Drawing.Point(226, 91);
            txtClusterEstParameters.Name = "txtClusterEstParameters";
            txtClusterEstParameters.Size = new System.Drawing.Size(40, 22);
            txtClusterEstParameters.TabIndex = 10;
            // 
            // txtClusterMADWD
            // 
            txtClusterMADWD.Location = new System.Drawing.Point(226, 65);
            txtClusterMADWD.Name = "txtClusterMADWD";
            txtClusterMADWD.Size = new System.Drawing.Size(40, 22);
            txtClusterMADWD.TabIndex = 22;
            // 
            // txtClusterEstJoinpoints
            // 
            txtClusterEstJoinpoints.Location = new System.Drawing.Point(226, 117);
            txtClusterEstJoinpoints.Name = "txtClusterEstJoinpoints";
            txtClusterEstJoinpoints.Size = new System.Drawing.Size(40, 22);
            txtClusterEstJoinpoints.TabIndex = 12;
            txtClusterEstJoinpoints.TextChanged += Statistics_SomethingChanged;
            // 
            // lblClusterMADWD
            // 
            lblClusterMADWD.Location = new System.Drawing.Point(43, 68);
            lblClusterMADWD.Name = "lblClusterMADWD";
            lblClusterMADWD.Size = new System.Drawing.Size(176, 13);
            lblClusterMADWD.TabIndex = 21;
            lblClusterMADWD.Text = "MADWD";

            // 
            // txtClusterAPCSegRanges
            // 
            txtClusterAPCSegRanges.Location = new System.Drawing.Point(226, 143);
            txtClusterAPCSegRanges.Name = "txtClusterAPCSegRanges";
            txtClusterAPCSegRanges.Size = new System.Drawing.Size(40, 22);
            txtClusterAPCSegRanges.TabIndex = 14;
            txtClusterAPCSegRanges.TextChanged += Statistics_SomethingChanged;
            // 
            // lblClusterAPCSegRanges
            // 
            lblClusterAPCSegRanges.Location = new System.Drawing.Point(43, 146);
            lblClusterAPCSegRanges.Name = "lblClusterAPCSegRanges";
            lblClusterAPCSegRanges.Size = new System.Drawing.Size(176, 13);
            lblClusterAPCSegRanges.TabIndex = 20;
            lblClusterAPCSegRanges.Text = "APC Segment Ranges";
            // 
            // txtClusterAPCValues
            // 
            txtClusterAPCValues.Location = new System.Drawing.Point(226, 169);
            txtClusterAPCValues.Name = "txtClusterAPCValues";
            txtClusterAPCValues.Size = new System.Drawing.Size(40, 22);
            txtClusterAPCValues.TabIndex = 16;
            txtClusterAPCValues.TextChanged += Statistics_SomethingChanged;
            // 
            // lblClusterAPCValues
            // 
            lblClusterAPCValues.Location = new System.Drawing.Point(43, 172);
            lblClusterAPCValues.Name = "lblClusterAPCValues";
            lblClusterAPCValues.Size = new System.Drawing.Size(176, 13);
            lblClusterAPCValues.TabIndex = 19;
            lblClusterAPCValues.Text = "APC Values";
            // 
            // lblClusterEstParameter
            // 
            lblClusterEstParameter.Location = new System.Drawing.Point(43, 94);
            lblClusterEstParameter.Name = "lblClusterEstParameter";
            lblClusterEstParameter.Size = new System.Drawing.Size(176, 13);
            lblClusterEstParameter.TabIndex = 17;
            lblClusterEstParameter.Text = "Estimated Parameters";
            // 
            // lblClusterEstJoinpoints
            // 
            lblClusterEstJoinpoints.Location = new System.Drawing.Point(43, 120);
            lblClusterEstJoinpoints.Name = "lblClusterEstJoinpoints";
            lblClusterEstJoinpoints.Size = new System.Drawing.Size(176, 13);
            lblClusterEstJoinpoints.TabIndex = 18;
            lblClusterEstJoinpoints.Text = "Estimated Joinpoints";
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnOk.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnOk.Location = new System.Drawing.Point(385, 582);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(102, 24);
            btnOk.TabIndex = 120;
            btnOk.Text = "&Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.Location = new System.Drawing.Point(493, 582);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(102, 24);
            btnCancel.TabIndex = 121;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;

            // 
            // btnApply
            // 
            btnApply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnApply.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnApply.Location = new System.Drawing.Point(601, 582);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(102, 24);
            btnApply.TabIndex = 122;
            btnApply.Text = "&Apply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // 
            // btnHelp
            // 
            btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnHelp.Location = new System.Drawing.Point(709, 582);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(102, 24);
            btnHelp.TabIndex = 123;
            btnHelp.Text = "Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            // 
            // fontDialog
            // 
            fontDialog.AllowScriptChange = false;
            fontDialog.FontMustExist = true;
            fontDialog.ShowEffects = false;
            // 
            // llblBeta
            // 
            llblBeta.Location = new System.Drawing.Point(137, 589);
            llblBeta.Name = "llblBeta";
            llblBeta.Size = new System.Drawing.Size(29, 13);
            llblBeta.TabIndex = 446;
            llblBeta.TabStop = true;
            llblBeta.Text = "Beta";
            llblBeta.UseWaitCursor = true;
            llblBeta.LinkClicked += llblBeta_LinkClicked;
            // 
            // lblBetaNote
            // 
            lblBetaNote.AutoSize = true;
            lblBetaNote.Location = new System.Drawing.Point(13, 589);
            lblBetaNote.Name = "lblBetaNote";
            lblBetaNote.Size = new System.Drawing.Size(198, 13);
            lblBetaNote.TabIndex = 445;
            lblBetaNote.Text = "Note: This feature is a *  Beta version.";
            lblBetaNote.UseWaitCursor = true;
            // 
            // dlgDisplayOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(825, 611);
            Controls.Add(llblBeta);
            Controls.Add(lblBetaNote);
            Controls.Add(btnHelp);
            Controls.Add(btnApply);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(tbcDisplayOptions);
            Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "dlgDisplayOptions";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Display Options";
            
            tbcDisplayOptions.ResumeLayout(false);
            tabGraphOptions.ResumeLayout(false);
            gbxLegend.ResumeLayout(false);
            gbxLegend.PerformLayout();
            gbxLocationFont.ResumeLayout(false);
            gbxLocationFont.PerformLayout();
            gbxTitles.ResumeLayout(false);
            gbxTitles.PerformLayout();
            gbxColorsSymbols.ResumeLayout(false);
            gbxColorsSymbols.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudObsSeriesSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudGraphLineWidth).EndInit();
            gbxXScale.ResumeLayout(false);
            gbxXScale.PerformLayout();
            gbxYScale.ResumeLayout(false);
            gbxYScale.PerformLayout();
            tabStatisticsOptions.ResumeLayout(false);
            tabStatisticsOptions.PerformLayout();
            gbxDecimalSeparator.ResumeLayout(false);
            gbxDecimalSeparator.PerformLayout();
            gbxJumpOptions.ResumeLayout(false);
            gbxJumpOptions.PerformLayout();
            gbxPairwiseComparisonTabOptions.ResumeLayout(false);
            gbxPairwiseComparisonTabOptions.PerformLayout();
            gbxModelSelectionOptions.ResumeLayout(false);
            gbxModelSelectionOptions.PerformLayout();
            gbxTrendsTabOptions.ResumeLayout(false);
            gbxTrendsTabOptions.PerformLayout();
            gbxModelEstimatesOptions.ResumeLayout(false);
            gbxModelEstimatesOptions.PerformLayout();
            gbxDataTabOptions.ResumeLayout(false);
            gbxDataTabOptions.PerformLayout();
            gbxClusterOptions.ResumeLayout(false);
            gbxClusterOptions.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
