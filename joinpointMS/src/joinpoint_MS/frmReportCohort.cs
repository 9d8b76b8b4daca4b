/*
 * Builds a ReportViewer report of joinpoint regression results, or of a session's settings alone,
 * from native session and calculation state. The handler constructor copies the caller's chart and
 * wires graph and display managers to it, while the session constructor keeps only the session
 * pointer. Callers set the selection state, session-print flag and title through the setters
 * before the form loads, because frmReportCohort_Load reads them then. Load creates a data list
 * for each chosen section, fills them through AddSessionInfo, AddCohorts (which calls
 * AddModelResults and AddModelSelection per cohort), AddGraphImage and AddGraphSeries, and binds
 * each list to the embedded report by data set name.
 */
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace joinpoint_MS
{
    public partial class frmReportCohort : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in InitializeComponent with the embedded CohortBase.rdlc report and ten
        /// predeclared data sources, eight of them named.
        /// </summary>
        private ReportViewer reportViewer1;
        private IContainer components;

        /// <summary>
        /// When true, Load fills only the session info and by-variable lists and asks no print
        /// option, so no results, graph or handler are touched; set through SetSessionPrint.
        /// </summary>
        private bool gbSessionPrint = false;
        /// <summary>
        /// True only when VAR_DELAY is 1 and VAR_DELAY_TYPE is 2, both read from the handler in the
        /// first constructor.
        /// </summary>
        private bool gbDelay = false;
        /// <summary>
        /// True when VAR_MODEL_TYPE is anything but 0.
        /// </summary>
        private bool gbJCRRun = false;

        /// <summary>
        /// All selection state starts at 0 and stays there until the matching setter is called, so
        /// a report built without those calls uses cohort 0 and 0 joinpoints.
        /// </summary>
        private int giCurrentCohort = 0;
        /// <summary>
        /// Selects the model printed when the Models option is mCurrentModel, and keys the graph
        /// image and graph series rows.
        /// </summary>
        private int giCurrentJP = 0;
        private int giBestFitJP = 0;

        /// <summary>
        /// These three values are stamped on every row added to every data list, alongside the
        /// cohort index and joinpoint count.
        /// </summary>
        private int giComparisonCohort = 0;
        private int giComparisonJP = 0;
        private int giComparisonRelationship = 0;
        private int giComparisonActualCohortIndex = 0;

        /// <summary>
        /// Set together by SetDelayAdjDataDisplayOption.
        /// </summary>
        private bool gbDisplayPrimary = false;
        private bool gbDisplaySecondary = false;

        private int giCurrentNonDelayJP = 0;
        /// <summary>
        /// Six entries (indexes 0 to 5) from the handler constructor; the session constructor
        /// leaves it null.
        /// </summary>
        private int[] gaiCurrentJP;

        /// <summary>
        /// Wired in the handler constructor to the graph manager and the handler.
        /// </summary>
        private jpOutputDisplayManager gpOutputDisplayManager;
        /// <summary>
        /// Raw pointers into native state that this form does not free in Dispose, so whoever
        /// supplies them keeps ownership.
        /// </summary>
        private unsafe jpPrintOptions* gpPrintOptions;
        /// <summary>
        /// Non-null only after the handler constructor; Load then reads the session through it, and
        /// AddCohorts reads each cohort's results from it.
        /// </summary>
        private unsafe jpCalcHandler* gpHandler;
        /// <summary>
        /// Set only by the session constructor; Load falls back to it when gpHandler is null.
        /// </summary>
        private unsafe jpSession* gpSession;


        /// <summary>
        /// These three lists are created on every Load, whatever the print options.
        /// </summary>
        private ReportDataSources.Session_Info_Main m_session_info;
        private ReportDataSources.Session_ByVars_Main m_session_by_vars;
        private ReportDataSources.Cohort_List_Main m_cohorts;
        /// <summary>
        /// Starts empty in both constructors; Load appends it to the window caption.
        /// </summary>
        private String gsReportTitle;
        /// <summary>
        /// The form's own serialized copy of the caller's chart, so resizing it for the image
        /// leaves the caller's chart as it was.
        /// </summary>
        private Chart gReportGraph;
        /// <summary>
        /// Bound to gReportGraph and the handler; disposed first in Dispose.
        /// </summary>
        private jpOutputGraphManager jpGraphManager;

        /// <summary>
        /// Each list from here down stays null unless Load creates it for a chosen section, and a
        /// null list is bound as a null data set value.
        /// </summary>
        private ReportDataSources.DataPoints m_datapoints;
        private ReportDataSources.GraphImageList m_graph_images;
        private ReportDataSources.Series_DataPoints m_graph_series;

        /// <summary>
        /// The same observations as m_datapoints but as formatted strings with cohort labels;
        /// created and filled together with m_datapoints.
        /// </summary>
        private ReportDataSources.DataPoints_String m_datapoints_string;

        /// <summary>
        /// Created as a group when model estimates are printed; AddModelResults tests only
        /// m_model_est_model_statistics_table and then fills the rest of the group.
        /// </summary>
        private ReportDataSources.ModelEst_ModelStatistics_List m_model_est_model_statistics_table;
        /// <summary>
        /// The jump model and comparability ratio lists are created together when the jump model
        /// section is chosen.
        /// </summary>
        private ReportDataSources.ModelEst_JumpModel_List m_model_est_jump_model_table;
        private ReportDataSources.ModelEst_CompRatio_List m_model_est_comp_ratio_table;
        private ReportDataSources.ModelEst_EstimatedJP_List m_model_est_model_estimated_jps_table;
        private ReportDataSources.ModelEst_StndParam_List m_model_est_stnd_param_table;
        private ReportDataSources.ModelEst_GenParam_List m_model_est_gen_param_table;
        private ReportDataSources.ModelEst_CorrMatrixBeta_List m_model_est_corr_matrix_table;
        /// <summary>
        /// The second correlation and covariance lists, like the comparison lists below, have no
        /// assignment in this class, so Load binds their data sets with a null value.
        /// </summary>
        private ReportDataSources.ModelEst_CorrMatrixBeta_List m_model_est_corr_matrix_table_2;
        private ReportDataSources.ModelEst_CovarMatrixBeta_List m_model_est_covar_matrix_table;
        private ReportDataSources.ModelEst_CovarMatrixBeta_List m_model_est_covar_matrix_table_2;

        /// <summary>
        /// The estimated joinpoint, APC and AAPC lists are created as a group; AddModelResults
        /// tests only the APC list before filling all three.
        /// </summary>
        private ReportDataSources.Trend_EstJP_List m_trend_tab_estimated_jps_table;
        private ReportDataSources.Trend_APC_List m_trends_tab_apc_table;
        private ReportDataSources.Trend_AAPC_List m_trends_tab_aapc_table;
        private ReportDataSources.Trend_AAPC_Comp_List m_trends_tab_aapc_comp_table;

        /// <summary>
        /// This list and the BIC, permutation, data dependent and MADWD lists below are created
        /// together when permutation tests are printed, which is also the only case in which
        /// AddCohorts calls AddModelSelection.
        /// </summary>
        private ReportDataSources.ModelSelMeth_List m_model_sel_meth_tab_table;
        private ReportDataSources.ModelSelMeth_List m_model_sel_meth_tab_comp_table;

        private ReportDataSources.DDS_SelResults_List m_dds_sel_table;
        private ReportDataSources.DDS_SelResults_List m_dds_sel_comp_table;

        private ReportDataSources.Perm_TestNumJP_List m_perm_tab_test_num_jps_table;
        private ReportDataSources.Perm_TestNumJP_Comp_List m_perm_tab_test_num_jps_comp_table;

        private ReportDataSources.BIC_TestNumJP_List m_bic_tab_table;
        private ReportDataSources.BIC_TestNumJP_List m_bic_tab_comp_table;

        private ReportDataSources.MADWD_TestNumJP_List m_madwd_tab_table;
        private ReportDataSources.MADWD_TestNumJP_List m_madwd_tab_comp_table;

        private ReportDataSources.Comparison_Test_List m_comparison_test_table;
        

        /// <summary>
        /// A report of an output: the print options chosen in dlgPrintOptions, the output's
        /// handler, and a copy of its graph (the form owns and disposes the copy).
        /// </summary>
        public unsafe frmReportCohort(jpCalcHandler* pHandler, jpPrintOptions* pPrintOptions, Chart pGraph)
        {
            // Stays false until every step succeeds, so the finally block can tell a throw from a
            // normal finish.
            bool bOk = false;
            try
            {
                // Runs first so reportViewer1 exists before anything else touches the form.
                this.InitializeComponent();
                this.gpHandler = pHandler;
                this.gpPrintOptions = pPrintOptions;
                // Room for six indexes, read by SetCurrentJCRJP and SetCurrentJCRDelayJP.
                this.gaiCurrentJP = new int[6];
                this.gsReportTitle = "";
                // Any model type other than 0 counts as a JCR run.
                this.gbJCRRun = pHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) != 0;
                this.gbDelay = pHandler->getNumVar(jpSession.NumericVar.VAR_DELAY) == 1 && pHandler->getNumVar(jpSession.NumericVar.VAR_DELAY_TYPE) == 2;
                // The copy is made by saving the caller's chart through its serializer into memory
                // and loading that into a new chart.
                this.gReportGraph = new Chart();
                using (MemoryStream ms = new MemoryStream())
                {
                    pGraph.Serializer.Save(ms);
                    // Rewinds the stream, since Save leaves the position at the end and Load would
                    // otherwise read nothing.
                    ms.Position = 0;
                    this.gReportGraph.Serializer.Load(ms);
                }
                // The copy starts at the caller's size; AddGraphImage may replace it with the
                // chosen print size.
                this.gReportGraph.Size = pGraph.Size;
                // The graph manager works on the copy, not on the caller's chart.
                this.jpGraphManager = new jpOutputGraphManager();
                this.jpGraphManager.SetGraph(this.gReportGraph);
                this.jpGraphManager.SetCalcHandler(pHandler);
                // The display manager reaches the graph through the graph manager set on it here,
                // and reads results through the same handler.
                this.gpOutputDisplayManager = new jpOutputDisplayManager();
                this.gpOutputDisplayManager.SetOutputGraphManager(this.jpGraphManager);
                this.gpOutputDisplayManager.SetCalcHandler(pHandler);
                bOk = true;
            }
            finally
            {
                // Only on a throw: the base form is disposed and the exception still propagates to
                // the caller.
                if (!bOk)
                {
                    // Calls the base Dispose directly, so this class's own cleanup of the graph
                    // manager and chart copy is not run here.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// A report of a session's settings (PrintSession): no results, print options or graph.
        /// </summary>
        public unsafe frmReportCohort(jpSession* pSession)
        {
            // Handler, print options, graph, managers and gaiCurrentJP all stay null here; only
            // the session pointer and the title are set.
            this.InitializeComponent();
            this.gpSession = pSession;
            this.gsReportTitle = "";
        }

        public void SetBestFitJP(int iBestFitJP)
        {
            this.giBestFitJP = iBestFitJP;
        }

        /// <summary>
        /// Fills the report's data sets for the chosen sections, cohorts and models and hands
        /// them to the report by name.
        /// </summary>
        private unsafe void frmReportCohort_Load(object sender, EventArgs e)
        {
            // The handler's session is used when the form was built from a handler, otherwise the
            // session passed to the second constructor.
            jpSession* pSession = this.gpHandler != null ? jpCalcHandler.GetValuesPtr(this.gpHandler) : this.gpSession;

            this.m_session_info = new ReportDataSources.Session_Info_Main();
            this.m_session_by_vars = new ReportDataSources.Session_ByVars_Main();
            this.m_cohorts = new ReportDataSources.Cohort_List_Main();
            // Each section's lists are created only when its print option is on and this is not a
            // session print; the Add methods below test these lists or the same options before
            // writing.
            if (!this.gbSessionPrint && Module1.GetPrintGraph(this.gpPrintOptions))
            {
                this.m_graph_images = new ReportDataSources.GraphImageList();
                this.m_graph_series = new ReportDataSources.Series_DataPoints();
            }
            if (!this.gbSessionPrint && Module1.GetPrintData(this.gpPrintOptions))
            {
                this.m_datapoints = new ReportDataSources.DataPoints();
                this.m_datapoints_string = new ReportDataSources.DataPoints_String();
            }
            // Model estimates create six lists: fit statistics, estimated joinpoints, standard and
            // general parameters, and one correlation and one covariance matrix.
            if (!this.gbSessionPrint && Module1.GetPrintModelEstimates(this.gpPrintOptions))
            {
                this.m_model_est_gen_param_table = new ReportDataSources.ModelEst_GenParam_List();
                this.m_model_est_model_statistics_table = new ReportDataSources.ModelEst_ModelStatistics_List();
                this.m_model_est_model_estimated_jps_table = new ReportDataSources.ModelEst_EstimatedJP_List();
                this.m_model_est_stnd_param_table = new ReportDataSources.ModelEst_StndParam_List();
                this.m_model_est_corr_matrix_table = new ReportDataSources.ModelEst_CorrMatrixBeta_List();
                this.m_model_est_covar_matrix_table = new ReportDataSources.ModelEst_CovarMatrixBeta_List();
            }
            if (!this.gbSessionPrint && Module1.GetPrintTrends(this.gpPrintOptions))
            {
                this.m_trend_tab_estimated_jps_table = new ReportDataSources.Trend_EstJP_List();
                this.m_trends_tab_apc_table = new ReportDataSources.Trend_APC_List();
                this.m_trends_tab_aapc_table = new ReportDataSources.Trend_AAPC_List();
            }
            // The permutation option covers all five model selection lists, not only the
            // permutation test list.
            if (!this.gbSessionPrint && Module1.GetPrintPermutationTests(this.gpPrintOptions))
            {
                this.m_model_sel_meth_tab_table = new ReportDataSources.ModelSelMeth_List();
                this.m_bic_tab_table = new ReportDataSources.BIC_TestNumJP_List();
                this.m_perm_tab_test_num_jps_table = new ReportDataSources.Perm_TestNumJP_List();
                this.m_dds_sel_table = new ReportDataSources.DDS_SelResults_List();
                this.m_madwd_tab_table = new ReportDataSources.MADWD_TestNumJP_List();
            }
            if (!this.gbSessionPrint && Module1.GetPrintJumpModel(this.gpPrintOptions))
            {
                this.m_model_est_jump_model_table = new ReportDataSources.ModelEst_JumpModel_List();
                this.m_model_est_comp_ratio_table = new ReportDataSources.ModelEst_CompRatio_List();
            }

            // By-variable names are listed in every report, session print included.
            for (int iByVar = 0; iByVar < pSession->GetNumByVars(); iByVar++)
            {
                this.m_session_by_vars.AddSessionByVar(pSession->GetByVar(iByVar)->GetNameString());
            }
            // A session print always includes the session settings; a results report includes them
            // only when that option is chosen.
            if (this.gbSessionPrint || Module1.GetPrintSessionInfo(this.gpPrintOptions))
            {
                this.AddSessionInfo(pSession);
            }
            // Cohort results and graph need the handler, so they are skipped for a session print.
            if (!this.gbSessionPrint)
            {
                this.AddCohorts(pSession);
                // The graph lists were created under this same option, so they are non-null here.
                if (Module1.GetPrintGraph(this.gpPrintOptions))
                {
                    this.AddGraphImage();
                    this.AddGraphSeries();
                }
            }

            // Each data set of the report (CohortBase.rdlc) by name; a section not chosen has none.
            Dictionary<string, object> dictDataSets = new Dictionary<string, object>
            {
                { "SessionInfo", this.m_session_info.GetSessionInfo() },
                { "SessionByVars", this.m_session_by_vars.GetByVars() },
                { "CohortMainIDs", this.m_cohorts.GetCohortList() },
                { "GraphImages", this.m_graph_images?.GetImageList() },
                { "GraphSeries", this.m_graph_series?.GetSeriesDataPoints() },
                { "DataPoints", this.m_datapoints?.GetDataPoints() },
                { "DataPointStringValues", this.m_datapoints_string?.GetDataPoints() },
                { "ModelEstModelStatistics", this.m_model_est_model_statistics_table?.GetModelStatPoints() },
                { "ModelEstJumpModel", this.m_model_est_jump_model_table?.GetJumpModelPoints() },
                { "ModelEstCompRatio", this.m_model_est_comp_ratio_table?.GetCompRatioPoints() },
                { "ModelEstEstimatedJPs", this.m_model_est_model_estimated_jps_table?.GetEstJPPoints() },
                { "ModelEstStandardParam", this.m_model_est_stnd_param_table?.GetStndParameterPoints() },
                { "ModelEstGeneralParam", this.m_model_est_gen_param_table?.GetGenParameterPoints() },
                { "ModelEstCorrMatrix", this.m_model_est_corr_matrix_table?.GetCorrMatrixPoints() },
                { "ModelEstCorrMatrix2", this.m_model_est_corr_matrix_table_2?.GetCorrMatrixPoints() },
                { "ModelEstCovarMatrix", this.m_model_est_covar_matrix_table?.GetCovarMatrixPoints() },
                { "ModelEstCovarMatrix2", this.m_model_est_covar_matrix_table_2?.GetCovarMatrixPoints() },
                { "TrendEstimatedJPs", this.m_trend_tab_estimated_jps_table?.GetTrendEstJPPoints() },
                { "TrendAPC", this.m_trends_tab_apc_table?.GetTrendAPCItems() },
                { "TrendAAPC", this.m_trends_tab_aapc_table?.GetTrendAAPCItems() },
                { "TrendAAPCComp", this.m_trends_tab_aapc_comp_table?.GetTrendAAPCCompItems() },
                { "ModelSelMethod", this.m_model_sel_meth_tab_table?.GetModelSelectionMethodItems() },
                { "ModelSelMethodComp", this.m_model_sel_meth_tab_comp_table?.GetModelSelectionMethodItems() },
                { "DDSSelResults", this.m_dds_sel_table?.GetDDSSelResultsItems() },
                { "DDSSelResultsComp", this.m_dds_sel_comp_table?.GetDDSSelResultsItems() },
                { "PermTestNumJPs", this.m_perm_tab_test_num_jps_table?.GetPermTestNumJPItems() },
                { "PermTestNumJPsComp", this.m_perm_tab_test_num_jps_comp_table?.GetPermTestNumJPCompItems() },
                { "BICTestNumJPs", this.m_bic_tab_table?.GetBICTestNumJPItems() },
                { "BICTestNumJPsComp", this.m_bic_tab_comp_table?.GetBICTestNumJPItems() },
                { "MADWDTestNumJPs", this.m_madwd_tab_table?.GetMADWDTestNumJPItems() },
                { "MADWDTestNumJPsComp", this.m_madwd_tab_comp_table?.GetMADWDTestNumJPItems() },
                { "ComparisonTest", this.m_comparison_test_table?.GetComparisonTestItems() }
            };
            // Designer-declared sources with a matching name receive the list, and the name is
            // removed so the next loop does not add it twice. For example "DataPoints" is declared
            // in InitializeComponent and is reused, while "TrendAPC" is not and gets a new source.
            // The two unnamed designer sources are skipped.
            foreach (ReportDataSource ds in this.reportViewer1.LocalReport.DataSources)
            {
                if (ds.Name != null && dictDataSets.ContainsKey(ds.Name))
                {
                    ds.Value = dictDataSets[ds.Name];
                    dictDataSets.Remove(ds.Name);
                }
            }
            // Whatever names remain are added as new sources, a null list included.
            foreach (KeyValuePair<string, object> dataSet in dictDataSets)
            {
                ReportDataSource ds = new ReportDataSource();
                ds.Name = dataSet.Key;
                ds.Value = dataSet.Value;
                this.reportViewer1.LocalReport.DataSources.Add(ds);
            }
            // With no SetTitle call the caption ends in "Report Viewer - " and nothing after it.
            this.Text = "Report Viewer - " + this.gsReportTitle;
            this.reportViewer1.RefreshReport();
            // Keeps the form reachable until the report has been refreshed.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The cohorts and models printed: the current cohort or every cohort the run used, and
        /// the current model, the final selected one, or all of them.
        /// </summary>
        private unsafe void AddCohorts(jpSession* pSession)
        {
            // One string array per cohort, holding that cohort's value of each by-variable in
            // by-variable order.
            List<string[]> vCohorts = pSession->GetCohorts();
            List<bool> vbUse = pSession->GetUseCohorts();
            jpPrintOptions.Models eModels = Module1.GetPrintModels(this.gpPrintOptions);

            for (int i = 0; i < vCohorts.Count; i++)
            {
                // With the all-cohorts option, a cohort is printed when the use list is empty or
                // its flag is true, and an index past the end of the list counts as unused. For
                // example flags [true, false] over three cohorts print only cohort 0. With any
                // other option, only giCurrentCohort is printed.
                bool bPrinted = Module1.GetPrintCohortSelection(this.gpPrintOptions) == jpPrintOptions.CohortSelection.csAllCohorts ? (vbUse.Count == 0 || (i < vbUse.Count && vbUse[i])) : i == this.giCurrentCohort;
                if (bPrinted)
                {
                    List<string> lstLabels = new List<string>();
                    // Each value is turned into its label by the by-variable at the same position;
                    // labels "Male" and "White" join to "Male - White".
                    for (int iByVar = 0; iByVar < vCohorts[i].Length; iByVar++)
                    {
                        lstLabels.Add(pSession->GetByVar(iByVar)->GetLabelOfValue(vCohorts[i][iByVar]));
                    }
                    // A session with no by-variables has no labels, so its single cohort is named
                    // "All Data".
                    string sCohort = lstLabels.Count == 0 ? "All Data" : string.Join(" - ", lstLabels.ToArray());
                    jpCalcData.Cohort pCohort = this.gpHandler->GetCohort(i);
                    // A null cohort gets a row under its bare name and a failed one gets its error
                    // appended; both rows have joinpoint count 0 and no further results.
                    if (pCohort == null || pCohort.Error != null)
                    {
                        // A cohort that did not run or failed is listed without results.
                        this.m_cohorts.AddCohort(i, 0, this.giComparisonCohort, this.giComparisonJP, this.giComparisonRelationship, pCohort == null ? sCohort : sCohort + ": " + pCohort.Error);
                        continue;
                    }
                    // The models printed are every model, the one with giCurrentJP joinpoints
                    // (mCurrentModel), or the one with the cohort's best-fit count. When no model
                    // has the requested count the list stays empty and the cohort gets no cohort
                    // row, though its selection tables are still added.
                    List<jpTable.Model> lstModels = new List<jpTable.Model>();
                    if (eModels == jpPrintOptions.Models.mAllModels)
                    {
                        lstModels.AddRange(pCohort.Models);
                    }
                    else if (pCohort.GetModelWithJoinpoints(eModels == jpPrintOptions.Models.mCurrentModel ? this.giCurrentJP : pCohort.BestFitJoinpoints) != null)
                    {
                        lstModels.Add(pCohort.GetModelWithJoinpoints(eModels == jpPrintOptions.Models.mCurrentModel ? this.giCurrentJP : pCohort.BestFitJoinpoints));
                    }
                    // Each printed model adds its own cohort row, keyed by its joinpoint count, so
                    // one cohort can appear once per model.
                    foreach (jpTable.Model model in lstModels)
                    {
                        this.m_cohorts.AddCohort(i, model.NumJoinpoints, this.giComparisonCohort, this.giComparisonJP, this.giComparisonRelationship, sCohort);
                        this.AddModelResults(pSession, i, sCohort, lstLabels, pCohort, model);
                    }
                    // Selection results are added once per cohort, not once per model.
                    if (Module1.GetPrintPermutationTests(this.gpPrintOptions))
                    {
                        this.AddModelSelection(i, sCohort, pCohort);
                    }
                }
            }
        }

        /// <summary>
        /// The graph shown for the current cohort, as a PNG image, at the high-resolution size
        /// when one was chosen, with its footnote.
        /// </summary>
        private unsafe void AddGraphImage()
        {
            // The chosen print size replaces the chart copy's size only when the size flag is set
            // and both sides are positive; otherwise the caller's size is kept.
            if (Module1.GetPrintGraphSizeSet(this.gpPrintOptions) && Module1.GetPrintGraphWidth(this.gpPrintOptions) > 0 && Module1.GetPrintGraphHeight(this.gpPrintOptions) > 0)
            {
                this.gReportGraph.Size = new System.Drawing.Size(Module1.GetPrintGraphWidth(this.gpPrintOptions), Module1.GetPrintGraphHeight(this.gpPrintOptions));
            }
            using (MemoryStream ms = new MemoryStream())
            {
                // Only the graph as currently drawn is rendered, so there is one image keyed by
                // the current cohort and joinpoint count even when several cohorts are printed.
                this.gReportGraph.SaveImage(ms, ChartImageFormat.Png);
                // The second chart title, when the chart has at least two, becomes the image's
                // footnote; otherwise the footnote is empty.
                this.m_graph_images.AddImage(this.giCurrentCohort, this.giCurrentJP, this.giComparisonCohort, this.giComparisonJP, this.giComparisonRelationship, ms.ToArray(),
                    this.gReportGraph.Titles.Count > 1 ? this.gReportGraph.Titles[1].Text : "", "");
            }
        }

        /// <summary>
        /// The graph's points, every series as drawn.
        /// </summary>
        private void AddGraphSeries()
        {
            // The bounds of every series' points, in whole numbers, give the report's axes.
            double dMinX = double.MaxValue, dMaxX = double.MinValue, dMinY = double.MaxValue, dMaxY = double.MinValue;
            // Only the first Y value of each point is used, both for the bounds and for the rows.
            foreach (Series series in this.gReportGraph.Series)
            {
                foreach (DataPoint point in series.Points)
                {
                    dMinX = Math.Min(dMinX, point.XValue);
                    dMaxX = Math.Max(dMaxX, point.XValue);
                    dMinY = Math.Min(dMinY, point.YValues[0]);
                    dMaxY = Math.Max(dMaxY, point.YValues[0]);
                }
            }
            // When the chart has no points, the bounds keep their starting extremes and this loop
            // adds nothing, so those values are never converted.
            foreach (Series series in this.gReportGraph.Series)
            {
                foreach (DataPoint point in series.Points)
                {
                    // The bounds are widened outward to whole numbers: X from 1975.5 to 2019.2
                    // gives axis limits 1975 and 2020. Each row carries the series color as an
                    // ARGB integer.
                    this.m_graph_series.AddSeriesDataPoint(this.giCurrentCohort, this.giCurrentJP, series.Name, point.XValue, point.YValues[0], series.Color.ToArgb(),
                        (int)Math.Floor(dMinX), (int)Math.Ceiling(dMaxX), (int)Math.Floor(dMinY), (int)Math.Ceiling(dMaxY));
                }
            }
        }

        /// <summary>A value as printed: empty when it is not a number.</summary>
        private static string Num(double dValue, string sFormat)
        {
            // The format string applies only to finite values; NaN and either infinity print as an
            // empty string.
            return double.IsNaN(dValue) || double.IsInfinity(dValue) ? "" : dValue.ToString(sFormat);
        }

        private static string JPName(int iJoinpoints)
        {
            // Only exactly 1 takes the singular: 0 gives "0 Joinpoints", 1 gives "1 Joinpoint".
            return iJoinpoints + (iJoinpoints == 1 ? " Joinpoint" : " Joinpoints");
        }

        /// <summary>
        /// One model of a printed cohort, for the chosen sections: its data with the modelled
        /// values (Data), its fit, joinpoints, parameters and their covariance (Model Estimates),
        /// and its joinpoints, APCs and AAPCs (Trends).
        /// </summary>
        private unsafe void AddModelResults(jpSession* pSession, int iCohort, string sCohort, List<string> lstLabels, jpCalcData.Cohort pCohort, jpTable.Model model)
        {
            // The joinpoint count keys every row this model adds, next to the cohort index.
            int k = model.NumJoinpoints;
            int iC = this.giComparisonCohort, iCJ = this.giComparisonJP, iR = this.giComparisonRelationship;
            if (this.m_datapoints != null)
            {
                // One row per observation, in both the numeric and the string list.
                for (int o = 0; o < pCohort.X.Length; o++)
                {
                    // Without standard errors the SE is NaN, which Num prints as empty.
                    double dSE = pCohort.SE != null ? pCohort.SE[o] : double.NaN;
                    // An observation is marked "^" only when a joinpoint estimate equals its X
                    // exactly; an estimate of 1990 marks X = 1990, while 1990.4 marks nothing.
                    string sJP = Array.Exists(model.Joinpoints, jp => jp.Estimate == pCohort.X[o]) ? "^" : "";
                    this.m_datapoints.AddDataPoint(iCohort, k, pCohort.X[o], pCohort.Y[o], model.Fitted[o], sJP, double.NaN);
                    // The first three cohort labels fill their own columns, and a missing one
                    // prints as empty; the trailing empty strings fill columns this report leaves
                    // blank.
                    this.m_datapoints_string.AddDataPoint(iCohort, k, iC, iCJ, iR, lstLabels.Count > 0 ? lstLabels[0] : "", lstLabels.Count > 1 ? lstLabels[1] : "", lstLabels.Count > 2 ? lstLabels[2] : "", sCohort,
                        Num(pCohort.X[o], "0.###"), Num(pCohort.Y[o], "0.####"), Num(dSE, "0.####"), Num(model.Fitted[o], "0.####"), sJP, "", "", "", "", "", "", "", "", "", "", "");
                }
            }
            if (this.m_model_est_model_statistics_table != null)
            {
                this.m_model_est_model_statistics_table.AddModelStatisticItem(iCohort, k, iC, iCJ, iR, sCohort, k.ToString(), pCohort.X.Length.ToString(), model.NumParameters.ToString(), model.DF.ToString(),
                    Num(model.SSE, "0.000000"), Num(model.MSE, "0.000000"), Num(model.Autocorrelation, "0.0000"));
                // Joinpoints are numbered from 1 in the order the model holds them.
                for (int j = 0; j < model.Joinpoints.Length; j++)
                {
                    this.m_model_est_model_estimated_jps_table.AddEstJPItem(iCohort, k, iC, iCJ, iR, sCohort, (j + 1).ToString(), Num(model.Joinpoints[j].Estimate, "0.###"), Num(model.Joinpoints[j].Lower, "0.###"), Num(model.Joinpoints[j].Upper, "0.###"));
                }
                // Standard parameters are named by their position through CoefficientName.
                for (int p = 0; p < model.Coefficients.Length; p++)
                {
                    jpBetaCoefficient b = model.Coefficients[p];
                    this.m_model_est_stnd_param_table.AddStndParamItem(iCohort, k, iC, iCJ, iR, sCohort, jpTable.Model.CoefficientName(p), Num(b.Estimate, "0.000000"), Num(b.StdError, "0.000000"), Num(b.TStatistic, "0.0000"), Num(b.PValue, "0.0000"));
                }
                // The general parameterization: each segment's own intercept and slope. Segment s
                // has intercept b0 - sum(delta_j tau_j) and slope b1 + sum(delta_j) over the
                // joinpoints j before it; the intercept's variance is a'Ca for that combination a.
                int n = model.Coefficients.Length;
                // The APC significance level is used as the alpha for the intercepts built below.
                double dAlpha = pSession->GetNumVarValue(jpSession.NumericVar.nvAPCSigLevel);
                for (int iSeg = 0; iSeg < model.Segments.Length; iSeg++)
                {
                    // The index layout assumes the intercept at 0, the first slope at 1 and
                    // joinpoint j's slope change at 2 + j. For segment 2 with a joinpoint at 1990
                    // this gives a = [1, 0, -1990, 0, ...], so the estimate is b0 - 1990 * delta1.
                    double[] a = new double[n];
                    a[0] = 1.0;
                    for (int j = 0; j < iSeg && j < model.Joinpoints.Length; j++)
                    {
                        a[2 + j] = -model.Joinpoints[j].Estimate;
                    }
                    double dEstimate = 0.0, dVariance = 0.0;
                    for (int p = 0; p < n; p++)
                    {
                        dEstimate += a[p] * model.Coefficients[p].Estimate;
                        for (int q = 0; q < n; q++)
                        {
                            // Accumulates the variance a'Ca over every pair of parameters.
                            dVariance += a[p] * model.Covariance[p, q] * a[q];
                        }
                    }
                    // A variance pushed just below zero by rounding is clamped to 0 so the square
                    // root is not NaN.
                    jpBetaCoefficient intercept = jpBetaCoefficient.Make(dEstimate, Math.Sqrt(Math.Max(0.0, dVariance)), model.DF, dAlpha);
                    // The segment's slope is taken as it is held by the segment, with no
                    // recombination here.
                    jpBetaCoefficient slope = model.Segments[iSeg].Slope;
                    this.m_model_est_gen_param_table.AddGenParamItem(iCohort, k, iC, iCJ, iR, sCohort, "Intercept " + (iSeg + 1), Num(intercept.Estimate, "0.000000"), Num(intercept.StdError, "0.000000"), Num(intercept.TStatistic, "0.0000"), Num(intercept.PValue, "0.0000"));
                    this.m_model_est_gen_param_table.AddGenParamItem(iCohort, k, iC, iCJ, iR, sCohort, "Slope " + (iSeg + 1), Num(slope.Estimate, "0.000000"), Num(slope.StdError, "0.000000"), Num(slope.TStatistic, "0.0000"), Num(slope.PValue, "0.0000"));
                }
                // The covariance and correlation of the parameters: column 0 is the intercept,
                // columns 1..10 the slope parameters.
                for (int p = 0; p < n; p++)
                {
                    // Eleven columns are always filled; columns at or past the number of
                    // parameters are blank.
                    string[] asCov = new string[11], asCorr = new string[11];
                    for (int q = 0; q < 11; q++)
                    {
                        asCov[q] = q < n ? Num(model.Covariance[p, q], "0.000000") : "";
                        // Correlation is the covariance over the square root of the two variances:
                        // covariance 0.5 with variances 1 and 4 gives 0.5 / 2 = 0.25. A zero
                        // variance gives NaN or infinity, which prints as empty.
                        asCorr[q] = q < n ? Num(model.Covariance[p, q] / Math.Sqrt(model.Covariance[p, p] * model.Covariance[q, q]), "0.0000") : "";
                    }
                    // Column 0 is passed first, then nine empty strings for the report columns
                    // between it and the slope columns, then columns 1 to 10.
                    this.m_model_est_covar_matrix_table.AddCovarMatrixBetaItem(iCohort, k, iC, iCJ, iR, sCohort, jpTable.Model.CoefficientName(p), asCov[0], "", "", "", "", "", "", "", "", "",
                        asCov[1], asCov[2], asCov[3], asCov[4], asCov[5], asCov[6], asCov[7], asCov[8], asCov[9], asCov[10]);
                    this.m_model_est_corr_matrix_table.AddCorrMatrixBetaItem(iCohort, k, iC, iCJ, iR, sCohort, jpTable.Model.CoefficientName(p), asCorr[0], "", "", "", "", "", "", "", "", "",
                        asCorr[1], asCorr[2], asCorr[3], asCorr[4], asCorr[5], asCorr[6], asCorr[7], asCorr[8], asCorr[9], asCorr[10]);
                }
            }
            // Jump rows need the jump coefficient to be present; Jump and CompRatio are then read
            // through Value with no test of their own.
            if (this.m_model_est_jump_model_table != null && model.JumpCoefficient.HasValue)
            {
                // The jump at the jump location and the comparability ratio it implies.
                jpEstValue jump = model.Jump.Value, cr = model.CompRatio.Value;
                this.m_model_est_jump_model_table.AddJumpModelItem(iCohort, k, iC, iCJ, iR, sCohort, Num(model.JumpLocation, "0.###"), Num(jump.Estimate, "0.0000"), Num(jump.StdError, "0.0000"),
                    Num(model.JumpCoefficient.Value.TStatistic, "0.0000"), Num(jump.PValue, "0.0000"), Num(jump.Lower, "0.0000"), Num(jump.Upper, "0.0000"));
                // The ratio's variance is printed as the square of its standard error: 0.02 gives
                // 0.0004. Both rows take the jump coefficient's t statistic.
                this.m_model_est_comp_ratio_table.AddCompRatioItem(iCohort, k, iC, iCJ, iR, sCohort, Num(model.JumpLocation, "0.###"), Num(cr.Estimate, "0.0000"), Num(cr.StdError * cr.StdError, "0.000000"),
                    Num(model.JumpCoefficient.Value.TStatistic, "0.0000"), Num(cr.PValue, "0.0000"), Num(cr.Lower, "0.0000"), Num(cr.Upper, "0.0000"));
            }
            if (this.m_trends_tab_apc_table != null)
            {
                for (int j = 0; j < model.Joinpoints.Length; j++)
                {
                    this.m_trend_tab_estimated_jps_table.AddEstJPItem(iCohort, k, iC, iCJ, iR, sCohort, (j + 1).ToString(), Num(model.Joinpoints[j].Estimate, "0.###"), Num(model.Joinpoints[j].Lower, "0.###"), Num(model.Joinpoints[j].Upper, "0.###"));
                }
                // The alpha is inserted with the default number format, not through Num.
                string sAPCNote = "* Indicates that the APC is significantly different from zero at the alpha = " + pSession->GetNumVarValue(jpSession.NumericVar.nvAPCSigLevel) + " level.";
                for (int iSeg = 0; iSeg < model.Segments.Length; iSeg++)
                {
                    jpLineSegment seg = model.Segments[iSeg];
                    // An APC gets "*" when its significant flag is set; the t statistic is the
                    // segment slope's.
                    this.m_trends_tab_apc_table.AddTrendAPCItem(iCohort, k, iC, iCJ, iR, sCohort, (iSeg + 1).ToString(), Num(seg.Range.Start, "0.###"), Num(seg.Range.End, "0.###"),
                        Num(seg.APC.Estimate, "0.00") + (seg.APC.bSignificant ? "*" : ""), Num(seg.APC.Lower, "0.00"), Num(seg.APC.Upper, "0.00"), Num(seg.Slope.TStatistic, "0.0000"), Num(seg.APC.PValue, "0.0000"),
                        sAPCNote, "Test Statistic (t)", "P-Value");
                }
                // The same range settings supply the end-range lengths for the AAPC labels.
                jpAAPCRanges* pRanges = pSession->GetAAPCRanges();
                string sAAPCNote = "* Indicates that the AAPC is significantly different from zero at the alpha = " + pSession->GetNumVarValue(jpSession.NumericVar.nvAAPCSigLevel) + " level.";
                foreach (jpAAPCValue aapc in model.AAPCs)
                {
                    string sRange = aapc.eRangeType == jpAAPCValue.RangeType.FullRange ? "Full Range" : aapc.eRangeType == jpAAPCValue.RangeType.Custom ? "Custom"
                        : "Last " + ((aapc.eRangeType == jpAAPCValue.RangeType.EndRange1 ? pRanges->iEndRange1 : pRanges->iEndRange2) + 1) + " Obs";
                    this.m_trends_tab_aapc_table.AddTrendAAPCItem(iCohort, k, iC, iCJ, iR, sCohort, sRange, Num(aapc.Range.Start, "0.###"), Num(aapc.Range.End, "0.###"),
                        Num(aapc.AAPC.Estimate, "0.00") + (aapc.AAPC.bSignificant ? "*" : ""), Num(aapc.AAPC.Lower, "0.00"), Num(aapc.AAPC.Upper, "0.00"), Num(aapc.TStatistic, "0.0000"), Num(aapc.AAPC.PValue, "0.0000"),
                        sAAPCNote, "Test Statistic", "P-Value");
                }
            }
        }

        /// <summary>
        /// How a printed cohort's final model was selected: the selection method, the criteria of
        /// every model, the permutation tests run, the data dependent choice and the MADWD check.
        /// </summary>
        private void AddModelSelection(int iCohort, string sCohort, jpCalcData.Cohort pCohort)
        {
            // The best-fit count keys every row here, except the BIC and MADWD rows, which use
            // each row's own count.
            int iBest = pCohort.BestFitJoinpoints;
            int iC = this.giComparisonCohort, iCJ = this.giComparisonJP, iR = this.giComparisonRelationship;
            jpTable.Model best = pCohort.BestModel;
            // The selection method row is added only when the cohort has a best model.
            if (best != null)
            {
                this.m_model_sel_meth_tab_table.AddModelSelectionMethodItem(iCohort, iBest, iC, iCJ, iR, sCohort, pCohort.SelectionMethod.ToString(), iBest.ToString(), pCohort.X.Length.ToString(),
                    best.NumParameters.ToString(), best.DF.ToString(), Num(best.SSE, "0.000000"), Num(best.BIC, "0.000000"), "", "Final selected model: " + JPName(iBest));
            }
            BasicJoinPTResults.Selection sel = pCohort.Selection;
            for (int i = 0; i < pCohort.Models.Count; i++)
            {
                jpTable.Model model = pCohort.Models[i];
                // Selection arrays are read by the model's position in the list; a position past
                // the end of BIC3 prints blanks, so with 5 models and 3 entries the last two
                // models have no BIC3, weight or WBIC.
                bool bSel = sel != null && i < sel.BIC3.Length;
                // The final selected model is the one whose joinpoint count equals the best-fit
                // count, and it alone gets "*".
                this.m_bic_tab_table.AddBICTestNumJPItem(iCohort, model.NumJoinpoints, iC, iCJ, iR, sCohort, JPName(model.NumJoinpoints), model.NumJoinpoints.ToString(), pCohort.X.Length.ToString(),
                    model.NumParameters.ToString(), model.DF.ToString(), Num(model.SSE, "0.000000"), Num(model.BIC, "0.000000"), bSel ? Num(sel.BIC3[i], "0.000000") : "",
                    bSel ? Num(sel.Weight[i], "0.0000") : "", bSel ? Num(sel.WBIC[i], "0.000000") : "", model.NumJoinpoints == iBest ? "*" : "",
                    "* Final selected model", pCohort.SelectionMethod.ToString());
            }
            // Data dependent results need both the selection data and the DataDependent method.
            if (sel != null && pCohort.SelectionMethod == jpSession.ModelSelection.DataDependent)
            {
                this.m_dds_sel_table.AddDDSSelResultsItem(iCohort, iBest, iC, iCJ, iR, sCohort, JPName(sel.BICModel), JPName(sel.BIC3Model), Num(sel.DeltaBIC, "0.0000"), Num(sel.DeltaBIC3, "0.0000"),
                    "", "", sel.ChosenMethod, JPName(sel.FinalModel), "",
                    double.IsNaN(sel.DValue) ? "" : "D = " + Num(sel.DValue, "0.0000") + " against the threshold " + sel.Threshold);
            }
            // MADWD rows get "*" when their joinpoint count equals the MADWD final model.
            if (pCohort.MADWD != null)
            {
                foreach (MDWDInfo.Row row in pCohort.MADWD.Rows)
                {
                    this.m_madwd_tab_table.AddMADWDTestNumJPItem(iCohort, row.Joinpoints, iC, iCJ, iR, sCohort, row.Model.ToString(), row.Joinpoints.ToString(), row.Segment1.ToString(), row.Segment2.ToString(),
                        Num(row.APCDifference, "0.0000"), Num(row.Psi, "0.0000"), row.Result, row.Joinpoints == pCohort.MADWD.FinalModel ? "*" : "", "* Final selected model");
                }
            }
            // One row per permutation test run, with a note only for a rejected null hypothesis.
            foreach (jpFTest test in pCohort.PermutationTests)
            {
                this.m_perm_tab_test_num_jps_table.AddPermTestNumJPItem(iCohort, iBest, iC, iCJ, iR, sCohort, test.iTest.ToString(), JPName(test.iNullJoinpoints), JPName(test.iAltJoinpoints),
                    test.iNumeratorDF.ToString(), test.iDenominatorDF.ToString(), test.iNumPermutations.ToString(), Num(test.PValue, "0.0000"), Num(test.Alpha, "0.0000"),
                    test.bRejected ? "Null hypothesis rejected" : "");
            }
        }

        private static unsafe string VarName(jpVariable* pVar)
        {
            // A missing variable prints as an empty name.
            return pVar == null ? "" : pVar->GetNameString();
        }

        /// <summary>
        /// The session's settings, as the "Session Parameters" section prints them.
        /// </summary>
        private unsafe void AddSessionInfo(jpSession* pSession)
        {
            jpAAPCRanges* pRanges = pSession->GetAAPCRanges();
            List<string> lstByVars = new List<string>();
            // At most three custom AAPC ranges are printed; unused slots stay empty, and ranges
            // past the third are left out.
            string[] asCustom = new string[3] { "", "", "" };
            for (int iByVar = 0; iByVar < pSession->GetNumByVars(); iByVar++)
            {
                lstByVars.Add(pSession->GetByVar(iByVar)->GetNameString());
            }
            // Each range prints as "start - end" with default number formatting.
            for (int i = 0; i < pRanges->iNumCustomRanges && i < 3; i++)
            {
                asCustom[i] = pRanges->adCustomStart[i] + " - " + pRanges->adCustomEnd[i];
            }
            // Arguments are positional and must stay in the order AddSessionInfo expects. Numeric
            // codes are turned into text here: nvMethod 1 is "Hudson's Method", anything else
            // "Grid Search"; nvAutoCorr 0, 1 or other selects uncorrelated, estimated or fixed at
            // phi; nvPermType 0, 1 or other selects Fixed, Curtailed or B-value; enabled end
            // ranges print plus one, as in the AAPC labels; and nvInterval 3 prints the interval
            // name instead of the number.
            this.m_session_info.AddSessionInfo(Application.ProductVersion, "", pSession->GetDataFileName(),
                ((jpSession.VarianceMethod)pSession->getNumVar(jpSession.NumericVar.nvVarianceMethod)).ToString(), "",
                ((jpSession.DepVarType)pSession->getNumVar(jpSession.NumericVar.DependentVariableType)).ToString(),
                VarName(pSession->GetVarOfRole(jpSession.jpVars.RateIndex)), VarName(pSession->GetVarOfRole(jpSession.jpVars.CountIndex)),
                VarName(pSession->GetVarOfRole(jpSession.jpVars.PopIndex)), VarName(pSession->GetVarOfRole(jpSession.jpVars.RateIndex)),
                VarName(pSession->GetVarOfRole(jpSession.jpVars.StdErrIndex)), string.Join(", ", lstByVars.ToArray()),
                VarName(pSession->GetVarOfRole(jpSession.jpVars.StdPopIndex)), VarName(pSession->GetVarOfRole(jpSession.jpVars.IndepIndex)),
                pSession->GetExcludedPoints().Count > 0 ? string.Join(", ", pSession->GetExcludedPoints().ToArray()) : "No",
                pSession->GetNumVarValue(jpSession.NumericVar.nvShift).ToString(),
                pSession->getNumVar(jpSession.NumericVar.nvLogTransform) != 0 ? "Log-linear" : "Linear",
                pSession->getNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS), pSession->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS),
                pSession->getNumVar(jpSession.NumericVar.nvMethod) == 1 ? "Hudson's Method" : "Grid Search",
                pSession->getNumVar(jpSession.NumericVar.nvAutoCorr) == 0 ? "Uncorrelated" : pSession->getNumVar(jpSession.NumericVar.nvAutoCorr) == 1 ? "Estimated from the data" : "Fixed: " + pSession->GetNumVarValue(jpSession.NumericVar.nvPhi),
                pSession->getNumVar(jpSession.NumericVar.nvNEnd).ToString(), pSession->getNumVar(jpSession.NumericVar.nvNBetween).ToString(),
                pSession->getNumVar(jpSession.NumericVar.nvNMidPoints).ToString(),
                ((jpSession.ModelSelection)pSession->getNumVar(jpSession.NumericVar.nvModelSelection)).ToString(),
                pSession->GetNumVarValue(jpSession.NumericVar.nvOverallAlpha).ToString(), pSession->getNumVar(jpSession.NumericVar.nvNumPermutations).ToString(),
                pSession->getNumVar(jpSession.NumericVar.nvPermType) == 0 ? "Fixed" : pSession->getNumVar(jpSession.NumericVar.nvPermType) == 1 ? "Curtailed" : "B-value",
                pSession->getNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON) == 1, "", "", lstByVars,
                pSession->getNumVar(jpSession.NumericVar.VAR_DELAY) == 1, pSession->getNumVar(jpSession.NumericVar.VAR_DELAY_TYPE).ToString(),
                pSession->getNumVar(jpSession.NumericVar.nvCIMethod) == 1 ? "Empirical Quantile" : "Parametric",
                pSession->getNumVar(jpSession.NumericVar.nvNumResamples).ToString(), pSession->GetNumVarValue(jpSession.NumericVar.nvRatesPerN).ToString(),
                ((jpSession.Delimiter)pSession->GetReadOption(jpSession.ReadOption.Delimiter)).ToString(),
                ((jpSession.MissingValue)pSession->GetReadOption(jpSession.ReadOption.MissingValue)).ToString(),
                pSession->GetReadOption(jpSession.ReadOption.HasHeaders) != 0 ? "Yes" : "No",
                pRanges->bUseFullRange, pRanges->bEndRange1 ? (pRanges->iEndRange1 + 1).ToString() : "", pRanges->bEndRange2 ? (pRanges->iEndRange2 + 1).ToString() : "",
                VarName(pSession->GetVarOfRole(jpSession.jpVars.DelayIndex)), VarName(pSession->GetVarOfRole(jpSession.jpVars.DelayStdErrIndex)),
                asCustom[0], asCustom[1], asCustom[2],
                pSession->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE).ToString(), pSession->GetNumVarValue(jpSession.NumericVar.nvJumpLocation).ToString(),
                pSession->GetNumVarValue(jpSession.NumericVar.nvCompRatio).ToString(), pSession->GetNumVarValue(jpSession.NumericVar.nvVarianceCompRatio).ToString(),
                pSession->GetNumVarValue(jpSession.NumericVar.nvPairwiseOverallSig).ToString(), pSession->getNumVar(jpSession.NumericVar.nvPairwiseMaxPerm).ToString(),
                pSession->getNumVar(jpSession.NumericVar.nvMADWD) != 0 ? "Yes" : "No",
                ((char)pSession->GetReadOption(jpSession.ReadOption.ThousandsSeparator)).ToString(), ((char)pSession->GetReadOption(jpSession.ReadOption.DecimalSeparator)).ToString(),
                pSession->getNumVar(jpSession.NumericVar.nvInterval) == 3 ? pSession->GetIntervalName() : pSession->getNumVar(jpSession.NumericVar.nvInterval).ToString());
        }

        /// <summary>
        /// Read when the form loads, so it must be called before the form is shown.
        /// </summary>
        public void SetCurrentCohort(int iCurrentCohort)
        {
            this.giCurrentCohort = iCurrentCohort;
        }

        /// <summary>
        /// Also read at load, both for the current-model choice and for the graph rows.
        /// </summary>
        public void SetCurrentJP(int iCurrentJP)
        {
            this.giCurrentJP = iCurrentJP;
        }


        public void SetCurrentNonDelayJP(int iCurrentNonDelayJP)
        {
            this.giCurrentNonDelayJP = iCurrentNonDelayJP;
        }

        /// <summary>
        /// gaiCurrentJP is never allocated in this class, so it must be assigned before this is
        /// called or the call throws. An index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public void SetCurrentJCRJP(int iJCRIndex, int iCurrentJP)
        {
            // An index from 0 to 5 is in range for a form from the handler constructor.
            this.gaiCurrentJP[iJCRIndex] = iCurrentJP;
        }

        /// <summary>
        /// Like the other comparison setters, this must be called before the form loads for the
        /// value to reach the rows.
        /// </summary>
        public void SetComparisonCohort(int iComparisonCohort)
        {
            this.giComparisonCohort = iComparisonCohort;
        }

        public void SetComparisonJP(int iComparisonJP)
        {
            this.giComparisonJP = iComparisonJP;
        }

        public void SetComparisonRelationship(int iComparisonRelationship)
        {
            this.giComparisonRelationship = iComparisonRelationship;
        }

        public void SetComparisonActualCohortIndex(int iComparisonActualCohortIndex)
        {
            this.giComparisonActualCohortIndex = iComparisonActualCohortIndex;
        }

        /// <summary>
        /// MarshalAs U1 passes each flag as a single byte, so a caller marshalling a four-byte BOOL
        /// would not line up.
        /// </summary>
        public void SetDelayAdjDataDisplayOption([MarshalAs(UnmanagedType.U1)] bool bDisplayPrimary, [MarshalAs(UnmanagedType.U1)] bool bDisplaySecondary)
        {
            this.gbDisplayPrimary = bDisplayPrimary;
            this.gbDisplaySecondary = bDisplaySecondary;
        }

        /// <summary>
        /// Writes into the same array as SetCurrentJCRJP, so a delay index and a JCR index that are
        /// equal overwrite each other's value.
        /// </summary>
        public void SetCurrentJCRDelayJP(int iJPIndex, int iCurrentJP)
        {
            this.gaiCurrentJP[iJPIndex] = iCurrentJP;
        }

        /// <summary>
        /// Must be set before the form loads; it decides which sections Load builds.
        /// </summary>
        public void SetSessionPrint([MarshalAs(UnmanagedType.U1)] bool bSessionPrint)
        {
            this.gbSessionPrint = bSessionPrint;
        }

        /// <summary>
        /// Read when the form loads, to build the caption.
        /// </summary>
        public void SetTitle(String sTitle)
        {
            this.gsReportTitle = sTitle;
        }


        /// <summary>
        /// Builds a title of the form "&lt;series name&gt;: N Joinpoint(s)", or "&lt;series
        /// name&gt;: Invalid Data" when the series has no joinpoints, in which case iJoinpointIndex
        /// is ignored. jpGraphManager must already be set, or this throws a NullReferenceException.
        /// </summary>
        public String GetJCRReportName(int iJCRIndex, [MarshalAs(UnmanagedType.U1)] bool bCohortHasJoinpoints, int iJoinpointIndex)
        {
            String name;
            String JP;

            // Both branches replace this value, so the empty string is never returned.
            name = "";

            if (!bCohortHasJoinpoints)
            {
                name = (jpGraphManager.GetJCRName(iJCRIndex) + ": Invalid Data");
            }
            else 
            {
                // The number is printed as given, with no range check.
                JP = iJoinpointIndex + " Joinpoint";

                // Only exactly 1 takes the singular, so 0 gives "0 Joinpoints", 1 gives "1
                // Joinpoint" and 2 gives "2 Joinpoints". Negative counts are not rejected and also
                // get the plural.
                if (iJoinpointIndex != 1)
                {
                    JP += "s";
                }

                name = jpGraphManager.GetJCRName(iJCRIndex) + ": " + JP;
            }

            // Keeps this form reachable until the name has been built, so the collector cannot
            // finalize it while the call is still running.
            GC.KeepAlive(this);

            return name;
        }

        /// <summary>
        /// Same title rules as GetJCRReportName, but the series name comes from the delay or
        /// non-delay name list, so the index must be valid for that list rather than the JCR list.
        /// </summary>
        public String GetJCRDelayReportName(int iJCRDelayIndex, [MarshalAs(UnmanagedType.U1)] bool bCohortHasJoinpoints, int iJoinpointIndex)
        {
            String name;
            String JP;

            name = "";

            if (!bCohortHasJoinpoints)
            {
                // A series with no joinpoints gets "Invalid Data", whatever the joinpoint index.
                name = (jpGraphManager.GetJCRDelayNonDelayName(iJCRDelayIndex) + ": Invalid Data");
            }
            else 
            {
                // Same singular and plural rule as in GetJCRReportName.
                JP = iJoinpointIndex + " Joinpoint";

                if (iJoinpointIndex != 1)
                {
                    JP += "s";
                }

                name = jpGraphManager.GetJCRDelayNonDelayName(iJCRDelayIndex) + ": " + JP;
            }

            GC.KeepAlive(this);
              
            return name;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on an explicit Dispose. From the finalizer, other
            // managed objects may already be finalized, so only the base class is told to clean
            // up.
            if (disposing)
            {
                try
                {
                    // The graph manager is released before the chart and the designer container.
                    // Each is null-checked because the form can be closed before they are created.
                    if (this.jpGraphManager != null)
                    {
                        this.jpGraphManager.Dispose();
                    }

                    if (this.gReportGraph != null)
                    {
                        this.gReportGraph.Dispose();
                    }

                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }

                    // Keeps the form reachable until each member has been disposed.
                    GC.KeepAlive(this);
                }
                finally
                {
                    // In a finally block, so the base form is still disposed when a member's
                    // Dispose throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource6 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource7 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource8 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource9 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource10 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            reportDataSource1.Name = "DataPoints";
            reportDataSource1.Value = null;
            reportDataSource2.Name = "GraphSeries";
            reportDataSource2.Value = null;
            reportDataSource3.Name = "SessionByVars";
            reportDataSource3.Value = null;
            reportDataSource4.Name = "CohortMainIDs";
            reportDataSource4.Value = null;
            reportDataSource5.Name = "GraphImages";
            reportDataSource5.Value = null;
            reportDataSource6.Name = "DataPointStringValues";
            reportDataSource6.Value = null;
            reportDataSource7.Name = "ModelEstGeneralParam";
            reportDataSource7.Value = null;
            reportDataSource8.Name = "SessionInfo";
            reportDataSource8.Value = null;
            reportDataSource9.Value = null;
            reportDataSource10.Value = null;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource5);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource6);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource7);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource8);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource9);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource10);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "CohortBase.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(689, 416);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.ReportError += new Microsoft.Reporting.WinForms.ReportErrorEventHandler(this.reportViewer1_ReportError);
            this.reportViewer1.Load += new System.EventHandler(this.reportViewer1_Load);
            // 
            // frmReportCohort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 416);
            this.Controls.Add(this.reportViewer1);
            this.Name = "frmReportCohort";
            this.ShowIcon = false;
            this.Text = "Report Viewer";
            this.Load += new System.EventHandler(this.frmReportCohort_Load);
            this.ResumeLayout(false);
       
        }

        #endregion

        private void bindingSrcBaseCohort_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void bindingSource1_CurrentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to reportViewer1.Load in InitializeComponent; its body does nothing, so the
        /// report's data is bound in frmReportCohort_Load instead.
        /// </summary>
        private void reportViewer1_Load(object sender, EventArgs e)
        {

        }

        private void bindingSrcGraph_CurrentChanged(object sender, EventArgs e)
        {

        }



        private void bindingSource1_CurrentChanged_1(object sender, EventArgs e)
        {

        }

        private void bindingSrcSessionInfo_CurrentChanged(object sender, EventArgs e)
        {

        }

 

        private void bindingSrcSessionByVars_CurrentChanged(object sender, EventArgs e)
        {

        }



        private void bindingSource1_CurrentChanged_2(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Wired to reportViewer1.ReportError in InitializeComponent; the handler leaves the event
        /// arguments unchanged.
        /// </summary>
        private void reportViewer1_ReportError(object sender, ReportErrorEventArgs e)
        {

        }



    }
}
