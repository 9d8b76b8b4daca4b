/*
 * Takes over a calculation handler and builds the output view from it. Init reads the run's
 * settings, fills empty display option sets with defaults, wires the graph and display managers to
 * the handler and the controls, builds the table tabs, then fills the model and cohort lists.
 * Choosing a cohort or model entry runs SelectFinalModel and DisplayOutput, which hand the chosen
 * entries to both managers and redraw; index-aligned lists map each cohort entry to a session
 * cohort and one of its analyses. The gbLoading flag keeps the list and grid handlers quiet while
 * the code itself changes selections or draws. The public members save, close, print, export and
 * open the output's dialogs, and Dispose deletes the handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace joinpoint_MS
{
    /// <summary>
    /// The results of an executed session, hosted in an output-type frmStart: the cohort and model
    /// lists on the left, and on the right the graph and the result tables in tabs. The form owns
    /// the calculation handler, the graph and the two managers that fill the graph and the tables.
    /// </summary>
    public unsafe partial class frmOutput : Form
    {
        /// <summary>
        /// Owned by the form from construction on: the managers and dialogs read it, and Dispose
        /// deletes it and sets it to null.
        /// </summary>
        private jpCalcHandler* gpHandler;
        /// <summary>
        /// The main window: asked for the last open directory and a new window's place, and told of
        /// saves, renames and recent files.
        /// </summary>
        private frmMain gMainForm;
        /// <summary>
        /// Which of the main form's open files this output is; passed back with every title update.
        /// </summary>
        private int giOpenFileIndex;
        /// <summary>
        /// The output file the handler was read from or written to; a temporary file until the
        /// output is saved under a name of the user's.
        /// </summary>
        private string gsFileName;
        /// <summary>
        /// True while gsFileName is the temporary file; Save then goes through SaveAs, and saving
        /// under a new name or closing deletes that file.
        /// </summary>
        private bool gbIsTempFile;
        /// <summary>
        /// Set by refreshes and label edits, cleared once a write succeeds; OnCloseAttempt asks
        /// about saving only while it is set.
        /// </summary>
        private bool gbNeedsToSave;
        /// <summary>
        /// Font scaling handed to the display manager and to the export and display options
        /// dialogs.
        /// </summary>
        private double gdFontFactor;
        /// <summary>
        /// True when the run's VAR_PERFORM_COMPARISON is 1; it decides whether the Comparison tab
        /// stays.
        /// </summary>
        private bool gbComparison;
        /// <summary>
        /// True for any nonzero VAR_MODEL_TYPE.
        /// </summary>
        private bool gbJCR;
        /// <summary>
        /// The fewest joinpoints fitted; model list entry k is the model with giMinJP + k
        /// joinpoints.
        /// </summary>
        private int giMinJP;
        /// <summary>
        /// The most joinpoints fitted; it also sets the size of each cohort's block of graph
        /// series, giMaxJP + 2.
        /// </summary>
        private int giMaxJP;
        /// <summary>
        /// Index in the session's cohorts, not in the cohort list, of the entry last chosen; used
        /// for the final-model lookup, printing and cluster graphs.
        /// </summary>
        private int giCurrentCohort;
        /// <summary>
        /// Joinpoint count of the model shown: giMinJP plus the model list index.
        /// </summary>
        private int giCurrentJP;
        /// <summary>
        /// Fills the grids, labels and panels that AddTableTabs registers with it.
        /// </summary>
        private jpOutputDisplayManager gOutputDisplayManager;
        /// <summary>
        /// Draws jpGraph from the handler for the cohorts handed to it.
        /// </summary>
        private jpOutputGraphManager gOutputGraphManager;
        /// <summary>
        /// Kept across redraws: DisplayOutput puts the labels back on the graph after each one.
        /// </summary>
        private JPTextLabel gDataPointLabels;
        /// <summary>
        /// The line colour chosen for each cohort block of series (dlgSelectGraphLineColors).
        /// </summary>
        private List<string> gvsLineColors;
        /// <summary>
        /// The multi-view switch and the by-variable value filter, read by LoadCohorts and
        /// IsCohortShown.
        /// </summary>
        private Cohort_Display_Filter gCohortDisplayFilter;
        /// <summary>
        /// Cohorts picked in the cohort selection, each as its list of by-variable labels; an empty
        /// list means no selection was made, and every cohort passes.
        /// </summary>
        private List<List<string>> glstLstSelectedNodes;
        /// <summary>
        /// For each entry of the cohort list, its index in the session's cohorts.
        /// </summary>
        private List<int> glstCohortListIndex;
        /// <summary>The analysis of each list entry (jpCalcData.Cohort.GetSubCohort): 0 the cohort's own, then its jump, comparability ratio, standard or non-delay analyses.</summary>
        private List<int> glstSubCohortIndex;
        /// <summary>
        /// Display name of each cohort list entry, at the same index as in lstCohorts.Items.
        /// </summary>
        private List<string> glstCohortNames;
        /// <summary>
        /// The by-variable labels of each entry's cohort, at the same index again.
        /// </summary>
        private List<List<string>> glstCohortValueLabels;
        /// <summary>
        /// Names of the session's by-variables in by-variable order, compared with the names in the
        /// by-variable filter.
        /// </summary>
        private List<string> glstByVarNames;
        /// <summary>
        /// While true, the list and grid handlers do nothing, so selections and column widths that
        /// the code sets itself cause no redraw and no user-width flag.
        /// </summary>
        private bool gbLoading;

        private SplitContainer splOutput;
        private Label lblCohorts;
        private ListBox lstCohorts;
        private Label lblModels;
        private ListBox lstModels;
        private TabControl tbcOutput;
        /// <summary>
        /// Placed in the Graph tab by InitializeComponent; elsewhere its first title and first
        /// legend are reached by index.
        /// </summary>
        private Chart jpGraph;
        /// <summary>
        /// Created in InitializeComponent but placed in the Clusters tab's flow by AddTableTabs,
        /// then handed to the display manager.
        /// </summary>
        private Button btnClusterGraph;
        private System.ComponentModel.IContainer components;

        public frmOutput(int iOpenFileIndex, frmMain mainForm, jpCalcHandler* pHandler, string sOutputFileName, bool bIsTempFile, double dFontFactor)
        {
            // Stays false if InitializeComponent or Init throws; the finally block then disposes
            // the form before the exception leaves the constructor.
            bool bOk = false;
            try
            {
                this.InitializeComponent();
                this.giOpenFileIndex = iOpenFileIndex;
                this.gMainForm = mainForm;
                this.gpHandler = pHandler;
                this.gsFileName = sOutputFileName;
                this.gbIsTempFile = bIsTempFile;
                // A new output has never been written under a name of the user's.
                this.gbNeedsToSave = bIsTempFile;
                this.gdFontFactor = dFontFactor;
                // The label, colour, filter and cohort selection state must exist before Init,
                // because the first cohort selection it makes draws with them.
                this.gDataPointLabels = new JPTextLabel();
                this.gvsLineColors = new List<string>();
                this.gCohortDisplayFilter = new Cohort_Display_Filter();
                this.glstLstSelectedNodes = new List<List<string>>();
                this.Init();
                bOk = true;
            }
            finally
            {
                if (!bOk)
                {
                    // Calls the base Dispose directly, so this class's override, which deletes the
                    // handler, does not run on this path.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The handler stays owned by this form, which deletes it in Dispose.
        /// </summary>
        public jpCalcHandler* GetCalcHandler()
        {
            return this.gpHandler;
        }

        public bool GetNeedsToSave()
        {
            return this.gbNeedsToSave;
        }

        /// <summary>
        /// Order matters. The managers must be wired and the tabs built before LoadCohorts, because
        /// its first selection draws the graph and tables. LoadModels must run before LoadCohorts,
        /// because SelectFinalModel relabels the model entries by index.
        /// </summary>
        private void Init()
        {
            jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);

            this.gbComparison = this.gpHandler->getNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON) == 1;
            this.gbJCR = this.gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) != 0;
            // The joinpoint range bounds the model list and the graph's series blocks.
            this.giMinJP = this.gpHandler->getNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS);
            this.giMaxJP = this.gpHandler->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS);
            // Runs before the managers exist, so the first drawing finds complete option sets.
            this.InitDisplayOptions();

            this.gOutputGraphManager = new jpOutputGraphManager();
            // The graph manager is set up first, because the display manager is given it next.
            this.gOutputGraphManager.SetGraph(this.jpGraph);
            this.gOutputGraphManager.SetCalcHandler(this.gpHandler);

            this.gOutputDisplayManager = new jpOutputDisplayManager();
            this.gOutputDisplayManager.SetFontFactor(this.gdFontFactor);
            this.gOutputDisplayManager.SetOutputGraphManager(this.gOutputGraphManager);
            // AddTableTabs registers grids, labels and panels with the display manager, so the
            // manager has to exist first.
            this.AddTableTabs();
            // Comes after AddTableTabs has placed the button in the Clusters tab.
            this.gOutputDisplayManager.SetClusterGraphButton(this.btnClusterGraph);
            this.gOutputDisplayManager.SetCalcHandler(this.gpHandler);

            // Needs the tabs already built; it drops Comparison and Clusters by their captions.
            this.RemoveUnusedTabs();
            this.LoadModels();
            this.LoadCohorts(pSession);
        }

        /// <summary>
        /// The program's own defaults of the table options (OutputDisplayOptions.OutputOption
        /// order) and of the graph options kept as defaults (GraphDisplayOptions.RegistryOption
        /// order).
        /// </summary>
        private static readonly int[] OUTPUT_OPTION_DEFAULTS = new int[]
        {
            0, 0, 3, 1, 4, 1, 1, 0, 4, 1, 6, 1, 0, 1, 6, 1, 8, 1, 4, 1, 0, 1, 1, 0, 3, 1, 1, 0, 3,
            4, 2, 4, 4, 1, 4, 1, 4, 0, 4, 0, 1, 4, 4, 1
        };

        /// <summary>
        /// Indexed by RegistryOption value. InitDisplayOptions reads one entry for each option
        /// below enNumRegistryOptions, so the array needs at least that many entries; it has 24.
        /// </summary>
        private static readonly int[] GRAPH_OPTION_DEFAULTS = new int[]
        {
            0, 1, 2, unchecked((int)0xFF0000FF), 7, 2, 1, 1, 0, 1, 1, 0, 2, 1, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0
        };

        /// <summary>
        /// A new output (its option sets still empty) is shown with the defaults the user saved
        /// in the display options dialog (Set As Default), and otherwise with the program's own.
        /// </summary>
        private void InitDisplayOptions()
        {
            // Both option sets live in the handler, where the managers and the display options
            // dialog read them.
            OutputDisplayOptions* pOutputOptions = jpCalcHandler.GetOutputDisplayOptionsPtr(this.gpHandler);
            GraphDisplayOptions* pGraphOptions = Module1.GetGraphOptions(this.gpHandler);
            int i;

            // An empty option vector shows as a null first pointer; a filled vector is left
            // untouched, so options already set are not overwritten.
            if (pOutputOptions->vOptions._Vec._Myfirst == null)
            {
                // OUTPUT_OPTION_DEFAULTS is indexed by option value and has 44 entries, so it
                // needs at least as many entries as there are output options.
                for (i = 0; i < (int)OutputDisplayOptions.OutputOption.enNumOutputOptions; i++)
                {
                    // The option's enum name is the key of its saved default, so renaming an enum
                    // value loses any default saved under the old name.
                    Module1.SetOutputOption(pOutputOptions, (OutputDisplayOptions.OutputOption)i, jpInterface.GetDefault(dlgDisplayOptions.DEFAULTS_DATA, ((OutputDisplayOptions.OutputOption)i).ToString(), OUTPUT_OPTION_DEFAULTS[i]));
                }
            }
            if (pGraphOptions->vRegistryOptions._Vec._Myfirst == null)
            {
                for (i = 0; i < (int)GraphDisplayOptions.RegistryOption.enNumRegistryOptions; i++)
                {
                    // The same for graph options, keyed by RegistryOption names under
                    // DEFAULTS_GRAPH.
                    pGraphOptions->setGraphOption((GraphDisplayOptions.RegistryOption)i, jpInterface.GetDefault(dlgDisplayOptions.DEFAULTS_GRAPH, ((GraphDisplayOptions.RegistryOption)i).ToString(), GRAPH_OPTION_DEFAULTS[i]));
                }
            }
        }

        /// <summary>
        /// The Comparison tab belongs to the runs that compare cohorts, the Clusters tab to the
        /// runs that cluster age groups.
        /// </summary>
        private void RemoveUnusedTabs()
        {
            // Walks backwards so that RemoveAt never shifts a page that has not been visited yet.
            for (int i = this.tbcOutput.TabPages.Count - 1; i >= 0; i--)
            {
                string sTab = this.tbcOutput.TabPages[i].Text;
                // Matched by caption, so the captions in TABLE_TABS must stay "Comparison" and
                // "Clusters"; the Clusters tab goes when nvClustering is 0.
                if ((sTab == "Comparison" && !this.gbComparison) || (sTab == "Clusters" && this.gpHandler->getNumVar(jpSession.NumericVar.nvClustering) == 0))
                {
                    this.tbcOutput.TabPages.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Lays out the form: the two lists in the left split panel, the tab control in the right
        /// one, and the Graph tab holding jpGraph; the table tabs are added later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splOutput = new SplitContainer();
            this.lblCohorts = new Label();
            this.lstCohorts = new ListBox();
            this.lblModels = new Label();
            this.lstModels = new ListBox();
            this.tbcOutput = new TabControl();
            this.jpGraph = new Chart();
            this.btnClusterGraph = new Button();
            ((System.ComponentModel.ISupportInitialize)this.splOutput).BeginInit();
            this.splOutput.Panel1.SuspendLayout();
            this.splOutput.Panel2.SuspendLayout();
            this.splOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.jpGraph).BeginInit();
            base.SuspendLayout();
            // splOutput
            this.splOutput.Dock = DockStyle.Fill;
            this.splOutput.Name = "splOutput";
            this.splOutput.Size = new Size(945, 600);
            this.splOutput.SplitterDistance = 220;
            this.splOutput.Panel1.Controls.Add(this.lstModels);
            this.splOutput.Panel1.Controls.Add(this.lblModels);
            this.splOutput.Panel1.Controls.Add(this.lstCohorts);
            this.splOutput.Panel1.Controls.Add(this.lblCohorts);
            this.splOutput.Panel2.Controls.Add(this.tbcOutput);
            // lblCohorts
            this.lblCohorts.Location = new Point(4, 4);
            this.lblCohorts.Name = "lblCohorts";
            this.lblCohorts.Size = new Size(200, 16);
            this.lblCohorts.Text = "Cohorts";
            // lstCohorts
            this.lstCohorts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstCohorts.IntegralHeight = false;
            this.lstCohorts.Location = new Point(4, 22);
            this.lstCohorts.Name = "lstCohorts";
            this.lstCohorts.Size = new Size(210, 260);
            this.lstCohorts.SelectedIndexChanged += new EventHandler(this.lstCohorts_SelectedIndexChanged);
            // lblModels
            this.lblModels.Location = new Point(4, 290);
            this.lblModels.Name = "lblModels";
            this.lblModels.Size = new Size(200, 16);
            this.lblModels.Text = "Models";
            // lstModels
            this.lstModels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstModels.IntegralHeight = false;
            this.lstModels.Location = new Point(4, 308);
            this.lstModels.Name = "lstModels";
            this.lstModels.Size = new Size(210, 200);
            this.lstModels.SelectedIndexChanged += new EventHandler(this.lstModels_SelectedIndexChanged);
            // tbcOutput: the graph first; AddTableTabs adds the table tabs after it.
            this.tbcOutput.Dock = DockStyle.Fill;
            this.tbcOutput.Name = "tbcOutput";
            TabPage tabGraph = new TabPage("Graph");
            tabGraph.Name = "tabGraph";
            tabGraph.Controls.Add(this.jpGraph);
            this.tbcOutput.TabPages.Add(tabGraph);
            // jpGraph: chart area, the APC legend (Legends[0]), the AAPC legend, and the title and
            // footnote titles that the graph manager and the display options dialog use.
            this.jpGraph.Dock = DockStyle.Fill;
            this.jpGraph.Name = "jpGraph";
            this.jpGraph.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.jpGraph.Legends.Add(new Legend("Legend1"));
            Legend legendAAPC = new Legend("LegendAAPC");
            legendAAPC.Enabled = false;
            this.jpGraph.Legends.Add(legendAAPC);
            Title title1 = new Title("", Docking.Top, new Font("Segoe UI", 9.75f, FontStyle.Bold), Color.Black);
            title1.Name = "Title1";
            this.jpGraph.Titles.Add(title1);
            Title title2 = new Title("", Docking.Bottom, new Font("Segoe UI", 8.25f), Color.Black);
            title2.Name = "Title2";
            title2.Alignment = ContentAlignment.BottomLeft;
            this.jpGraph.Titles.Add(title2);
            // btnClusterGraph
            this.btnClusterGraph.AutoSize = true;
            this.btnClusterGraph.Name = "btnClusterGraph";
            this.btnClusterGraph.Text = "Show Cluster Graphs...";
            this.btnClusterGraph.Click += new EventHandler(this.btnClusterGraph_Click);
            // frmOutput
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(945, 600);
            base.Controls.Add(this.splOutput);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmOutput";
            base.Text = "Output";
            this.splOutput.Panel1.ResumeLayout(false);
            this.splOutput.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splOutput).EndInit();
            this.splOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.jpGraph).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The controls of each table tab, top to bottom: grids (dgv), labels (lbl), and panels
        /// written as "[pnlName lbl... ]" holding the labels up to the closing bracket. The names
        /// are those of the display manager's enums.
        /// </summary>
        private static readonly string[,] TABLE_TABS = new string[,]
        {
            { "Data", "pnlDataTab lblGroup1Label lblGroup2Label lblGroup3Label lblDataGrid dgvDataGrid lblDataTabFootnote lblDataTabBadCohortFootnote lblCovidExclusionFootnote lblVarianceCovarianceMatrix dgvVarianceCovarianceMatrix" },
            { "Model Estimates", "lblModelEstimatesNote lblMeasurementLabel lblMEModelStatGridTitle dgvMEModelStatGrid lblMEEstimatedJoinpointsTitle dgvMEEstimatedJoinpointsGrid lblMEJumpGridTitle dgvMEJumpGrid [pnlMEJumpModelFootnotes lblMEJumpModelFootnote1 ] lblMECompRatioTitle dgvMECompRatioGrid [pnlMECompRatioFootnotes lblMECompRatioFootnote1 lblMECompRatioFootnote2 lblMECompRatioFootnote3 lblMECompRatioFootnote4 ] lblMECoeffsTitle lblMECoeffsStdParamsTitle dgvMECoeffsStdParamsGrid lblMECoeffsGenParamsTitle dgvMECoeffsGenParamsGrid [pnlMECoeffsGenFooter lblMECoeffsGenFooter1 ] lblMECorrTitle dgvMECorrGrid lblMECovarTitle dgvMECovarGrid [pnlCohortWarningFootnote lblCohortWarningFootnote ]" },
            { "Trends", "lblTrendsTabNote lblTrdEstimatedJoinpointsTitle dgvTrdEstimatedJoinpointsGrid lblTrdAPCTitle dgvTrdAPCGrid lblTrdAPCFootnote lblAPCFootnoteHelp lblTrdAAPCTitle dgvTrdAAPCGrid lblTrdAAPCFootnote lblAAPCFootnoteHelp lblTrdAAPCCompTitle dgvTrdAAPCCompGrid lblTrdAAPCCompFootnote" },
            { "Model Selection", "lblPermutationTabNote lblModelSelectionMethodTitle dgvModelSelectedGrid lblPermTestTitle dgvPermTestGrid lblNoPerms lblNumPermutationsFootnote lblBICTitle dgvBICGrid lblSelectionResultsTitle dgvSelectionResultsGrid [pnlSelectionResultsFooter ] lblMADWDTitle dgvMADWDGrid [pnlBestFitFooter lblBestFitFootnote1 lblBestFitFootnote2 lblBestFitHelp lblPermTabFinalSelectedModel ]" },
            { "Comparison", "lblComparisonTabNote lblComparisonTestGrid dgvComparisonTestGrid lblComparisonTestGridFootnote lblPairwiseNumPermutationsFootnote [pnlComparisonFooter ]" },
            { "Clusters", "lblInitialCompressionTitle dgvInitialCompressionGrid lblFSMClusters dgvClusters1 dgvClusters2 lblClusterMADWDTitle dgvClusterMADWD1 dgvClusterMADWD2 lblBestClusters dgbBestClusters lblBestClusterFootnote lblClusterSummary dgvClusterSummary btnClusterGraph" }
        };

        /// <summary>
        /// Builds the table tabs and hands every grid, label and panel to the display manager,
        /// which fills, sizes and shows them. Each tab is a scrolling top-down flow.
        /// </summary>
        private void AddTableTabs()
        {
            // Reused by the TryParse calls: a token counts as a grid, a label or a panel when it
            // parses as the matching enum.
            jpOutputDisplayManager.GridControlsInvolved eGrid;
            jpOutputDisplayManager.LabelControlsInvolved eLabel;
            jpOutputDisplayManager.PanelControlsInvolved ePanel;

            // One tab per TABLE_TABS row, in row order, after the Graph tab.
            for (int iTab = 0; iTab < TABLE_TABS.GetLength(0); iTab++)
            {
                TabPage tab = new TabPage(TABLE_TABS[iTab, 0]);
                FlowLayoutPanel flow = new FlowLayoutPanel();
                flow.Dock = DockStyle.Fill;
                flow.FlowDirection = FlowDirection.TopDown;
                flow.WrapContents = false;
                flow.AutoScroll = true;
                tab.Controls.Add(flow);
                // Where the next grid or label goes: the tab's own flow, or an open bracket panel
                // until its "]".
                FlowLayoutPanel target = flow;
                // Example: "[pnlMEJumpModelFootnotes lblMEJumpModelFootnote1 ]" creates a panel in
                // the flow and puts the label in it; the "]" then sends later controls back to the
                // flow.
                foreach (string sName in TABLE_TABS[iTab, 1].Split(' '))
                {
                    if (sName == "]")
                    {
                        target = flow;
                    }
                    else if (sName == "btnClusterGraph")
                    {
                        // Goes into the tab's own flow, never into an open panel. A token that
                        // matches none of the cases adds nothing.
                        flow.Controls.Add(this.btnClusterGraph);
                    }
                    else if (Enum.TryParse(sName, out eGrid))
                    {
                        // Grid names are tried before label names, so a name found in both enums
                        // becomes a grid.
                        DataGridView grid = new DataGridView();
                        grid.Name = sName;
                        grid.ReadOnly = true;
                        grid.AllowUserToAddRows = false;
                        grid.AllowUserToDeleteRows = false;
                        grid.BackgroundColor = SystemColors.Window;
                        grid.Size = new Size(680, 150);
                        // A width change counts as the user's only while gbLoading is false; see
                        // Grid_ColumnWidthChanged.
                        grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.Grid_ColumnWidthChanged);
                        target.Controls.Add(grid);
                        // Registered under the enum value whose name the control bears.
                        this.gOutputDisplayManager.AddGridControl(eGrid, grid);
                    }
                    else if (Enum.TryParse(sName, out eLabel))
                    {
                        Label label = new Label();
                        label.Name = sName;
                        label.AutoSize = true;
                        // A zero height together with a width cap lets an auto-sized label wrap at
                        // 680 pixels, the grids' width.
                        label.MaximumSize = new Size(680, 0);
                        label.Margin = new Padding(3, 6, 3, 0);
                        target.Controls.Add(label);
                        this.gOutputDisplayManager.AddLabelControl(eLabel, label);
                    }
                    else if (sName == "pnlDataTab")
                    {
                        // The data tab's own flow is the panel the manager measures it by.
                        this.gOutputDisplayManager.AddPanelControl(jpOutputDisplayManager.PanelControlsInvolved.pnlDataTab, flow);
                    }
                    else if (sName.StartsWith("[") && Enum.TryParse(sName.Substring(1), out ePanel))
                    {
                        // The panel goes into the tab's flow even when another panel is still
                        // open, so panels never nest.
                        FlowLayoutPanel panel = new FlowLayoutPanel();
                        panel.Name = sName.Substring(1);
                        panel.FlowDirection = FlowDirection.TopDown;
                        panel.WrapContents = false;
                        // The panel sizes itself to the labels it holds inside the outer flow.
                        panel.AutoSize = true;
                        flow.Controls.Add(panel);
                        this.gOutputDisplayManager.AddPanelControl(ePanel, panel);
                        target = panel;
                    }
                }
                // Added after its controls, so each tab comes after the one before it.
                this.tbcOutput.TabPages.Add(tab);
            }
        }

        /// <summary>
        /// Each cohort is named by its by-variable values (their display labels), in by-variable
        /// order. Only the cohorts the run used are listed, and of those only the ones the view
        /// filters (cohort selection, by-variable values) let through.
        /// </summary>
        private void LoadCohorts(jpSession* pSession)
        {
            // One value array per session cohort, in session order. vbUse runs parallel to it, and
            // an empty vbUse means every cohort was used.
            List<string[]> vCohorts = pSession->GetCohorts();
            List<bool> vbUse = pSession->GetUseCohorts();
            int iByVar;

            // Rebuilt on every load, because the filter and selection commands call LoadCohorts
            // again.
            this.glstByVarNames = new List<string>();
            for (iByVar = 0; iByVar < pSession->GetNumByVars(); iByVar++)
            {
                this.glstByVarNames.Add(pSession->GetByVar(iByVar)->GetNameString());
            }
            // These four lists and lstCohorts.Items are filled together and stay index-aligned.
            this.glstCohortListIndex = new List<int>();
            this.glstSubCohortIndex = new List<int>();
            this.glstCohortNames = new List<string>();
            this.glstCohortValueLabels = new List<List<string>>();
            // Keeps the selection handler quiet while the list is cleared and refilled.
            this.gbLoading = true;
            this.lstCohorts.Items.Clear();
            for (int i = 0; i < vCohorts.Count; i++)
            {
                List<string> lstLabels = new List<string>();
                // Label i comes from by-variable i, so a cohort's values are taken in by-variable
                // order.
                for (iByVar = 0; iByVar < vCohorts[i].Length; iByVar++)
                {
                    lstLabels.Add(pSession->GetByVar(iByVar)->GetLabelOfValue(vCohorts[i][iByVar]));
                }
                // Example: the labels "Male" and "White" give "Male - White"; a run without
                // by-variables has a single cohort named "All Data".
                string sName = lstLabels.Count == 0 ? "All Data" : string.Join(" - ", lstLabels.ToArray());
                // A run of several analyses per cohort (jump, comparability ratio, delay) lists each one,
                // named by the cohort and the analysis, in the output's order.
                jpCalcData.Cohort theResults = this.gpHandler->GetCohort(i);
                // iSub runs from 0 through the number of sub-cohorts, so a cohort with 2 of them
                // gets 3 entries. A null result gives one entry, and a cohort that is unused or
                // filtered out gives none.
                for (int iSub = 0; (vbUse.Count == 0 || (i < vbUse.Count && vbUse[i])) && this.IsCohortShown(lstLabels, sName) && iSub <= (theResults == null ? 0 : theResults.SubCohorts.Count); iSub++)
                {
                    // With no sub-cohorts the bare cohort name is used; otherwise " - " and the
                    // sub-cohort's Variant are appended.
                    string sItem = theResults == null || theResults.SubCohorts.Count == 0 ? sName : sName + " - " + theResults.GetSubCohort(iSub).Variant;
                    this.glstCohortListIndex.Add(i);
                    this.glstSubCohortIndex.Add(iSub);
                    this.glstCohortNames.Add(sItem);
                    this.glstCohortValueLabels.Add(lstLabels);
                    this.lstCohorts.Items.Add(sItem);
                }
            }
            // In multi-view several entries can be selected at once, and DisplayOutput then draws
            // each of them.
            this.lstCohorts.SelectionMode = this.gCohortDisplayFilter.bViewMultipleCohortsSimultaneously ? SelectionMode.MultiExtended : SelectionMode.One;
            this.gbLoading = false;
            // Selecting entry 0 after gbLoading is cleared fires the handler, which picks that
            // cohort's final model and draws the output; with no entries nothing is redrawn.
            if (this.lstCohorts.Items.Count > 0)
            {
                this.lstCohorts.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A cohort is shown when it is among the cohorts chosen in the cohort selection (when
        /// one was made) and, with the by-variable filter on, each of its values is among the
        /// chosen values of its by-variable.
        /// </summary>
        private bool IsCohortShown(List<string> lstLabels, string sName)
        {
            bool bShown = true;
            // With a selection made, a cohort is kept only when one of the selected nodes matches
            // it.
            if (this.glstLstSelectedNodes.Count > 0)
            {
                bShown = false;
                foreach (List<string> lstNode in this.glstLstSelectedNodes)
                {
                    // A node matches when its " - " join equals the entry's name, or when it has
                    // as many labels as the cohort and they are equal one by one.
                    if (string.Join(" - ", lstNode.ToArray()) == sName || (lstNode.Count == lstLabels.Count && string.Join("\u0001", lstNode.ToArray()) == string.Join("\u0001", lstLabels.ToArray())))
                    {
                        bShown = true;
                    }
                }
            }
            // The by-variable filter applies only when it is switched on and has been given names.
            if (bShown && this.gCohortDisplayFilter.bViewSpecificByVars && this.gCohortDisplayFilter.lstSpecificByVarNames != null)
            {
                // Stops at the first by-variable that fails.
                for (int iByVar = 0; iByVar < lstLabels.Count && bShown; iByVar++)
                {
                    bool bValueChosen = false;
                    bool bByVarFiltered = false;
                    // The filter's names and values are parallel lists, with a name repeated once
                    // for each chosen value. Example: names Sex, Sex with values Male, Female keep
                    // both sexes, and a by-variable not named there filters nothing.
                    for (int j = 0; j < this.gCohortDisplayFilter.lstSpecificByVarNames.Count; j++)
                    {
                        if (this.gCohortDisplayFilter.lstSpecificByVarNames[j] == this.glstByVarNames[iByVar])
                        {
                            bByVarFiltered = true;
                            bValueChosen |= this.gCohortDisplayFilter.lstSpecificByVarValues[j] == lstLabels[iByVar];
                        }
                    }
                    bShown = !bByVarFiltered || bValueChosen;
                }
            }
            return bShown;
        }

        /// <summary>
        /// One entry per fitted model, from the minimum to the maximum number of joinpoints.
        /// </summary>
        private void LoadModels()
        {
            // The flag stops the model handler from drawing before any cohort has been chosen.
            this.gbLoading = true;
            this.lstModels.Items.Clear();
            for (int iJP = this.giMinJP; iJP <= this.giMaxJP; iJP++)
            {
                // Entry k reads "<giMinJP + k> JPs", singular for 1: a range of 0 to 2 gives "0
                // JPs", "1 JP" and "2 JPs".
                this.lstModels.Items.Add(iJP + " JP" + (iJP == 1 ? "" : "s"));
            }
            // Entry 0 is preselected so SelectFinalModel has a model to keep when a cohort has no
            // final model in range.
            if (this.lstModels.Items.Count > 0)
            {
                this.lstModels.SelectedIndex = 0;
            }
            this.gbLoading = false;
        }

        /// <summary>
        /// Marks the final selected model of the cohort chosen in the model list and shows that
        /// model; a cohort without results keeps the model shown.
        /// </summary>
        private void SelectFinalModel()
        {
            // Calculation data of the session cohort; null means the cohort has no results.
            jpCalcData* ptheCalcData = this.gpHandler->GetCalcData(this.giCurrentCohort);
            // The sub-cohort comes from the selected list entry, so each of a cohort's analyses
            // has its own final model; -1 when there is no data.
            int iBest = ptheCalcData == null ? -1 : ptheCalcData->GetCohort().GetSubCohort(this.glstSubCohortIndex[this.lstCohorts.SelectedIndex]).BestFitJoinpoints;

            // Keeps the model handler quiet; the caller draws afterwards.
            this.gbLoading = true;
            for (int iJP = this.giMinJP; iJP <= this.giMaxJP; iJP++)
            {
                // Relabels entry iJP - giMinJP in place. Example: with a range of 0 to 3 and a
                // best of 2, entry 2 reads "2 JPs (Final Selected Model)" and the other entries
                // lose the mark.
                this.lstModels.Items[iJP - this.giMinJP] = iJP + " JP" + (iJP == 1 ? "" : "s") + (iJP == iBest ? " (Final Selected Model)" : "");
            }
            // A best count outside the range, including -1, moves no selection: the current model
            // stays, or entry 0 is picked when nothing is selected.
            if (iBest >= this.giMinJP && iBest <= this.giMaxJP)
            {
                this.lstModels.SelectedIndex = iBest - this.giMinJP;
                this.giCurrentJP = iBest;
            }
            else if (this.lstModels.SelectedIndex < 0 && this.lstModels.Items.Count > 0)
            {
                this.lstModels.SelectedIndex = 0;
                this.giCurrentJP = this.giMinJP;
            }
            this.gbLoading = false;
        }

        /// <summary>
        /// Ignores changes made under gbLoading and deselection to index -1.
        /// </summary>
        private void lstCohorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.gbLoading && this.lstCohorts.SelectedIndex >= 0)
            {
                // Maps the list entry to its session cohort; the final model is chosen before
                // drawing, so a newly chosen cohort opens on its final model.
                this.giCurrentCohort = this.glstCohortListIndex[this.lstCohorts.SelectedIndex];
                this.SelectFinalModel();
                this.DisplayOutput();
            }
        }

        private void lstModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.gbLoading && this.lstModels.SelectedIndex >= 0)
            {
                // Model list index k is the model with giMinJP + k joinpoints.
                this.giCurrentJP = this.giMinJP + this.lstModels.SelectedIndex;
                this.DisplayOutput();
            }
        }

        /// <summary>
        /// Shows the chosen cohorts (several in multi-view) with the chosen model: hands them to
        /// both managers, then puts the title, the fonts, the line colours and the data point
        /// labels on the graph.
        /// </summary>
        private void DisplayOutput()
        {
            // Both managers are emptied and refilled with the same entries, so the graph and the
            // tables show the same cohorts.
            this.gOutputDisplayManager.ClearMultiViewCohorts();
            this.gOutputGraphManager.ClearMultiViewCohorts();
            // Each selected entry is passed with its list index, the chosen model, its names, and
            // its session cohort and sub-cohort.
            foreach (int iListIndex in this.lstCohorts.SelectedIndices)
            {
                string sName = this.glstCohortNames[iListIndex];
                // Example: "Male - White" with the model entry "2 JPs (Final Selected Model)"
                // gives "Male - White: 2 JPs (Final Selected Model)".
                string sItemName = sName + ": " + this.lstModels.SelectedItem;
                this.gOutputDisplayManager.AddMultiViewCohort(iListIndex, this.giCurrentJP, sName, sItemName, sItemName, sName, this.glstCohortListIndex[iListIndex], this.glstSubCohortIndex[iListIndex]);
                this.gOutputGraphManager.AddMultiViewCohort(iListIndex, this.giCurrentJP, sName, sItemName, sItemName, sName, this.glstCohortListIndex[iListIndex], this.glstSubCohortIndex[iListIndex]);
            }
            // gbLoading is raised while drawing, so width changes made by filling the tables are
            // not taken as the user's, and is then put back to its earlier value.
            bool bLoading = this.gbLoading;
            this.gbLoading = true;
            // Titles are set before drawing; the colours and data point labels go on after the
            // graph manager has drawn the graph and applied its options.
            this.SetGraphTitles();
            this.gOutputGraphManager.DisplayGraph();
            this.gOutputGraphManager.UpdateFontSizes();
            this.gOutputGraphManager.ApplyDisplayOptions();
            this.ApplyLineColors();
            this.gDataPointLabels.ApplyToGraph(this.jpGraph);
            this.gOutputDisplayManager.DisplayTables();
            this.gbLoading = bLoading;
            // Keeps the form reachable until drawing is done, because the managers work with the
            // handler the form owns.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The title and axis labels come from the graph options when the user gave them;
        /// otherwise the title names the cohort and model shown.
        /// </summary>
        private void SetGraphTitles()
        {
            GraphDisplayOptions* pOptions = Module1.GetGraphOptions(this.gpHandler);
            // A null or empty option string counts as not given.
            sbyte* sTitle = pOptions->getString(GraphDisplayOptions.StringOptions.Graph_Title);
            sbyte* sXLabel = pOptions->getString(GraphDisplayOptions.StringOptions.X_Axis_Label);
            sbyte* sYLabel = pOptions->getString(GraphDisplayOptions.StringOptions.Y_Axis_Label);

            if (sTitle != null && *sTitle != 0)
            {
                // Titles[0] is the top title created in InitializeComponent.
                this.jpGraph.Titles[0].Text = new string(sTitle);
            }
            else if (this.lstCohorts.SelectedIndices.Count == 1)
            {
                // With one entry selected the title is the cohort name and the model name; with
                // several it is the model name alone.
                this.jpGraph.Titles[0].Text = this.glstCohortNames[this.lstCohorts.SelectedIndex] + ": " + jpOutputDisplayManager.GetJoinpointsName(this.giCurrentJP);
            }
            else
            {
                this.jpGraph.Titles[0].Text = jpOutputDisplayManager.GetJoinpointsName(this.giCurrentJP);
            }
            // The axis titles default to the session's independent and dependent variable names.
            this.jpGraph.ChartAreas[0].AxisX.Title = sXLabel != null && *sXLabel != 0 ? new string(sXLabel) : jpInterface.GetIndependentName(jpCalcHandler.GetValuesPtr(this.gpHandler));
            this.jpGraph.ChartAreas[0].AxisY.Title = sYLabel != null && *sYLabel != 0 ? new string(sYLabel) : jpInterface.GetDependentName(jpCalcHandler.GetValuesPtr(this.gpHandler));
        }

        /// <summary>
        /// The colours chosen in dlgSelectGraphLineColors, one per cohort block of series; the
        /// block's fitted line (every series after the observed one) takes it.
        /// </summary>
        private void ApplyLineColors()
        {
            // Each cohort's block is its observed series plus giMaxJP + 1 more. Example: giMaxJP 3
            // gives blocks of 5, so colour 0 goes to series 1 to 4 and colour 1 to series 6 to 9,
            // and series 0 and 5 keep their colours.
            int iSeriesPerCohort = this.giMaxJP + 2;
            for (int i = 0; i < this.gvsLineColors.Count; i++)
            {
                // Stops at the graph's last series when there are more colours than blocks.
                for (int iSeries = i * iSeriesPerCohort + 1; iSeries < (i + 1) * iSeriesPerCohort && iSeries < this.jpGraph.Series.Count; iSeries++)
                {
                    // An empty name leaves that block's colours as drawn.
                    if (this.gvsLineColors[i].Length > 0)
                    {
                        // Color.FromName reads the dialog's colour name, and line and markers get
                        // the same colour.
                        this.jpGraph.Series[iSeries].Color = Color.FromName(this.gvsLineColors[i]);
                        this.jpGraph.Series[iSeries].MarkerColor = Color.FromName(this.gvsLineColors[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Re-shows the output after its options changed (display options dialog, Apply).
        /// </summary>
        public void RefreshOutput()
        {
            // Every refresh marks the output unsaved, including one caused only by a display
            // option change.
            this.gbNeedsToSave = true;
            this.gMainForm.SaveUnsaveTitle(this.giOpenFileIndex, true);
            this.DisplayOutput();
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Widths set while gbLoading is true come from the code, not from the user.
            if (!this.gbLoading)
            {
                this.gOutputDisplayManager.SetWidthAdjustedByUser(true);
            }
        }

        private void btnClusterGraph_Click(object sender, EventArgs e)
        {
            // Takes the same path as the public command, including its clustering check.
            this.OnClusterGraphClick();
        }

        // ---- files ------------------------------------------------------------------------------

        /// <summary>
        /// Saves under the output's own name; an output that has none yet (a new output's
        /// temporary file) asks for one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Save()
        {
            bool bSaved;
            // A temporary or unnamed output goes through SaveAs, so the temporary file is never
            // kept as the saved file.
            if (this.gbIsTempFile || string.IsNullOrEmpty(this.gsFileName))
            {
                bSaved = this.SaveAs();
            }
            else
            {
                // Otherwise the output overwrites its own file.
                bSaved = this.WriteOutputFile(this.gsFileName);
            }
            return bSaved;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SaveAs()
        {
            bool bSaved = false;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The ".jpo" extension is added when the user types none.
                dlg.Filter = "Output Files (*.jpo)|*.jpo|All Files (*.*)|*.*";
                dlg.DefaultExt = "jpo";
                dlg.AddExtension = true;
                dlg.OverwritePrompt = true;
                // A saved output opens the dialog at its own file; a new output opens it at the
                // main form's last open directory.
                if (!this.gbIsTempFile && !string.IsNullOrEmpty(this.gsFileName))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(this.gsFileName));
                    dlg.FileName = Path.GetFileName(this.gsFileName);
                }
                else
                {
                    dlg.InitialDirectory = this.gMainForm.GetLastOpenDirectory();
                }
                // The write happens before anything changes: gsFileName still names the old file
                // while WriteOutputFile runs, and a failed write leaves the name, the temp flag
                // and the title as they were.
                if (dlg.ShowDialog(this) == DialogResult.OK && this.WriteOutputFile(dlg.FileName))
                {
                    // A new output's temporary file is not needed once it is saved.
                    if (this.gbIsTempFile)
                    {
                        // Deleted only after the write under the new name has succeeded.
                        File.Delete(this.gsFileName);
                    }
                    // Stored as a full path, so later saves and dialog folders do not depend on
                    // the current directory.
                    this.gsFileName = Path.GetFullPath(dlg.FileName);
                    this.gbIsTempFile = false;
                    // The main form's title, recent-file list and saved list follow the new name.
                    this.gMainForm.SetOpenFileTitle(this.giOpenFileIndex, this.gsFileName);
                    this.gMainForm.UpdateMRUList(Module1.StringToChars(this.gsFileName), -1);
                    this.gMainForm.SaveMRUList();
                    bSaved = true;
                }
            }
            return bSaved;
        }

        /// <summary>
        /// Writes the output as the window holds it (its handler) under the given name, in the
        /// Saving File window, which reports a failure and leaves the output unsaved.
        /// </summary>
        private bool WriteOutputFile(string sFileName)
        {
            bool bWritten;
            // Only DialogResult.OK from the Saving File window counts as written.
            using (frmDisplayMessage theMessage = new frmDisplayMessage(this, this.gsFileName, sFileName, this.gbIsTempFile))
            {
                // Owned by the top-level window, because this form is embedded without a border.
                bWritten = theMessage.ShowDialog(this.TopLevelControl) == DialogResult.OK;
            }
            if (bWritten)
            {
                // Success clears the unsaved state and the unsaved mark in the main form's title.
                this.gbNeedsToSave = false;
                this.gMainForm.SaveUnsaveTitle(this.giOpenFileIndex, false);
            }
            return bWritten;
        }

        /// <summary>
        /// Returns true when the close must be cancelled. An unsaved output asks first; closing
        /// a never-saved output removes its temporary file.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OnCloseAttempt()
        {
            bool bCancel = false;
            // Yes saves, and the close is cancelled if saving fails or the save dialog is
            // dismissed. No closes without saving. Cancel keeps the output open.
            if (this.gbNeedsToSave)
            {
                switch (MessageBox.Show("Do you want to save the output before closing it?", "Close Output", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        bCancel = !this.Save();
                        break;
                    case DialogResult.Cancel:
                        bCancel = true;
                        break;
                }
            }
            // Also runs after No, so an output never saved under a name of the user's loses its
            // temporary file; after a successful SaveAs the flag is already false.
            if (!bCancel && this.gbIsTempFile && File.Exists(this.gsFileName))
            {
                File.Delete(this.gsFileName);
            }
            return bCancel;
        }

        // ---- print and export -----------------------------------------------------------------

        /// <summary>
        /// Asks for the print options, then shows the report of the chosen sections, cohorts and
        /// models. False when the user cancels.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PrintOutput()
        {
            bool bPrinted = false;
            // Zeroed by calloc. The finally block frees it with DeletePrintOptions however the
            // dialogs end.
            jpPrintOptions* pPrintOptions = (jpPrintOptions*)Module1.calloc(1u, (uint)sizeof(jpPrintOptions));
            try
            {
                using (dlgPrintOptions dlg = new dlgPrintOptions(pPrintOptions, jpCalcHandler.GetValuesPtr(this.gpHandler)))
                {
                    // GetCancelPrinting lets printing be called off even when the options dialog
                    // returns OK.
                    if (dlg.ShowDialog(this) == DialogResult.OK && !Module1.GetCancelPrinting(pPrintOptions))
                    {
                        using (frmReportCohort frm = new frmReportCohort(this.gpHandler, pPrintOptions, this.jpGraph))
                        {
                            // The report starts at the cohort and model being viewed.
                            frm.SetCurrentCohort(this.giCurrentCohort);
                            frm.SetCurrentJP(this.giCurrentJP);
                            // The title is the output file's name without its folder, which is the
                            // temporary name for an unsaved output.
                            frm.SetTitle(Path.GetFileName(this.gsFileName));
                            frm.ShowDialog(this);
                            // True once the report window has been shown and closed, whatever the
                            // user did in it.
                            bPrinted = true;
                        }
                    }
                }
            }
            finally
            {
                Module1.DeletePrintOptions(pPrintOptions, 1u);
            }
            return bPrinted;
        }

        /// <summary>
        /// Opens the export dialog for this output and writes the graph file it asks for.
        /// </summary>
        public void OnExportClick()
        {
            jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
            // Two zeroed JpStrings and two ANSI copies of the file and interval names, all
            // released in the finally block.
            JpString* sFileName = (JpString*)Module1.calloc(1u, (uint)sizeof(JpString));
            JpString* sIntervalName = (JpString*)Module1.calloc(1u, (uint)sizeof(JpString));
            IntPtr pFileChars = Marshal.StringToHGlobalAnsi(this.gsFileName);
            IntPtr pIntervalChars = Marshal.StringToHGlobalAnsi(pSession->GetIntervalName());
            try
            {
                // The JpStrings are set from the ANSI buffers, and the finally block destroys them
                // before it frees those buffers.
                Module1.set_JpString(sFileName, (sbyte*)pFileChars);
                Module1.set_JpString(sIntervalName, (sbyte*)pIntervalChars);
                // The dialog starts on the current tab and is told about the run: log transform,
                // comparison, model type, multi-view, data-dependent model selection and MADWD.
                using (dlgExport dlg = new dlgExport(sFileName, this.gbIsTempFile, this.tbcOutput.SelectedIndex, this.gdFontFactor,
                    pSession->getNumVar(jpSession.NumericVar.nvLogTransform) != 0, this.gbComparison, this.gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE),
                    this.gCohortDisplayFilter.bViewMultipleCohortsSimultaneously, pSession->getNumVar(jpSession.NumericVar.nvModelSelection) == (int)jpSession.ModelSelection.DataDependent,
                    pSession->getNumVar(jpSession.NumericVar.nvMADWD) != 0, sIntervalName))
                {
                    // Only the text export type is acted on here; the graph file is written before
                    // the text files.
                    if (dlg.ShowDialog(this) == DialogResult.OK && dlg.GetExportType() == ExportType.eExportText)
                    {
                        if (dlg.GetExportGraph())
                        {
                            this.ExportGraphs(dlg.GetExportFilename(ExportFiles.eGraphFile), dlg.GetExportOptions());
                        }
                        this.ExportText(dlg);
                    }
                }
            }
            finally
            {
                Module1.JpStringDestroy(sFileName);
                Module1.JpStringDestroy(sIntervalName);
                Module1.delete(sFileName, (uint)sizeof(JpString));
                Module1.delete(sIntervalName, (uint)sizeof(JpString));
                Marshal.FreeHGlobal(pFileChars);
                Marshal.FreeHGlobal(pIntervalChars);
            }
        }

        /// <summary>
        /// The graph export the options choose: the graph shown, or for each cohort of the list its
        /// final selected model (or every model), drawn by selecting it as the lists do and saved
        /// as "&lt;file&gt; - &lt;cohort&gt; - &lt;n&gt; JPs"; the user's selection is then restored.
        /// </summary>
        private void ExportGraphs(string sFileName, DataExportOptions* pOptions)
        {
            // For the displayed graph, one file is written under the given name.
            if (pOptions->eGraphExportOptions == DataExportOptions.GraphExportOptions.eDisplayedGraph)
            {
                this.ExportGraph(sFileName, pOptions);
                return;
            }
            // The selection is saved because each export below changes both lists.
            int iCohort = this.lstCohorts.SelectedIndex, iModel = this.lstModels.SelectedIndex;
            // Example: "graph.png", the cohort entry "Male - White" and 2 joinpoints give "graph -
            // Male - White - 2 JPs.png" in the file's folder.
            string sBase = Path.Combine(Path.GetDirectoryName(sFileName), Path.GetFileNameWithoutExtension(sFileName)) + " - ";
            for (int i = 0; i < this.lstCohorts.Items.Count; i++)
            {
                // Clearing first makes setting entry i a change even when it was already selected,
                // so the handler runs, moves to the final model and draws; in multi-view it also
                // leaves entry i as the only selection.
                this.lstCohorts.ClearSelected();
                this.lstCohorts.SelectedIndex = i;
                bool bAll = pOptions->eGraphExportOptions == DataExportOptions.GraphExportOptions.eAllGraphs;
                // For all graphs every model entry is used; otherwise only the entry the handler
                // just selected, either the final model or the model that was kept.
                for (int j = bAll ? 0 : this.lstModels.SelectedIndex; j <= (bAll ? this.lstModels.Items.Count - 1 : this.lstModels.SelectedIndex); j++)
                {
                    // Setting the model entry redraws through its handler and sets giCurrentJP,
                    // which the file name uses.
                    this.lstModels.SelectedIndex = j;
                    // Characters not allowed in file names are replaced by "_" by splitting on
                    // them and joining the pieces again.
                    this.ExportGraph(sBase + string.Join("_", this.glstCohortNames[i].Split(Path.GetInvalidFileNameChars())) + " - " + this.giCurrentJP + " JP" + (this.giCurrentJP == 1 ? "" : "s") + Path.GetExtension(sFileName), pOptions);
                }
            }
            // Restoring the cohort runs its handler, which reselects its final model, so the model
            // entry is restored after it.
            this.lstCohorts.SelectedIndex = iCohort;
            this.lstModels.SelectedIndex = iModel;
        }

        /// <summary>
        /// Saves the graph as shown, in the format of the file's extension (bmp, jpg or png), at
        /// the high-resolution size when the export options ask for it.
        /// </summary>
        private void ExportGraph(string sFileName, DataExportOptions* pOptions)
        {
            // The format is PNG unless the extension is .bmp, .jpg, .jpeg or .tiff; the test
            // ignores case.
            ChartImageFormat eFormat = ChartImageFormat.Png;
            string sExt = Path.GetExtension(sFileName).ToLowerInvariant();
            if (sExt == ".bmp")
            {
                eFormat = ChartImageFormat.Bmp;
            }
            else if (sExt == ".jpg" || sExt == ".jpeg")
            {
                eFormat = ChartImageFormat.Jpeg;
            }
            else if (sExt == ".tiff")
            {
                eFormat = ChartImageFormat.Tiff;
            }
            Size oldSize = this.jpGraph.Size;
            DockStyle oldDock = this.jpGraph.Dock;
            try
            {
                // The graph is undocked so the set size holds while saving; the finally block
                // restores its size and dock.
                if (pOptions != null && pOptions->bUseHighResGraph)
                {
                    this.jpGraph.Dock = DockStyle.None;
                    this.jpGraph.Size = new Size(pOptions->iResWidth, pOptions->iResHeight);
                }
                this.jpGraph.SaveImage(sFileName, eFormat);
            }
            catch (Exception ex)
            {
                // A failed write is reported, not rethrown, so a batch in ExportGraphs goes on
                // with the next file.
                MessageBox.Show("The graph could not be written to " + sFileName + ".\n" + ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.jpGraph.Size = oldSize;
                this.jpGraph.Dock = oldDock;
            }
        }

        /// <summary>
        /// Writes each text section chosen in the export dialog through Module1's exporters (the
        /// data, report and model selection exporters and the AAPC / jump model entry points),
        /// each to the file name the dialog gives it, with the dialog's options.
        /// </summary>
        private void ExportText(dlgExport dlg)
        {
            DataExportOptions* pOptions = dlg.GetExportOptions();
            Joinpoint_MS_ExcelFuncs.jpTextData data = new Joinpoint_MS_ExcelFuncs.jpTextData { pHandler = this.gpHandler };
            Joinpoint_MS_ExcelFuncs.jpTextReport report;
            Joinpoint_MS_ExcelFuncs.jpTextPermTest selection, comparison;
            // The report and the two permutation-test records are set up once and shared by the
            // exporters; the comparison record is the one initialised with true.
            Module1.InitTextReport(&report, this.gpHandler);
            Module1.InitTextPermTest(&selection, this.gpHandler, false);
            Module1.InitTextPermTest(&comparison, this.gpHandler, true);
            // veFiles and vbChosen are parallel arrays: entry i of one goes with entry i of the
            // other, so both must change together.
            ExportFiles[] veFiles = { ExportFiles.eDataFile, ExportFiles.eModelEstimatesFile, ExportFiles.eAPCFile, ExportFiles.eAAPCFile, ExportFiles.ePermTestFile,
                ExportFiles.eComparisonFile, ExportFiles.eAAPCComparisonFile, ExportFiles.eJumpCRFile, ExportFiles.eSelectionResultsFile,
                ExportFiles.eFinalSelectedModelFile, ExportFiles.eMADWDFile, ExportFiles.eRunSummaryFile };
            // The comparison choice covers both the comparison file and the AAPC comparison file.
            bool[] vbChosen = { dlg.GetExportData(), dlg.GetExportModelEstimates(), dlg.GetExportAPC(), dlg.GetExportAAPC(), dlg.GetExportPermTest(),
                dlg.GetExportComparison(), dlg.GetExportComparison(), dlg.GetExportJumpCR(), dlg.GetExportSelectionResults(),
                dlg.GetFinalSelectedModel(), dlg.GetMADWDResults(), dlg.GetRunSummary() };
            for (int i = 0; i < veFiles.Length; i++)
            {
                if (!vbChosen[i])
                {
                    continue;
                }
                string sFile = dlg.GetExportFilename(veFiles[i]);
                // An ANSI copy of the name for the exporter, freed in the finally block.
                sbyte* pFile = (sbyte*)Marshal.StringToHGlobalAnsi(sFile);
                try
                {
                    switch (veFiles[i])
                    {
                        case ExportFiles.eDataFile: Module1.ExportData(&data, pFile, pOptions); break;
                        case ExportFiles.eModelEstimatesFile: Module1.ExportModelEstimates(&report, pFile, pOptions, false); break;
                        case ExportFiles.eAPCFile: Module1.ExportApc(&report, pFile, pOptions); break;
                        case ExportFiles.eAAPCFile: Module1.ExportAapc(this.gpHandler, pFile, pOptions); break;
                        case ExportFiles.ePermTestFile: Module1.ExportModelSelection(&selection, pFile, pOptions); break;
                        case ExportFiles.eComparisonFile: Module1.ExportModelSelection(&comparison, pFile, pOptions); break;
                        case ExportFiles.eAAPCComparisonFile: Module1.ExportSelectionResults(&comparison, pFile, pOptions); break;
                        case ExportFiles.eJumpCRFile: Module1.ExportJumpModel(this.gpHandler, pFile, pOptions); break;
                        case ExportFiles.eSelectionResultsFile: Module1.ExportSelectionResults(&selection, pFile, pOptions); break;
                        case ExportFiles.eFinalSelectedModelFile: Module1.ExportFinalSelectedModel(&selection, pFile, pOptions); break;
                        case ExportFiles.eMADWDFile: Module1.ExportMadwdResults(&selection, pFile, pOptions); break;
                        // The default branch handles the run summary, the last file listed.
                        default: Module1.ExportRunSummary(&report, pFile, pOptions, false); break;
                    }
                }
                catch (Exception ex)
                {
                    // The first file that fails is reported, and the chosen files after it are not
                    // written.
                    MessageBox.Show("The export could not be written to " + sFile + ".\n" + ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                finally
                {
                    Marshal.FreeHGlobal((IntPtr)pFile);
                }
            }
        }

        // ---- the output's dialogs ---------------------------------------------------------------

        public void OnDisplayOptionsClick()
        {
            jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
            int iModelType = this.gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE);
            // The comparison tab belongs to every run but a comparability ratio one (model types
            // 2 and 5 are the comparability ratio runs without a jump model).
            jpSession.AdvancedAnalysisType eAAType = (iModelType == 2 || iModelType == 5) ? jpSession.AdvancedAnalysisType.Comparability_Ratio_Run : (jpSession.AdvancedAnalysisType)(-1);
            // The tab flag is 0 on the Graph tab and 1 on any table tab. Two flags come from the
            // model type, one true for types 1, 3, 4 and 6 and the other for types 2, 3, 5 and 6.
            // The legend's size is taken from the position of Legends[0].
            using (dlgDisplayOptions dlg = new dlgDisplayOptions(this, pSession, this.jpGraph, Module1.GetGraphOptions(this.gpHandler), jpCalcHandler.GetOutputDisplayOptionsPtr(this.gpHandler), null,
                pSession->getNumVar(jpSession.NumericVar.nvLogTransform) != 0, this.tbcOutput.SelectedIndex == 0 ? 0 : 1,
                pSession->getNumVar(jpSession.NumericVar.nvModelSelection) != (int)jpSession.ModelSelection.PermutationTest, eAAType, this.gbComparison,
                pSession->getNumVar(jpSession.NumericVar.nvVarianceMethod) != (int)jpSession.VarianceMethod.ConstantVariance,
                iModelType == 1 || iModelType == 3 || iModelType == 4 || iModelType == 6, iModelType == 2 || iModelType == 3 || iModelType == 5 || iModelType == 6,
                this.gCohortDisplayFilter.bViewMultipleCohortsSimultaneously, this.gdFontFactor, (int)this.jpGraph.Legends[0].Position.Height, (int)this.jpGraph.Legends[0].Position.Width))
            {
                // OK redraws through RefreshOutput, which also marks the output unsaved.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshOutput();
                }
            }
        }

        /// <summary>
        /// Labels on the observed points of the graph (the first series of each cohort's block).
        /// </summary>
        public void OnAddDataPointLabelClick()
        {
            // The dialog is given the address of this local, which refers to the form's own label
            // set.
            JPTextLabel labels = this.gDataPointLabels;
            // The dialog also gets the Y label precision option and the block size giMaxJP + 2,
            // the number of series per cohort.
            using (dlgDataPointLabels dlg = new dlgDataPointLabels(this.jpGraph, this.gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.Y_Label_Precision), &labels, this.giMaxJP + 2))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The labels are applied at once, and DisplayOutput puts them back after later
                    // redraws.
                    this.gDataPointLabels.ApplyToGraph(this.jpGraph);
                    this.gbNeedsToSave = true;
                    this.gMainForm.SaveUnsaveTitle(this.giOpenFileIndex, true);
                }
            }
        }

        public void OnSelectGraphLineColorsClick()
        {
            using (dlgSelectGraphLineColors dlg = new dlgSelectGraphLineColors(this.jpGraph, this.giMaxJP, this.gOutputGraphManager.GetMultiViewCohortList()))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen colours replace the old list, one name per block in the dialog's
                    // order, and are kept for later redraws.
                    this.gvsLineColors.Clear();
                    foreach (int iColor in dlg.GetColorIndexList())
                    {
                        this.gvsLineColors.Add(dlg.GetColorName(iColor));
                    }
                    // Applied to the graph as it stands, without a redraw and without marking the
                    // output unsaved.
                    this.ApplyLineColors();
                }
            }
        }

        /// <summary>
        /// Which by-variable values the cohort list shows.
        /// </summary>
        public void OnByVarFilterClick()
        {
            jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
            using (dlgByVarFilter dlg = new dlgByVarFilter(pSession))
            {
                // Earlier choices are loaded into the dialog when there are any.
                if (this.gCohortDisplayFilter.lstSpecificByVarNames != null)
                {
                    dlg.SetListOfByVarsToDisplay(this.gCohortDisplayFilter.lstSpecificByVarNames, this.gCohortDisplayFilter.lstSpecificByVarValues);
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // New lists replace the old ones, the filter is switched on, and LoadCohorts
                    // rebuilds the list and selects its first entry.
                    this.gCohortDisplayFilter.lstSpecificByVarNames = new List<string>();
                    this.gCohortDisplayFilter.lstSpecificByVarValues = new List<string>();
                    dlg.GetListOfByVarsToDisplay(this.gCohortDisplayFilter.lstSpecificByVarNames, this.gCohortDisplayFilter.lstSpecificByVarValues);
                    this.gCohortDisplayFilter.bViewSpecificByVars = true;
                    this.LoadCohorts(pSession);
                }
            }
        }

        /// <summary>
        /// Which of the run's cohorts the cohort list shows (the cohort selection in output mode).
        /// </summary>
        public void OnSelectCohortsClick()
        {
            jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
            // The dialog is given the current selection and whether the session has excluded
            // cohorts.
            using (dlgSelectCohorts dlg = new dlgSelectCohorts(pSession, true, pSession->GetNumExcludedCohorts() > 0, this.glstLstSelectedNodes))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // A null result becomes an empty list, and with an empty list every cohort is
                    // shown.
                    this.glstLstSelectedNodes = dlg.GetSelectedNodesList() ?? new List<List<string>>();
                    this.LoadCohorts(pSession);
                }
            }
        }

        /// <summary>
        /// Switches between one cohort at a time and several cohorts shown together.
        /// </summary>
        public void OnViewMultipleCohortsClick()
        {
            // Reloading applies the new selection mode and starts again at entry 0.
            this.gCohortDisplayFilter.bViewMultipleCohortsSimultaneously = !this.gCohortDisplayFilter.bViewMultipleCohortsSimultaneously;
            this.LoadCohorts(jpCalcHandler.GetValuesPtr(this.gpHandler));
        }

        /// <summary>
        /// The session's AAPC ranges, over the x values of the graph's observed series.
        /// </summary>
        public void OnDefineAAPCsClick()
        {
            // Series[0] is the first block's observed series; without points there are no x values
            // to offer.
            if (this.jpGraph.Series.Count == 0 || this.jpGraph.Series[0].Points.Count == 0)
            {
                MessageBox.Show("There are no data points to define AAPC ranges on.", "Specify AAPC Ranges", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataPointCollection points = this.jpGraph.Series[0].Points;
            ii xValues = default(ii);
            // Uses 8 bytes per x value, so 10 points take 80 bytes. The buffer is zeroed by calloc
            // and freed in the finally block after the dialog has closed.
            double* pValues = (double*)Module1.calloc((uint)points.Count, 8u);
            try
            {
                for (int i = 0; i < points.Count; i++)
                {
                    pValues[i] = points[i].XValue;
                }
                // The three fields point at the buffer's start and, twice, at its end, so the
                // count and the room both equal the number of points.
                xValues._Vec._Myfirst = pValues;
                xValues._Vec._Mylast = pValues + points.Count;
                xValues._Vec._Myend = pValues + points.Count;
                jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
                // The dialog also gets the session's jump location value.
                using (dlgDefineAAPCs dlg = new dlgDefineAAPCs(pSession, &xValues, true, pSession->GetNumVarValue(jpSession.NumericVar.nvJumpLocation)))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Every model of every cohort gets its AAPCs over the new ranges.
                        foreach (jpCalcData.Cohort theCohort in this.gpHandler->GetResults().Cohorts)
                        {
                            // Null cohorts and cohorts with an error are skipped.
                            if (theCohort != null && theCohort.Error == null)
                            {
                                foreach (jpTable.Model theModel in theCohort.Models)
                                {
                                    // Each model's AAPCs are recomputed from the cohort's X values
                                    // and the session's new ranges.
                                    theModel.AAPCs = BestJPRegModel_ModelOutput.AAPCs(theModel, theCohort.X, pSession);
                                }
                            }
                        }
                        // Redraws and marks the output unsaved.
                        this.RefreshOutput();
                    }
                }
            }
            finally
            {
                // Freed with the same size it was allocated with.
                Module1.delete(pValues, (uint)points.Count * 8u);
            }
        }

        public void OnClusterGraphClick()
        {
            // The button sits in the Clusters tab, which RemoveUnusedTabs drops in this case, but
            // this method is public, so it checks again.
            if (this.gpHandler->getNumVar(jpSession.NumericVar.nvClustering) == 0)
            {
                MessageBox.Show("This output has no clusters: its session did not cluster the age groups.", "Cluster Graphs", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Non-modal and owned by this form; it is opened on the cohort being viewed.
            frmClusterGraph frm = new frmClusterGraph(this.gpHandler, this.giCurrentCohort);
            frm.Show(this);
            // Once shown at its scaled size, placed as a new file's window is: next to the output, within the screen, no larger than it.
            frm.Size = new Size(Math.Min(frm.Width, SystemInformation.VirtualScreen.Width), Math.Min(frm.Height, SystemInformation.VirtualScreen.Height));
            frm.Location = this.gMainForm.GetNewFileLocation(this.TopLevelControl.Location, frm.Size);
        }

        protected override void Dispose(bool disposing)
        {
            // The managers and components are disposed first, then the handler they use.
            if (disposing)
            {
                try
                {
                    if (this.gOutputDisplayManager != null)
                    {
                        this.gOutputDisplayManager.Dispose();
                    }
                    if (this.gOutputGraphManager != null)
                    {
                        this.gOutputGraphManager.Dispose();
                    }
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                    // The form owns the handler: its destructor runs and its memory is freed.
                    if (this.gpHandler != null)
                    {
                        // Setting the pointer to null keeps a second Dispose from deleting the
                        // handler again.
                        Module1.DeleteCalcHandler(this.gpHandler, 1u);
                        this.gpHandler = null;
                    }
                }
                finally
                {
                    // The base form is disposed even if a manager's Dispose throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // Without disposing, only the base runs; the handler is freed on the disposing
                // path alone.
                base.Dispose(false);
            }
        }
    }
}
