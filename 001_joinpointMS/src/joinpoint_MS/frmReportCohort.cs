using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace joinpoint_MS
{
    public partial class frmReportCohort : System.Windows.Forms.Form
    {
        private ReportViewer reportViewer1;
        private IContainer components;

        private bool gbSessionPrint = false;
        private bool gbDelay = false;
        private bool gbJCRRun = false;

        /// <summary>
        /// All selection state starts at 0 and stays there until the matching setter is called, so
        /// a report built without those calls uses cohort 0 and 0 joinpoints.
        /// </summary>
        private int giCurrentCohort = 0;
        private int giCurrentJP = 0;
        private int giBestFitJP = 0;

        private int giComparisonCohort = 0;
        private int giComparisonJP = 0;
        private int giComparisonRelationship = 0;
        private int giComparisonActualCohortIndex = 0;

        private bool gbDisplayPrimary = false;
        private bool gbDisplaySecondary = false;

        private int giCurrentNonDelayJP = 0;
        private int[] gaiCurrentJP;

        private jpOutputDisplayManager gpOutputDisplayManager;
        /// <summary>
        /// Raw pointers into native state that this form does not free in Dispose, so whoever
        /// supplies them keeps ownership.
        /// </summary>
        private unsafe jpPrintOptions* gpPrintOptions;
        private unsafe jpCalcHandler* gpHandler;


        private ReportDataSources.Session_Info_Main m_session_info;
        private ReportDataSources.Session_ByVars_Main m_session_by_vars;
        private ReportDataSources.Cohort_List_Main m_cohorts;
        private String gsReportTitle;
        private Chart gReportGraph;
        private jpOutputGraphManager jpGraphManager;

        private ReportDataSources.DataPoints m_datapoints;
        private ReportDataSources.GraphImageList m_graph_images;
        private ReportDataSources.Series_DataPoints m_graph_series;

        private ReportDataSources.DataPoints_String m_datapoints_string;

        private ReportDataSources.ModelEst_ModelStatistics_List m_model_est_model_statistics_table;
        private ReportDataSources.ModelEst_JumpModel_List m_model_est_jump_model_table;
        private ReportDataSources.ModelEst_CompRatio_List m_model_est_comp_ratio_table;
        private ReportDataSources.ModelEst_EstimatedJP_List m_model_est_model_estimated_jps_table;
        private ReportDataSources.ModelEst_StndParam_List m_model_est_stnd_param_table;
        private ReportDataSources.ModelEst_GenParam_List m_model_est_gen_param_table;
        private ReportDataSources.ModelEst_CorrMatrixBeta_List m_model_est_corr_matrix_table;
        private ReportDataSources.ModelEst_CorrMatrixBeta_List m_model_est_corr_matrix_table_2;
        private ReportDataSources.ModelEst_CovarMatrixBeta_List m_model_est_covar_matrix_table;
        private ReportDataSources.ModelEst_CovarMatrixBeta_List m_model_est_covar_matrix_table_2;

        private ReportDataSources.Trend_EstJP_List m_trend_tab_estimated_jps_table;
        private ReportDataSources.Trend_APC_List m_trends_tab_apc_table;
        private ReportDataSources.Trend_AAPC_List m_trends_tab_aapc_table;
        private ReportDataSources.Trend_AAPC_Comp_List m_trends_tab_aapc_comp_table;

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
        

        public void SetCurrentCohort(int iCurrentCohort)
        {
            this.giCurrentCohort = iCurrentCohort;
        }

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
            this.gaiCurrentJP[iJCRIndex] = iCurrentJP;
        }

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

        public void SetSessionPrint([MarshalAs(UnmanagedType.U1)] bool bSessionPrint)
        {
            this.gbSessionPrint = bSessionPrint;
        }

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

            name = "";

            if (!bCohortHasJoinpoints)
            {
                name = (jpGraphManager.GetJCRName(iJCRIndex) + ": Invalid Data");
            }
            else 
            {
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
                name = (jpGraphManager.GetJCRDelayNonDelayName(iJCRDelayIndex) + ": Invalid Data");
            }
            else 
            {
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

                    GC.KeepAlive(this);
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



        private void reportViewer1_ReportError(object sender, ReportErrorEventArgs e)
        {

        }



    }
}
