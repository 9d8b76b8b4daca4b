/*
 * A modal dialog that edits two caller-owned native option sets, one for the graph and one for the
 * tables, through three lists that pair each control with an option key. Construction runs
 * InitializeComponent and then Constructor, which builds the maps, copies each option into its
 * control through SetControlValue, and enables only what the run supports. OK and Apply first pass
 * ValidateOptions. SaveOptions then turns each control back into a number with GetControlValue and
 * writes it through the pointers, together with the title texts, the fonts and the decimal
 * separator. The same maps save and load per-tab defaults through jpInterface as invariant-culture
 * number strings. After any bulk change of control values, UpdateAvailableControls and
 * HideShowAPCEdits must run again so the enabled states match.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace joinpoint_MS
{
    /// <summary>
    /// Summary description for dlgDisplayOptions.
    /// </summary>
    public partial class dlgDisplayOptions : Form
    {
        private System.ComponentModel.Container components;
        /// <summary>
        /// The output form that Apply asks to redraw, and that opens the AAPC dialog while no x
        /// values are held here.
        /// </summary>
        private frmOutput pOutputForm;
        private bool gbLogLinearSession;
        private bool gbParallel;
        /// <summary>
        /// False only for a comparability ratio run; it decides whether the pairwise comparison
        /// group is enabled.
        /// </summary>
        private bool gbCompTabVisible;
        private bool gbSEsAvailable;
        /// <summary>
        /// Decides whether the numeric-values box can be used.
        /// </summary>
        private bool gbViewMultipleCohorts;
        /// <summary>
        /// These point into memory that belongs to the caller. The dialog reads and writes through
        /// them but never frees them, so the caller must keep them valid while the dialog is open.
        /// </summary>
        private unsafe OutputDisplayOptions* gOptions;  /* a pointer to Output options */
        private unsafe GraphDisplayOptions* gGraphDisplayOptions;
        private Chart gpGraph;
        /// <summary>
        /// Same ownership as the pointers above: the dialog only borrows the target.
        /// </summary>
        private unsafe ii* gvdXAxisValues;
        private unsafe jpSession* gpSession;
        /// <summary>
        /// Together with gbComparabilityRatioRunAvailable, this decides whether the jump group and
        /// the CR estimate precision box are enabled.
        /// </summary>
        private bool gbJumpRunAvailable;
        private double gdFontFactor;
        private int giLegendHeight;
        private int giLegendWidth;
        private jpSession.AdvancedAnalysisType geAAType;
        /// <summary>
        /// Starts as the chart's first title font, or the dialog's own font when the chart has no
        /// titles. ChangeFont replaces it, and SaveOptions writes its name, size and style.
        /// </summary>
        private Font gTitlesFont;
        /// <summary>
        /// Starts as the chart's second title font, or the dialog's font when there are fewer than
        /// two titles.
        /// </summary>
        private Font gFootNoteFont;
        private CheckBox chkUseCustomLabels;
        private Label label1;
        private TextBox txtLabelAngle;
        private TextBox txtVarCovarMatrix;
        private CheckBox chkVarCovarMatrix;
        private Label lblAPCValuesData;
        private Button btnDataPointLabels;
        private CheckBox chkNumericValues;
        private GroupBox gbxDecimalSeparator;
        private RadioButton rdoDecSepComma;
        private RadioButton rdoDecSepPeriod;
        private GroupBox gbxJumpOptions;
        private Label lblComparabilityRationPrecision;
        private Label lblJumpModelPrecision;
        private Label lblJumpDisplay;
        private TextBox txtComparabilityRatioDPlaces;
        private Label lblJumpStatistic;
        private CheckBox chkShowComparabilityRatio;
        private Label lblNumDPlaces;
        private TextBox txtJumpModelDPlaces;
        private CheckBox chkShowJumpModel;
        private GroupBox gbxPairwiseComparisonTabOptions;
        private TextBox txtCompPValue;
        private Label label14;
        private TextBox txtCompSigLevel;
        private Label lblComparisonStatistic;
        private Label label13;
        private Label lblComparisonPrec;
        private GroupBox gbxModelSelectionOptions;
        private TextBox edtAPCDifference;
        private Label lblModelSelPrec;
        private Label lblAPCDifference;
        private Label lblModelSelStatistic;
        private Label lblPermTestPValPrec;
        private TextBox txtFStatDPlaces;
        private GroupBox gbxTrendsTabOptions;
        private Label lblEstimatedJoinpointsTrendsPrecision;
        private Label lblPValue;
        private Label lblTrendsPrec;
        private TextBox txtPValue;
        private Label lblTrendsStatistic;
        private Label lblAAPCValues;
        private CheckBox chkTrdShowJPEst;
        private Label lblAverageAnnualPercentChange;
        private TextBox txtTrdJPValuesDPlaces;
        private Label lblAPCValues;
        private TextBox txtAPCDPlaces;
        private Label lblAnnualPercentChange;
        private TextBox txtAAPCDPlaces;
        private TextBox txtAPCSegRanges;
        private TextBox txtAAPCSegRngDPlaces;
        private Label lblProbLessAbst;
        private CheckBox chkShowAAPCValues;
        private TextBox txtProbLessAbst;
        private CheckBox chkShowAPCValues;
        private Label lblAPC1;
        private Label lblAAPC;
        private Button btnDefineAAPCs;
        private GroupBox gbxModelEstimatesOptions;
        private Label lblModelStatisticsPrecision;
        private Label lblEstimatedJoinpointsMEPrecision;
        private Label lblRegressionCoefficientsPrecision;
        private Label lblCovarianceMatrixPrecision;
        private Label lblCorrelationMatrixPrecision;
        private Label lblModelEstimatesDisplay;
        private Label lblModelEstimatesPrec;
        private Label lblModelEstimatesStatistic;
        private TextBox txtCorrDPlaces;
        private CheckBox chkShowCovarMatrix;
        private TextBox txtCovarDPlaces;
        private CheckBox chkShowRegrCoeffs;
        private TextBox txtParEstDPlaces;
        private CheckBox chkShowEstJPValues;
        private TextBox txtJPValuesDPlaces;
        private CheckBox chkShowCorrMatrix;
        private TextBox txtSqErrorsDPlaces;
        private CheckBox chkShowModelStats;
        private GroupBox gbxDataTabOptions;
        private Label lblVarianceCovarianceMatrixPrecision;
        private Label lblStandardErrorPrecision;
        private GroupBox gbxClusterOptions;
        private Label lblClusterStatistic;
        private TextBox txtClusterQStar;
        private Label lblClusterNumDPlaces;
        private Label lblClusterQStar;
        private TextBox txtClusterEstParameters;
        private TextBox txtClusterMADWD;
        private TextBox txtClusterEstJoinpoints;
        private Label lblClusterMADWD;
        private TextBox txtClusterAPCSegRanges;
        private Label lblClusterAPCSegRanges;
        private TextBox txtClusterAPCValues;
        private Label lblClusterAPCValues;
        private Label lblClusterEstParameter;
        private Label lblClusterEstJoinpoints;
        private TextBox txtLegendYLocation;
        private TextBox txtLegendXLocation;
        private Label lblLegendYLocation;
        private Label lblLegendXLocation;
        private Button btnTitleFont;
        private Label lblTitleFontSize;
        private Label lblTitlesFontName;
        private Label lblTitlesFontLabel;
        private FontDialog fontDialog;
        private Button btnFootnotesFont;
        private Label lblFootnotesFontSize;
        private Label lblFootnotesFontName;
        private Label lblFootnotesFontLabel;
        private Button btnLegendFont;
        private Label lblLegendFontSize;
        private Label lblLegendFontName;
        private Label lblLegendFontLabel;
        private GroupBox gbxLocationFont;
        private TextBox txtAAPCSegRangePrec;
        private Label lblAAPCDecimalPlaces;
        private CheckBox chkAAPCRanges;
        private TextBox txtAAPCPrec;
        private Label label6;
        private CheckBox chkShowAAPCLegend;
        private LinkLabel llblBeta;
        private Label lblBetaNote;
        private bool gbComparabilityRatioRunAvailable;
        private TabControl tbcDisplayOptions;
        private TabPage tabGraphOptions;
        private GroupBox gbxYScale;
        private RadioButton rdoManualYScale;
        private TextBox txtYAxisMin;
        private TextBox txtYAxisStepVal;
        private TextBox txtYAxisMax;
        private Label lblYAxisStepVal;
        private Label lblYAxisMax;
        private Label lblYAxisMin;
        private RadioButton rdoScalePerBygroup;
        private TabPage tabStatisticsOptions;
        private Button btnGraphSetAsDefault;
        private Button btnGraphLoadDefault;
        private GroupBox gbxTitles;
        private TextBox txtGraphYAxisLabel;
        private TextBox txtGraphXAxisLabel;
        private TextBox txtGraphTitle;
        private Label lblYAxisLabel;
        private Label lblGraphXAxisLabel;
        private Label lblGraphTitle;
        private GroupBox gbxColorsSymbols;
        private NumericUpDown nudObsSeriesSize;
        private NumericUpDown nudGraphLineWidth;
        private ComboBox ddlObsSeriesShape;
        private ComboBox ddlColorOption;
        private Button btnGraphSetSingleColor;
        private CheckBox chkShowGridLines;
        private Label lblJoinpointLineWidth;
        private Label lblObservedCurveSymbol;
        private Label lblSymbolSize;
        private Label lblGraphColorOption;
        private GroupBox gbxXScale;
        private TextBox txtXAxisMin;
        private TextBox txtXAxisStepVal;
        private TextBox txtXAxisMax;
        private Label lblXAxisStepVal;
        private Label lblXAxisMax;
        private Label lblXAxisMin;
        private RadioButton rdoXManual;
        private RadioButton rdoXBestFit;
        private CheckBox chkUseLogScale;
        private CheckBox chkYMinZero;
        private Button btnOk;
        private Button btnCancel;
        private Button btnApply;
        private Button btnHelp;
        private Button btnDataSetAsDefault;
        private Button btnDataLoadDefault;
        private CheckBox chkShowAPCColumn;
        private ComboBox ddlObsSeriesShapeCohortTwo;
        private Label lblObservedCurveSymbolCohortTwo;
        private GroupBox gbxLegend;
        private Label lblLegendLocation;
        private ComboBox cmbLegendLocation;
        private CheckBox chkAPCRanges;
        private TextBox txtApcSlopePrec;
        private Label lblAPCDecimals;
        private CheckBox chkShowLegend;
        private CheckBox chkXAxisJPLabels;
        private Label lblGraphXPrec;
        private TextBox txtGraphXPrec;
        private Label lblGraphYPrec;
        private TextBox txtGraphYPrec;
        private CheckBox chkShowSEColumn;
        private TextBox txtSEDPlaces;
        private TextBox txtAPCValueDPlaces;
        private TextBox txtYValueDPlaces;
        private TextBox txtXValueDPlaces;
        private Label lblYValueDPlaces;
        private Label lblXValueDPlaces;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label lblAPCSegmentsDecimals;
        private TextBox txtAPCSegRangePrec;
        private TextBox txtCREstimatePrec;
        private Label lblCREstimateDecimals;

        /// <summary>
        /// Stores the output form and both option pointers before InitializeComponent runs. The
        /// remaining arguments are the run's facts, which decide what is shown and what is enabled.
        /// iCurrentTab is applied only when it names an existing tab.
        /// </summary>
        public unsafe dlgDisplayOptions(frmOutput pOutput, jpSession* pSession, Chart pGraph, GraphDisplayOptions* theGraphDisplayOptions, OutputDisplayOptions* Options, jpTable* theTable,
           bool bLogLinearSession, int iCurrentTab, bool bUseBICTesting, jpSession.AdvancedAnalysisType eAAType, bool bParallel, bool bStandardErrorsAvailable, bool bJumpRunAvailable, bool bComparabilityRatioRunAvailable, bool bViewMultipleCohorts, double dFontFactor, int iLegendHeight, int iLegendWidth)
        {
            pOutputForm = pOutput;
            gOptions = Options;
            gGraphDisplayOptions = theGraphDisplayOptions;
            // Stays true until every setup step has run, so any exception from designer setup or
            // Constructor leaves it set and the finally block releases the half-built form.
            bool OnError = true;

            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                gdFontFactor = dFontFactor;

                // The comparison tab is shown for every analysis type except a comparability ratio
                // run.
                gbCompTabVisible = (eAAType != jpSession.AdvancedAnalysisType.Comparability_Ratio_Run);

                geAAType = eAAType;

                giLegendHeight = iLegendHeight;
                giLegendWidth = iLegendWidth;

                // Runs after InitializeComponent because it works with the designer-created
                // controls. The font factor, analysis type and legend size are stored first so
                // this step can read them.
                Constructor(pSession, pGraph, theTable, bLogLinearSession, iCurrentTab, bUseBICTesting, bParallel, bStandardErrorsAvailable, bJumpRunAvailable, bComparabilityRatioRunAvailable, bViewMultipleCohorts);
                // Cleared only after every step above has completed without throwing.
                OnError = false;
            }
            finally
            {
                if (OnError)
                {
                    // Only reached on failure. The exception still propagates after this, so the
                    // caller never receives the form and it must not keep native resources alive.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Starts as the chart's first legend font, or the dialog's font when the chart has no
        /// legend. It is replaced and saved in the same way as the title fonts.
        /// </summary>
        private Font gLegendFont;

        /// <summary>
        /// Which control shows which option: the graph options kept as defaults, the graph's own
        /// options, and the table options (the Statistics tab).
        /// </summary>
        private List<KeyValuePair<Control, GraphDisplayOptions.RegistryOption>> gGraphRegistryMap;
        /// <summary>
        /// The axis scales and the custom legend position. These go to the graph's own options on
        /// save, but SetDefaults and LoadDefaults never touch them.
        /// </summary>
        private List<KeyValuePair<Control, GraphDisplayOptions.Option>> gGraphOptionMap;
        private List<KeyValuePair<Control, OutputDisplayOptions.OutputOption>> gDataMap;

        /// <summary>
        /// The key groups under which jpInterface keeps the Graph tab defaults and the Statistics
        /// tab defaults. HasDefaults on each one decides whether its load button starts enabled.
        /// </summary>
        internal const string DEFAULTS_GRAPH = "DisplayOptions.Graph";
        internal const string DEFAULTS_DATA = "DisplayOptions.Data";
        /// <summary>
        /// The upper bound ValidateOptions allows in every enabled decimal-places box.
        /// </summary>
        private const int MAX_DECIMAL_PLACES = 10;

        /// <summary>
        /// Second half of construction, after the designer controls exist: keeps the run's
        /// facts, shows the current options and offers only what this run has.
        /// </summary>
        private unsafe void Constructor(jpSession* pSession, Chart pGraph, jpTable* theTable, bool bLogLinearSession, int iCurrentTab, bool bUseBICTesting,
            bool bParallel, bool bStandardErrorsAvailable, bool bJumpRunAvailable, bool bComparabilityRatioRunAvailable, bool bViewMultipleCohorts)
        {
            gpSession = pSession;
            gpGraph = pGraph;
            gbLogLinearSession = bLogLinearSession;
            gbParallel = bParallel;
            gbSEsAvailable = bStandardErrorsAvailable;
            gbJumpRunAvailable = bJumpRunAvailable;
            gbComparabilityRatioRunAvailable = bComparabilityRatioRunAvailable;
            gbViewMultipleCohorts = bViewMultipleCohorts;
            // While this stays null, OnDefineAAPCsClick hands the request to the output form.
            gvdXAxisValues = null;

            // Each chart font is used only if the chart has that title or legend. Otherwise the
            // dialog's font stands in, so the three font fields are never left null here.
            gTitlesFont = pGraph.Titles.Count > 0 ? pGraph.Titles[0].Font : Font;
            gFootNoteFont = pGraph.Titles.Count > 1 ? pGraph.Titles[1].Font : Font;
            gLegendFont = pGraph.Legends.Count > 0 ? pGraph.Legends[0].Font : Font;

            // The maps must exist before LoadOptions, because LoadOptions walks them to fill in
            // the controls.
            CreateOptionMaps();
            LoadOptions();

            // These enable states come after LoadOptions because some of them depend on loaded
            // values. For example, the SE precision box is enabled only when SEs exist and the
            // loaded SE column box is ticked.
            chkUseLogScale.Enabled = bLogLinearSession;
            chkShowSEColumn.Enabled = bStandardErrorsAvailable;
            txtSEDPlaces.Enabled = bStandardErrorsAvailable && chkShowSEColumn.Checked;
            gbxJumpOptions.Enabled = bJumpRunAvailable || bComparabilityRatioRunAvailable;
            chkShowJumpModel.Enabled = bJumpRunAvailable;
            txtJumpModelDPlaces.Enabled = bJumpRunAvailable;
            chkShowComparabilityRatio.Enabled = bComparabilityRatioRunAvailable;
            txtComparabilityRatioDPlaces.Enabled = bComparabilityRatioRunAvailable;
            gbxPairwiseComparisonTabOptions.Enabled = gbCompTabVisible;
            ddlObsSeriesShapeCohortTwo.Visible = bParallel;
            lblObservedCurveSymbolCohortTwo.Visible = bParallel;
            chkNumericValues.Enabled = bViewMultipleCohorts;
            // Under BIC testing the F statistic precision box is disabled, so ValidateOptions also
            // skips it.
            txtFStatDPlaces.Enabled = !bUseBICTesting;
            if (iCurrentTab >= 0 && iCurrentTab < tbcDisplayOptions.TabCount)
            {
                tbcDisplayOptions.SelectedIndex = iCurrentTab;
            }

            // Brings the dependent controls in line with the values LoadOptions has just set.
            UpdateAvailableControls();
            HideShowAPCEdits();
            // Apply and both set-as-default buttons start disabled, so only edits made after this
            // point enable them.
            btnApply.Enabled = false;
            btnGraphSetAsDefault.Enabled = false;
            btnGraphLoadDefault.Enabled = jpInterface.HasDefaults(DEFAULTS_GRAPH);
            btnDataSetAsDefault.Enabled = false;
            btnDataLoadDefault.Enabled = jpInterface.HasDefaults(DEFAULTS_DATA);

            GC.KeepAlive(this);
        }

        private void CreateOptionMaps()
        {
            // The order of entries here is the order in which the values are loaded, saved and
            // stored as defaults.
            gGraphRegistryMap = new List<KeyValuePair<Control, GraphDisplayOptions.RegistryOption>>();
            AddMap(gGraphRegistryMap, ddlColorOption, GraphDisplayOptions.RegistryOption.Color_Scheme);
            AddMap(gGraphRegistryMap, ddlObsSeriesShape, GraphDisplayOptions.RegistryOption.Hide_Observed_Points);
            AddMap(gGraphRegistryMap, ddlObsSeriesShapeCohortTwo, GraphDisplayOptions.RegistryOption.Join_Fitted_Points);
            AddMap(gGraphRegistryMap, btnGraphSetSingleColor, GraphDisplayOptions.RegistryOption.Parallel_Lines_Marker_Color);
            AddMap(gGraphRegistryMap, nudObsSeriesSize, GraphDisplayOptions.RegistryOption.Symbol_Size);
            AddMap(gGraphRegistryMap, nudGraphLineWidth, GraphDisplayOptions.RegistryOption.Line_Width);
            AddMap(gGraphRegistryMap, chkShowGridLines, GraphDisplayOptions.RegistryOption.Show_Grid_Lines);
            AddMap(gGraphRegistryMap, chkShowLegend, GraphDisplayOptions.RegistryOption.Show_APC_Legend);
            AddMap(gGraphRegistryMap, cmbLegendLocation, GraphDisplayOptions.RegistryOption.Legend_Location);
            AddMap(gGraphRegistryMap, chkAPCRanges, GraphDisplayOptions.RegistryOption.Show_APC_Ranges);
            AddMap(gGraphRegistryMap, txtApcSlopePrec, GraphDisplayOptions.RegistryOption.APC_Precision);
            AddMap(gGraphRegistryMap, txtAPCSegRangePrec, GraphDisplayOptions.RegistryOption.APC_Ranges_Precision);
            AddMap(gGraphRegistryMap, txtCREstimatePrec, GraphDisplayOptions.RegistryOption.CR_Estimate_Precision);
            AddMap(gGraphRegistryMap, chkShowAAPCLegend, GraphDisplayOptions.RegistryOption.Show_AAPC_Legend);
            AddMap(gGraphRegistryMap, chkAAPCRanges, GraphDisplayOptions.RegistryOption.Show_AAPC_Ranges);
            AddMap(gGraphRegistryMap, txtAAPCPrec, GraphDisplayOptions.RegistryOption.AAPC_Precision);
            AddMap(gGraphRegistryMap, txtAAPCSegRangePrec, GraphDisplayOptions.RegistryOption.AAPC_Ranges_Precision);
            AddMap(gGraphRegistryMap, txtGraphXPrec, GraphDisplayOptions.RegistryOption.X_Label_Precision);
            AddMap(gGraphRegistryMap, txtGraphYPrec, GraphDisplayOptions.RegistryOption.Y_Label_Precision);
            AddMap(gGraphRegistryMap, chkXAxisJPLabels, GraphDisplayOptions.RegistryOption.Show_Joinpoint_Labels);
            AddMap(gGraphRegistryMap, chkUseLogScale, GraphDisplayOptions.RegistryOption.Use_Log_Scale);
            AddMap(gGraphRegistryMap, chkYMinZero, GraphDisplayOptions.RegistryOption.Y_Min_Zero);
            AddMap(gGraphRegistryMap, chkUseCustomLabels, GraphDisplayOptions.RegistryOption.Use_Custom_Labels);
            AddMap(gGraphRegistryMap, txtLabelAngle, GraphDisplayOptions.RegistryOption.Label_Angle);

            gGraphOptionMap = new List<KeyValuePair<Control, GraphDisplayOptions.Option>>();
            // Each radio button entry stands for its whole pair. A stored 1 checks it, and a
            // stored 0 checks its sibling through SetControlValue.
            AddMap(gGraphOptionMap, rdoXManual, GraphDisplayOptions.Option.X_Manual_Scale);
            AddMap(gGraphOptionMap, txtXAxisMin, GraphDisplayOptions.Option.X_Min);
            AddMap(gGraphOptionMap, txtXAxisMax, GraphDisplayOptions.Option.X_Max);
            AddMap(gGraphOptionMap, txtXAxisStepVal, GraphDisplayOptions.Option.X_Step);
            AddMap(gGraphOptionMap, rdoManualYScale, GraphDisplayOptions.Option.Y_Manual_Scale);
            AddMap(gGraphOptionMap, txtYAxisMin, GraphDisplayOptions.Option.Y_Min);
            AddMap(gGraphOptionMap, txtYAxisMax, GraphDisplayOptions.Option.Y_Max);
            AddMap(gGraphOptionMap, txtYAxisStepVal, GraphDisplayOptions.Option.Y_Step);
            AddMap(gGraphOptionMap, txtLegendXLocation, GraphDisplayOptions.Option.Legend_X);
            AddMap(gGraphOptionMap, txtLegendYLocation, GraphDisplayOptions.Option.Legend_Y);

            gDataMap = new List<KeyValuePair<Control, OutputDisplayOptions.OutputOption>>();
            // The comma radio button carries the regional settings option. GeneralTabOK separately
            // writes ssoDecSep from the period radio button.
            AddMap(gDataMap, rdoDecSepComma, OutputDisplayOptions.OutputOption.outputRegionalSettings);
            AddMap(gDataMap, txtXValueDPlaces, OutputDisplayOptions.OutputOption.outputXValueDPlaces);
            AddMap(gDataMap, txtYValueDPlaces, OutputDisplayOptions.OutputOption.outputYValueDPlaces);
            AddMap(gDataMap, chkShowSEColumn, OutputDisplayOptions.OutputOption.outputShowSEColumn);
            AddMap(gDataMap, txtSEDPlaces, OutputDisplayOptions.OutputOption.outputSEDPlaces);
            AddMap(gDataMap, chkShowAPCColumn, OutputDisplayOptions.OutputOption.outputShowAPCColumn);
            AddMap(gDataMap, txtAPCValueDPlaces, OutputDisplayOptions.OutputOption.outputAPCValueDPlaces);
            AddMap(gDataMap, chkVarCovarMatrix, OutputDisplayOptions.OutputOption.outputShowVarCovarMatrix);
            AddMap(gDataMap, txtVarCovarMatrix, OutputDisplayOptions.OutputOption.outputVarCovarMatrixDPlaces);
            AddMap(gDataMap, chkShowModelStats, OutputDisplayOptions.OutputOption.outputShowModelStats);
            AddMap(gDataMap, txtSqErrorsDPlaces, OutputDisplayOptions.OutputOption.outputModelStatsDPlaces);
            AddMap(gDataMap, chkShowEstJPValues, OutputDisplayOptions.OutputOption.outputShowEstJPValues);
            AddMap(gDataMap, txtJPValuesDPlaces, OutputDisplayOptions.OutputOption.outputEstJPValuesDPlaces);
            AddMap(gDataMap, chkShowRegrCoeffs, OutputDisplayOptions.OutputOption.outputShowRegrCoeffs);
            AddMap(gDataMap, txtParEstDPlaces, OutputDisplayOptions.OutputOption.outputRegrCoeffsDPlaces);
            AddMap(gDataMap, chkShowCovarMatrix, OutputDisplayOptions.OutputOption.outputShowCovarMatrix);
            AddMap(gDataMap, txtCovarDPlaces, OutputDisplayOptions.OutputOption.outputCovarDPlaces);
            AddMap(gDataMap, chkShowCorrMatrix, OutputDisplayOptions.OutputOption.outputShowCorrMatrix);
            AddMap(gDataMap, txtCorrDPlaces, OutputDisplayOptions.OutputOption.outputCorrDPlaces);
            AddMap(gDataMap, chkTrdShowJPEst, OutputDisplayOptions.OutputOption.outputTrdShowJPEst);
            AddMap(gDataMap, txtTrdJPValuesDPlaces, OutputDisplayOptions.OutputOption.outputTrdJPValuesDPlaces);
            AddMap(gDataMap, chkShowAPCValues, OutputDisplayOptions.OutputOption.outputShowAPCValues);
            AddMap(gDataMap, txtAPCDPlaces, OutputDisplayOptions.OutputOption.outputAPCDPlaces);
            AddMap(gDataMap, txtAPCSegRanges, OutputDisplayOptions.OutputOption.outputAPCSegRangesDPlaces);
            AddMap(gDataMap, txtProbLessAbst, OutputDisplayOptions.OutputOption.outputAPCPValueDPlaces);
            AddMap(gDataMap, chkShowAAPCValues, OutputDisplayOptions.OutputOption.outputShowAAPCValues);
            AddMap(gDataMap, txtAAPCDPlaces, OutputDisplayOptions.OutputOption.outputAAPCDPlaces);
            AddMap(gDataMap, txtAAPCSegRngDPlaces, OutputDisplayOptions.OutputOption.outputAAPCSegRangesDPlaces);
            AddMap(gDataMap, txtPValue, OutputDisplayOptions.OutputOption.outputAAPCPValueDPlaces);
            AddMap(gDataMap, txtFStatDPlaces, OutputDisplayOptions.OutputOption.outputFStatDPlaces);
            AddMap(gDataMap, edtAPCDifference, OutputDisplayOptions.OutputOption.outputAPCDifferenceDPlaces);
            AddMap(gDataMap, txtCompPValue, OutputDisplayOptions.OutputOption.outputCompPValueDPlaces);
            AddMap(gDataMap, txtCompSigLevel, OutputDisplayOptions.OutputOption.outputCompSigLevelDPlaces);
            AddMap(gDataMap, chkShowJumpModel, OutputDisplayOptions.OutputOption.outputShowJumpModel);
            AddMap(gDataMap, txtJumpModelDPlaces, OutputDisplayOptions.OutputOption.outputJumpModelDPlaces);
            AddMap(gDataMap, chkShowComparabilityRatio, OutputDisplayOptions.OutputOption.outputShowComparabilityRatio);
            AddMap(gDataMap, txtComparabilityRatioDPlaces, OutputDisplayOptions.OutputOption.outputComparabilityRatioDPlaces);
            AddMap(gDataMap, txtClusterEstJoinpoints, OutputDisplayOptions.OutputOption.outputClusterEstJoinpointsDPlaces);
            AddMap(gDataMap, txtClusterEstParameters, OutputDisplayOptions.OutputOption.outputClusterEstParametersDPlaces);
            AddMap(gDataMap, txtClusterAPCSegRanges, OutputDisplayOptions.OutputOption.outputClusterAPCSegRangesDPlaces);
            AddMap(gDataMap, txtClusterAPCValues, OutputDisplayOptions.OutputOption.outputClusterAPCValuesDPlaces);
            AddMap(gDataMap, txtClusterMADWD, OutputDisplayOptions.OutputOption.outputClusterMADWDDPlaces);
            AddMap(gDataMap, txtClusterQStar, OutputDisplayOptions.OutputOption.outputClusterQStarDPlaces);
            AddMap(gDataMap, chkNumericValues, OutputDisplayOptions.OutputOption.outputNumericValues);
        }

        /// <summary>
        /// Adds one control-to-option pair. The control type chosen here later decides how
        /// GetControlValue and SetControlValue convert the value.
        /// </summary>
        private static void AddMap<T>(List<KeyValuePair<Control, T>> map, Control ctrl, T eOption)
        {
            map.Add(new KeyValuePair<Control, T>(ctrl, eOption));
        }

        /// <summary>
        /// A control's value as a number: a check or radio mark 1 or 0, a list's index, a
        /// colour button's ARGB, a text box's number (0 when it holds none).
        /// </summary>
        private static double GetControlValue(Control ctrl)
        {
            // Example: a ticked box gives 1, a combo on its third item gives 2, and a text box
            // holding "3" gives 3.
            double dValue = 0;
            if (ctrl is CheckBox)
            {
                dValue = ((CheckBox)ctrl).Checked ? 1 : 0;
            }
            else if (ctrl is RadioButton)
            {
                dValue = ((RadioButton)ctrl).Checked ? 1 : 0;
            }
            else if (ctrl is ComboBox)
            {
                dValue = ((ComboBox)ctrl).SelectedIndex;
            }
            else if (ctrl is NumericUpDown)
            {
                dValue = (double)((NumericUpDown)ctrl).Value;
            }
            else if (ctrl is Button)
            {
                dValue = ((Button)ctrl).BackColor.ToArgb();
            }
            else if (!double.TryParse(ctrl.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue))
            {
                dValue = 0;
            }
            return dValue;
        }

        /// <summary>
        /// The reverse of GetControlValue. Clearing a radio button checks the other one of its
        /// group; a colour of 0 (none stored) leaves the button's colour.
        /// </summary>
        private void SetControlValue(Control ctrl, double dValue)
        {
            if (ctrl is CheckBox)
            {
                ((CheckBox)ctrl).Checked = dValue != 0;
            }
            else if (ctrl is RadioButton)
            {
                // A stored nonzero value checks this button, which in turn clears the others in
                // its group.
                if (dValue != 0)
                {
                    ((RadioButton)ctrl).Checked = true;
                }
                else
                {
                    // Clearing a radio button directly would leave the group with nothing checked,
                    // so the first other radio button in the parent's Controls order is checked
                    // instead.
                    foreach (Control sibling in ctrl.Parent.Controls)
                    {
                        if (sibling is RadioButton && sibling != ctrl)
                        {
                            ((RadioButton)sibling).Checked = true;
                            break;
                        }
                    }
                }
            }
            else if (ctrl is ComboBox)
            {
                // An out-of-range stored index leaves the current selection in place rather than
                // throwing.
                SetComboSelectedIndex((ComboBox)ctrl, (int)dValue);
            }
            else if (ctrl is NumericUpDown)
            {
                NumericUpDown nud = (NumericUpDown)ctrl;
                // Clamps the value into the box's range. For example, with Minimum 1 and Maximum
                // 10, a stored 15 becomes 10 and 0 becomes 1.
                nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)dValue));
            }
            else if (ctrl is Button)
            {
                // 0 is treated as no stored colour, so the designer colour stays.
                if (dValue != 0)
                {
                    ctrl.BackColor = Color.FromArgb((int)dValue);
                }
            }
            else
            {
                // Writes in the current culture, the same culture GetControlValue parses in, so a
                // value round-trips unchanged.
                ctrl.Text = dValue.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Shows the current options: the two option sets, the texts and the fonts.
        /// </summary>
        private unsafe void LoadOptions()
        {
            // Each map entry pulls its value from the option set that matches its map.
            // RegistryOption entries use getGraphOption, Option entries use getGraphValue, and
            // output entries go through gOptions.
            foreach (KeyValuePair<Control, GraphDisplayOptions.RegistryOption> entry in gGraphRegistryMap)
            {
                SetControlValue(entry.Key, gGraphDisplayOptions->getGraphOption(entry.Value));
            }
            foreach (KeyValuePair<Control, GraphDisplayOptions.Option> entry in gGraphOptionMap)
            {
                SetControlValue(entry.Key, gGraphDisplayOptions->getGraphValue(entry.Value));
            }
            foreach (KeyValuePair<Control, OutputDisplayOptions.OutputOption> entry in gDataMap)
            {
                SetControlValue(entry.Key, gOptions->getOutputOption(entry.Value));
            }
            // The title texts and the fonts are not in any map, so they are loaded separately.
            txtGraphTitle.Text = GetStringOption(GraphDisplayOptions.StringOptions.Graph_Title);
            txtGraphXAxisLabel.Text = GetStringOption(GraphDisplayOptions.StringOptions.X_Axis_Label);
            txtGraphYAxisLabel.Text = GetStringOption(GraphDisplayOptions.StringOptions.Y_Axis_Label);
            ShowFont(lblTitlesFontName, lblTitleFontSize, gTitlesFont);
            ShowFont(lblFootnotesFontName, lblFootnotesFontSize, gFootNoteFont);
            ShowFont(lblLegendFontName, lblLegendFontSize, gLegendFont);
        }

        private unsafe string GetStringOption(GraphDisplayOptions.StringOptions eOption)
        {
            // A null string becomes an empty text box. Any other string is read as an ANSI string
            // up to its terminating zero.
            sbyte* sValue = gGraphDisplayOptions->getString(eOption);
            return sValue == null ? "" : new string(sValue);
        }

        private unsafe void SetStringOption(GraphDisplayOptions.StringOptions eOption, string sValue)
        {
            // Makes an unmanaged, zero-terminated ANSI copy of the text for setString.
            System.IntPtr pChars = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sValue);
            try
            {
                gGraphDisplayOptions->setString(eOption, (sbyte*)pChars);
            }
            finally
            {
                // The copy is freed as soon as setString returns, so the pointer is valid only
                // during that call.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pChars);
            }
        }

        private void ShowFont(Label lblName, Label lblSize, Font font)
        {
            // The name label is drawn in the chosen face at a fixed 8.25 points, so a large font
            // does not stretch the dialog. The size label is then placed right after the name
            // label.
            lblName.Text = font.Name;
            lblName.Font = new Font(font.Name, 8.25F);
            lblSize.Text = font.Size.ToString();
            lblSize.Left = lblName.Left + lblName.Width;
        }

        /// <summary>
        /// Stores what the dialog shows into the option sets the output draws from.
        /// </summary>
        private unsafe void SaveOptions()
        {
            foreach (KeyValuePair<Control, GraphDisplayOptions.RegistryOption> entry in gGraphRegistryMap)
            {
                // Registry and output options are stored as ints, so the double is truncated. For
                // example, a text box holding "2.9" is stored as 2. A colour's ARGB value fits in
                // an int and comes back exactly.
                gGraphDisplayOptions->setGraphOption(entry.Value, (int)GetControlValue(entry.Key));
            }
            foreach (KeyValuePair<Control, GraphDisplayOptions.Option> entry in gGraphOptionMap)
            {
                // Axis limits, steps and legend positions keep their fractional part, because
                // setGraphValue takes the double.
                gGraphDisplayOptions->setGraphValue(entry.Value, GetControlValue(entry.Key));
            }
            foreach (KeyValuePair<Control, OutputDisplayOptions.OutputOption> entry in gDataMap)
            {
                Module1.SetOutputOption(gOptions, entry.Value, (int)GetControlValue(entry.Key));
            }
            // Writes the decimal separator choice. It runs before the title and font writes, but
            // nothing that follows depends on it.
            GeneralTabOK();
            SetStringOption(GraphDisplayOptions.StringOptions.Graph_Title, txtGraphTitle.Text);
            SetStringOption(GraphDisplayOptions.StringOptions.X_Axis_Label, txtGraphXAxisLabel.Text);
            SetStringOption(GraphDisplayOptions.StringOptions.Y_Axis_Label, txtGraphYAxisLabel.Text);
            // The fonts are saved as face name, size and style. The style is stored as the
            // FontStyle flags, so Bold plus Italic is stored as 3.
            SetStringOption(GraphDisplayOptions.StringOptions.Titles_Font_Face, gTitlesFont.Name);
            SetStringOption(GraphDisplayOptions.StringOptions.Footnotes_Font_Face, gFootNoteFont.Name);
            SetStringOption(GraphDisplayOptions.StringOptions.Font_Face, gLegendFont.Name);
            gGraphDisplayOptions->setGraphValue(GraphDisplayOptions.Option.Titles_Font_Size, gTitlesFont.Size);
            gGraphDisplayOptions->setGraphValue(GraphDisplayOptions.Option.Footnotes_Font_Size, gFootNoteFont.Size);
            gGraphDisplayOptions->setGraphValue(GraphDisplayOptions.Option.Font_Size, gLegendFont.Size);
            gGraphDisplayOptions->setGraphValue(GraphDisplayOptions.Option.Titles_Font_Style, (int)gTitlesFont.Style);
            gGraphDisplayOptions->setGraphValue(GraphDisplayOptions.Option.Footnotes_Font_Style, (int)gFootNoteFont.Style);
            gGraphDisplayOptions->setGraphValue(GraphDisplayOptions.Option.Font_Style, (int)gLegendFont.Style);
        }

        /// <summary>
        /// Every enabled decimal-places box must hold a whole number from 0 to
        /// MAX_DECIMAL_PLACES; a manual axis needs a minimum below its maximum and a positive
        /// step; a custom legend position is a percentage; a custom label angle is from -90 to
        /// 90. The first bad entry is reported and gets the focus.
        /// </summary>
        private bool ValidateOptions()
        {
            int iValue;
            double dMin, dMax, dStep;

            // Disabled boxes are skipped, so an option that does not apply to this run or to the
            // current choices can hold anything. Example: "11" is rejected because it is above the
            // limit, "-1" is rejected because it is below 0, and "3.0" is rejected because
            // int.TryParse accepts only whole numbers.
            foreach (Control ctrl in PrecisionBoxes())
            {
                if (ctrl.Enabled && (!int.TryParse(ctrl.Text, out iValue) || iValue < 0 || iValue > MAX_DECIMAL_PLACES))
                {
                    return Reject(ctrl, "Please enter a whole number from 0 to " + MAX_DECIMAL_PLACES + " for the number of decimal places.");
                }
            }
            if (rdoXManual.Checked)
            {
                // The checks short-circuit, so a box that will not parse is rejected before the
                // comparisons run. Example: min 0, max 10, step 0 is rejected, and so is min 10,
                // max 10.
                if (!ReadNumber(txtXAxisMin, out dMin) || !ReadNumber(txtXAxisMax, out dMax) || !ReadNumber(txtXAxisStepVal, out dStep) || dMin >= dMax || dStep <= 0)
                {
                    return Reject(txtXAxisMin, "For a manual X-axis scale, the minimum must be less than the maximum and the step value must be greater than zero.");
                }
            }
            if (rdoManualYScale.Checked)
            {
                if (!ReadNumber(txtYAxisMin, out dMin) || !ReadNumber(txtYAxisMax, out dMax) || !ReadNumber(txtYAxisStepVal, out dStep) || dMin >= dMax || dStep <= 0)
                {
                    return Reject(txtYAxisMin, "For a manual Y-axis scale, the minimum must be less than the maximum and the step value must be greater than zero.");
                }
                // Runs only when the manual range itself is valid, so dMin has been parsed. A
                // minimum of 0 or less is rejected while the log scale is ticked.
                if (chkUseLogScale.Checked && dMin <= 0)
                {
                    return Reject(txtYAxisMin, "A logarithmic Y-axis needs a minimum greater than zero.");
                }
            }
            // When the fifth entry of the legend location list is selected, the X and Y boxes are
            // read, reusing dMin for X and dMax for Y. Each must lie from 0 to 100.
            if (cmbLegendLocation.SelectedIndex == 4)
            {
                if (!ReadNumber(txtLegendXLocation, out dMin) || !ReadNumber(txtLegendYLocation, out dMax) || dMin < 0 || dMin > 100 || dMax < 0 || dMax > 100)
                {
                    return Reject(txtLegendXLocation, "The legend's X and Y positions must be from 0 to 100 (percent of the graph).");
                }
            }
            // The angle is checked only while custom labels are ticked, matching when
            // txtLabelAngle is enabled.
            if (chkUseCustomLabels.Checked && (!int.TryParse(txtLabelAngle.Text, out iValue) || iValue < -90 || iValue > 90))
            {
                return Reject(txtLabelAngle, "The custom label angle must be a whole number from -90 to 90.");
            }
            return true;
        }

        /// <summary>
        /// Lists the boxes ValidateOptions treats as decimal places: every text box in the data map
        /// plus the seven graph precision boxes. The axis boxes, the legend position boxes and the
        /// label angle are checked separately, if at all.
        /// </summary>
        private IEnumerable<Control> PrecisionBoxes()
        {
            foreach (KeyValuePair<Control, OutputDisplayOptions.OutputOption> entry in gDataMap)
            {
                if (entry.Key is TextBox)
                {
                    yield return entry.Key;
                }
            }
            yield return txtApcSlopePrec;
            yield return txtAPCSegRangePrec;
            yield return txtCREstimatePrec;
            yield return txtAAPCPrec;
            yield return txtAAPCSegRangePrec;
            yield return txtGraphXPrec;
            yield return txtGraphYPrec;
        }

        /// <summary>
        /// Uses the same culture and number styles as GetControlValue, so any text that passes here
        /// saves as the same number.
        /// </summary>
        private static bool ReadNumber(TextBox txt, out double dValue)
        {
            return double.TryParse(txt.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue);
        }

        /// <summary>
        /// Always returns false, so a validation check can end with a single return Reject(...).
        /// </summary>
        private bool Reject(Control ctrl, string sMessage)
        {
            MessageBox.Show(sMessage, "Display Options", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            TabPage page = ctrl.Parent as TabPage;
            // Climbs from the control through its parents to the first TabPage and switches to it,
            // so the focused control is visible. A control outside any tab page leaves the tab as
            // it is.
            for (Control parent = ctrl.Parent; parent != null && page == null; parent = parent.Parent)
            {
                page = parent as TabPage;
            }
            if (page != null)
            {
                tbcDisplayOptions.SelectedTab = page;
            }
            ctrl.Focus();
            return false;
        }

        private void OnOkClick()
        {
            // A failed check leaves the dialog open with the bad entry focused. Setting
            // DialogResult closes the modal dialog only after the options have been saved.
            if (ValidateOptions())
            {
                SaveOptions();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Stores the options and redraws the output, keeping the dialog open.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Uses the same validate-then-save sequence as OK, and then redraws through the output
            // form.
            if (ValidateOptions())
            {
                SaveOptions();
                pOutputForm.RefreshOutput();
                // Apply is greyed out again until the next edit calls EnableApplyButton. A failed
                // validation leaves it enabled.
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Filters a key typed into a number box: digits and control keys pass; with
        /// bAllowSignAndPoint the minus sign and decimal separators pass too. Any other key
        /// becomes '\0', which the box ignores.
        /// </summary>
        private char OnIntegerFieldKeyPress(char cKey, bool bAllowSignAndPoint)
        {
            // Example: '5' passes, and backspace passes as a control key. 'a' becomes '\0'. '-',
            // '.' and ',' pass only when bAllowSignAndPoint is true.
            char cReturn = cKey;
            if (!char.IsDigit(cKey) && !char.IsControl(cKey) && !(bAllowSignAndPoint && (cKey == '-' || cKey == '.' || cKey == ',')))
            {
                cReturn = '\0';
            }
            return cReturn;
        }

        /// <summary>
        /// The APC boxes of the Trends group are used only while APC values are shown.
        /// </summary>
        private void HideShowAPCEdits()
        {
            // Once disabled, these boxes are also skipped by ValidateOptions.
            txtAPCDPlaces.Enabled = chkShowAPCValues.Checked;
            txtAPCSegRanges.Enabled = chkShowAPCValues.Checked;
            txtProbLessAbst.Enabled = chkShowAPCValues.Checked;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Enables each control whose setting applies under the current choices.
        /// </summary>
        private void UpdateAvailableControls()
        {
            // The manual range boxes follow their radio buttons. Y-minimum-at-zero applies only to
            // the automatic Y scale, so it is disabled while the manual scale is chosen.
            txtXAxisMin.Enabled = rdoXManual.Checked;
            txtXAxisMax.Enabled = rdoXManual.Checked;
            txtXAxisStepVal.Enabled = rdoXManual.Checked;
            txtYAxisMin.Enabled = rdoManualYScale.Checked;
            txtYAxisMax.Enabled = rdoManualYScale.Checked;
            txtYAxisStepVal.Enabled = rdoManualYScale.Checked;
            chkYMinZero.Enabled = !rdoManualYScale.Checked;
            // The single-colour button is usable only while the third entry of the colour option
            // list is selected.
            btnGraphSetSingleColor.Enabled = ddlColorOption.SelectedIndex == 2;
            // Legend options form a chain. The APC precision and ranges box need the legend
            // ticked, and the ranges precision also needs the ranges box ticked. For example, with
            // the legend ticked and ranges unticked, only txtApcSlopePrec and chkAPCRanges are
            // enabled.
            txtApcSlopePrec.Enabled = chkShowLegend.Checked;
            chkAPCRanges.Enabled = chkShowLegend.Checked;
            txtAPCSegRangePrec.Enabled = chkShowLegend.Checked && chkAPCRanges.Checked;
            // The CR estimate precision box also needs a jump run or a comparability ratio run.
            txtCREstimatePrec.Enabled = chkShowLegend.Checked && (gbJumpRunAvailable || gbComparabilityRatioRunAvailable);
            txtAAPCPrec.Enabled = chkShowAAPCLegend.Checked;
            chkAAPCRanges.Enabled = chkShowAAPCLegend.Checked;
            txtAAPCSegRangePrec.Enabled = chkShowAAPCLegend.Checked && chkAAPCRanges.Checked;
            txtLabelAngle.Enabled = chkUseCustomLabels.Checked;
            ddlObsSeriesShapeCohortTwo.Enabled = gbParallel;
            GC.KeepAlive(this);
        }

        private unsafe void OnDefineAAPCsClick()
        {
            // Without the table's x values the output form opens the dialog on the graph's own.
            if (gvdXAxisValues == null)
            {
                pOutputForm.OnDefineAAPCsClick();
            }
            else
            {
                // Opens the AAPC dialog modally over this one, with the session, the held x values
                // and the session's jump location numeric value. The using block disposes it when
                // it closes.
                using (dlgDefineAAPCs dlg = new dlgDefineAAPCs(gpSession, gvdXAxisValues, true, gpSession->GetNumVarValue(jpSession.NumericVar.nvJumpLocation)))
                {
                    dlg.ShowDialog(this);
                }
            }
            // Runs on both branches, because defining AAPCs can change what the output shows, even
            // when nothing here was edited.
            EnableApplyButton();
        }

        /// <summary>
        /// Lets the user pick the titles, footnotes or legend font, starting from the current one.
        /// </summary>
        private void ChangeFont(FontType eType)
        {
            // The font dialog opens on the current font of the chosen kind. Any value other than
            // Titles or Footnotes starts from the legend font.
            fontDialog.Font = eType == FontType.Titles ? gTitlesFont : eType == FontType.Footnotes ? gFootNoteFont : gLegendFont;
            if (fontDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The font field is replaced only on OK, so cancelling keeps the old font. The new
                // font reaches the output when SaveOptions runs.
                switch (eType)
                {
                    case FontType.Titles:
                        gTitlesFont = fontDialog.Font;
                        break;
                    case FontType.Footnotes:
                        gFootNoteFont = fontDialog.Font;
                        break;
                    case FontType.Legend:
                        gLegendFont = fontDialog.Font;
                        break;
                }
            }
        }

        /// <summary>
        /// Saves the tab's choices as the defaults: the graph options kept in the registry, or
        /// every Statistics option.
        /// </summary>
        private void SetDefaults(OutputOptionsTab eTab)
        {
            if (eTab == OutputOptionsTab.Graph)
            {
                foreach (KeyValuePair<Control, GraphDisplayOptions.RegistryOption> entry in gGraphRegistryMap)
                {
                    // Each value is stored under the option's enum name as an invariant-culture
                    // number string. For example, a ticked box is stored as "1" and a text box
                    // holding "abc" as "0".
                    jpInterface.SetDefault(DEFAULTS_GRAPH, entry.Value.ToString(), GetControlValue(entry.Key).ToString(CultureInfo.InvariantCulture));
                }
                // Both buttons grey out until EnableDefaultButtons runs for this tab again.
                btnGraphSetAsDefault.Enabled = false;
                btnGraphLoadDefault.Enabled = false;
            }
            else
            {
                // Any tab value other than Graph lands here and saves the whole data map.
                foreach (KeyValuePair<Control, OutputDisplayOptions.OutputOption> entry in gDataMap)
                {
                    jpInterface.SetDefault(DEFAULTS_DATA, entry.Value.ToString(), GetControlValue(entry.Key).ToString(CultureInfo.InvariantCulture));
                }
                btnDataSetAsDefault.Enabled = false;
                btnDataLoadDefault.Enabled = false;
            }
        }

        /// <summary>
        /// Puts the tab's saved defaults on its controls; a setting never saved stays as shown.
        /// </summary>
        private void LoadDefaults(OutputOptionsTab eTab)
        {
            double dValue;
            if (eTab == OutputOptionsTab.Graph)
            {
                foreach (KeyValuePair<Control, GraphDisplayOptions.RegistryOption> entry in gGraphRegistryMap)
                {
                    // Reads with an empty fallback. The empty string does not parse, so a setting
                    // that was never saved leaves its control alone. The values are parsed in the
                    // invariant culture that SetDefaults wrote them in.
                    if (double.TryParse(jpInterface.GetDefault(DEFAULTS_GRAPH, entry.Value.ToString(), ""), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                    {
                        SetControlValue(entry.Key, dValue);
                    }
                }
                btnGraphSetAsDefault.Enabled = false;
                btnGraphLoadDefault.Enabled = false;
            }
            else
            {
                foreach (KeyValuePair<Control, OutputDisplayOptions.OutputOption> entry in gDataMap)
                {
                    if (double.TryParse(jpInterface.GetDefault(DEFAULTS_DATA, entry.Value.ToString(), ""), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                    {
                        SetControlValue(entry.Key, dValue);
                    }
                }
                btnDataSetAsDefault.Enabled = false;
                btnDataLoadDefault.Enabled = false;
            }
            // Loaded values can tick or untick the boxes that other controls depend on, so the
            // enabled states are recomputed. Apply is then enabled, because the controls now
            // differ from what was last saved.
            UpdateAvailableControls();
            HideShowAPCEdits();
            EnableApplyButton();
        }

        private void DisposeManagedResources()
        {
            // Disposes only the designer's component container. The option pointers and the fonts
            // are left to their owners.
            ReleaseComponents();
        }

        /// <summary>
        /// Reports whether the numeric-values box is ticked. The value is read live from the
        /// control, so it reflects the last state the user left it in, even after a cancel.
        /// </summary>
        public bool GetNumericValues()
        {
            bool Result;

            Result = chkNumericValues.Checked;

            // Keeps the form reachable until the checkbox has been read. Without it, the collector
            // could finalize the form while an unmanaged caller is still using its pointers.
            GC.KeepAlive(this);
            return Result;
        }

        /// <summary>
        /// Returns the stored font object itself, not a copy. The caller should not dispose it
        /// while the dialog might still use it.
        /// </summary>
        public Font GetTitlesFont()
        {
            Font Result;

            Result = gTitlesFont;

            return Result;
        }

        /// <summary>
        /// Like the titles font, this returns the field itself, which can be null if no footnote
        /// font was ever assigned.
        /// </summary>
        public Font GetFootnoteFOnt()
        {
            Font Result;

            Result = gFootNoteFont;

            return Result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void ReleaseComponents()
        {
            // The designer only creates components when the form has non-visual parts, so it can
            // be null here.
            if (!(components == null))
            {
                components.Dispose();
            };

            // Keeps the form alive until components.Dispose has finished. The other methods use
            // the same pattern so the form cannot be collected in the middle of a call.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Called whenever a setting changes, so that Apply becomes available only after something
        /// has been edited.
        /// </summary>
        private void EnableApplyButton()
        {
            btnApply.Enabled = true;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes the decimal separator choice straight into the shared output options, so the
        /// change is committed when this check runs, not later.
        /// </summary>
        private unsafe bool GeneralTabOK()
        {
            bool Result;

            // Starts false so it matches the convention of the other tab checks. This tab has
            // nothing that can fail validation, so the method always returns true once the
            // separator is stored.
            Result = false;

            if (rdoDecSepPeriod.Checked)
            {
                // The setting is stored as 0 when the period radio button is checked and 1 for
                // anything else. If neither radio button is checked, the comma value 1 is written.
                Module1.SetOutputOption(gOptions, OutputDisplayOptions.OutputOption.ssoDecSep, 0);
            }
            else
            {
                Module1.SetOutputOption(gOptions, OutputDisplayOptions.OutputOption.ssoDecSep, 1);
            };

            Result = true;

            GC.KeepAlive(this);
            return Result;
        }

        /*   help and default settings  */
        /*  34  */
        private void OnHelpClick()
        {

            // Help topic 34 covers this dialog.
            Module1.LoadHelpPage(HelpPages.OutputOptions);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the Graph and Data tabs have default buttons. Any other tab value leaves every
        /// button unchanged. This method only ever enables the buttons and never disables them.
        /// </summary>
        private void EnableDefaultButtons(OutputOptionsTab tab)
        {
            switch (tab)
            {
                case OutputOptionsTab.Graph:
                    btnGraphSetAsDefault.Enabled = true;
                    btnGraphLoadDefault.Enabled = true;

                    break;

                case OutputOptionsTab.Data:
                    btnDataSetAsDefault.Enabled = true;
                    btnDataLoadDefault.Enabled = true;

                    break;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Accepts any index from -1, which clears the selection, up to Count - 1. Anything outside
        /// that range is ignored and the current selection is kept. For example, with 3 items, -1,
        /// 0, 1 and 2 are applied, while 3 or -2 leave the box unchanged.
        /// </summary>
        private void SetComboSelectedIndex(ComboBox ddl, int iNewSelectedIndex)
        {
            int iNumItems;

            iNumItems = ddl.Items.Count;

            // The single & evaluates both bounds every time. With no items, Count - 1 is -1, so
            // only -1 gets through. This avoids the ArgumentOutOfRangeException that SelectedIndex
            // throws for indexes out of range.
            if (iNewSelectedIndex >= -1 & iNewSelectedIndex <= iNumItems - 1)
            {
                ddl.SelectedIndex = iNewSelectedIndex;
            };

            GC.KeepAlive(this);
        }
    }
}

namespace joinpoint_MS
{
    /// <summary>
    /// Picks which default buttons and which map SetDefaults, LoadDefaults and EnableDefaultButtons
    /// act on. SetDefaults and LoadDefaults treat any value other than Graph as Data.
    /// </summary>
    public enum OutputOptionsTab
    {
        Graph,
        Data
    }

    /// <summary>
    /// Picks which of the three font fields ChangeFont starts from and replaces.
    /// </summary>
    public enum FontType
    {
        Titles,
        Footnotes,
        Legend
    }
}
