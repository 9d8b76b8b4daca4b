/*
 * Shows a clustering of cohorts as a grid of up to twelve charts, one per cluster, each plotting
 * its cohorts' observed values with a piecewise fitted line, plus an optional APC label per chart.
 * The constructor stores the calc handler pointer and builds the designer controls. Init then
 * pairs charts with labels by index and calls CreateGraphs, which reads the best clusters, the
 * "Cluster.Clusters" results table and session options through that pointer. CreateGraphs also
 * sets giVisibleGraphs, the number of charts shown, which the Show APCs checkbox handler later
 * uses to show and centre that many labels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;

namespace joinpoint_MS
{
	public unsafe partial class frmClusterGraph : System.Windows.Forms.Form
    {
		/// <summary>
		/// The twelve designer charts; code reaches them only through gvClusterGraphs, indexed by
		/// cluster.
		/// </summary>
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph1;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph7;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph12;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph11;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph10;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph9;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph8;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph6;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph5;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph4;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph3;
		private System.Windows.Forms.DataVisualization.Charting.Chart ClusterGraph2;
		private System.ComponentModel.Container components;
		private List<Chart> gvClusterGraphs;
		
		private List<Label> gvAPCs;



        /// <summary>
        /// Raw pointer to the caller's calc handler, stored as given; Dispose leaves it alone.
        /// </summary>
        private jpCalcHandler* gpHandler;
		private jpOutputGraphManager gGraphManager;
		private System.Windows.Forms.CheckBox chkShowAPCs;
		private SplitContainer splitContainer1;
		private Label lblFootnote;
		/// <summary>
		/// Number of charts in use, from 0 to 12, set by CreateGraphs; it bounds the checkbox
		/// handler's loop so hidden charts never get a label.
		/// </summary>
		private int giVisibleGraphs;
		private Label lblAPCs1;
		private Label lblAPCs2;
		private Label lblAPCs12;
		private Label lblAPCs10;
		private Label lblAPCs9;
		private Label lblAPCs8;
		private Label lblAPCs7;
		private Label lblAPCs6;
		private Label lblAPCs11;
		private Label lblAPCs5;
		private Label lblAPCs4;
		private Label lblAPCs3;

        private int giCohortIndex;


        public frmClusterGraph(jpCalcHandler* pHandler, int iCohortIndex)
        {
            // Set before Init, because CreateGraphs reads the session, clusters and results
            // through this pointer.
            gpHandler = pHandler;
            try
            {
                InitializeComponent();
                this.giCohortIndex = iCohortIndex;
                Init();
            }
            catch
            {
                // If InitializeComponent or Init throws, this releases whatever was already built
                // before the exception passes on to the caller.
                base.Dispose(true);
                throw;
            }
        }


        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The null check skips the container when the designer created none, as
                    // InitializeComponent here does not assign it.
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    // In finally so the base form is still disposed if the container's Dispose
                    // throws.
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);

            // Keeps the form reachable until both dispose paths have finished.
            GC.KeepAlive(this);
        }

        private void Init()
		{
            gvClusterGraphs = new List<Chart>();
			gvAPCs = new List<Label>();

			// List order sets the index. Index i pairs ClusterGraph(i+1) with lblAPCs(i+1), and
			// the charts fill the grid row by row, four to a row. Keep both lists in the same
			// order or labels will centre on the wrong chart.
			gvClusterGraphs.Add(ClusterGraph1);
            gvClusterGraphs.Add(ClusterGraph2);
            gvClusterGraphs.Add(ClusterGraph3);
            gvClusterGraphs.Add(ClusterGraph4);
            gvClusterGraphs.Add(ClusterGraph5);
            gvClusterGraphs.Add(ClusterGraph6);
            gvClusterGraphs.Add(ClusterGraph7);
            gvClusterGraphs.Add(ClusterGraph8);
            gvClusterGraphs.Add(ClusterGraph9);
            gvClusterGraphs.Add(ClusterGraph10);
            gvClusterGraphs.Add(ClusterGraph11);
            gvClusterGraphs.Add(ClusterGraph12);

			gvAPCs.Add(lblAPCs1);
			gvAPCs.Add(lblAPCs2);
			gvAPCs.Add(lblAPCs3);
			gvAPCs.Add(lblAPCs4);
			gvAPCs.Add(lblAPCs5);
			gvAPCs.Add(lblAPCs6);
			gvAPCs.Add(lblAPCs7);
			gvAPCs.Add(lblAPCs8);
			gvAPCs.Add(lblAPCs9);
			gvAPCs.Add(lblAPCs10);
			gvAPCs.Add(lblAPCs11);
			gvAPCs.Add(lblAPCs12);


            // While this is zero, the checkbox handler changes no label.
            giVisibleGraphs = 0;

            CreateGraphs();
        }

        /// <summary>
        /// One graph per cluster of the cohort (up to twelve, four to a row): the cohort's
        /// number of clusters from its session, each chart titled with its cluster and set up
        /// through the output's graph manager. The charts past the clusters stay hidden.
        /// </summary>
        private void CreateGraphs()
        {
            jpSession* pSession = jpCalcHandler.GetValuesPtr(gpHandler);
            List<int[]> vClusters = jpClusterCompression.GetBestClusters(gpHandler);
            // When GetBestClusters returns arrays, their count decides how many charts show; when
            // it returns none, the session's cluster count is used and those charts get no series
            // and an empty lower title.
            int iNumClusters = vClusters.Count > 0 ? vClusters.Count : pSession->getNumVar(jpSession.NumericVar.nvNumClusters);

            List<object[]> vRows;
            // A missing table leaves vRows empty, so the labels are empty and no fitted lines are
            // drawn.
            if (!gpHandler->GetResults().Tables.TryGetValue("Cluster.Clusters", out vRows))
            {
                vRows = new List<object[]>();
            }
            bool bLog = pSession->getNumVar(jpSession.NumericVar.nvLogTransform) != 0;
            int nDecimals = jpInterface.GetOutputOption(jpCalcHandler.GetOutputDisplayOptionsPtr(gpHandler), OutputDisplayOptions.OutputOption.outputClusterAPCValuesDPlaces);

            gGraphManager = new jpOutputGraphManager();
            gGraphManager.SetCalcHandler(gpHandler);
            // Clamped to the twelve charts that exist: 15 clusters show 12 charts and a negative
            // count shows none.
            giVisibleGraphs = Math.Max(0, Math.Min(iNumClusters, gvClusterGraphs.Count));
            for (int i = 0; i < gvClusterGraphs.Count; i++)
            {
                // Every chart and label is set on each pass, so a chart past the count is hidden
                // even if it showed before; a label shows only if the checkbox is already checked,
                // and only the checkbox handler moves it.
                gvClusterGraphs[i].Visible = i < giVisibleGraphs;
                gvAPCs[i].Visible = i < giVisibleGraphs && chkShowAPCs.Checked;
                if (i < giVisibleGraphs)
                {
                    gvClusterGraphs[i].Titles[0].Text = "Cluster " + (i + 1);
                    gGraphManager.SetGraph(gvClusterGraphs[i]);
                    gGraphManager.UpdateFontSizes();
                    // The cluster's model (its segments' rows of the best partition in "Cluster.Clusters"):
                    // its APCs in the label, and each cohort's fitted line from the cohort's intercept
                    // and the segments' slopes (ln(1 + APC/100) for the log-linear model, else the APC).
                    List<object[]> vSegments = vRows.Skip(1).Where(r => Convert.ToInt32(r[1]) == vClusters.Count && Convert.ToInt32(r[2]) == i + 1).ToList();
                    // vSegments skips the table's first row and keeps, in table order, the rows
                    // whose column 1 equals the partition's cluster count and whose column 2
                    // equals this chart's 1-based number. Each row gives one label line: with
                    // columns 5, 6 and 7 of 2000, 2010 and 1.234 and nDecimals 2, the line reads
                    // "2000-2010 APC = 1.23".
                    gvAPCs[i].Text = string.Join(Environment.NewLine, vSegments.Select(r => r[5] + "-" + r[6] + " APC = " + Convert.ToDouble(r[7]).ToString("F" + nDecimals)).ToArray());
                    // An APC of 5 gives slope 5 on the linear scale, or ln(1.05), about 0.0488, on
                    // the log scale, where the fitted value is later taken back with Exp.
                    Func<object[], double> slope = r => bLog ? Math.Log(1.0 + Convert.ToDouble(r[7]) / 100.0) : Convert.ToDouble(r[7]);
                    // The observed values of each of the cluster's cohorts and their fitted line, two series each.
                    gvClusterGraphs[i].Series.Clear();
                    int[] viCohorts = i < vClusters.Count ? vClusters[i] : new int[0];
                    for (int m = 0; m < viCohorts.Length; m++)
                    {
                        jpCalcData.Cohort theCohort = gpHandler->GetCohort(viCohorts[m]);
                        Series series = new Series(theCohort.Name);
                        series.ChartType = SeriesChartType.Point;
                        series.MarkerStyle = MarkerStyle.Circle;
                        Series fitted = new Series(theCohort.Name + " Model");
                        fitted.ChartType = SeriesChartType.Line;
                        // Column 4 of the first segment holds one intercept per cohort, separated
                        // by semicolons in invariant culture, in the cluster's cohort order. It
                        // needs at least as many entries as the cluster has cohorts, or the index
                        // throws.
                        double dIntercept = vSegments.Count > 0 ? double.Parse(Convert.ToString(vSegments[0][4]).Split(';')[m], CultureInfo.InvariantCulture) : double.NaN;
                        // X and Y are read in parallel, so Y must be at least as long as X.
                        for (int iObs = 0; iObs < theCohort.X.Length; iObs++)
                        {
                            double x = theCohort.X[iObs];
                            series.Points.AddXY(x, theCohort.Y[iObs]);
                            if (vSegments.Count > 0)
                            {
                                // The intercept, the first slope up to the first segment's start, then each segment's slope over its part up to x.
                                double dResponse = dIntercept + slope(vSegments[0]) * Convert.ToDouble(vSegments[0][5]) + vSegments.Sum(r => slope(r) * (Math.Max(Convert.ToDouble(r[5]), Math.Min(x, Convert.ToDouble(r[6]))) - Convert.ToDouble(r[5])));
                                // Example on the linear scale: intercept 10 and segments 0-5 with
                                // APC 1 and 5-10 with APC 2. At x = 7 the value is 10 + 1*0 + 1*5
                                // + 2*2 = 19. At x = 12 both parts are clamped to their ends,
                                // giving 25, the same as at x = 10. Before the first start the sum
                                // is 0.
                                fitted.Points.AddXY(x, bLog ? Math.Exp(dResponse) : dResponse);
                            }
                        }
                        // Series names must be unique within a chart, so two cohorts with the same
                        // name in one cluster would make Add throw.
                        gvClusterGraphs[i].Series.Add(series);
                        gvClusterGraphs[i].Series.Add(fitted);
                    }
                    // The second title, docked at the bottom, lists the cluster's cohort names; it
                    // is blank for a chart that has no cluster array.
                    gvClusterGraphs[i].Titles[1].Text = i < vClusters.Count ? string.Join(", ", Array.ConvertAll(vClusters[i], iCohort => gpHandler->GetCohort(iCohort).Name)) : "";
                }
            }
            // Replaces the designer's caption once the graphs are built.
            this.Text = "Cluster Graphs";
        }

        /// <summary>
        /// Designer layout: twelve 350x300 charts on a 355 by 305 grid in the split container's
        /// upper panel, each with a top title (index 0) and a bottom-docked title (index 1) that
        /// CreateGraphs fills. It also places the twelve APC labels, all hidden like the charts,
        /// and puts the checkbox and footnote in the fixed lower panel.
        /// </summary>
        private void InitializeComponent()
		{
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title9 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title10 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title11 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title12 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title13 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title14 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title15 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title16 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend9 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title17 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title18 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend10 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title19 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title20 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend11 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title21 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title22 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea12 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend12 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Title title23 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.Title title24 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.ClusterGraph1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph7 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph12 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph11 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph10 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph9 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph8 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph6 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph5 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ClusterGraph2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.chkShowAPCs = new System.Windows.Forms.CheckBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lblAPCs2 = new System.Windows.Forms.Label();
			this.lblAPCs12 = new System.Windows.Forms.Label();
			this.lblAPCs10 = new System.Windows.Forms.Label();
			this.lblAPCs9 = new System.Windows.Forms.Label();
			this.lblAPCs8 = new System.Windows.Forms.Label();
			this.lblAPCs7 = new System.Windows.Forms.Label();
			this.lblAPCs6 = new System.Windows.Forms.Label();
			this.lblAPCs11 = new System.Windows.Forms.Label();
			this.lblAPCs5 = new System.Windows.Forms.Label();
			this.lblAPCs4 = new System.Windows.Forms.Label();
			this.lblAPCs3 = new System.Windows.Forms.Label();
			this.lblAPCs1 = new System.Windows.Forms.Label();
			this.lblFootnote = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClusterGraph1
			// 
			this.ClusterGraph1.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph1.BorderlineWidth = 0;
			chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea1.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea1.AxisX.MaximumAutoSize = 90F;
			chartArea1.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea1.AxisX2.MaximumAutoSize = 90F;
			chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea1.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.AxisY.MaximumAutoSize = 90F;
			chartArea1.AxisY2.MaximumAutoSize = 90F;
			chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea1.Name = "ChartArea1";
			this.ClusterGraph1.ChartAreas.Add(chartArea1);
			legend1.BorderColor = System.Drawing.Color.Black;
			legend1.Enabled = false;
			legend1.IsDockedInsideChartArea = false;
			legend1.Name = "Legend1";
			legend1.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph1.Legends.Add(legend1);
			this.ClusterGraph1.Location = new System.Drawing.Point(0, 0);
			this.ClusterGraph1.Name = "ClusterGraph1";
			this.ClusterGraph1.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph1.TabIndex = 2;
			this.ClusterGraph1.Text = "JoinPoint Graph";
			title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title1.Name = "Title1";
			title1.Text = "Title 1";
			title2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title2.DockingOffset = -2;
			title2.IsDockedInsideChartArea = false;
			title2.Name = "Title3";
			title2.Text = "Title 3";
			this.ClusterGraph1.Titles.Add(title1);
			this.ClusterGraph1.Titles.Add(title2);
			this.ClusterGraph1.Visible = false;
			// 
			// ClusterGraph7
			// 
			this.ClusterGraph7.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph7.BorderlineWidth = 0;
			chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea2.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea2.AxisX.MaximumAutoSize = 90F;
			chartArea2.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea2.AxisX2.MaximumAutoSize = 90F;
			chartArea2.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea2.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea2.AxisY.MaximumAutoSize = 90F;
			chartArea2.AxisY2.MaximumAutoSize = 90F;
			chartArea2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea2.Name = "ChartArea1";
			this.ClusterGraph7.ChartAreas.Add(chartArea2);
			legend2.BorderColor = System.Drawing.Color.Black;
			legend2.Enabled = false;
			legend2.IsDockedInsideChartArea = false;
			legend2.Name = "Legend1";
			legend2.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph7.Legends.Add(legend2);
			this.ClusterGraph7.Location = new System.Drawing.Point(710, 305);
			this.ClusterGraph7.Name = "ClusterGraph7";
			this.ClusterGraph7.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph7.TabIndex = 3;
			this.ClusterGraph7.Text = "JoinPoint Graph";
			title3.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title3.Name = "Title1";
			title3.Text = "Title 1";
			title4.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title4.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title4.DockingOffset = -2;
			title4.IsDockedInsideChartArea = false;
			title4.Name = "Title3";
			title4.Text = "Title 3";
			this.ClusterGraph7.Titles.Add(title3);
			this.ClusterGraph7.Titles.Add(title4);
			this.ClusterGraph7.Visible = false;
			// 
			// ClusterGraph12
			// 
			this.ClusterGraph12.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph12.BorderlineWidth = 0;
			chartArea3.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea3.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea3.AxisX.MaximumAutoSize = 90F;
			chartArea3.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea3.AxisX2.MaximumAutoSize = 90F;
			chartArea3.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea3.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea3.AxisY.MaximumAutoSize = 90F;
			chartArea3.AxisY2.MaximumAutoSize = 90F;
			chartArea3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea3.Name = "ChartArea1";
			this.ClusterGraph12.ChartAreas.Add(chartArea3);
			legend3.BorderColor = System.Drawing.Color.Black;
			legend3.Enabled = false;
			legend3.IsDockedInsideChartArea = false;
			legend3.Name = "Legend1";
			legend3.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph12.Legends.Add(legend3);
			this.ClusterGraph12.Location = new System.Drawing.Point(1065, 610);
			this.ClusterGraph12.Name = "ClusterGraph12";
			this.ClusterGraph12.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph12.TabIndex = 4;
			this.ClusterGraph12.Text = "JoinPoint Graph";
			title5.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title5.Name = "Title1";
			title5.Text = "Title 1";
			title6.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title6.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title6.DockingOffset = -2;
			title6.IsDockedInsideChartArea = false;
			title6.Name = "Title3";
			title6.Text = "Title 3";
			this.ClusterGraph12.Titles.Add(title5);
			this.ClusterGraph12.Titles.Add(title6);
			this.ClusterGraph12.Visible = false;
			// 
			// ClusterGraph11
			// 
			this.ClusterGraph11.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph11.BorderlineWidth = 0;
			chartArea4.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea4.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea4.AxisX.MaximumAutoSize = 90F;
			chartArea4.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea4.AxisX2.MaximumAutoSize = 90F;
			chartArea4.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea4.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea4.AxisY.MaximumAutoSize = 90F;
			chartArea4.AxisY2.MaximumAutoSize = 90F;
			chartArea4.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea4.Name = "ChartArea1";
			this.ClusterGraph11.ChartAreas.Add(chartArea4);
			legend4.BorderColor = System.Drawing.Color.Black;
			legend4.Enabled = false;
			legend4.IsDockedInsideChartArea = false;
			legend4.Name = "Legend1";
			legend4.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph11.Legends.Add(legend4);
			this.ClusterGraph11.Location = new System.Drawing.Point(710, 610);
			this.ClusterGraph11.Name = "ClusterGraph11";
			this.ClusterGraph11.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph11.TabIndex = 5;
			this.ClusterGraph11.Text = "JoinPoint Graph";
			title7.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title7.Name = "Title1";
			title7.Text = "Title 1";
			title8.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title8.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title8.DockingOffset = -2;
			title8.IsDockedInsideChartArea = false;
			title8.Name = "Title3";
			title8.Text = "Title 3";
			this.ClusterGraph11.Titles.Add(title7);
			this.ClusterGraph11.Titles.Add(title8);
			this.ClusterGraph11.Visible = false;
			// 
			// ClusterGraph10
			// 
			this.ClusterGraph10.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph10.BorderlineWidth = 0;
			chartArea5.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea5.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea5.AxisX.MaximumAutoSize = 90F;
			chartArea5.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea5.AxisX2.MaximumAutoSize = 90F;
			chartArea5.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea5.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea5.AxisY.MaximumAutoSize = 90F;
			chartArea5.AxisY2.MaximumAutoSize = 90F;
			chartArea5.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea5.Name = "ChartArea1";
			this.ClusterGraph10.ChartAreas.Add(chartArea5);
			legend5.BorderColor = System.Drawing.Color.Black;
			legend5.Enabled = false;
			legend5.IsDockedInsideChartArea = false;
			legend5.Name = "Legend1";
			legend5.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph10.Legends.Add(legend5);
			this.ClusterGraph10.Location = new System.Drawing.Point(355, 610);
			this.ClusterGraph10.Name = "ClusterGraph10";
			this.ClusterGraph10.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph10.TabIndex = 6;
			this.ClusterGraph10.Text = "JoinPoint Graph";
			title9.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title9.Name = "Title1";
			title9.Text = "Title 1";
			title10.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title10.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title10.DockingOffset = -2;
			title10.IsDockedInsideChartArea = false;
			title10.Name = "Title3";
			title10.Text = "Title 3";
			this.ClusterGraph10.Titles.Add(title9);
			this.ClusterGraph10.Titles.Add(title10);
			this.ClusterGraph10.Visible = false;
			// 
			// ClusterGraph9
			// 
			this.ClusterGraph9.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph9.BorderlineWidth = 0;
			chartArea6.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea6.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea6.AxisX.MaximumAutoSize = 90F;
			chartArea6.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea6.AxisX2.MaximumAutoSize = 90F;
			chartArea6.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea6.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea6.AxisY.MaximumAutoSize = 90F;
			chartArea6.AxisY2.MaximumAutoSize = 90F;
			chartArea6.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea6.Name = "ChartArea1";
			this.ClusterGraph9.ChartAreas.Add(chartArea6);
			legend6.BorderColor = System.Drawing.Color.Black;
			legend6.Enabled = false;
			legend6.IsDockedInsideChartArea = false;
			legend6.Name = "Legend1";
			legend6.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph9.Legends.Add(legend6);
			this.ClusterGraph9.Location = new System.Drawing.Point(0, 610);
			this.ClusterGraph9.Name = "ClusterGraph9";
			this.ClusterGraph9.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph9.TabIndex = 7;
			this.ClusterGraph9.Text = "JoinPoint Graph";
			title11.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title11.Name = "Title1";
			title11.Text = "Title 1";
			title12.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title12.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title12.DockingOffset = -2;
			title12.IsDockedInsideChartArea = false;
			title12.Name = "Title3";
			title12.Text = "Title 3";
			this.ClusterGraph9.Titles.Add(title11);
			this.ClusterGraph9.Titles.Add(title12);
			this.ClusterGraph9.Visible = false;
			// 
			// ClusterGraph8
			// 
			this.ClusterGraph8.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph8.BorderlineWidth = 0;
			chartArea7.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea7.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea7.AxisX.MaximumAutoSize = 90F;
			chartArea7.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea7.AxisX2.MaximumAutoSize = 90F;
			chartArea7.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea7.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea7.AxisY.MaximumAutoSize = 90F;
			chartArea7.AxisY2.MaximumAutoSize = 90F;
			chartArea7.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea7.Name = "ChartArea1";
			this.ClusterGraph8.ChartAreas.Add(chartArea7);
			legend7.BorderColor = System.Drawing.Color.Black;
			legend7.Enabled = false;
			legend7.IsDockedInsideChartArea = false;
			legend7.Name = "Legend1";
			legend7.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph8.Legends.Add(legend7);
			this.ClusterGraph8.Location = new System.Drawing.Point(1065, 305);
			this.ClusterGraph8.Name = "ClusterGraph8";
			this.ClusterGraph8.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph8.TabIndex = 8;
			this.ClusterGraph8.Text = "JoinPoint Graph";
			title13.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title13.Name = "Title1";
			title13.Text = "Title 1";
			title14.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title14.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title14.DockingOffset = -2;
			title14.IsDockedInsideChartArea = false;
			title14.Name = "Title3";
			title14.Text = "Title 3";
			this.ClusterGraph8.Titles.Add(title13);
			this.ClusterGraph8.Titles.Add(title14);
			this.ClusterGraph8.Visible = false;
			// 
			// ClusterGraph6
			// 
			this.ClusterGraph6.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph6.BorderlineWidth = 0;
			chartArea8.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea8.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea8.AxisX.MaximumAutoSize = 90F;
			chartArea8.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea8.AxisX2.MaximumAutoSize = 90F;
			chartArea8.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea8.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea8.AxisY.MaximumAutoSize = 90F;
			chartArea8.AxisY2.MaximumAutoSize = 90F;
			chartArea8.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea8.Name = "ChartArea1";
			this.ClusterGraph6.ChartAreas.Add(chartArea8);
			legend8.BorderColor = System.Drawing.Color.Black;
			legend8.Enabled = false;
			legend8.IsDockedInsideChartArea = false;
			legend8.Name = "Legend1";
			legend8.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph6.Legends.Add(legend8);
			this.ClusterGraph6.Location = new System.Drawing.Point(355, 305);
			this.ClusterGraph6.Name = "ClusterGraph6";
			this.ClusterGraph6.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph6.TabIndex = 9;
			this.ClusterGraph6.Text = "JoinPoint Graph";
			title15.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title15.Name = "Title1";
			title15.Text = "Title 1";
			title16.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title16.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title16.DockingOffset = -2;
			title16.IsDockedInsideChartArea = false;
			title16.Name = "Title3";
			title16.Text = "Title 3";
			this.ClusterGraph6.Titles.Add(title15);
			this.ClusterGraph6.Titles.Add(title16);
			this.ClusterGraph6.Visible = false;
			// 
			// ClusterGraph5
			// 
			this.ClusterGraph5.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph5.BorderlineWidth = 0;
			chartArea9.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea9.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea9.AxisX.MaximumAutoSize = 90F;
			chartArea9.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea9.AxisX2.MaximumAutoSize = 90F;
			chartArea9.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea9.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea9.AxisY.MaximumAutoSize = 90F;
			chartArea9.AxisY2.MaximumAutoSize = 90F;
			chartArea9.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea9.Name = "ChartArea1";
			this.ClusterGraph5.ChartAreas.Add(chartArea9);
			legend9.BorderColor = System.Drawing.Color.Black;
			legend9.Enabled = false;
			legend9.IsDockedInsideChartArea = false;
			legend9.Name = "Legend1";
			legend9.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph5.Legends.Add(legend9);
			this.ClusterGraph5.Location = new System.Drawing.Point(0, 305);
			this.ClusterGraph5.Name = "ClusterGraph5";
			this.ClusterGraph5.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph5.TabIndex = 10;
			this.ClusterGraph5.Text = "JoinPoint Graph";
			title17.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title17.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title17.Name = "Title1";
			title17.Text = "Title 1";
			title18.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title18.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title18.DockingOffset = -2;
			title18.IsDockedInsideChartArea = false;
			title18.Name = "Title3";
			title18.Text = "Title 3";
			this.ClusterGraph5.Titles.Add(title17);
			this.ClusterGraph5.Titles.Add(title18);
			this.ClusterGraph5.Visible = false;
			// 
			// ClusterGraph4
			// 
			this.ClusterGraph4.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph4.BorderlineWidth = 0;
			chartArea10.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea10.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea10.AxisX.MaximumAutoSize = 90F;
			chartArea10.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea10.AxisX2.MaximumAutoSize = 90F;
			chartArea10.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea10.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea10.AxisY.MaximumAutoSize = 90F;
			chartArea10.AxisY2.MaximumAutoSize = 90F;
			chartArea10.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea10.Name = "ChartArea1";
			this.ClusterGraph4.ChartAreas.Add(chartArea10);
			legend10.BorderColor = System.Drawing.Color.Black;
			legend10.Enabled = false;
			legend10.IsDockedInsideChartArea = false;
			legend10.Name = "Legend1";
			legend10.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph4.Legends.Add(legend10);
			this.ClusterGraph4.Location = new System.Drawing.Point(1065, 0);
			this.ClusterGraph4.Name = "ClusterGraph4";
			this.ClusterGraph4.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph4.TabIndex = 11;
			this.ClusterGraph4.Text = "JoinPoint Graph";
			title19.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title19.Name = "Title1";
			title19.Text = "Title 1";
			title20.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title20.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title20.DockingOffset = -2;
			title20.IsDockedInsideChartArea = false;
			title20.Name = "Title3";
			title20.Text = "Title 3";
			this.ClusterGraph4.Titles.Add(title19);
			this.ClusterGraph4.Titles.Add(title20);
			this.ClusterGraph4.Visible = false;
			// 
			// ClusterGraph3
			// 
			this.ClusterGraph3.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph3.BorderlineWidth = 0;
			chartArea11.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea11.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea11.AxisX.MaximumAutoSize = 90F;
			chartArea11.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea11.AxisX2.MaximumAutoSize = 90F;
			chartArea11.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea11.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea11.AxisY.MaximumAutoSize = 90F;
			chartArea11.AxisY2.MaximumAutoSize = 90F;
			chartArea11.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea11.Name = "ChartArea1";
			this.ClusterGraph3.ChartAreas.Add(chartArea11);
			legend11.BorderColor = System.Drawing.Color.Black;
			legend11.Enabled = false;
			legend11.IsDockedInsideChartArea = false;
			legend11.Name = "Legend1";
			legend11.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph3.Legends.Add(legend11);
			this.ClusterGraph3.Location = new System.Drawing.Point(710, 0);
			this.ClusterGraph3.Name = "ClusterGraph3";
			this.ClusterGraph3.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph3.TabIndex = 12;
			this.ClusterGraph3.Text = "JoinPoint Graph";
			title21.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title21.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title21.Name = "Title1";
			title21.Text = "Title 1";
			title22.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title22.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title22.DockingOffset = -2;
			title22.IsDockedInsideChartArea = false;
			title22.Name = "Title3";
			title22.Text = "Title 3";
			this.ClusterGraph3.Titles.Add(title21);
			this.ClusterGraph3.Titles.Add(title22);
			this.ClusterGraph3.Visible = false;
			// 
			// ClusterGraph2
			// 
			this.ClusterGraph2.BorderlineColor = System.Drawing.Color.Transparent;
			this.ClusterGraph2.BorderlineWidth = 0;
			chartArea12.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea12.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			chartArea12.AxisX.MaximumAutoSize = 90F;
			chartArea12.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea12.AxisX2.MaximumAutoSize = 90F;
			chartArea12.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			chartArea12.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea12.AxisY.MaximumAutoSize = 90F;
			chartArea12.AxisY2.MaximumAutoSize = 90F;
			chartArea12.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea12.Name = "ChartArea1";
			this.ClusterGraph2.ChartAreas.Add(chartArea12);
			legend12.BorderColor = System.Drawing.Color.Black;
			legend12.Enabled = false;
			legend12.IsDockedInsideChartArea = false;
			legend12.Name = "Legend1";
			legend12.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.ClusterGraph2.Legends.Add(legend12);
			this.ClusterGraph2.Location = new System.Drawing.Point(355, 0);
			this.ClusterGraph2.Name = "ClusterGraph2";
			this.ClusterGraph2.Size = new System.Drawing.Size(350, 300);
			this.ClusterGraph2.TabIndex = 13;
			this.ClusterGraph2.Text = "JoinPoint Graph";
			title23.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title23.Name = "Title1";
			title23.Text = "Title 1";
			title24.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			title24.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
			title24.DockingOffset = -2;
			title24.IsDockedInsideChartArea = false;
			title24.Name = "Title3";
			title24.Text = "Title 3";
			this.ClusterGraph2.Titles.Add(title23);
			this.ClusterGraph2.Titles.Add(title24);
			this.ClusterGraph2.Visible = false;
			// 
			// chkShowAPCs
			// 
			this.chkShowAPCs.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkShowAPCs.AutoSize = true;
			this.chkShowAPCs.Location = new System.Drawing.Point(12, 3);
			this.chkShowAPCs.Name = "chkShowAPCs";
			this.chkShowAPCs.Size = new System.Drawing.Size(82, 17);
			this.chkShowAPCs.TabIndex = 14;
			this.chkShowAPCs.Text = "Show APCs";
			this.chkShowAPCs.UseVisualStyleBackColor = true;
			this.chkShowAPCs.CheckedChanged += new System.EventHandler(this.chkShowAPCs_CheckedChanged);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs2);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs12);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs10);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs9);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs8);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs7);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs6);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs11);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs5);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs4);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs3);
			this.splitContainer1.Panel1.Controls.Add(this.lblAPCs1);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph1);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph7);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph2);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph12);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph3);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph11);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph4);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph10);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph5);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph9);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph6);
			this.splitContainer1.Panel1.Controls.Add(this.ClusterGraph8);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.lblFootnote);
			this.splitContainer1.Panel2.Controls.Add(this.chkShowAPCs);
			this.splitContainer1.Size = new System.Drawing.Size(1416, 941);
			this.splitContainer1.SplitterDistance = 899;
			this.splitContainer1.TabIndex = 15;
			// 
			// lblAPCs2
			// 
			this.lblAPCs2.AutoSize = true;
			this.lblAPCs2.Location = new System.Drawing.Point(341, 278);
			this.lblAPCs2.Name = "lblAPCs2";
			this.lblAPCs2.Size = new System.Drawing.Size(41, 13);
			this.lblAPCs2.TabIndex = 25;
			this.lblAPCs2.Text = "label11";
			this.lblAPCs2.Visible = false;
			// 
			// lblAPCs12
			// 
			this.lblAPCs12.AutoSize = true;
			this.lblAPCs12.Location = new System.Drawing.Point(333, 270);
			this.lblAPCs12.Name = "lblAPCs12";
			this.lblAPCs12.Size = new System.Drawing.Size(41, 13);
			this.lblAPCs12.TabIndex = 24;
			this.lblAPCs12.Text = "label10";
			this.lblAPCs12.Visible = false;
			// 
			// lblAPCs10
			// 
			this.lblAPCs10.AutoSize = true;
			this.lblAPCs10.Location = new System.Drawing.Point(325, 262);
			this.lblAPCs10.Name = "lblAPCs10";
			this.lblAPCs10.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs10.TabIndex = 23;
			this.lblAPCs10.Text = "label9";
			this.lblAPCs10.Visible = false;
			// 
			// lblAPCs9
			// 
			this.lblAPCs9.AutoSize = true;
			this.lblAPCs9.Location = new System.Drawing.Point(317, 254);
			this.lblAPCs9.Name = "lblAPCs9";
			this.lblAPCs9.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs9.TabIndex = 22;
			this.lblAPCs9.Text = "label8";
			this.lblAPCs9.Visible = false;
			// 
			// lblAPCs8
			// 
			this.lblAPCs8.AutoSize = true;
			this.lblAPCs8.Location = new System.Drawing.Point(309, 246);
			this.lblAPCs8.Name = "lblAPCs8";
			this.lblAPCs8.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs8.TabIndex = 21;
			this.lblAPCs8.Text = "label7";
			this.lblAPCs8.Visible = false;
			// 
			// lblAPCs7
			// 
			this.lblAPCs7.AutoSize = true;
			this.lblAPCs7.Location = new System.Drawing.Point(301, 238);
			this.lblAPCs7.Name = "lblAPCs7";
			this.lblAPCs7.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs7.TabIndex = 20;
			this.lblAPCs7.Text = "label6";
			this.lblAPCs7.Visible = false;
			// 
			// lblAPCs6
			// 
			this.lblAPCs6.AutoSize = true;
			this.lblAPCs6.Location = new System.Drawing.Point(293, 230);
			this.lblAPCs6.Name = "lblAPCs6";
			this.lblAPCs6.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs6.TabIndex = 19;
			this.lblAPCs6.Text = "label5";
			this.lblAPCs6.Visible = false;
			// 
			// lblAPCs11
			// 
			this.lblAPCs11.AutoSize = true;
			this.lblAPCs11.Location = new System.Drawing.Point(285, 222);
			this.lblAPCs11.Name = "lblAPCs11";
			this.lblAPCs11.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs11.TabIndex = 18;
			this.lblAPCs11.Text = "label4";
			this.lblAPCs11.Visible = false;
			// 
			// lblAPCs5
			// 
			this.lblAPCs5.AutoSize = true;
			this.lblAPCs5.Location = new System.Drawing.Point(277, 214);
			this.lblAPCs5.Name = "lblAPCs5";
			this.lblAPCs5.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs5.TabIndex = 17;
			this.lblAPCs5.Text = "label3";
			this.lblAPCs5.Visible = false;
			// 
			// lblAPCs4
			// 
			this.lblAPCs4.AutoSize = true;
			this.lblAPCs4.Location = new System.Drawing.Point(269, 206);
			this.lblAPCs4.Name = "lblAPCs4";
			this.lblAPCs4.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs4.TabIndex = 16;
			this.lblAPCs4.Text = "label2";
			this.lblAPCs4.Visible = false;
			// 
			// lblAPCs3
			// 
			this.lblAPCs3.AutoSize = true;
			this.lblAPCs3.Location = new System.Drawing.Point(261, 198);
			this.lblAPCs3.Name = "lblAPCs3";
			this.lblAPCs3.Size = new System.Drawing.Size(35, 13);
			this.lblAPCs3.TabIndex = 15;
			this.lblAPCs3.Text = "label1";
			this.lblAPCs3.Visible = false;
			// 
			// lblAPCs1
			// 
			this.lblAPCs1.AutoSize = true;
			this.lblAPCs1.BackColor = System.Drawing.SystemColors.Control;
			this.lblAPCs1.Location = new System.Drawing.Point(253, 190);
			this.lblAPCs1.Name = "lblAPCs1";
			this.lblAPCs1.Size = new System.Drawing.Size(0, 13);
			this.lblAPCs1.TabIndex = 14;
			this.lblAPCs1.Visible = false;
			// 
			// lblFootnote
			// 
			this.lblFootnote.AutoSize = true;
			this.lblFootnote.Location = new System.Drawing.Point(12, 21);
			this.lblFootnote.Name = "lblFootnote";
			this.lblFootnote.Size = new System.Drawing.Size(49, 13);
			this.lblFootnote.TabIndex = 15;
			this.lblFootnote.Text = "Footnote";
			// 
			// frmClusterGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1416, 941);
			this.Controls.Add(this.splitContainer1);
			this.Location = new System.Drawing.Point(1065, 610);
			this.Name = "frmClusterGraph";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cluster Graph";
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClusterGraph2)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		

		

		/// <summary>
		/// Centres each visible chart's APC label on that chart. Only the first giVisibleGraphs
		/// entries are touched, so labels past that count keep their current state.
		/// </summary>
		private void chkShowAPCs_CheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < giVisibleGraphs; i++)
			{
				// Unchecking only hides the labels and leaves their positions as they were.
				gvAPCs[i].Visible = chkShowAPCs.Checked;

				if (chkShowAPCs.Checked)
				{
					// Both centres are in Panel1 coordinates, because the charts and labels share
					// that parent. Example: ClusterGraph2 is at (355, 0) and is 350x300, so its
					// centre is (530, 150). A 41x13 label gives lh 6 and lw 20, so the label goes
					// to Top 144 and Left 510.
					int hh = gvClusterGraphs[i].Height / 2 + gvClusterGraphs[i].Top;
					int hw = gvClusterGraphs[i].Width / 2 + gvClusterGraphs[i].Left;

					// Label sizes come from AutoSize on the text CreateGraphs set, so a longer APC
					// list gives a larger offset.
					int lh = gvAPCs[i].Height / 2;
					int lw = gvAPCs[i].Width / 2;

					gvAPCs[i].Top = hh - lh;
					gvAPCs[i].Left = hw - lw;
				}
			}
		}


		
	}
}
