/*
 * Fills and lays out the result tables of a joinpoint run. Each grid, label and panel has an
 * enum-indexed slot that either holds an attached WinForms control or is null, and a null slot
 * sends every write to parallel off-screen arrays, so the same filling code runs without a form.
 * Before DisplayTables, SetCalcHandler must supply the handler pointer that every session, option
 * and result read goes through, and the multi-view cohort list must hold the sets to show, in
 * display order. DisplayTables calls one method per tab, and each one starts its grids with
 * InitGrid, appends rows through AddGridRow and formats numbers with FormatValue, which applies
 * the output options' decimal places and regional separator. ShowGrid records each grid it makes
 * visible, and DisplayTables then sizes only those grids, in a fixed order: automatic widths,
 * cohort widths, font scaling, then fitting to the tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
    internal unsafe partial class jpOutputDisplayManager : IDisposable
    {
        public enum Sortable
        {
            /// <summary>
            /// The sort choice is passed to SetGridColumnSort, which ignores it.
            /// </summary>
            NotSortable, Automatic, Programatic
        }

        /// <summary>
        /// Chooses the branch of IsScrollBarVisible. A value cast from any other integer matches
        /// neither branch, and the method then returns false.
        /// </summary>
        public enum ScrollBar
        {
            Horizontal, Vertical
        }


        /// <summary>
        /// Each value is an index into gvControlPanels and garrPanelVisible. The list gets
        /// enNumPanelControls (8) slots in the constructor and the array gets MAX_PANELS (10)
        /// entries, so every real panel value fits both.
        /// </summary>
        public enum PanelControlsInvolved
        {
          /// <summary>
          /// enNumPanelControls is the count of panels, not a real panel, and sizes the per-panel
          /// arrays.
          /// </summary>
          pnlBestFitFooter, pnlMEJumpModelFootnotes, pnlMECompRatioFootnotes, pnlCohortWarningFootnote, pnlComparisonFooter, pnlMECoeffsGenFooter, pnlSelectionResultsFooter, pnlDataTab, enNumPanelControls
        }

        /// <summary>
        /// Sizes garrPanelVisible, and is read only when the constructor runs. It must stay at
        /// least enNumPanelControls (8), or SetPanelVisibility would index past the array for a
        /// panel that has no control attached.
        /// </summary>
        public static int MAX_PANELS = 10; 


        /// <summary>
        /// Each value is an index into gvControlLabels, garrLabelText and garrLabelVisible. The
        /// enum has 58 real labels before enNumLabelControls, which sizes the list, while the two
        /// arrays are sized by MAX_LABELS.
        /// </summary>
        public enum LabelControlsInvolved
        {
          lblDataTabBadCohortFootnote, lblDataTabFootnote, lblGroup1Label, lblGroup2Label, lblGroup3Label, lblMEModelStatGridTitle, lblMEEstimatedJoinpointsTitle, lblMEJumpGridTitle, lblMECompRatioTitle, lblMECoeffsTitle, lblMECoeffsStdParamsTitle, lblMECoeffsGenParamsTitle, lblMECorrTitle, lblMECovarTitle, lblModelEstimatesNote, lblTrdAPCFootnote, lblTrdEstimatedJoinpointsTitle, lblTrdAPCTitle, lblTrdAAPCTitle, lblTrdAAPCFootnote, lblTrdAAPCCompFootnote, lblAAPCFootnoteHelp, lblTrdAAPCCompTitle, lblTrendsTabNote, lblBestFitFootnote1, lblBestFitFootnote2, lblPermTestTitle, lblBICTitle, lblPermTabFinalSelectedModel, lblPermutationTabNote, lblBestFitHelp, lblNoPerms, lblComparisonTestGrid, lblComparisonTestGridFootnote, lblComparisonTabNote, lblMeasurementLabel, lblMEJumpModelFootnote1, lblMECompRatioFootnote1, lblMECompRatioFootnote2, lblMECompRatioFootnote3, lblMECompRatioFootnote4, lblCohortWarningFootnote, lblMECoeffsGenFooter1, lblModelSelectionMethodTitle, lblSelectionResultsTitle, lblAPCFootnoteHelp, lblVarianceCovarianceMatrix, lblDataGrid, lblMADWDTitle, lblInitialCompressionTitle, lblFSMClusters, lblClusterMADWDTitle, lblBestClusters, lblClusterSummary, lblBestClusterFootnote, lblCovidExclusionFootnote, lblNumPermutationsFootnote, lblPairwiseNumPermutationsFootnote, enNumLabelControls
        }


        /// <summary>
        /// Sizes the off-screen label text and visibility arrays. It must stay at least
        /// enNumLabelControls (58) so that every label has a stored slot when no control is
        /// attached.
        /// </summary>
        public static int MAX_LABELS = 60;

        /// <summary>
        /// Each value is the first index of every grid array and list here. There are 27 real grids
        /// before enNumGridControls, and that count sets MAX_GRIDS and the length of gvControlGrids
        /// and gvGridVisibilityStorage.
        /// </summary>
        public enum GridControlsInvolved
        {
          dgvDataGrid, dgvPermTestGrid, dgvBICGrid, dgvComparisonTestGrid, dgvMEModelStatGrid, dgvMEEstimatedJoinpointsGrid, dgvMEJumpGrid, dgvMECompRatioGrid, dgvMECoeffsStdParamsGrid, dgvMECoeffsGenParamsGrid, dgvMECorrGrid, dgvMECovarGrid, dgvTrdEstimatedJoinpointsGrid, dgvTrdAPCGrid, dgvTrdAAPCGrid, dgvTrdAAPCCompGrid, dgvModelSelectedGrid, dgvSelectionResultsGrid, dgvVarianceCovarianceMatrix, dgvMADWDGrid, dgvInitialCompressionGrid, dgvClusters1, dgvClusters2, dgvClusterMADWD1, dgbBestClusters, dgvClusterMADWD2, dgvClusterSummary, enNumGridControls
        }

        /// <summary>
        /// Derived from the enum, so adding a grid value grows the off-screen stores with it.
        /// MAX_LABELS and MAX_PANELS are fixed numbers and do not grow this way.
        /// </summary>
        public static int MAX_GRIDS = (int)GridControlsInvolved.enNumGridControls; 

        /// <summary>
        /// DisplayDataTab sizes its header array by DGC_Undefined (17), so InitGrid gives the data
        /// grid columns 0 to 16, and DGC_Cohort (16) is the last of them.
        /// </summary>
        public enum DataGridCols
        {
          /// <summary>
          /// The value order is the column index in the data grid. Each group after the first
          /// repeats the five value columns, and DGC_Cohort follows the third group.
          /// </summary>
          DGC_XValue, DGC_ObsYValue, DGC_StandardError, DGC_ModelYValue, DGC_JPLocations, DGC_APCValue, DGC_ObsYValue2Grp, DGC_StandardError2Grp, DGC_ModelYValue2Grp, DGC_JPLocations2Grp, DGC_APCValue2Grp, DGC_ObsYValue3Grp, DGC_StandardError3Grp, DGC_ModelYValue3Grp, DGC_JPLocations3Grp, DGC_APCValue3Grp, DGC_Cohort, DGC_Undefined, enNumDataColumns
        }


        /// <summary>
        /// Column bound of the off-screen value, header and visibility arrays. Unlike rows, the
        /// column bound is never grown, so a grid kept without a control must stay at 30 columns or
        /// fewer, counting the covariance grids' two leading columns plus one per coefficient.
        /// </summary>
        public static int MAX_GRID_COLS = 30;

        /// <summary>
        /// Starting row capacity of garrGridValues. A stored write at a row index of 100 or more
        /// makes SetGridValue call ResizeGridArray.
        /// </summary>
        public static int MAX_GRID_ROWS = 100;


        /// <summary>
        /// Lower bound for ColumnHeadersHeight, and the value SetGridColumnHeaderHeight falls back
        /// to for any height outside the accepted range.
        /// </summary>
        private const int MIN_COLUMN_HEADER_HEIGHT = 4;

        /// <summary>
        /// Lower bound for RowHeadersWidth. DisplayTables also sets every shown grid's row header
        /// width to this value before scaling, which reduces the row headers to 4 pixels times the
        /// font factor.
        /// </summary>
        private const int MIN_ROW_HEADER_WIDTH = 4;

        /// <summary>
        /// Applied by SetDataGridColumnHeaders after AutoResizeGridColumns has run, so these fixed
        /// widths replace the automatic width of the cohort columns. AdjustGridRowAndColumnSizes
        /// then scales them by the font factor; for example, 200 with a factor of 1.25 becomes 250.
        /// </summary>
        private const int COHORT_COLUMN_WIDTH = 200;

        private const int COHORT_COLUMN_WIDTH_SINGLE_VIEW = 100;


        /// <summary>
        /// DisplayTables passes each of these four values in turn to SetDataGridColumnHeaders. The
        /// comparison and cluster tabs have no value here, so their grids get no cohort column
        /// width.
        /// </summary>
        private enum DataTabIndex
        {
          enDataTab, enModelEstimatesTab, enTrendsTab, enBestFitTab
        }


        /// <summary>
        /// One entry for each cohort row shown in multi-view, holding its names and its indexes.
        /// The class only stores these values and does not validate them.
        /// </summary>
        public class MultiView_Cohort_Storage
        {
          /// <summary>
          /// Returned by giCohortIndex. The display methods here select cohorts with
          /// iTrueCohortIndex and do not read this field.
          /// </summary>
          public int iCohortNum;
          /// <summary>
          /// The number of joinpoints of the model to show. GetShownModel turns it into a table
          /// index through GetModelIndexFromJoinpointIndex, or passes it straight to
          /// GetModelWithJoinpoints for a sub-cohort. GetModelNote compares it with the best-fit
          /// count.
          /// </summary>
          public int iJoinpointIndex;
          /// <summary>
          /// The text placed in every row's cohort column and at the start of each warning line,
          /// and the left side of sFinal on the best fit tab.
          /// </summary>
          public string sCohortName;
          public string sFullCohortName;
          public string sItemName;
          public string sNameWithoutJoinpoint;
          /// <summary>
          /// The cohort index given to the handler's GetCohort and GetCalcData. It is also matched
          /// against the first cell of each AAPC.Comparison row.
          /// </summary>
          public int iTrueCohortIndex;
          /// <summary>
          /// Zero means the model is read from the calc data's table for the cohort. A positive
          /// value means GetShownCohort takes that sub-cohort and GetShownModel asks it for the
          /// model directly. Only sets with zero get AAPC comparison rows.
          /// </summary>
          public int iSubCohortOffset;


          /// <summary>
          /// The parameter names differ from the fields: iCohortIndex is stored in iCohortNum,
          /// iJPIndex in iJoinpointIndex, and name in sCohortName.
          /// </summary>
          public MultiView_Cohort_Storage(int iCohortIndex, int iJPIndex, string name, string sFullName, string sItemName, string sNameWithoutJoinpoint, int iTrueCohortIndex, int iSubCohortOffset)
          {
            this.iCohortNum = iCohortIndex;
            this.iJoinpointIndex = iJPIndex;
            this.sCohortName = name;
            this.sFullCohortName = sFullName;
            this.sItemName = sItemName;
            this.sNameWithoutJoinpoint = sNameWithoutJoinpoint;
            this.iTrueCohortIndex = iTrueCohortIndex;
            this.iSubCohortOffset = iSubCohortOffset;
          }

          /// <summary>
          /// The graph manager and the line colour dialog name the two indexes this way.
          /// </summary>
          public int giCohortIndex { get { return this.iCohortNum; } }
          public int giTrueCohortIndex { get { return this.iTrueCohortIndex; } }
        }



        /// <summary>
        /// A raw pointer to the calculation handler, set by SetCalcHandler. Every session value,
        /// output option, cohort and results table is read through it, so it must be set before
        /// DisplayTables and must stay valid for as long as this object reads it.
        /// </summary>
        private jpCalcHandler* gpHandler;


        private jpOutputGraphManager gpOutputGraphManager;


        /// <summary>
        /// The sets to display, in display order. A set's position is the iSet used by every
        /// display method to pick its cohort, model and row colour. A count above 1 turns on
        /// multi-view in DisplayTables, and an empty list gives grids with no rows.
        /// </summary>
        private List<MultiView_Cohort_Storage> glstMultiViewCohorts;


        /// <summary>
        /// AddGridRow takes these three colours in turn by iSet % 3. For example, set 3 goes back
        /// to this colour and set 4 uses the second one.
        /// </summary>
        private Color gcCohort1RowColor;


        private Color gcCohort2RowColor;


        private Color gcCohort3RowColor;


        /// <summary>
        /// When true, DisplayTables skips AutoResizeGridColumns, and the columns keep their widths
        /// until the cohort widths are set and the font scaling is applied.
        /// </summary>
        private bool gbWidthAdjustedByUser;


        /// <summary>
        /// Multiplier that AdjustGridRowAndColumnSizes applies to row heights, column widths and
        /// the header height. It starts at 1, which leaves every size unchanged, and SetFontFactor
        /// never stores a value below 1.
        /// </summary>
        private double gdFontFactor;


        /// <summary>
        /// Read only in SetDataGridColumnHeaders. In single view the data grid's cohort column is
        /// shown only when this flag and gbDelay are both true.
        /// </summary>
        private bool gbJCR;


        private bool gbDelay;


        /// <summary>
        /// When false, DisplayComparisonTab leaves the comparison note empty even if comparison
        /// rows exist. When true, the note depends on whether any rows were found.
        /// </summary>
        private bool gbComparison;


        private bool gbVCM;


        private bool gbJPEstGridRowColorToggle;


        private string gsEmpQMethod;


        private string gsCustomAgeName;


        /// <summary>
        /// One slot per GridControlsInvolved value, filled with null by the constructor. The list's
        /// length is fixed there; AddGridControl replaces a slot and never appends. A null slot
        /// sends every getter and setter for that grid to the off-screen arrays.
        /// </summary>
        private List<DataGridView> gvControlGrids;


        private List<Label> gvControlLabels;


        private List<Panel> gvControlPanels;


        /// <summary>
        /// The last visibility given to each grid by SetGridVisibility, whether or not a control is
        /// attached. ClearGridVisibilityStorage resets it to false for all grids.
        /// </summary>
        private List<bool> gvGridVisibilityStorage;


        /// <summary>
        /// Optional. When it is set, DisplayClusterTab shows it only if the results hold cluster
        /// rows; when it is null, that step is skipped.
        /// </summary>
        private Button gvClusterGraphButton;


        /// <summary>
        /// Every control slot starts empty, so until a form attaches its controls all values go to
        /// the off-screen store (the way a report is built).
        /// </summary>
        public jpOutputDisplayManager()
        {
          int i;

          this.glstMultiViewCohorts = new List<MultiView_Cohort_Storage>();
          this.gvControlGrids = new List<DataGridView>();
          this.gvControlLabels = new List<Label>();
          this.gvControlPanels = new List<Panel>();
          this.gvGridVisibilityStorage = new List<bool>();
          // The loops fill each list with one null entry per enum value. Without them, the
          // index-based assignments in AddGridControl, AddLabelControl and AddPanelControl, and
          // every read by enum, would throw ArgumentOutOfRangeException.
          for (i = 0; i < (int)jpOutputDisplayManager.GridControlsInvolved.enNumGridControls; i++)
          {
            this.gvControlGrids.Add(null);
            this.gvGridVisibilityStorage.Add(false);
          }
          for (i = 0; i < (int)jpOutputDisplayManager.LabelControlsInvolved.enNumLabelControls; i++)
          {
            this.gvControlLabels.Add(null);
          }
          for (i = 0; i < (int)jpOutputDisplayManager.PanelControlsInvolved.enNumPanelControls; i++)
          {
            this.gvControlPanels.Add(null);
          }
          // Field initializers run before this body, so giNumMaxRows already holds MAX_GRID_ROWS
          // here. The store starts at 27 grids × 30 columns × 100 rows, which is 81,000 null
          // strings.
          this.garrGridValues = new string[jpOutputDisplayManager.MAX_GRIDS, jpOutputDisplayManager.MAX_GRID_COLS, this.giNumMaxRows];
          this.garrGridColumnHeaderText = new string[(int)jpOutputDisplayManager.GridControlsInvolved.enNumGridControls, jpOutputDisplayManager.MAX_GRID_COLS];
          this.garrGridRowCount = new int[(int)jpOutputDisplayManager.GridControlsInvolved.enNumGridControls];
          this.garrGridColumnCount = new int[(int)jpOutputDisplayManager.GridControlsInvolved.enNumGridControls];
          // Every stored column starts hidden. InitGrid marks the columns it creates as visible,
          // so a grid kept off-screen has visible columns only after InitGrid has run on it.
          this.garrGridColVisibility = new bool[(int)jpOutputDisplayManager.GridControlsInvolved.enNumGridControls, jpOutputDisplayManager.MAX_GRID_COLS];
          this.garrLabelText = new string[jpOutputDisplayManager.MAX_LABELS];
          this.garrLabelVisible = new bool[jpOutputDisplayManager.MAX_LABELS];
          // The label and panel arrays are sized by the MAX constants, not by the enum counts that
          // size the control lists.
          this.garrPanelVisible = new bool[jpOutputDisplayManager.MAX_PANELS];
          this.gcCohort1RowColor = Color.White;
          this.gcCohort2RowColor = Color.WhiteSmoke;
          this.gcCohort3RowColor = Color.Gainsboro;
          // Set directly to 1 rather than through SetFontFactor; the value is the same either way.
          this.gdFontFactor = 1;
          this.gsEmpQMethod = "";
          this.gsCustomAgeName = "";
        }



        /// <summary>
        /// Drops the attached controls and the stored values. The handler is not owned and is not
        /// freed.
        /// </summary>
        private void DestroyDisplayManager()
        {
          // After these Clear calls the lists are empty, so any later call that indexes them by
          // enum value throws ArgumentOutOfRangeException.
          this.gvControlGrids.Clear();
          this.gvControlLabels.Clear();
          this.gvControlPanels.Clear();
          this.gvGridVisibilityStorage.Clear();
          this.glstMultiViewCohorts.Clear();
          // Only the value store is dropped here; the header, count, visibility and label arrays
          // keep their contents.
          this.garrGridValues = null;
          this.gvClusterGraphButton = null;
          this.gpOutputGraphManager = null;
          this.gpHandler = null;
        }



        public void ClearGridVisibilityStorage()
        {
          int i;


          // Resets the recorded visibility for every grid in GridControlsInvolved. The storage
          // list must already hold at least enNumGridControls entries.
          for (i = (int)jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid; i < (int)jpOutputDisplayManager.GridControlsInvolved.enNumGridControls; i++)
          {
            this.gvGridVisibilityStorage[i] = false;
          }
          // GC.KeepAlive(this) only keeps the instance reachable until this point in the method;
          // it changes no state. The same call ends many of the methods below.
          GC.KeepAlive(this);
        }



        public void SetOutputGraphManager(jpOutputGraphManager pOutputGraphManager)
        {
          this.gpOutputGraphManager = pOutputGraphManager;
        }



        public void SetFontFactor(double dFontFactor)
        {
          this.gdFontFactor = dFontFactor;
          // Factors below 1 are raised to 1, so sizes are never shrunk by scaling.
          if (this.gdFontFactor < 1)
          {
            this.gdFontFactor = 1;
          }
        }



        /// <summary>
        /// Passing null detaches the grid, so later calls for it go back to the off-screen store.
        /// </summary>
        public void AddGridControl(jpOutputDisplayManager.GridControlsInvolved ctrl, DataGridView thisGraph)
        {
          // The slot for this enum value must already exist in the list; this replaces it and does
          // not add a new entry.
          this.gvControlGrids[(int)ctrl] = thisGraph;
          GC.KeepAlive(this);
        }



        public void AddLabelControl(jpOutputDisplayManager.LabelControlsInvolved ctrl, Label thisLabel)
        {
          this.gvControlLabels[(int)ctrl] = thisLabel;
          GC.KeepAlive(this);
        }



        public void AddPanelControl(jpOutputDisplayManager.PanelControlsInvolved ctrl, Panel thisPanel)
        {
          this.gvControlPanels[(int)ctrl] = thisPanel;
          GC.KeepAlive(this);
        }



        public void SetClusterGraphButton(Button thisButton)
        {
          this.gvClusterGraphButton = thisButton;
        }



        public void SetWidthAdjustedByUser(bool bNewVal)
        {
          this.gbWidthAdjustedByUser = bNewVal;
        }



        public bool GetWidthAdjustedByUser()
        {
          return this.gbWidthAdjustedByUser;
        }



        /// <summary>
        /// Call this before DisplayTables, because the display methods dereference gpHandler
        /// without checking it.
        /// </summary>
        public void SetCalcHandler(jpCalcHandler* pCalcHandler)
        {
          this.gpHandler = pCalcHandler;
          // These flags are read once, when the handler is set. If the session values change
          // later, they stay stale until SetCalcHandler is called again. gbJCR is set by any
          // non-zero value, while the other flags need one exact value each.
          this.gbJCR = jpInterface.GetNumericVar(jpCalcHandler.GetValuesPtr(this.gpHandler), jpSession.NumericVar.nvJumpCompRatio) != 0;
          this.gbComparison = jpInterface.GetNumericVar(jpCalcHandler.GetValuesPtr(this.gpHandler), jpSession.NumericVar.nvComparison) == 1;
          // Both conditions must hold: nvDelayAdjusted must be 1 and nvDelayModelType must be 2.
          this.gbDelay = jpInterface.GetNumericVar(jpCalcHandler.GetValuesPtr(this.gpHandler), jpSession.NumericVar.nvDelayAdjusted) == 1 &&
                         jpInterface.GetNumericVar(jpCalcHandler.GetValuesPtr(this.gpHandler), jpSession.NumericVar.nvDelayModelType) == 2;
          // gbVCM is true only for the exact value 5 of nvVarianceMethod.
          this.gbVCM = jpInterface.GetNumericVar(jpCalcHandler.GetValuesPtr(this.gpHandler), jpSession.NumericVar.nvVarianceMethod) == 5;
          GC.KeepAlive(this);
        }



        /// <summary>
        /// AddMultiViewCohort only appends, so without this call before a new set of additions,
        /// earlier sets stay in the list and their rows are shown again.
        /// </summary>
        public void ClearMultiViewCohorts()
        {
          this.glstMultiViewCohorts.Clear();
          GC.KeepAlive(this);
        }



        /// <summary>
        /// The order of these calls sets the order of the cohort blocks in every grid and the
        /// colour each block gets.
        /// </summary>
        public void AddMultiViewCohort(int iCohortIndex, int iJoinpointIndex, string sCohortName, string sFullCohortName, string sItemName, string sNameWithoutJoinpoint, int iTrueCohortIndex, int iSubCohortOffset)
        {
          this.glstMultiViewCohorts.Add(new MultiView_Cohort_Storage(iCohortIndex, iJoinpointIndex, sCohortName, sFullCohortName, sItemName, sNameWithoutJoinpoint, iTrueCohortIndex, iSubCohortOffset));
          GC.KeepAlive(this);
        }


        /// <summary>
        /// Row capacity of the off-screen grid store. It starts at MAX_GRID_ROWS and is only
        /// raised, by ResizeGridArray.
        /// </summary>
        private int giNumMaxRows = jpOutputDisplayManager.MAX_GRID_ROWS;


        /// <summary>
        /// Off-screen values, indexed as [grid, column, row].
        /// </summary>
        private string[,,] garrGridValues;


        /// <summary>
        /// Header text per [grid, column], written by SetGridColumnHeaderText only when no control
        /// is attached. Entries never written stay null.
        /// </summary>
        private string[,] garrGridColumnHeaderText;


        /// <summary>
        /// Row count per grid in the store. It is set by SetGridRowCount and raised by one for each
        /// AddGridRow, and it is separate from the store's row capacity giNumMaxRows.
        /// </summary>
        private int[] garrGridRowCount;


        /// <summary>
        /// Column count per grid in the store, as set by InitGrid through SetGridColumnCount.
        /// Values and headers past a smaller new count stay in their arrays.
        /// </summary>
        private int[] garrGridColumnCount;


        /// <summary>
        /// Column visibility per [grid, column] in the store. It starts all false, and InitGrid
        /// sets to true each column it creates.
        /// </summary>
        private bool[,] garrGridColVisibility;


        /// <summary>
        /// Label text for labels with no control. An entry never written is null, so GetLabelText
        /// returns null for such a label.
        /// </summary>
        private string[] garrLabelText;


        private bool[] garrLabelVisible;


        private bool[] garrPanelVisible;


        /// <summary>
        /// Replaces the off-screen value store with a larger one and keeps every value already
        /// stored. It is only reached from SetGridValue when no control is attached.
        /// </summary>
        private void ResizeGridArray(int iNumRows)
        {
          int i, j, k;
          string[,,] arrTempValues = null;
          int iOldrows;

          iOldrows = giNumMaxRows;
          // The row capacity grows to the requested row count plus 50 spare rows, so a run of
          // writes just past the end does not reallocate on every row. Example: writing row 100
          // with capacity 100 calls this with 101, giving a capacity of 151.
          giNumMaxRows = iNumRows + 50;
          // Only the row dimension changes: the new store keeps MAX_GRIDS by MAX_GRID_COLS, so
          // after the earlier example it is 27 × 30 × 151.
          arrTempValues = new string[jpOutputDisplayManager.MAX_GRIDS, jpOutputDisplayManager.MAX_GRID_COLS, this.giNumMaxRows];
          for (j = 0; (j <= (jpOutputDisplayManager.MAX_GRIDS - 1)); j++)
          {
            for (i = 0; (i <= (jpOutputDisplayManager.MAX_GRID_COLS - 1)); i++)
            {
              // Only the old row range is copied; rows from iOldrows up to the new capacity start
              // as null. All grids and columns are copied, not only the one being written.
              for (k = 0; (k <= (iOldrows - 1)); k++)
              {
                arrTempValues[j, i, k] = this.garrGridValues[j, i, k];
              }
            }
          }
          // The old array is dropped here and only the new one is referenced afterwards.
          this.garrGridValues = arrTempValues;
        }


        private int GetModelIndexFromJoinpointIndex(int iJPIndex)
        {
          int returnVal = 0;
          int iMinJP;
          
          // nvMinJP is read from the session on every call, so a change to the minimum takes
          // effect here at once, unlike the flags cached by SetCalcHandler.
          iMinJP = jpInterface.GetNumericVar(jpCalcHandler.GetValuesPtr(this.gpHandler), jpSession.NumericVar.nvMinJP);
          returnVal = iJPIndex - iMinJP;
          // The result is zero-based from nvMinJP. Negative inputs, or indexes below the minimum,
          // map to 0. Example: with a minimum of 1, joinpoint index 3 gives model index 2.
          if (iJPIndex < 0 || returnVal < 0)
          {
             returnVal = 0;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        /// <summary>
        /// GetModelNote calls this only after checking that ptheCalcData is not null; the pointer
        /// is dereferenced without a check.
        /// </summary>
        private int GetCalcDataBestFitJoinpointIndex(jpCalcData* ptheCalcData)
        {
          int returnVal = 0;
          returnVal = ptheCalcData->GetDataBestFitJoinpointIndex();
          GC.KeepAlive(this);
          return returnVal;
        }



        /// <summary>
        /// When a control is attached, its live values are returned; otherwise the stored values
        /// are used. The getters below follow this same rule.
        /// </summary>
        public int GetNumGridRows(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int retVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            retVal = this.gvControlGrids[(int)grid].RowCount;
          }
          else
          {
            retVal = this.garrGridRowCount[(int)grid];
          }
          return retVal;
        }



        /// <summary>
        /// Follows the same rule as the private GetGridColumnCount: the live ColumnCount when a
        /// control is attached, else the stored count.
        /// </summary>
        public int GetNumGridColumns(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int retVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            retVal = this.gvControlGrids[(int)grid].ColumnCount;
          }
          else
          {
            retVal = this.garrGridColumnCount[(int)grid];
          }
          return retVal;
        }



        /// <summary>
        /// The cell value is cast to string, so a non-string value in an attached grid would throw
        /// an invalid-cast exception.
        /// </summary>
        public string GetGridText(jpOutputDisplayManager.GridControlsInvolved grid, int iCol, int iRow)
        {
          string retString = "";
          if (this.gvControlGrids[(int)grid] != null)
          {
            retString = (string)this.gvControlGrids[(int)grid][iCol, iRow].Value;
          }
          else
          {
            // A stored cell never written is null. AddGridRow writes "" for null values, so only
            // cells past the end of a row's value list, or in rows never added, come back null.
            retString = this.garrGridValues[(int)grid, iCol, iRow];
          }
          return retString;
        }



        public string GetLabelText(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          string retString = "";
          if (this.gvControlLabels[(int)label] != null)
          {
            retString = this.gvControlLabels[(int)label].Text;
          }
          else
          {
            retString = this.garrLabelText[(int)label];
          }
          return retString;
        }



        /// <summary>
        /// Unlike the private GetLabelVisibility, this reads the stored visibility when no control
        /// is attached, so an off-screen report can still tell which labels ShowLabel turned on.
        /// </summary>
        public bool IsLabelVisible(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          bool bIsVisible = false;
          if (this.gvControlLabels[(int)label] != null)
          {
            bIsVisible = this.gvControlLabels[(int)label].Visible;
          }
          else
          {
            bIsVisible = this.garrLabelVisible[(int)label];
          }
          return bIsVisible;
        }



        public bool IsGridColumnVisible(jpOutputDisplayManager.GridControlsInvolved grid, int iCol)
        {
          bool bIsGridColumnVisible = false;
          bIsGridColumnVisible = GetGridColumnVisibility(grid, iCol);
          return bIsGridColumnVisible;
        }



        public string GetGridColumnHeaderText(jpOutputDisplayManager.GridControlsInvolved grid, int iCol)
        {
          string retString = "";
          if (this.gvControlGrids[(int)grid] != null)
          {
            retString = this.gvControlGrids[(int)grid].Columns[iCol].HeaderText;
          }
          else
          {
            retString = this.garrGridColumnHeaderText[(int)grid, iCol];
          }
          return retString;
        }



        /// <summary>
        /// Returns the same value as GetNumGridRows. AddGridRow and the display methods use this
        /// one to find where the next row goes and whether a grid has any rows to show.
        /// </summary>
        public int GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int retVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            retVal = this.gvControlGrids[(int)grid].RowCount;
          }
          else
          {
            retVal = this.garrGridRowCount[(int)grid];
          }
          return retVal;
        }



        private CultureInfo GetCulture()
        {
          CultureInfo retVal = null;
          // Returns null for any regional setting other than the two handled below, so callers
          // must allow for no culture.
          switch (jpInterface.GetOutputOption(jpCalcHandler.GetOutputDisplayOptionsPtr(this.gpHandler), OutputDisplayOptions.OutputOption.outputRegionalSettings))
          {
            case (short)OutputDisplayOptions.RegionalSettingOption.rsUnitedStates:
              {
                retVal = CultureInfo.CreateSpecificCulture("en-US");
                break;
              }

            case (short)OutputDisplayOptions.RegionalSettingOption.rsGermany:
              {
                retVal = CultureInfo.CreateSpecificCulture("de-DE");
                break;
              }
          }
          GC.KeepAlive(this);
          return retVal;
        }



        /// <summary>
        /// Swaps decimal separators in the text according to the regional setting. Any other
        /// setting leaves the text unchanged. Only the separator character is replaced, so a value
        /// holding both ',' and '.' ends up with a single kind. Example: in Germany mode, "1.5"
        /// becomes "1,5".
        /// </summary>
        private void RegionFormatValue(ref string sValue)
        {
          // The regional setting is read on every call, so FormatValue follows option changes
          // without SetCalcHandler being called again. FormatValue passes invariant text with '.'
          // and no group separators, so United States mode finds no ','. Germany mode turns
          // "1234.50" into "1234,50".
          switch (jpInterface.GetOutputOption(jpCalcHandler.GetOutputDisplayOptionsPtr(this.gpHandler), OutputDisplayOptions.OutputOption.outputRegionalSettings))
          {
            case (short)OutputDisplayOptions.RegionalSettingOption.rsUnitedStates:
              {
                sValue = sValue.Replace(',', '.');
                break;
              }

            case (short)OutputDisplayOptions.RegionalSettingOption.rsGermany:
              {
                sValue = sValue.Replace('.', ',');
                break;
              }
          }
          GC.KeepAlive(this);
        }



        private bool IsScrollBarVisible(jpOutputDisplayManager.GridControlsInvolved grid, jpOutputDisplayManager.ScrollBar bar)
        {
          bool retVal = false;
          int i;
          int iColWidth, iRowHeight;

          if (bar == jpOutputDisplayManager.ScrollBar.Horizontal)
          {
            iColWidth = 0;
            // An index equal to Count gets past this check, and the list indexer would then throw.
            if (((int)grid) > this.gvControlGrids.Count)
            {
              retVal = false;
            }
            else if (this.gvControlGrids[(int)grid] == null)
            {
              retVal = false;
            }
            else
            {
              // The loop runs over ColumnCount, which includes hidden columns, but adds only the
              // widths of visible ones.
              for (i = 0; (i <= (this.gvControlGrids[(int)grid].ColumnCount - 1)); i++)
              {
                if (this.gvControlGrids[(int)grid].Columns[i].Visible)
                {
                  iColWidth += this.gvControlGrids[(int)grid].Columns[i].Width;
                }
              }
              // The horizontal bar is judged against the data tab panel's width, whichever grid is
              // passed in. Only visible columns are counted.
              retVal = iColWidth > this.GetPanelWidth(jpOutputDisplayManager.PanelControlsInvolved.pnlDataTab);
            }
          }
          else if (bar == jpOutputDisplayManager.ScrollBar.Vertical)
          {
            iRowHeight = 0;
            if (((int)grid) > this.gvControlGrids.Count)
            {
              retVal = false;
            }
            else if (this.gvControlGrids[(int)grid] == null)
            {
              retVal = false;
            }
            else
            {
              for (i = 0; (i <= (this.gvControlGrids[(int)grid].RowCount - 1)); i++)
              {
                if (this.gvControlGrids[(int)grid].Rows[i].Visible)
                {
                  iRowHeight += this.gvControlGrids[(int)grid].Rows[i].Height;
                }
              }
              // The vertical bar is judged against the grid's own height. Only visible rows are
              // counted.
              retVal = iRowHeight > this.GetGridHeight(grid);
            }
          }
          return retVal;
        }



        /// <summary>
        /// Setters write to the control when one is attached, or else to the off-screen store.
        /// Values written to the store are not copied onto a control that is attached later.
        /// </summary>
        private void SetLabelVisibility(jpOutputDisplayManager.LabelControlsInvolved label, bool vis)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].Visible = vis;
          }
          else
          {
            this.garrLabelVisible[(int)label] = vis;
          }
        }



        private void SetLabelText(jpOutputDisplayManager.LabelControlsInvolved label, string sText)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].Text = sText;
          }
          else
          {
            this.garrLabelText[(int)label] = sText;
          }
        }



        /// <summary>
        /// Layout-only setters like this one do nothing when no control is attached, and the
        /// matching getters then return 0 or null.
        /// </summary>
        private void SetLabelTop(jpOutputDisplayManager.LabelControlsInvolved label, int iNewValue)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].Top = iNewValue;
          }
          GC.KeepAlive(this);
        }



        private void SetLabelLeft(jpOutputDisplayManager.LabelControlsInvolved label, int iNewValue)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].Left = iNewValue;
          }
          GC.KeepAlive(this);
        }



        private void SetLabelWidth(jpOutputDisplayManager.LabelControlsInvolved label, int iNewValue)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].Width = iNewValue;
          }
          GC.KeepAlive(this);
        }



        private void SetLabelAutoSize(jpOutputDisplayManager.LabelControlsInvolved label, bool bAuto)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].AutoSize = bAuto;
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// Unlike IsLabelVisible, this ignores the off-screen store and returns false whenever no
        /// control is attached.
        /// </summary>
        private bool GetLabelVisibility(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          bool returnVal = false;
          if (this.gvControlLabels[(int)label] != null)
          {
            returnVal = this.gvControlLabels[(int)label].Visible;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private int GetLabelHeight(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          int iReturnValue = 0;
          if (this.gvControlLabels[(int)label] != null)
          {
            iReturnValue = this.gvControlLabels[(int)label].Height;
          }
          GC.KeepAlive(this);
          return iReturnValue;
        }



        private int GetLabelWidth(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          int iReturnValue = 0;
          if (this.gvControlLabels[(int)label] != null)
          {
            iReturnValue = this.gvControlLabels[(int)label].Width;
          }
          GC.KeepAlive(this);
          return iReturnValue;
        }



        private int GetLabelTop(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          int iReturnValue = 0;
          if (this.gvControlLabels[(int)label] != null)
          {
            iReturnValue = this.gvControlLabels[(int)label].Top;
          }
          GC.KeepAlive(this);
          return iReturnValue;
        }



        private int GetLabelLeft(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          int iReturnValue = 0;
          if (this.gvControlLabels[(int)label] != null)
          {
            iReturnValue = this.gvControlLabels[(int)label].Left;
          }
          GC.KeepAlive(this);
          return iReturnValue;
        }



        private Font GetLabelFont(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          Font returnFont = null;
          if (this.gvControlLabels[(int)label] != null)
          {
            returnFont = this.gvControlLabels[(int)label].Font;
          }
          GC.KeepAlive(this);
          return returnFont;
        }



        private void SetLabelFont(jpOutputDisplayManager.LabelControlsInvolved label, Font newFont)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].Font = newFont;
          }
          GC.KeepAlive(this);
        }



        private void ExecuteLabelRefresh(jpOutputDisplayManager.LabelControlsInvolved label)
        {
          if (this.gvControlLabels[(int)label] != null)
          {
            this.gvControlLabels[(int)label].Refresh();
          }
          GC.KeepAlive(this);
        }



        private void SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved panel, bool vis)
        {
          if (this.gvControlPanels[(int)panel] != null)
          {
            this.gvControlPanels[(int)panel].Visible = vis;
          }
          else
          {
            this.garrPanelVisible[(int)panel] = vis;
          }
        }



        private void SetPanelTop(jpOutputDisplayManager.PanelControlsInvolved panel, int iNewValue)
        {
          if (this.gvControlPanels[(int)panel] != null)
          {
            this.gvControlPanels[(int)panel].Top = iNewValue;
          }
          GC.KeepAlive(this);
        }



        private void SetPanelWidth(jpOutputDisplayManager.PanelControlsInvolved panel, int iNewValue)
        {
          if (this.gvControlPanels[(int)panel] != null)
          {
            this.gvControlPanels[(int)panel].Width = iNewValue;
          }
          GC.KeepAlive(this);
        }



        private void SetPanelHeight(jpOutputDisplayManager.PanelControlsInvolved panel, int iNewValue)
        {
          if (this.gvControlPanels[(int)panel] != null)
          {
            this.gvControlPanels[(int)panel].Height = iNewValue;
          }
          GC.KeepAlive(this);
        }



        private int GetPanelHeight(jpOutputDisplayManager.PanelControlsInvolved panel)
        {
          int iReturnValue = 0;
          if (this.gvControlPanels[(int)panel] != null)
          {
            iReturnValue = this.gvControlPanels[(int)panel].Height;
          }
          GC.KeepAlive(this);
          return iReturnValue;
        }



        private int GetPanelWidth(jpOutputDisplayManager.PanelControlsInvolved panel)
        {
          int iReturnValue = 0;
          if (this.gvControlPanels[(int)panel] != null)
          {
            iReturnValue = this.gvControlPanels[(int)panel].Width;
          }
          GC.KeepAlive(this);
          return iReturnValue;
        }



        private void SetGridValue(jpOutputDisplayManager.GridControlsInvolved grid, int iCol, int iRow, string sValue)
        {
          int gi = (int)grid;
          if (this.gvControlGrids[gi] != null)
          {
            // The DataGridView indexer takes the column first and the row second, and the row must
            // already exist. AddGridRow therefore raises the row count before it writes any cell.
            this.gvControlGrids[gi][iCol, iRow].Value = sValue;
          }
          else
          {
            // The backing array only grows in rows; column and grid indexes are not checked here
            // and must stay below MAX_GRID_COLS and MAX_GRIDS.
            if (iRow >= giNumMaxRows)
            {
              ResizeGridArray(iRow + 1);
            }
            this.garrGridValues[gi, iCol, iRow] = sValue;
          }
        }



        private string GetGridValue(jpOutputDisplayManager.GridControlsInvolved grid, int iCol, int iRow)
        {
          string sReturn = "";
          if (this.gvControlGrids[(int)grid] != null)
          {
            sReturn = (string)this.gvControlGrids[(int)grid][iCol, iRow].Value;
          }
          else
          {
            sReturn = this.garrGridValues[(int)grid, iCol, iRow];
          }
          return sReturn;
        }



        /// <summary>
        /// Visibility is always recorded in gvGridVisibilityStorage, even when a control is
        /// attached, unlike the other setters, which store a value only when there is no control.
        /// </summary>
        private void SetGridVisibility(jpOutputDisplayManager.GridControlsInvolved grid, bool vis)
        {
          this.gvGridVisibilityStorage[(int)grid] = vis;
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Visible = vis;
          }
          GC.KeepAlive(this);
        }



        private void SetGridTop(jpOutputDisplayManager.GridControlsInvolved grid, int iTop)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Top = iTop;
          }
          GC.KeepAlive(this);
        }



        private void SetGridLeft(jpOutputDisplayManager.GridControlsInvolved grid, int iLeft)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Left = iLeft;
          }
          GC.KeepAlive(this);
        }



        private void SetGridWidth(jpOutputDisplayManager.GridControlsInvolved grid, int iWidth)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Width = iWidth;
          }
          GC.KeepAlive(this);
        }



        private void SetGridHeight(jpOutputDisplayManager.GridControlsInvolved grid, int iHeight)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Height = iHeight;
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// Run as the last step of AdjustGridRowAndColumnSizes, so a grid is left with no selected
        /// cell after it is resized, even when it has no rows.
        /// </summary>
        private void ClearGridSelection(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].ClearSelection();
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// Returns 0 without a control. FitGridToColumns adds to this value, but SetGridHeight then
        /// does nothing for a missing control, so no stored height results.
        /// </summary>
        private int GetGridHeight(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].Height;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private int GetGridLeft(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].Left;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private int GetGridWidth(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].Width;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private int GetGridTop(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].Top;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private Font GetGridFont(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          Font returnFont = null;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnFont = this.gvControlGrids[(int)grid].Font;
          }
          GC.KeepAlive(this);
          return returnFont;
        }



        /// <summary>
        /// With a control, col must be below the grid's ColumnCount. Without one, it must be below
        /// MAX_GRID_COLS.
        /// </summary>
        private void SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved grid, int col, bool vis)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Columns[col].Visible = vis;
          }
          else
          {
            this.garrGridColVisibility[(int)grid, col] = vis;
          }
        }



        private void SetGridColumnHeaderText(jpOutputDisplayManager.GridControlsInvolved grid, int col, string sHdr)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Columns[col].HeaderText = sHdr;
          }
          else
          {
            this.garrGridColumnHeaderText[(int)grid, col] = sHdr;
          }
        }



        private void SetGridColumnCulture(jpOutputDisplayManager.GridControlsInvolved grid, int col, CultureInfo ci)
        {
          int gi = (int)grid;

          if (this.gvControlGrids[gi] != null)
          {
            this.gvControlGrids[gi].Columns[col].DefaultCellStyle.FormatProvider = ci;
            // The column shows numbers with two decimals ("N2") in the given culture. This
            // formatting only affects cell values that are numbers, not strings. Nothing is stored
            // when no control is attached.
            this.gvControlGrids[gi].Columns[col].DefaultCellStyle.Format = "N2";
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// The store keeps no display order, so grids built without a control keep their column
        /// index order. The reordering in DisplayComparisonTab affects only an attached grid.
        /// </summary>
        private void SetGridColumnDisplayIndex(jpOutputDisplayManager.GridControlsInvolved grid, int col, int iDisplayIndex)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Columns[col].DisplayIndex = iDisplayIndex;
          }
          GC.KeepAlive(this);
        }



        private void SetGridColumnHeaderHeight(jpOutputDisplayManager.GridControlsInvolved grid, int iColHdrHeight)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            // Heights outside MIN_COLUMN_HEADER_HEIGHT..32768 are not passed through; they fall
            // back to the minimum rather than being clamped to the nearer bound, so an oversized
            // request ends up at 4, not at 32768.
            if (iColHdrHeight >= jpOutputDisplayManager.MIN_COLUMN_HEADER_HEIGHT && iColHdrHeight <= 32768)
            {
              this.gvControlGrids[(int)grid].ColumnHeadersHeight = iColHdrHeight;
            }
            else
            {
              this.gvControlGrids[(int)grid].ColumnHeadersHeight = jpOutputDisplayManager.MIN_COLUMN_HEADER_HEIGHT;
            }
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// With a control, setting ColumnCount on the DataGridView adds or removes columns to
        /// match. Without one, only the number is recorded; the text of columns past it stays in
        /// the store.
        /// </summary>
        private void SetGridColumnCount(jpOutputDisplayManager.GridControlsInvolved grid, int iColCount)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].ColumnCount = iColCount;
          }
          else
          {
            this.garrGridColumnCount[(int)grid] = iColCount;
          }
        }



        private void SetGridColumnSort(jpOutputDisplayManager.GridControlsInvolved grid, jpOutputDisplayManager.Sortable sort)
        {
          int iCol;
          if (this.gvControlGrids[(int)grid] != null)
          {
            for (iCol = 0; (iCol <= (this.gvControlGrids[(int)grid].ColumnCount - 1)); iCol++)
            {
              // The sort argument is not read; every column is always set to NotSortable.
              this.gvControlGrids[(int)grid].Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// Lets each column size itself to its content, then sets every column to the widest of
        /// them. Afterwards the auto-size mode is switched off so that the widths stay fixed.
        /// </summary>
        private void AutosizeGridColumns(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int iCol, i;
          // iMaxWidth starts at -1. With no columns neither loop runs, so nothing is written.
          int iMaxWidth = -1;
          if (this.gvControlGrids[(int)grid] != null)
          {
            for (iCol = 0; (iCol <= (this.gvControlGrids[(int)grid].ColumnCount - 1)); iCol++)
            {
              this.gvControlGrids[(int)grid].Columns[iCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
              if (this.gvControlGrids[(int)grid].Columns[iCol].Width > iMaxWidth)
              {
                iMaxWidth = this.gvControlGrids[(int)grid].Columns[iCol].Width;
              }
            }
            for (i = 0; (i <= (this.gvControlGrids[(int)grid].ColumnCount - 1)); i++)
            {
              this.gvControlGrids[(int)grid].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
              this.gvControlGrids[(int)grid].Columns[i].Width = iMaxWidth;
            }
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// The bounds check skips any column index at or past ColumnCount, so a call for a column
        /// the grid does not have does nothing. The store keeps no widths.
        /// </summary>
        private void SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved grid, int col, int iWidth)
        {
          if (this.gvControlGrids[(int)grid] != null && col < this.gvControlGrids[(int)grid].ColumnCount)
          {
            this.gvControlGrids[(int)grid].Columns[col].Width = iWidth;
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// Returns 0 without a control, so ResizeGridTitle and FitGridToColumns add nothing for a
        /// grid kept off-screen.
        /// </summary>
        private int GetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved grid, int col)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].Columns[col].Width;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private int GetGridColumnCount(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].ColumnCount;
          }
          else
          {
            returnVal = this.garrGridColumnCount[(int)grid];
          }
          return returnVal;
        }



        private int GetGridColumnHeaderHeight(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int returnVal;
          returnVal = 0;

          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].ColumnHeadersHeight;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private bool GetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved grid, int col)
        {
          bool returnVal = false;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].Columns[col].Visible;
          }
          else
          {
            returnVal = this.garrGridColVisibility[(int)grid, col];
          }
          return returnVal;
        }



        /// <summary>
        /// Setting the stored count to 0 does not clear earlier cells of garrGridValues. AddGridRow
        /// overwrites only the columns it is given for each new row.
        /// </summary>
        private void SetGridRowCount(jpOutputDisplayManager.GridControlsInvolved grid, int iRowCount)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].RowCount = iRowCount;
          }
          else
          {
            this.garrGridRowCount[(int)grid] = iRowCount;
          }
        }



        /// <summary>
        /// iRowIndex must name an existing row of the attached grid. AdjustGridRowAndColumnSizes
        /// loops only over 0 to RowCount - 1.
        /// </summary>
        private void SetGridRowHeight(jpOutputDisplayManager.GridControlsInvolved grid, int iRowIndex, int iRowHeight)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Rows[iRowIndex].Height = iRowHeight;
          }
          GC.KeepAlive(this);
        }



        private void SetGridRowHeaderText(jpOutputDisplayManager.GridControlsInvolved grid, int row, string sHdr)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Rows[row].HeaderCell.Value = sHdr;
          }
          GC.KeepAlive(this);
        }



        private void SetGridRowHeaderWidth(jpOutputDisplayManager.GridControlsInvolved grid, int iRowHdrWidth)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            // Same fallback as the column header height: any width outside
            // MIN_ROW_HEADER_WIDTH..32768, including a very large one, becomes the minimum of 4.
            if (iRowHdrWidth >= jpOutputDisplayManager.MIN_ROW_HEADER_WIDTH && iRowHdrWidth <= 32768)
            {
              this.gvControlGrids[(int)grid].RowHeadersWidth = iRowHdrWidth;
            }
            else
            {
              this.gvControlGrids[(int)grid].RowHeadersWidth = jpOutputDisplayManager.MIN_ROW_HEADER_WIDTH;
            }
          }
          GC.KeepAlive(this);
        }



        private int GetGridRowHeight(jpOutputDisplayManager.GridControlsInvolved grid, int iRowIndex)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].Rows[iRowIndex].Height;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        private int GetGridRowHeaderWidth(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int returnVal = 0;
          if (this.gvControlGrids[(int)grid] != null)
          {
            returnVal = this.gvControlGrids[(int)grid].RowHeadersWidth;
          }
          GC.KeepAlive(this);
          return returnVal;
        }



        /// <summary>
        /// The store has no colours, so the alternating cohort colours exist only on attached
        /// controls.
        /// </summary>
        private void SetGridRowDefaultCellStyleBackColor(jpOutputDisplayManager.GridControlsInvolved grid, int iRowIndex, Color cColor)
        {
          if (this.gvControlGrids[(int)grid] != null)
          {
            this.gvControlGrids[(int)grid].Rows[iRowIndex].DefaultCellStyle.BackColor = cColor;
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// Multi-view mode gives cohort columns the wide width, COHORT_COLUMN_WIDTH (200). Single
        /// view uses COHORT_COLUMN_WIDTH_SINGLE_VIEW (100). In single view, the data tab hides the
        /// cohort column unless both the delay and JCR flags are set.
        /// </summary>
        private void SetDataGridColumnHeaders(bool bIsMultiView, int iTab)
        {
          if (bIsMultiView)
          {
            if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enDataTab)
            {
              // The data grid's cohort column is DGC_Cohort (16), and its header is set again
              // here. SetGridColumnWidth changes it only because DisplayDataTab made 17 columns.
              this.SetGridColumnHeaderText(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, "Cohort");
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              // Display index 0 places the cohort column first on screen, whatever its position in
              // the column order.
              this.SetGridColumnDisplayIndex(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, 0);
              this.SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, true);
            }
            else if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enModelEstimatesTab)
            {
              // Every cohort column named in this branch has index 0, the first column each
              // InitGrid call creates, so the width always lands on the "Cohort" column.
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMEModelStatGrid, (int)jpOutputDisplayManager.MEstTabStatCols.MStatCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMEJumpGrid, (int)jpOutputDisplayManager.MEstTabJumpCols.JumpCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECompRatioGrid, (int)jpOutputDisplayManager.MEstTabCompRCols.CompRCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMEEstimatedJoinpointsGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsStdParamsGrid, (int)jpOutputDisplayManager.MEstTabCoeffCols.CoeffCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsGenParamsGrid, (int)jpOutputDisplayManager.MEstTabCoeffCols.CoeffCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECovarGrid, (int)jpOutputDisplayManager.CovarCorrGridCols.Covar_Corr_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECorrGrid, (int)jpOutputDisplayManager.CovarCorrGridCols.Covar_Corr_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
            }
            else if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enTrendsTab)
            {
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdEstimatedJoinpointsGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              // Column indexes are taken from the enums of other grids. Each of these resolves to
              // 0, the same as the cohort value of this grid's own enum.
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAPCGrid, (int)jpOutputDisplayManager.MEstTabJumpCols.JumpCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCCompGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
            }
            else if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enBestFitTab)
            {
              // BTC_COHORT, PTC_Cohort, ModSelCol_Cohort and SelResultsCol_Cohort are all 0,
              // matching the "Cohort" header InitGrid gives first in each best fit grid.
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid, (int)jpOutputDisplayManager.BFGridPermTestCols.PTC_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, (int)jpOutputDisplayManager.BFGridBICTestCols.BTC_COHORT, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvModelSelectedGrid, (int)jpOutputDisplayManager.ModelSelectedCols.ModSelCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvSelectionResultsGrid, (int)jpOutputDisplayManager.SelectionResultsCols.SelResultsCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
            }
          }
          else
          {
            if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enDataTab)
            {
              // The column is hidden first, then shown again below only when both flags hold.
              this.SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, false);
              // gbDelay and gbJCR are the values cached by SetCalcHandler. Here the single-view
              // path uses the wide COHORT_COLUMN_WIDTH, not COHORT_COLUMN_WIDTH_SINGLE_VIEW.
              if (gbDelay && gbJCR)
              {
                this.SetGridColumnHeaderText(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, "Cohort");
                this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH);
                this.SetGridColumnDisplayIndex(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, 0);
                this.SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid, (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort, true);
              }
            }
            else if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enModelEstimatesTab)
            {
              // The width is set whether or not the grid is shown, and only when a control is
              // attached, since SetGridColumnWidth does nothing otherwise.
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMEModelStatGrid, (int)jpOutputDisplayManager.MEstTabStatCols.MStatCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMEJumpGrid, (int)jpOutputDisplayManager.MEstTabJumpCols.JumpCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECompRatioGrid, (int)jpOutputDisplayManager.MEstTabCompRCols.CompRCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMEEstimatedJoinpointsGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsStdParamsGrid, (int)jpOutputDisplayManager.MEstTabCoeffCols.CoeffCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsGenParamsGrid, (int)jpOutputDisplayManager.MEstTabCoeffCols.CoeffCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECovarGrid, (int)jpOutputDisplayManager.CovarCorrGridCols.Covar_Corr_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvMECorrGrid, (int)jpOutputDisplayManager.CovarCorrGridCols.Covar_Corr_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
            }
            else if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enTrendsTab)
            {
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdEstimatedJoinpointsGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAPCGrid, (int)jpOutputDisplayManager.MEstTabJumpCols.JumpCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCCompGrid, (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
            }
            else if (iTab == (int)jpOutputDisplayManager.DataTabIndex.enBestFitTab)
            {
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid, (int)jpOutputDisplayManager.BFGridPermTestCols.PTC_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, (int)jpOutputDisplayManager.BFGridBICTestCols.BTC_COHORT, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvModelSelectedGrid, (int)jpOutputDisplayManager.ModelSelectedCols.ModSelCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
              this.SetGridColumnWidth(jpOutputDisplayManager.GridControlsInvolved.dgvSelectionResultsGrid, (int)jpOutputDisplayManager.SelectionResultsCols.SelResultsCol_Cohort, jpOutputDisplayManager.COHORT_COLUMN_WIDTH_SINGLE_VIEW);
            }
          }
        }



        private void AdjustGridRowAndColumnSizes(jpOutputDisplayManager.GridControlsInvolved grid, int iHeaderHeightOverride)
        {
          int iRow, iCol, iRowHeight;
          int iSizeTest;

          // An empty grid keeps its current sizes and height; only its selection is cleared.
          if (this.GetGridRowCount(grid) > 0)
          {
            for (iRow = 0; (iRow <= (GetGridRowCount(grid) - 1)); iRow++)
            {
              // Each size is multiplied by the font factor, which SetFontFactor keeps at 1 or
              // above, and the result is truncated to an int. Calling this twice on the same grid
              // scales it twice. Example: a row height of 22 with a factor of 1.25 becomes 27.
              this.SetGridRowHeight(grid, iRow, ((int)(this.GetGridRowHeight(grid, iRow) * this.gdFontFactor)));
            }
            // Hidden columns are scaled as well, because the loop covers every column and
            // SetGridColumnWidth does not check visibility. Example: a width of 80 with a factor
            // of 1.5 becomes 120.
            for (iCol = 0; (iCol <= (this.GetGridColumnCount(grid) - 1)); iCol++)
            {
              this.SetGridColumnWidth(grid, iCol, ((int)(this.GetGridColumnWidth(grid, iCol) * this.gdFontFactor)));
            }
            // Any positive override is scaled. Zero or a negative value takes the default of 38,
            // and DisplayTables always passes 0.
            if (iHeaderHeightOverride > 0)
            {
              this.SetGridColumnHeaderHeight(grid, ((int)(iHeaderHeightOverride * this.gdFontFactor)));
            }
            else
            {
              // When no override is given, the header height defaults to 38 scaled by the font
              // factor. Example: 38 × 1.5 gives 57.
              this.SetGridColumnHeaderHeight(grid, ((int)(38 * this.gdFontFactor)));
            }
            // The grid height is taken from the last row's height times the row count, plus the
            // header. This assumes every row has the same height as the last one. Example: 10 rows
            // of 27 plus a 47 header gives 317.
            iRowHeight = this.GetGridRowHeight(grid, (this.GetGridRowCount(grid) - 1));
            iSizeTest = iRowHeight * this.GetGridRowCount(grid) + this.GetGridColumnHeaderHeight(grid);
            this.SetGridHeight(grid, iSizeTest);
          }
          this.ClearGridSelection(grid);
        }



        private void ResizeGridTitle(jpOutputDisplayManager.LabelControlsInvolved thisTitle, jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int iCol;
          int iWidth;
          
          iWidth = 0;
          // The title is sized to the sum of the visible column widths, so it spans exactly the
          // visible part of the grid.
          for (iCol = 0; (iCol <= (GetGridColumnCount(grid) - 1)); iCol++)
          {
            if (GetGridColumnVisibility(grid, iCol))
            {
              iWidth += GetGridColumnWidth(grid, iCol);
            }
          }
          SetLabelWidth(thisTitle, iWidth);
        }



        // ---- filling the tables ------------------------------------------------------------

        /// <summary>
        /// The grids shown by the last DisplayTables, each with its title, in the order filled;
        /// they are sized once all are filled.
        /// </summary>
        private List<KeyValuePair<jpOutputDisplayManager.GridControlsInvolved, jpOutputDisplayManager.LabelControlsInvolved>> glstShownGrids;

        /// <summary>
        /// Upper cap in AutoResizeGridColumns, where the floor is 50. Examples: an automatic width
        /// of 30 becomes 50, 90 stays 90, and 200 becomes 140.
        /// </summary>
        private const int MAX_AUTO_COLUMN_WIDTH = 140;


        /// <summary>
        /// Fills every table for the cohorts and model chosen (the multi-view list: one entry per
        /// cohort shown, with the number of joinpoints of the model shown), from the engine's
        /// results, with the output options' decimal places and choices of what to show. Several
        /// cohorts give one block of rows each, in alternating colours.
        /// </summary>
        public void DisplayTables()
        {
          // A single set counts as single view even when it is a sub-cohort, because only the
          // number of sets decides.
          bool bIsMultiView = this.glstMultiViewCohorts.Count > 1;
          int iTab;

          // Must be created before the tab methods run, since each ShowGrid call with a true flag
          // appends to it.
          this.glstShownGrids = new List<KeyValuePair<jpOutputDisplayManager.GridControlsInvolved, jpOutputDisplayManager.LabelControlsInvolved>>();
          this.DisplayDataTab();
          this.DisplayModelEstimatesTab();
          this.DisplayTrendsTab();
          this.DisplayBestFitTab();
          this.DisplayComparisonTab();
          this.DisplayClusterTab();
          // The order of the sizing steps matters. Automatic widths come first, the fixed cohort
          // widths then replace them, and the font factor scales everything afterwards. Example:
          // with a factor of 1.25, a 200 cohort column ends at 250 and an automatic column of 100
          // ends at 125.
          foreach (KeyValuePair<jpOutputDisplayManager.GridControlsInvolved, jpOutputDisplayManager.LabelControlsInvolved> shown in this.glstShownGrids)
          {
            if (!this.gbWidthAdjustedByUser)
            {
              this.AutoResizeGridColumns(shown.Key);
            }
          }
          // The cohort widths are set for all four tabs, including grids that ShowGrid did not
          // record. Only the recorded grids are scaled and fitted next.
          for (iTab = (int)jpOutputDisplayManager.DataTabIndex.enDataTab; iTab <= (int)jpOutputDisplayManager.DataTabIndex.enBestFitTab; iTab++)
          {
            this.SetDataGridColumnHeaders(bIsMultiView, iTab);
          }
          foreach (KeyValuePair<jpOutputDisplayManager.GridControlsInvolved, jpOutputDisplayManager.LabelControlsInvolved> shown in this.glstShownGrids)
          {
            // The row header width is set before the scaling, so it grows with the font factor
            // like the rest. FitGridToColumns then reads that scaled width as its starting width.
            this.SetGridRowHeaderWidth(shown.Key, jpOutputDisplayManager.MIN_ROW_HEADER_WIDTH);
            this.AdjustGridRowAndColumnSizes(shown.Key, 0);
            this.FitGridToColumns(shown.Key);
          }
          GC.KeepAlive(this);
        }



        /// <summary>
        /// Builds one row per observation of each set's cohort, with the observed value, the
        /// standard error, the modelled value, a joinpoint mark and the APC of the observation's
        /// segment. Sets whose cohort has no usable data produce a footnote line instead of rows.
        /// </summary>
        private void DisplayDataTab()
        {
          jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
          jpOutputDisplayManager.GridControlsInvolved grid = jpOutputDisplayManager.GridControlsInvolved.dgvDataGrid;
          // One header per data column up to DGC_Undefined, 17 in all. The group columns left
          // unset keep "" as their header and are hidden below.
          string[] asHeaders = new string[(int)jpOutputDisplayManager.DataGridCols.DGC_Undefined];
          string[] asRow;
          string sYName = jpInterface.GetDependentName(pSession);
          string sBadCohorts = "";
          int iX = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputXValueDPlaces);
          int iY = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputYValueDPlaces);
          int iSE = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputSEDPlaces);
          int iAPC = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAPCValueDPlaces);
          int iSet, iObs, iSeg, iCol;
          bool bHasSE = false;
          bool bHasJoinpointFlag = false;
          jpCalcData.Cohort theCohort;
          jpTable.Model theModel;
          // The list of observations left out of the fit; it feeds only the exclusion footnote. An
          // empty list empties and hides that label.
          List<string> lstExcluded = pSession->GetExcludedPoints();

          for (iCol = 0; iCol < asHeaders.Length; iCol++)
          {
            asHeaders[iCol] = "";
          }
          asHeaders[(int)jpOutputDisplayManager.DataGridCols.DGC_XValue] = jpInterface.GetIndependentName(pSession);
          asHeaders[(int)jpOutputDisplayManager.DataGridCols.DGC_ObsYValue] = sYName;
          asHeaders[(int)jpOutputDisplayManager.DataGridCols.DGC_StandardError] = "Standard Error";
          asHeaders[(int)jpOutputDisplayManager.DataGridCols.DGC_ModelYValue] = "Modeled " + sYName;
          asHeaders[(int)jpOutputDisplayManager.DataGridCols.DGC_JPLocations] = "Joinpoint";
          asHeaders[(int)jpOutputDisplayManager.DataGridCols.DGC_APCValue] = this.GetAPCName();
          asHeaders[(int)jpOutputDisplayManager.DataGridCols.DGC_Cohort] = "Cohort";
          this.InitGrid(grid, asHeaders);
          // The second and third groups belong to the runs that compare two or three fits.
          for (iCol = (int)jpOutputDisplayManager.DataGridCols.DGC_ObsYValue2Grp; iCol < (int)jpOutputDisplayManager.DataGridCols.DGC_Cohort; iCol++)
          {
            this.SetGridColumnVisibility(grid, iCol, false);
          }
          for (iSet = 0; iSet < this.glstMultiViewCohorts.Count; iSet++)
          {
            theCohort = this.GetShownCohort(iSet);
            theModel = this.GetShownModel(iSet);
            // A cohort that is null, has an error, or has no X values adds one footnote line and
            // no rows. When only X is null, Error is null as well, so the line ends right after
            // the colon.
            if (theCohort == null || theCohort.Error != null || theCohort.X == null)
            {
              sBadCohorts += (sBadCohorts.Length > 0 ? "\n" : "") + this.glstMultiViewCohorts[iSet].sCohortName + ": " + (theCohort == null ? "this cohort was not run." : theCohort.Error);
              continue;
            }
            for (iObs = 0; iObs < theCohort.X.Length; iObs++)
            {
              // A fresh array per row, so cells not set here, such as a missing joinpoint mark,
              // stay null and AddGridRow writes them as "".
              asRow = new string[asHeaders.Length];
              asRow[(int)jpOutputDisplayManager.DataGridCols.DGC_XValue] = this.FormatValue(theCohort.X[iObs], iX);
              asRow[(int)jpOutputDisplayManager.DataGridCols.DGC_ObsYValue] = this.FormatValue(theCohort.Y[iObs], iY);
              asRow[(int)jpOutputDisplayManager.DataGridCols.DGC_StandardError] = theCohort.SE == null ? "" : this.FormatValue(theCohort.SE[iObs], iSE);
              asRow[(int)jpOutputDisplayManager.DataGridCols.DGC_Cohort] = this.glstMultiViewCohorts[iSet].sCohortName;
              // Becomes true once any observation of any set has an SE that is not NaN. The SE
              // column is shown only when this holds and its option is on.
              bHasSE |= theCohort.SE != null && !double.IsNaN(theCohort.SE[iObs]);
              if (theModel != null)
              {
                // Fitted is indexed by the observation number, so the model must have at least as
                // many fitted values as the cohort has X values.
                asRow[(int)jpOutputDisplayManager.DataGridCols.DGC_ModelYValue] = this.FormatValue(theModel.Fitted[iObs], iY);
                foreach (jpEstValue theJoinpoint in theModel.Joinpoints)
                {
                  // An exact equality test between doubles: a joinpoint estimated at 2005.0 marks
                  // the row with X = 2005, while one at 2005.5 marks no row.
                  if (theJoinpoint.Estimate == theCohort.X[iObs])
                  {
                    asRow[(int)jpOutputDisplayManager.DataGridCols.DGC_JPLocations] = "^";
                    bHasJoinpointFlag = true;
                  }
                }
                // An observation at a joinpoint ends the segment before it.
                for (iSeg = theModel.Segments.Length - 1; iSeg >= 0; iSeg--)
                {
                  if (iObs >= theModel.Segments[iSeg].iFirstObs && iObs <= theModel.Segments[iSeg].iLastObs)
                  {
                    asRow[(int)jpOutputDisplayManager.DataGridCols.DGC_APCValue] = this.FormatValue(theModel.Segments[iSeg].APC.Estimate, iAPC);
                  }
                }
              }
              // The set number, not the observation number, chooses the colour, so each cohort's
              // block of rows shares one colour.
              this.AddGridRow(grid, iSet, asRow);
            }
          }
          this.SetGridColumnVisibility(grid, (int)jpOutputDisplayManager.DataGridCols.DGC_StandardError, bHasSE && this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowSEColumn));
          this.SetGridColumnVisibility(grid, (int)jpOutputDisplayManager.DataGridCols.DGC_JPLocations, bHasJoinpointFlag);
          this.SetGridColumnVisibility(grid, (int)jpOutputDisplayManager.DataGridCols.DGC_APCValue, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowAPCColumn));
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblDataGrid, "Data");
          // The data grid is shown only when some set added rows. When every set failed, only the
          // footnotes remain.
          this.ShowGrid(grid, jpOutputDisplayManager.LabelControlsInvolved.lblDataGrid, this.GetGridRowCount(grid) > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblDataTabFootnote, bHasJoinpointFlag ? "^ Indicates that the observation is a joinpoint." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblDataTabBadCohortFootnote, sBadCohorts);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblCovidExclusionFootnote, lstExcluded.Count == 0 ? "" : "The observations at " + string.Join(", ", lstExcluded.ToArray()) + " were left out of the fit.");
          // The three group labels are emptied, which also hides them through ShowLabel.
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblGroup1Label, "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblGroup2Label, "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblGroup3Label, "");
          // The variance-covariance matrix of the input is not part of the results.
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvVarianceCovarianceMatrix, jpOutputDisplayManager.LabelControlsInvolved.lblVarianceCovarianceMatrix, false);
          // The data tab panel is made visible on every call, whatever the rows.
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlDataTab, true);
        }



        /// <summary>
        /// Fills the model statistics, joinpoint, jump, comparability ratio, coefficient,
        /// covariance and correlation grids for each set's shown model. It then shows each grid
        /// only when its output option is on and it has rows.
        /// </summary>
        private void DisplayModelEstimatesTab()
        {
          jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
          int iStats = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputModelStatsDPlaces);
          int iJP = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputEstJPValuesDPlaces);
          int iCoeffs = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputRegrCoeffsDPlaces);
          int iCovar = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputCovarDPlaces);
          int iCorr = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputCorrDPlaces);
          int iSet, i, j, iSeg, iMaxParams = 0;
          int iJump = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputJumpModelDPlaces);
          int iRatio = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputComparabilityRatioDPlaces);
          string sCohort, sCI = this.GetCIName(jpSession.NumericVar.nvJPSigLevel), sJumpCI = this.GetCIName(jpSession.NumericVar.nvJumpCRSigLevel);
          jpEstValue theJump, theRatio;
          jpCalcData.Cohort theCohort;
          jpTable.Model theModel;
          string[] asCovar, asCorr;
          double[] adCombination;
          double dEstimate, dVariance;
          jpBetaCoefficient theIntercept;
          bool bJump, bRatio;

          // A first pass finds the largest coefficient count of any set, since the covariance and
          // correlation grids share one column layout of 2 + that count. Example: sets with 4 and
          // 6 coefficients give 8 columns.
          for (iSet = 0; iSet < this.glstMultiViewCohorts.Count; iSet++)
          {
            theModel = this.GetShownModel(iSet);
            iMaxParams = Math.Max(iMaxParams, theModel == null ? 0 : theModel.Coefficients.Length);
          }
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMEModelStatGrid, "Cohort", "Number of Joinpoints", "Number of Observations", "Number of Parameters", "Degrees of Freedom", "Sum of Squared Errors", "Mean Squared Error", "Autocorrelation Parameter");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMEEstimatedJoinpointsGrid, "Cohort", "Joinpoint", "Estimate", "Lower " + sCI, "Upper " + sCI);
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMEJumpGrid, "Cohort", "Jump Point", this.IsLogLinear() ? "Jump Value (Percent Change)" : "Jump Value", "Standard Error", "Lower " + sJumpCI, "Upper " + sJumpCI, "Test Statistic (t)", "P-Value");
          // The second column has an empty header and is hidden next; each ratio row fills it with
          // "".
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECompRatioGrid, "Cohort", "", "Comparability Ratio", "Standard Error", "Lower " + sJumpCI, "Upper " + sJumpCI, "Test Statistic (t)", "P-Value");
          this.SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved.dgvMECompRatioGrid, (int)jpOutputDisplayManager.MEstTabCompRCols.CompRCol_Undefined, false);
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsStdParamsGrid, "Cohort", "Parameter", "Parameter Estimate", "Standard Error", "Test Statistic (t)", "P-Value");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsGenParamsGrid, "Cohort", "Parameter", "Parameter Estimate", "Standard Error", "Test Statistic (t)", "P-Value");
          asCovar = new string[2 + iMaxParams];
          asCovar[(int)jpOutputDisplayManager.CovarCorrGridCols.Covar_Corr_Cohort] = "Cohort";
          asCovar[(int)jpOutputDisplayManager.CovarCorrGridCols.Covar_Corr_InterSlope] = "Parameter";
          for (i = 0; i < iMaxParams; i++)
          {
            asCovar[2 + i] = jpTable.Model.CoefficientName(i);
          }
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECovarGrid, asCovar);
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECorrGrid, asCovar);

          for (iSet = 0; iSet < this.glstMultiViewCohorts.Count; iSet++)
          {
            theCohort = this.GetShownCohort(iSet);
            theModel = this.GetShownModel(iSet);
            sCohort = this.glstMultiViewCohorts[iSet].sCohortName;
            // A set without a model adds no rows to any grid here, which can leave a grid empty
            // and therefore hidden.
            if (theModel == null)
            {
              continue;
            }
            // Reads theCohort.X, so whenever a set has a model its cohort must be non-null with X
            // set.
            this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvMEModelStatGrid, iSet, sCohort, theModel.NumJoinpoints.ToString(), theCohort.X.Length.ToString(), theModel.NumParameters.ToString(),
              theModel.DF.ToString(), this.FormatValue(theModel.SSE, iStats), this.FormatValue(theModel.MSE, iStats), this.FormatValue(theModel.Autocorrelation, iStats));
            // The jump model's jump at its location and the comparability ratio it implies.
            if (theModel.Jump.HasValue)
            {
              theJump = theModel.Jump.Value;
              // CompRatio and JumpCoefficient are read through .Value, so whenever Jump has a
              // value they must have one too, or the read throws InvalidOperationException.
              theRatio = theModel.CompRatio.Value;
              // A "*" after the estimate marks a significant jump. The p-value goes through
              // FormatPValue with the jump's decimal places, so a tiny p-value shows as "< 0.001"
              // when that count is 3.
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvMEJumpGrid, iSet, sCohort, this.FormatValue(theModel.JumpLocation, iJP), this.FormatValue(theJump.Estimate, iJump) + (theJump.bSignificant ? "*" : ""),
                this.FormatValue(theJump.StdError, iJump), this.FormatValue(theJump.Lower, iJump), this.FormatValue(theJump.Upper, iJump), this.FormatValue(theModel.JumpCoefficient.Value.TStatistic, iJump), this.FormatPValue(theJump.PValue, iJump));
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvMECompRatioGrid, iSet, sCohort, "", this.FormatValue(theRatio.Estimate, iRatio) + (theRatio.bSignificant ? "*" : ""),
                this.FormatValue(theRatio.StdError, iRatio), this.FormatValue(theRatio.Lower, iRatio), this.FormatValue(theRatio.Upper, iRatio), this.FormatValue(theModel.JumpCoefficient.Value.TStatistic, iRatio), this.FormatPValue(theRatio.PValue, iRatio));
            }
            for (j = 0; j < theModel.Joinpoints.Length; j++)
            {
              // Joinpoints are numbered from 1 in the second column.
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvMEEstimatedJoinpointsGrid, iSet, sCohort, (j + 1).ToString(), this.FormatValue(theModel.Joinpoints[j].Estimate, iJP),
                this.FormatValue(theModel.Joinpoints[j].Lower, iJP), this.FormatValue(theModel.Joinpoints[j].Upper, iJP));
            }
            for (i = 0; i < theModel.Coefficients.Length; i++)
            {
              this.AddCoefficientRow(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsStdParamsGrid, iSet, sCohort, jpTable.Model.CoefficientName(i), theModel.Coefficients[i], iCoeffs);
            }
            // The general parameterization: each segment's own intercept and slope. Segment s has
            // the intercept b0 - sum(delta_j tau_j) and the slope b1 + sum(delta_j) over the
            // joinpoints j before it; the intercept's variance is a'Ca for that combination a.
            for (iSeg = 0; iSeg < theModel.Segments.Length; iSeg++)
            {
              // The combination vector has one entry per coefficient. Index 0 (the base intercept)
              // is 1, index 1 (the base slope) stays 0, and index 2 + j holds -tau_j. Example: the
              // second segment with one joinpoint at 2000 gives [1, 0, -2000], so the estimate is
              // b0 - 2000·delta1.
              adCombination = new double[theModel.Coefficients.Length];
              adCombination[0] = 1.0;
              // For the first segment j < 0 never holds, so its intercept is b0 alone with
              // variance C[0,0].
              for (j = 0; j < iSeg && j < theModel.Joinpoints.Length; j++)
              {
                adCombination[2 + j] = -theModel.Joinpoints[j].Estimate;
              }
              dEstimate = 0.0;
              dVariance = 0.0;
              // One double loop gives both the estimate a·b and the quadratic form a'Ca over the
              // full covariance matrix.
              for (i = 0; i < adCombination.Length; i++)
              {
                dEstimate += adCombination[i] * theModel.Coefficients[i].Estimate;
                for (j = 0; j < adCombination.Length; j++)
                {
                  dVariance += adCombination[i] * theModel.Covariance[i, j] * adCombination[j];
                }
              }
              // A variance made slightly negative by rounding is set to 0 before the square root.
              // The test uses the model's degrees of freedom and the APC significance level.
              theIntercept = jpBetaCoefficient.Make(dEstimate, Math.Sqrt(Math.Max(0.0, dVariance)), theModel.DF, this.GetAlpha(jpSession.NumericVar.nvAPCSigLevel));
              this.AddCoefficientRow(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsGenParamsGrid, iSet, sCohort, "Intercept " + (iSeg + 1), theIntercept, iCoeffs);
              // Each segment's slope is taken as given by the segment, with no combination
              // computed here.
              this.AddCoefficientRow(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsGenParamsGrid, iSet, sCohort, "Slope " + (iSeg + 1), theModel.Segments[iSeg].Slope, iCoeffs);
            }
            // One covariance row and one correlation row per coefficient. Both arrays are sized by
            // the widest model, so a model with fewer coefficients leaves trailing cells null,
            // which show as "".
            for (i = 0; i < theModel.Coefficients.Length; i++)
            {
              asCovar = new string[2 + iMaxParams];
              asCorr = new string[2 + iMaxParams];
              asCovar[0] = asCorr[0] = sCohort;
              asCovar[1] = asCorr[1] = jpTable.Model.CoefficientName(i);
              for (j = 0; j < theModel.Coefficients.Length; j++)
              {
                asCovar[2 + j] = this.FormatValue(theModel.Covariance[i, j], iCovar);
                // The correlation is C[i,j] / sqrt(C[i,i]·C[j,j]). A zero variance on the diagonal
                // gives NaN or an infinity, which FormatValue shows as an empty cell.
                asCorr[2 + j] = this.FormatValue(theModel.Covariance[i, j] / Math.Sqrt(theModel.Covariance[i, i] * theModel.Covariance[j, j]), iCorr);
              }
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvMECovarGrid, iSet, asCovar);
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvMECorrGrid, iSet, asCorr);
            }
          }

          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblModelEstimatesNote, this.GetModelNote());
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMeasurementLabel, "Dependent variable: " + (this.IsLogLinear() ? "ln(" + jpInterface.GetDependentName(pSession) + "), log-linear model" : jpInterface.GetDependentName(pSession) + ", linear model"));
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMEModelStatGridTitle, "Model Statistics");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMEModelStatGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMEModelStatGridTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowModelStats) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMEModelStatGrid) > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMEEstimatedJoinpointsTitle, "Estimated Joinpoints");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMEEstimatedJoinpointsGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMEEstimatedJoinpointsTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowEstJPValues) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMEEstimatedJoinpointsGrid) > 0);
          // The jump and ratio grids each need their output option on and at least one row. The
          // footnote panels below follow these same flags.
          bJump = this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowJumpModel) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMEJumpGrid) > 0;
          bRatio = this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowComparabilityRatio) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMECompRatioGrid) > 0;
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMEJumpGridTitle, "Jump Model");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMEJumpGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMEJumpGridTitle, bJump);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMEJumpModelFootnote1, bJump ? "* Indicates that the jump is significantly different from zero at the alpha = " + this.GetAlpha(jpSession.NumericVar.nvJumpCRSigLevel) + " level. The jump is between the jump point and the next observation." : "");
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlMEJumpModelFootnotes, bJump);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMECompRatioTitle, "Comparability Ratio");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECompRatioGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMECompRatioTitle, bRatio);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMECompRatioFootnote1, bRatio ? "* Indicates that the comparability ratio is significantly different from one at the alpha = " + this.GetAlpha(jpSession.NumericVar.nvJumpCRSigLevel) + " level." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMECompRatioFootnote2, bRatio ? "The comparability ratio is the level after the jump point divided by the level before it, as the jump model estimates it." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMECompRatioFootnote3, "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMECompRatioFootnote4, "");
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlMECompRatioFootnotes, bRatio);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMECoeffsTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowRegrCoeffs) ? "Estimated Regression Coefficients" : "");
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMECoeffsStdParamsTitle, "Standard Parameterization");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsStdParamsGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMECoeffsStdParamsTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowRegrCoeffs) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsStdParamsGrid) > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMECoeffsGenParamsTitle, "General Parameterization");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsGenParamsGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMECoeffsGenParamsTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowRegrCoeffs) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMECoeffsGenParamsGrid) > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblMECoeffsGenFooter1, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowRegrCoeffs) ? "Intercept j and Slope j are the intercept and slope of segment j." : "");
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlMECoeffsGenFooter, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowRegrCoeffs));
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMECorrTitle, "Correlation Matrix of the Parameter Estimates");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECorrGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMECorrTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowCorrMatrix) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMECorrGrid) > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMECovarTitle, "Covariance Matrix of the Parameter Estimates");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMECovarGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMECovarTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowCovarMatrix) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMECovarGrid) > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblCohortWarningFootnote, this.GetCohortWarnings());
          // GetCohortWarnings builds the same text as the line above; a non-empty text makes the
          // panel visible.
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlCohortWarningFootnote, this.GetCohortWarnings().Length > 0);
        }



        /// <summary>
        /// Fills the trends tab: each set's estimated joinpoints, one APC row per segment, one AAPC
        /// row per range, and the AAPC comparisons involving the set's cohort, taken from the
        /// AAPC.Comparison results table.
        /// </summary>
        private void DisplayTrendsTab()
        {
          jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
          jpAAPCRanges* pRanges = pSession->GetAAPCRanges();
          int iJP = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputTrdJPValuesDPlaces);
          int iAPC = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAPCDPlaces);
          int iAPCRange = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAPCSegRangesDPlaces);
          int iAPCP = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAPCPValueDPlaces);
          int iAAPC = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAAPCDPlaces);
          int iAAPCRange = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAAPCSegRangesDPlaces);
          int iAAPCP = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAAPCPValueDPlaces);
          int iSet, j, iResamples = 0;
          string sCohort, sRange;
          // For a linear model the names change from APC and AAPC to Slope and AAC, and the grid
          // headers and footnotes follow.
          string sAPCName = this.GetAPCName(), sAAPCName = this.IsLogLinear() ? "AAPC" : "AAC";
          jpCalcData.Cohort theCohort;
          string sAPCCI = this.GetCIName(jpSession.NumericVar.nvAPCSigLevel), sAAPCCI = this.GetCIName(jpSession.NumericVar.nvAAPCSigLevel);
          jpTable.Model theModel;
          jpLineSegment theSegment;

          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdEstimatedJoinpointsGrid, "Cohort", "Joinpoint", "Estimate", "Lower " + this.GetCIName(jpSession.NumericVar.nvJPSigLevel), "Upper " + this.GetCIName(jpSession.NumericVar.nvJPSigLevel));
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAPCGrid, "Cohort", "Segment", "Lower Endpoint", "Upper Endpoint", sAPCName, "Lower " + sAPCCI, "Upper " + sAPCCI, "Test Statistic (t)", "P-Value");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCGrid, "Cohort", "Range", "Lower Endpoint", "Upper Endpoint", sAAPCName, "Lower " + sAAPCCI, "Upper " + sAAPCCI, "Test Statistic (t)", "P-Value");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCCompGrid, "Cohort", "Range", "Lower Endpoint", "Upper Endpoint", sAAPCName + " Difference", "Lower " + sAAPCCI, "Upper " + sAAPCCI, "Test Statistic (z)", "P-Value");
          for (iSet = 0; iSet < this.glstMultiViewCohorts.Count; iSet++)
          {
            theModel = this.GetShownModel(iSet);
            theCohort = this.GetShownCohort(iSet);
            sCohort = this.glstMultiViewCohorts[iSet].sCohortName;
            // The comparisons of the final models' AAPCs of the pairs this cohort is in.
            foreach (object[] aoRow in this.GetResultsTable("AAPC.Comparison"))
            {
              // Each AAPC.Comparison row is laid out as: cohort index, other cohort's name, range
              // type name, range start and end, difference, lower and upper limits, statistic,
              // p-value. A "*" is added when the p-value is below the AAPC alpha. Enum.Parse
              // throws ArgumentException on a range name the enum lacks.
              if (this.glstMultiViewCohorts[iSet].iSubCohortOffset == 0 && (int)aoRow[0] == this.glstMultiViewCohorts[iSet].iTrueCohortIndex)
              {
                // This loop runs before the model check below and reads theCohort.Name, so a set
                // with a matching comparison row must have a non-null cohort even when it has no
                // model.
                this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCCompGrid, iSet, theCohort.Name + " vs. " + aoRow[1], this.GetAAPCRangeName((jpAAPCValue.RangeType)Enum.Parse(typeof(jpAAPCValue.RangeType), (string)aoRow[2]), pRanges),
                  this.FormatValue((double)aoRow[3], iAAPCRange), this.FormatValue((double)aoRow[4], iAAPCRange), this.FormatValue((double)aoRow[5], iAAPC) + ((double)aoRow[9] < this.GetAlpha(jpSession.NumericVar.nvAAPCSigLevel) ? "*" : ""),
                  this.FormatValue((double)aoRow[6], iAAPC), this.FormatValue((double)aoRow[7], iAAPC), this.FormatValue((double)aoRow[8], iAAPCP), this.FormatPValue((double)aoRow[9], iAAPCP));
              }
            }
            if (theModel == null)
            {
              continue;
            }
            // The largest resample count among the shown models. Any count above 0 brings up the
            // empirical-quantile footnote.
            iResamples = Math.Max(iResamples, theModel.EmpiricalResamples);
            for (j = 0; j < theModel.Joinpoints.Length; j++)
            {
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvTrdEstimatedJoinpointsGrid, iSet, sCohort, (j + 1).ToString(), this.FormatValue(theModel.Joinpoints[j].Estimate, iJP),
                this.FormatValue(theModel.Joinpoints[j].Lower, iJP), this.FormatValue(theModel.Joinpoints[j].Upper, iJP));
            }
            for (j = 0; j < theModel.Segments.Length; j++)
            {
              theSegment = theModel.Segments[j];
              // Segments are numbered from 1. The test statistic shown is the segment slope's t,
              // written with the APC p-value's decimal places.
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAPCGrid, iSet, sCohort, (j + 1).ToString(), this.FormatValue(theSegment.Range.Start, iAPCRange), this.FormatValue(theSegment.Range.End, iAPCRange),
                this.FormatValue(theSegment.APC.Estimate, iAPC) + (theSegment.APC.bSignificant ? "*" : ""), this.FormatValue(theSegment.APC.Lower, iAPC), this.FormatValue(theSegment.APC.Upper, iAPC),
                this.FormatValue(theSegment.Slope.TStatistic, iAPCP), this.FormatPValue(theSegment.APC.PValue, iAPCP));
            }
            foreach (jpAAPCValue theAAPC in theModel.AAPCs)
            {
              // Range names come from GetAAPCRangeName. Custom ranges and the full range need no
              // range values; the end ranges read pRanges.
              sRange = this.GetAAPCRangeName(theAAPC.eRangeType, pRanges);
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCGrid, iSet, sCohort, sRange, this.FormatValue(theAAPC.Range.Start, iAAPCRange), this.FormatValue(theAAPC.Range.End, iAAPCRange),
                this.FormatValue(theAAPC.AAPC.Estimate, iAAPC) + (theAAPC.AAPC.bSignificant ? "*" : ""), this.FormatValue(theAAPC.AAPC.Lower, iAAPC), this.FormatValue(theAAPC.AAPC.Upper, iAAPC),
                this.FormatValue(theAAPC.TStatistic, iAAPCP), this.FormatPValue(theAAPC.AAPC.PValue, iAAPCP));
            }
          }
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblTrendsTabNote, this.GetModelNote());
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblTrdEstimatedJoinpointsTitle, "Estimated Joinpoints");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdEstimatedJoinpointsGrid, jpOutputDisplayManager.LabelControlsInvolved.lblTrdEstimatedJoinpointsTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputTrdShowJPEst) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvTrdEstimatedJoinpointsGrid) > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblTrdAPCTitle, this.IsLogLinear() ? "Annual Percent Change (APC)" : "Slope of Each Segment");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAPCGrid, jpOutputDisplayManager.LabelControlsInvolved.lblTrdAPCTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowAPCValues) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAPCGrid) > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblTrdAPCFootnote, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowAPCValues) ? "* Indicates that the " + sAPCName + " is significantly different from zero at the alpha = " + this.GetAlpha(jpSession.NumericVar.nvAPCSigLevel) + " level." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblAPCFootnoteHelp, iResamples > 0 ? "The confidence intervals of the " + sAPCName + "s and " + sAAPCName + "s are by the empirical quantile method (" + iResamples + " resamples)." : "");
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblTrdAAPCTitle, this.IsLogLinear() ? "Average Annual Percent Change (AAPC)" : "Average Absolute Change (AAC)");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCGrid, jpOutputDisplayManager.LabelControlsInvolved.lblTrdAAPCTitle, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowAAPCValues) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCGrid) > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblTrdAAPCFootnote, this.IsOptionOn(OutputDisplayOptions.OutputOption.outputShowAAPCValues) && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCGrid) > 0 ? "* Indicates that the " + sAAPCName + " is significantly different from zero at the alpha = " + this.GetAlpha(jpSession.NumericVar.nvAAPCSigLevel) + " level." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblAAPCFootnoteHelp, "");
          // Comparisons of AAPCs belong to the runs that compare cohorts.
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblTrdAAPCCompTitle, "Pairwise Comparison of the " + sAAPCName + "s");
          // Unlike the other grids on this tab, the comparison grid has no output option and is
          // shown whenever it has rows.
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCCompGrid, jpOutputDisplayManager.LabelControlsInvolved.lblTrdAAPCCompTitle, this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCCompGrid) > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblTrdAAPCCompFootnote, this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvTrdAAPCCompGrid) > 0 ? "* Indicates that the " + sAAPCName + "s of the two cohorts differ significantly at the alpha = " + this.GetAlpha(jpSession.NumericVar.nvAAPCSigLevel) + " level." : "");
        }



        /// <summary>
        /// Fills the best fit tab from each set's cohort: the final model, the permutation tests,
        /// the information criteria of every fitted model, the MADWD check and the data dependent
        /// selection. Which grids and columns are shown depends on the session's model selection
        /// method.
        /// </summary>
        private void DisplayBestFitTab()
        {
          jpSession* pSession = jpCalcHandler.GetValuesPtr(this.gpHandler);
          // The method is read straight from the session; it chooses between the permutation and
          // BIC grids and decides which BIC columns are visible.
          jpSession.ModelSelection eMethod = (jpSession.ModelSelection)pSession->getNumVar(jpSession.NumericVar.nvModelSelection);
          int iTest = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputFStatDPlaces);
          int iStats = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputModelStatsDPlaces);
          int iAPC = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputAPCDPlaces);
          int iSet, iModel;
          string sCohort, sFinal = "";
          bool bPermutation = eMethod == jpSession.ModelSelection.PermutationTest;
          // BIC3 values are shown for both BIC3 and data dependent selection, and the weight
          // columns for both weighted BIC methods.
          bool bBIC3 = eMethod == jpSession.ModelSelection.BIC3 || eMethod == jpSession.ModelSelection.DataDependent;
          bool bWBIC = eMethod == jpSession.ModelSelection.WeightedBIC || eMethod == jpSession.ModelSelection.WeightedBICAlt;
          jpCalcData.Cohort theCohort;
          jpTable.Model theModel;
          BasicJoinPTResults.Selection theSelection;

          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvModelSelectedGrid, "Cohort", "Final Selected Model");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid, "Cohort", "Test Number", "Null Hypothesis", "Alternate Hypothesis", "Numerator Degrees of Freedom", "Denominator Degrees of Freedom", "Number of Permutations", "P-Value", "Significance Level");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, "Cohort", "Model", "Number of Joinpoints", "Number of Observations", "Number of Parameters", "Degrees of Freedom", "Sum of Squared Errors", "BIC", "BIC3", "Weight", "Weighted BIC");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMADWDGrid, "Cohort", "Model", "Number of Joinpoints", "Segment 2", "Segment 1", "APC Difference", "Psi", "Result");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvSelectionResultsGrid, "Cohort", "BIC Model", "BIC3 Model", "Relative Change in BIC", "Relative Change in BIC3", "Threshold", "D Value", "Chosen Method", "Final Selected Model");
          for (iSet = 0; iSet < this.glstMultiViewCohorts.Count; iSet++)
          {
            theCohort = this.GetShownCohort(iSet);
            sCohort = this.glstMultiViewCohorts[iSet].sCohortName;
            // Only an error or a null cohort skips a set here; unlike the data tab, a cohort with
            // no X values is not checked, and its X is read below.
            if (theCohort == null || theCohort.Error != null)
            {
              continue;
            }
            this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvModelSelectedGrid, iSet, sCohort, jpOutputDisplayManager.GetJoinpointsName(theCohort.BestFitJoinpoints));
            // Single view gives just "2 Joinpoints". Multi-view gives, for example, "A: 2
            // Joinpoints; B: 1 Joinpoint".
            sFinal += (sFinal.Length > 0 ? "; " : "") + (this.glstMultiViewCohorts.Count > 1 ? sCohort + ": " : "") + jpOutputDisplayManager.GetJoinpointsName(theCohort.BestFitJoinpoints);
            foreach (jpFTest theTest in theCohort.PermutationTests)
            {
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid, iSet, sCohort, theTest.iTest.ToString(), jpOutputDisplayManager.GetJoinpointsName(theTest.iNullJoinpoints), jpOutputDisplayManager.GetJoinpointsName(theTest.iAltJoinpoints),
                theTest.iNumeratorDF.ToString(), theTest.iDenominatorDF.ToString(), theTest.iNumPermutations.ToString(), this.FormatPValue(theTest.PValue, iTest) + (theTest.bRejected ? "*" : ""), this.FormatValue(theTest.Alpha, iTest));
            }
            // The information criteria of the BIC-type methods, indexed like the models.
            theSelection = theCohort.Selection;
            for (iModel = 0; iModel < theCohort.Models.Count; iModel++)
            {
              theModel = theCohort.Models[iModel];
              // Models are numbered from 1, and the one whose joinpoint count equals the best fit
              // gets a "*". The BIC3, weight and weighted BIC arrays are indexed like Models and
              // stay empty when there is no Selection.
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, iSet, sCohort, (iModel + 1) + (theModel.NumJoinpoints == theCohort.BestFitJoinpoints ? "*" : ""), theModel.NumJoinpoints.ToString(),
                theCohort.X.Length.ToString(), theModel.NumParameters.ToString(), theModel.DF.ToString(), this.FormatValue(theModel.SSE, iStats), this.FormatValue(theModel.BIC, iStats),
                theSelection == null ? "" : this.FormatValue(theSelection.BIC3[iModel], iStats), theSelection == null ? "" : this.FormatValue(theSelection.Weight[iModel], iStats), theSelection == null ? "" : this.FormatValue(theSelection.WBIC[iModel], iStats));
            }
            // The MADWD check of the models, from the selected model down.
            foreach (MDWDInfo.Row theRow in theCohort.MADWD == null ? new List<MDWDInfo.Row>() : theCohort.MADWD.Rows)
            {
              // A cohort with no MADWD object gets an empty list, so it adds no rows.
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvMADWDGrid, iSet, sCohort, theRow.Model.ToString(), theRow.Joinpoints.ToString(), theRow.Segment2.ToString(), theRow.Segment1.ToString(),
                this.FormatValue(theRow.APCDifference, iAPC), this.FormatValue(theRow.Psi, iAPC), theRow.Result);
            }
            // Selection results are added only for data dependent selection, and only when the
            // cohort has a Selection.
            if (theSelection != null && eMethod == jpSession.ModelSelection.DataDependent)
            {
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvSelectionResultsGrid, iSet, sCohort, jpOutputDisplayManager.GetJoinpointsName(theSelection.BICModel), jpOutputDisplayManager.GetJoinpointsName(theSelection.BIC3Model),
                this.FormatValue(theSelection.DeltaBIC, iStats), this.FormatValue(theSelection.DeltaBIC3, iStats), this.FormatValue(theSelection.Threshold, iStats), this.FormatValue(theSelection.DValue, iStats),
                theSelection.ChosenMethod, jpOutputDisplayManager.GetJoinpointsName(theSelection.FinalModel));
            }
          }
          this.SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, (int)jpOutputDisplayManager.BFGridBICTestCols.BTC_BIC3, bBIC3);
          this.SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, (int)jpOutputDisplayManager.BFGridBICTestCols.BTC_WEIGHT, bWBIC);
          this.SetGridColumnVisibility(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, (int)jpOutputDisplayManager.BFGridBICTestCols.BTC_WBIC, bWBIC);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblPermutationTabNote, this.GetModelNote());
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblModelSelectionMethodTitle, "Model Selection Method: " + jpOutputDisplayManager.GetModelSelectionName(eMethod));
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvModelSelectedGrid, jpOutputDisplayManager.LabelControlsInvolved.lblModelSelectionMethodTitle, this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvModelSelectedGrid) > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblPermTestTitle, "Permutation Tests for the Number of Joinpoints");
          // The permutation grid is shown only for the permutation method, and the BIC grid below
          // only for other methods, so at most one of the two is visible.
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid, jpOutputDisplayManager.LabelControlsInvolved.lblPermTestTitle, bPermutation && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid) > 0);
          // This message appears only when the permutation method was used and no test rows were
          // added for any set.
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblNoPerms, bPermutation && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid) == 0 ? "No permutation test was needed: the minimum and maximum numbers of joinpoints are the same." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblNumPermutationsFootnote, bPermutation && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvPermTestGrid) > 0
            ? "* Indicates that the null hypothesis is rejected at the test's significance level (overall alpha = " + this.GetAlpha(jpSession.NumericVar.nvOverallAlpha) + ")." : "");
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblBICTitle, "Bayesian Information Criterion (BIC) of Each Model");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid, jpOutputDisplayManager.LabelControlsInvolved.lblBICTitle, !bPermutation && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid) > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblSelectionResultsTitle, "Data Dependent Selection Results");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvSelectionResultsGrid, jpOutputDisplayManager.LabelControlsInvolved.lblSelectionResultsTitle, this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvSelectionResultsGrid) > 0);
          // The selection results footer panel is hidden on every call, and the best fit footer
          // panel below is always shown.
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlSelectionResultsFooter, false);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblMADWDTitle, "Minimum Absolute Difference of the " + this.GetAPCName() + "s of Consecutive Segments (MADWD)");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvMADWDGrid, jpOutputDisplayManager.LabelControlsInvolved.lblMADWDTitle, this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMADWDGrid) > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblBestFitFootnote1, !bPermutation && this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvBICGrid) > 0 ? "* Final selected model" : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblBestFitFootnote2, this.GetGridRowCount(jpOutputDisplayManager.GridControlsInvolved.dgvMADWDGrid) > 0
            ? "MADWD: a model whose consecutive segments differ by less than psi fails and gives way to the model with one joinpoint fewer; the first that passes (or the minimum) is final." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblBestFitHelp, "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblPermTabFinalSelectedModel, sFinal.Length > 0 ? "Final Selected Model: " + sFinal : "");
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlBestFitFooter, true);
        }



        /// <summary>
        /// The run's pairwise comparisons of cohorts (the "Comparison" table): for each pair its
        /// tests of coincidence and parallelism (BFGridComparisonTestCols), with the pair, the
        /// hypothesis and the result in the columns after them, shown first.
        /// </summary>
        private void DisplayComparisonTab()
        {
          jpOutputDisplayManager.GridControlsInvolved grid = jpOutputDisplayManager.GridControlsInvolved.dgvComparisonTestGrid;
          int iPValue = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputCompPValueDPlaces);
          int iSigLevel = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputCompSigLevelDPlaces);
          // Index 6, where the "Cohort" column sits in the header list passed to InitGrid below:
          // six test columns come first, then cohort, compared-with, hypothesis and result.
          int iCol, iCohortCol = (int)jpOutputDisplayManager.BFGridComparisonTestCols.CTCCol_Count;
          jpCalcData.Cohort theCohort;
          List<object[]> lstRows = this.GetResultsTable("Comparison");

          this.InitGrid(grid, "Number of Joinpoints", "Numerator Degrees of Freedom", "Denominator Degrees of Freedom", "Number of Permutations", "P-Value", "Significance Level", "Cohort", "Compared With", "Hypothesis", "Result");
          // On screen: the pair and the hypothesis, then the test's columns and the result.
          for (iCol = 0; iCol < this.GetGridColumnCount(grid) - 1; iCol++)
          {
            // Example of the mapping: columns 6, 7 and 8 get display positions 0, 1 and 2, and
            // columns 0 to 5 get positions 3 to 8. The loop stops before column 9, the result,
            // which is left at the last place.
            this.SetGridColumnDisplayIndex(grid, iCol < 3 ? iCohortCol + iCol : iCol - 3, iCol);
          }
          foreach (object[] aoRow in lstRows)
          {
            // Each Comparison row is laid out as: cohort index, compared-with name, hypothesis,
            // four counts, p-value, significance level, result text. A "*" goes on the p-value
            // only when the result is exactly "Rejected".
            theCohort = this.gpHandler->GetCohort((int)aoRow[0]);
            // The cohort index is passed as the colour set, so rows take their colour from the
            // cohort index % 3 rather than from their order.
            this.AddGridRow(grid, (int)aoRow[0], ((int)aoRow[3]).ToString(), ((int)aoRow[4]).ToString(), ((int)aoRow[5]).ToString(), ((int)aoRow[6]).ToString(),
              this.FormatPValue((double)aoRow[7], iPValue) + ((string)aoRow[9] == "Rejected" ? "*" : ""), this.FormatValue((double)aoRow[8], iSigLevel),
              theCohort == null ? "" : theCohort.Name, (string)aoRow[1], (string)aoRow[2], (string)aoRow[9]);
          }
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblComparisonTestGrid, "Pairwise Comparisons");
          this.ShowGrid(grid, jpOutputDisplayManager.LabelControlsInvolved.lblComparisonTestGrid, lstRows.Count > 0);
          // Three cases: no note when gbComparison is false, a "no results" line when it is true
          // but no rows exist, and the hypotheses' explanation otherwise.
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblComparisonTabNote, !this.gbComparison ? "" : lstRows.Count == 0 ? "This output holds no pairwise comparison results." :
            "Coincident: the null hypothesis is one joinpoint model for both cohorts. Parallel: the null hypothesis is the same joinpoints and slopes with separate intercepts.");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblComparisonTestGridFootnote, lstRows.Count > 0 ? "* Indicates that the null hypothesis is rejected at the significance level of the pair (the overall level divided by the number of pairs)." : "");
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblPairwiseNumPermutationsFootnote, lstRows.Count > 0 ? "The p-values come from permutations of the residuals of the fit under the null hypothesis." : "");
          this.SetPanelVisibility(jpOutputDisplayManager.PanelControlsInvolved.pnlComparisonFooter, false);
        }



        /// <summary>
        /// The clustering run's tables ("Cluster.*", the first cell of each row the index of a
        /// cohort): the initial groups, the clusters of the largest partition (who is in each
        /// cluster, then each cluster's segments in its rows' colour), the MADWD check of the
        /// partitions with the best partition it leaves, and the summary. Empty without clustering.
        /// </summary>
        private void DisplayClusterTab()
        {
          int iY = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputYValueDPlaces);
          int iParams = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputClusterEstParametersDPlaces);
          int iRange = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputClusterAPCSegRangesDPlaces);
          int iAPC = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputClusterAPCValuesDPlaces);
          int iMADWD = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputClusterMADWDDPlaces);
          int iQStar = this.GetDPlaces(OutputDisplayOptions.OutputOption.outputClusterQStarDPlaces);
          List<object[]> lstCompression = this.GetResultsTable("Cluster.Compression");
          List<object[]> lstClusters = this.GetResultsTable("Cluster.Clusters");
          List<object[]> lstMADWD = this.GetResultsTable("Cluster.MADWD");
          List<object[]> lstSummary = this.GetResultsTable("Cluster.Summary");
          // The first summary row's third and fourth cells give the largest and the best number of
          // clusters. Both are 0 without a summary, so no cluster row can match them.
          int iMax = lstSummary.Count > 0 ? Convert.ToInt32(lstSummary[0][2]) : 0;
          int iBest = lstSummary.Count > 0 ? Convert.ToInt32(lstSummary[0][3]) : 0;
          int iPartition = -1;
          string sAPCName = this.GetAPCName();
          string sIntercepts;

          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvInitialCompressionGrid, "Label", "Min Count", "Ave Count", "Max Count");
          foreach (object[] aoRow in lstCompression)
          {
            // Each compression row gives a label and three counts. Every row uses set 0, so all of
            // them get the first colour.
            this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvInitialCompressionGrid, 0, (string)aoRow[1], this.FormatValue((double)aoRow[2], iY), this.FormatValue((double)aoRow[3], iY), this.FormatValue((double)aoRow[4], iY));
          }
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusters1, "Cluster", "Age Groups");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusters2, "Intercepts", "Lower Endpoint", "Upper Endpoint", sAPCName);
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgbBestClusters, "Cluster", "Age Groups", "Intercepts", "Lower Endpoint", "Upper Endpoint", sAPCName);
          for (int iRow = 0; iRow < lstClusters.Count; iRow++)
          {
            object[] aoRow = lstClusters[iRow];
            // Each cluster row is laid out as: index, number of clusters in its partition, cluster
            // number from 1, age groups, intercepts joined with "; ", lower endpoint, upper
            // endpoint, APC.
            int iCluster = Convert.ToInt32(aoRow[2]);
            // A cluster's first segment row carries its age groups and its cohorts' intercepts.
            bool bFirst = iRow == 0 || Convert.ToInt32(lstClusters[iRow - 1][1]) != Convert.ToInt32(aoRow[1]) || Convert.ToInt32(lstClusters[iRow - 1][2]) != iCluster;
            // The intercepts are parsed as invariant numbers and formatted again with the output's
            // separator. Example, with 2 places in Germany mode: "1.234; 5.6" becomes "1,23;
            // 5,60". double.Parse throws FormatException on any other text.
            sIntercepts = !bFirst ? "" : string.Join("; ", Array.ConvertAll(((string)aoRow[4]).Split(new[] { "; " }, StringSplitOptions.None), v => this.FormatValue(double.Parse(v, CultureInfo.InvariantCulture), iParams)));
            // Rows of the largest partition go to the two cluster grids: dgvClusters1 gets one row
            // per cluster and dgvClusters2 one per segment row, coloured by cluster number minus
            // 1.
            if (Convert.ToInt32(aoRow[1]) == iMax)
            {
              if (bFirst)
              {
                this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvClusters1, iCluster - 1, iCluster.ToString(), (string)aoRow[3]);
              }
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvClusters2, iCluster - 1, sIntercepts, this.FormatValue(Convert.ToDouble(aoRow[5]), iRange), this.FormatValue(Convert.ToDouble(aoRow[6]), iRange), this.FormatValue(Convert.ToDouble(aoRow[7]), iAPC));
            }
            // Rows of the best partition also go to the combined grid, with the cluster number and
            // age groups on the cluster's first row only. When the best and largest partitions are
            // the same, both blocks above add rows.
            if (Convert.ToInt32(aoRow[1]) == iBest)
            {
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgbBestClusters, iCluster - 1, bFirst ? iCluster.ToString() : "", bFirst ? (string)aoRow[3] : "", sIntercepts,
                this.FormatValue(Convert.ToDouble(aoRow[5]), iRange), this.FormatValue(Convert.ToDouble(aoRow[6]), iRange), this.FormatValue(Convert.ToDouble(aoRow[7]), iAPC));
            }
          }
          // Each partition checked: its number of clusters, then each pair of its clusters; its MADWD and result on its first row.
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusterMADWD1, "Clusters");
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusterMADWD2, "Age Groups", "Difference", "MADWD", "Result");
          for (int iRow = 0; iRow < lstMADWD.Count; iRow++)
          {
            object[] aoRow = lstMADWD[iRow];
            // A change in the partition size in the row's second cell starts a new partition.
            // iPartition counts these from 0 and sets the row colour of both MADWD grids.
            bool bFirst = iRow == 0 || Convert.ToInt32(lstMADWD[iRow - 1][1]) != Convert.ToInt32(aoRow[1]);
            if (bFirst)
            {
              iPartition++;
              this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvClusterMADWD1, iPartition, Convert.ToInt32(aoRow[1]).ToString());
            }
            // Each MADWD row gives the pair's age groups, its difference, the partition's MADWD
            // and the result. The last two are written only on a partition's first row.
            this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvClusterMADWD2, iPartition, (string)aoRow[2], this.FormatValue((double)aoRow[3], iMADWD), bFirst ? this.FormatValue((double)aoRow[4], iMADWD) : "", bFirst ? (string)aoRow[5] : "");
          }
          this.InitGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusterSummary, "Method", "Max Clusters", "Best Clusters", "Q*");
          foreach (object[] aoRow in lstSummary)
          {
            // Each summary row gives the method, the largest and best cluster counts, and Q*.
            this.AddGridRow(jpOutputDisplayManager.GridControlsInvolved.dgvClusterSummary, 0, (string)aoRow[1], Convert.ToInt32(aoRow[2]).ToString(), Convert.ToInt32(aoRow[3]).ToString(), this.FormatValue(Convert.ToDouble(aoRow[4]), iQStar));
          }
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblInitialCompressionTitle, "Initial Cluster Compression");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvInitialCompressionGrid, jpOutputDisplayManager.LabelControlsInvolved.lblInitialCompressionTitle, lstCompression.Count > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblFSMClusters, iMax + " Clusters");
          // Both cluster grids share the one title label. Each ShowGrid call sets that label's
          // visibility, and both grids are recorded for sizing.
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusters1, jpOutputDisplayManager.LabelControlsInvolved.lblFSMClusters, lstClusters.Count > 0);
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusters2, jpOutputDisplayManager.LabelControlsInvolved.lblFSMClusters, lstClusters.Count > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblClusterMADWDTitle, "Maximum Absolute Difference of the Clusters' " + sAPCName + "s (MADWD)");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusterMADWD1, jpOutputDisplayManager.LabelControlsInvolved.lblClusterMADWDTitle, lstMADWD.Count > 0);
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusterMADWD2, jpOutputDisplayManager.LabelControlsInvolved.lblClusterMADWDTitle, lstMADWD.Count > 0);
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblBestClusters, "Best Clusters: " + iBest);
          // The best clusters grid is shown whenever MADWD rows exist, not on its own row count.
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgbBestClusters, jpOutputDisplayManager.LabelControlsInvolved.lblBestClusters, lstMADWD.Count > 0);
          this.ShowLabel(jpOutputDisplayManager.LabelControlsInvolved.lblBestClusterFootnote, lstMADWD.Count > 0 ? "The best number of clusters is the largest whose every two clusters' " + sAPCName + "s differ by at least eta = "
            + this.FormatValue(jpCalcHandler.GetValuesPtr(this.gpHandler)->GetNumVarValue(jpSession.NumericVar.nvEta), iMADWD) + " at some observation (1 when none is)." : "");
          this.SetLabelText(jpOutputDisplayManager.LabelControlsInvolved.lblClusterSummary, "Summary");
          this.ShowGrid(jpOutputDisplayManager.GridControlsInvolved.dgvClusterSummary, jpOutputDisplayManager.LabelControlsInvolved.lblClusterSummary, lstSummary.Count > 0);
          if (this.gvClusterGraphButton != null)
          {
            this.gvClusterGraphButton.Visible = lstClusters.Count > 0;
          }
        }



        /// <summary>
        /// Starts a grid over: its columns with their headers, all shown, and no rows.
        /// </summary>
        private void InitGrid(jpOutputDisplayManager.GridControlsInvolved grid, params string[] asHeaders)
        {
          int iCol;

          // The rows are emptied before the column count changes, so a reused grid starts with no
          // rows of its old layout.
          this.SetGridRowCount(grid, 0);
          this.SetGridColumnCount(grid, asHeaders.Length);
          for (iCol = 0; iCol < asHeaders.Length; iCol++)
          {
            this.SetGridColumnHeaderText(grid, iCol, asHeaders[iCol]);
            // Only columns 0 to asHeaders.Length - 1 are touched. On a control, ColumnCount has
            // already removed any others; in the store, entries past the count keep their old
            // values.
            this.SetGridColumnVisibility(grid, iCol, true);
          }
          this.SetGridColumnSort(grid, jpOutputDisplayManager.Sortable.NotSortable);
        }



        /// <summary>
        /// Adds a row of values (null for an empty cell); the rows of the cohorts shown take turns
        /// at the row colours.
        /// </summary>
        private void AddGridRow(jpOutputDisplayManager.GridControlsInvolved grid, int iSet, params string[] asValues)
        {
          // The new row goes at the current count, which is also the row index given to
          // SetGridValue and to the colour setter.
          int iRow = this.GetGridRowCount(grid);
          int iCol;

          // The count is raised before the cells are written, because an attached DataGridView
          // needs the row to exist first.
          this.SetGridRowCount(grid, iRow + 1);
          for (iCol = 0; iCol < asValues.Length; iCol++)
          {
            // asValues must not hold more entries than the grid has columns: the control's indexer
            // would throw, and the store only allows up to MAX_GRID_COLS.
            this.SetGridValue(grid, iCol, iRow, asValues[iCol] ?? "");
          }
          // Example: iSet 4 gives 4 % 3 = 1, the second colour. A negative iSet gives a negative
          // remainder and falls through to the third colour.
          this.SetGridRowDefaultCellStyleBackColor(grid, iRow, iSet % 3 == 0 ? this.gcCohort1RowColor : iSet % 3 == 1 ? this.gcCohort2RowColor : this.gcCohort3RowColor);
        }



        /// <summary>
        /// Writes six cells: cohort, name, estimate with a "*" when significant, standard error, t
        /// statistic and p-value, all with the same decimal places.
        /// </summary>
        private void AddCoefficientRow(jpOutputDisplayManager.GridControlsInvolved grid, int iSet, string sCohort, string sName, jpBetaCoefficient theCoefficient, int iDPlaces)
        {
          this.AddGridRow(grid, iSet, sCohort, sName, this.FormatValue(theCoefficient.Estimate, iDPlaces) + (theCoefficient.bSignificant ? "*" : ""), this.FormatValue(theCoefficient.StdError, iDPlaces),
            this.FormatValue(theCoefficient.TStatistic, iDPlaces), this.FormatPValue(theCoefficient.PValue, iDPlaces));
        }



        /// <summary>
        /// The title label's visibility always follows the grid's. A grid shown here is queued for
        /// the sizing at the end of DisplayTables, and a hidden one is not.
        /// </summary>
        private void ShowGrid(jpOutputDisplayManager.GridControlsInvolved grid, jpOutputDisplayManager.LabelControlsInvolved title, bool bShow)
        {
          this.SetGridVisibility(grid, bShow);
          this.SetLabelVisibility(title, bShow);
          if (bShow)
          {
            this.glstShownGrids.Add(new KeyValuePair<jpOutputDisplayManager.GridControlsInvolved, jpOutputDisplayManager.LabelControlsInvolved>(grid, title));
          }
        }



        /// <summary>
        /// A label with text is shown; an empty one is hidden.
        /// </summary>
        private void ShowLabel(jpOutputDisplayManager.LabelControlsInvolved label, string sText)
        {
          // sText must not be null, since its Length decides the visibility.
          this.SetLabelText(label, sText);
          this.SetLabelVisibility(label, sText.Length > 0);
        }



        /// <summary>
        /// Sizes each column of an attached grid to its content and header, at most
        /// MAX_AUTO_COLUMN_WIDTH (a longer header wraps).
        /// </summary>
        private void AutoResizeGridColumns(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int iCol;
          DataGridView theGrid = this.gvControlGrids[(int)grid];

          if (theGrid != null)
          {
            // AutoResizeColumns sizes the columns once to all cells, headers included, without
            // leaving an auto-size mode behind, so the widths can then be set directly.
            theGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            for (iCol = 0; iCol < theGrid.ColumnCount; iCol++)
            {
              // Example: an automatic width of 30 is raised to 50, 90 stays 90, and 200 is cut to
              // 140.
              theGrid.Columns[iCol].Width = Math.Min(jpOutputDisplayManager.MAX_AUTO_COLUMN_WIDTH, Math.Max(theGrid.Columns[iCol].Width, 50));
            }
          }
        }



        /// <summary>
        /// Makes a grid as wide as its visible columns, no wider than the tabs (then it scrolls
        /// and is as much higher as its scroll bar), and as high as its rows (the tab scrolls).
        /// </summary>
        private void FitGridToColumns(jpOutputDisplayManager.GridControlsInvolved grid)
        {
          int iCol;
          // The width starts from the row header width plus 3, then adds each visible column's
          // width.
          int iWidth = this.GetGridRowHeaderWidth(grid) + 3;
          Panel pnlDataTab = this.gvControlPanels[(int)jpOutputDisplayManager.PanelControlsInvolved.pnlDataTab];
          // A tab not shown yet may not have its size: the width of the tabs is taken.
          int iMaxWidth = pnlDataTab == null ? 0 : (pnlDataTab.Parent != null && pnlDataTab.Parent.Parent != null ? pnlDataTab.Parent.Parent.ClientSize.Width : pnlDataTab.Width) - 40;

          for (iCol = 0; iCol < this.GetGridColumnCount(grid); iCol++)
          {
            if (this.GetGridColumnVisibility(grid, iCol))
            {
              iWidth += this.GetGridColumnWidth(grid, iCol);
            }
          }
          // A cap of 100 or less is ignored. Example: columns totalling 1200 under a cap of 960
          // give a width of 960, and the height grows by 3 plus the horizontal scroll bar height.
          if (iMaxWidth > 100 && iWidth > iMaxWidth)
          {
            this.SetGridWidth(grid, iMaxWidth);
            // The height is read back and added to, so a second call on the same grid adds the
            // extra height again.
            this.SetGridHeight(grid, this.GetGridHeight(grid) + 3 + SystemInformation.HorizontalScrollBarHeight);
          }
          else
          {
            this.SetGridWidth(grid, iWidth);
            this.SetGridHeight(grid, this.GetGridHeight(grid) + 3);
          }
        }



        /// <summary>
        /// A number as the tables show it: iDPlaces decimals, with the output's decimal
        /// separator; empty when there is no number.
        /// </summary>
        private string FormatValue(double dValue, int iDPlaces)
        {
          string sValue = "";
          // NaN and both infinities give "". Any finite value is written with the "F" format: '.'
          // as the decimal separator, no group separators, rounded to iDPlaces. Example: 0.12345
          // with 3 places gives "0.123".
          if (!double.IsNaN(dValue) && !double.IsInfinity(dValue))
          {
            // iDPlaces must be 0 or more, since "F-1" is not a valid format. GetDPlaces keeps
            // every value it returns at 0 or above.
            sValue = dValue.ToString("F" + iDPlaces, CultureInfo.InvariantCulture);
            this.RegionFormatValue(ref sValue);
          }
          return sValue;
        }



        /// <summary>
        /// A p-value below the smallest the decimal places show is written as "&lt; 0.001".
        /// </summary>
        private string FormatPValue(double dValue, int iDPlaces)
        {
          // Example with 3 places: 0.0004 gives "< 0.001", and 0.0012 gives "0.001". NaN fails the
          // comparison and FormatValue returns "" for it; in Germany mode the bound is written "<
          // 0,001".
          double dSmallest = Math.Pow(10.0, -iDPlaces);
          return dValue < dSmallest ? "< " + this.FormatValue(dSmallest, iDPlaces) : this.FormatValue(dValue, iDPlaces);
        }



        private int GetDPlaces(OutputDisplayOptions.OutputOption eOption)
        {
          // A negative option value becomes 0 decimals.
          return Math.Max(0, jpInterface.GetOutputOption(jpCalcHandler.GetOutputDisplayOptionsPtr(this.gpHandler), eOption));
        }



        private bool IsOptionOn(OutputDisplayOptions.OutputOption eOption)
        {
          // Any non-zero option value counts as on.
          return jpInterface.GetOutputOption(jpCalcHandler.GetOutputDisplayOptionsPtr(this.gpHandler), eOption) != 0;
        }



        private bool IsLogLinear()
        {
          // Any non-zero nvLogTransform counts as log-linear. That choice switches names between
          // APC and Slope and between AAPC and AAC, and changes several titles.
          return jpInterface.GetNumericVar(jpCalcHandler.GetValuesPtr(this.gpHandler), jpSession.NumericVar.nvLogTransform) != 0;
        }



        private string GetAPCName()
        {
          return this.IsLogLinear() ? "APC" : "Slope";
        }



        /// <summary>
        /// A significance level of the session; 0.05 when it holds none (as the engine takes it).
        /// </summary>
        private double GetAlpha(jpSession.NumericVar eVar)
        {
          double dAlpha = jpCalcHandler.GetValuesPtr(this.gpHandler)->GetNumVarValue(eVar);
          // Only values strictly between 0 and 1 are kept: 0.01 stays 0.01, while 0, 1 or a
          // negative value gives 0.05.
          return dAlpha > 0 && dAlpha < 1 ? dAlpha : 0.05;
        }



        private string GetCIName(jpSession.NumericVar eVar)
        {
          // Example: an alpha of 0.05 gives "95% CI", and 0.025 gives "97.5% CI". The "0.##"
          // format drops trailing zeros and rounds to two decimals.
          return ((1.0 - this.GetAlpha(eVar)) * 100.0).ToString("0.##", CultureInfo.InvariantCulture) + "% CI";
        }



        private string GetAAPCRangeName(jpAAPCValue.RangeType eRangeType, jpAAPCRanges* pRanges)
        {
          // An end range shows its stored count plus one. Example: iEndRange1 = 9 gives "Last 10
          // Intervals". Any type other than the full, custom and first end range reads iEndRange2.
          return eRangeType == jpAAPCValue.RangeType.FullRange ? "Full Range" : eRangeType == jpAAPCValue.RangeType.Custom ? "Custom Range"
            : "Last " + ((eRangeType == jpAAPCValue.RangeType.EndRange1 ? pRanges->iEndRange1 : pRanges->iEndRange2) + 1) + " Intervals";
        }



        /// <summary>
        /// The rows of one of the run's result tables (jpCalcHandler.Results.Tables) without its
        /// header row; none when the run made no such table.
        /// </summary>
        private List<object[]> GetResultsTable(string sName)
        {
          List<object[]> lstRows;
          // The first entry is skipped as the header, so a table of a header and 5 rows gives 5
          // rows. An existing table must hold at least the header row, or GetRange throws
          // ArgumentOutOfRangeException.
          return this.gpHandler->GetResults().Tables.TryGetValue(sName, out lstRows) ? lstRows.GetRange(1, lstRows.Count - 1) : new List<object[]>();
        }



        public static string GetJoinpointsName(int iJoinpoints)
        {
          // Examples: 1 gives "1 Joinpoint"; 0 and 2 give "0 Joinpoints" and "2 Joinpoints".
          return iJoinpoints + (iJoinpoints == 1 ? " Joinpoint" : " Joinpoints");
        }



        public static string GetModelSelectionName(jpSession.ModelSelection eMethod)
        {
          string sName;
          switch (eMethod)
          {
            case jpSession.ModelSelection.PermutationTest: sName = "Permutation Test"; break;
            case jpSession.ModelSelection.ModifiedBIC: sName = "Modified BIC"; break;
            case jpSession.ModelSelection.BIC3: sName = "BIC3"; break;
            case jpSession.ModelSelection.WeightedBIC: sName = "Weighted BIC"; break;
            case jpSession.ModelSelection.WeightedBICAlt: sName = "Weighted BIC (alternative)"; break;
            case jpSession.ModelSelection.DataDependent: sName = "Data Dependent Selection"; break;
            // Any method not listed, including values outside the enum, is named "BIC".
            default: sName = "BIC"; break;
          }
          return sName;
        }



        /// <summary>
        /// The results of the session's cohort shown in set iSet (its analysis iSubCohortOffset in
        /// runs of several per cohort); null when it did not run.
        /// </summary>
        private jpCalcData.Cohort GetShownCohort(int iSet)
        {
          jpCalcData.Cohort theCohort = this.gpHandler->GetCohort(this.glstMultiViewCohorts[iSet].iTrueCohortIndex);
          // A null cohort or one with an error is returned as it is, so callers can read Error.
          // Otherwise GetSubCohort is called even when the offset is 0.
          return theCohort == null || theCohort.Error != null ? theCohort : theCohort.GetSubCohort(this.glstMultiViewCohorts[iSet].iSubCohortOffset);
        }



        /// <summary>
        /// The model shown for set iSet; null when the cohort has no results or no such model.
        /// </summary>
        private jpTable.Model GetShownModel(int iSet)
        {
          if (this.glstMultiViewCohorts[iSet].iSubCohortOffset > 0)
          {
            // Sub-cohorts give the model by its joinpoint count directly, with no conversion to a
            // table index.
            return this.GetShownCohort(iSet) == null ? null : this.GetShownCohort(iSet).GetModelWithJoinpoints(this.glstMultiViewCohorts[iSet].iJoinpointIndex);
          }
          jpCalcData* ptheCalcData = this.gpHandler->GetCalcData(this.glstMultiViewCohorts[iSet].iTrueCohortIndex);
          // Example: with nvMinJP = 0, joinpoint index 2 reads table 2; with nvMinJP = 1 it reads
          // table 1. A null calc data or table gives a null model.
          jpTable* ptheTable = ptheCalcData == null ? null : ptheCalcData->GetTable(this.GetModelIndexFromJoinpointIndex(this.glstMultiViewCohorts[iSet].iJoinpointIndex));
          return ptheTable == null ? null : ptheTable->GetModel();
        }



        /// <summary>
        /// Which model the tab shows, and whether it is the final selected one.
        /// </summary>
        private string GetModelNote()
        {
          string sNote = "";
          jpCalcData* ptheCalcData;
          int iBest;
          if (this.glstMultiViewCohorts.Count > 0)
          {
            // The note describes only the first set. In multi-view it names the model count but
            // not the final selected model.
            sNote = "Model: " + jpOutputDisplayManager.GetJoinpointsName(this.glstMultiViewCohorts[0].iJoinpointIndex);
            ptheCalcData = this.gpHandler->GetCalcData(this.glstMultiViewCohorts[0].iTrueCohortIndex);
            if (this.glstMultiViewCohorts.Count == 1 && ptheCalcData != null)
            {
              // Example: showing 2 joinpoints when the best fit is 1 gives "Model: 2 Joinpoints
              // (Final Selected Model: 1 Joinpoint)". A match gives just "(Final Selected Model)".
              iBest = this.glstMultiViewCohorts[0].iSubCohortOffset > 0 ? this.GetShownCohort(0).BestFitJoinpoints : this.GetCalcDataBestFitJoinpointIndex(ptheCalcData);
              sNote += iBest == this.glstMultiViewCohorts[0].iJoinpointIndex ? " (Final Selected Model)" : " (Final Selected Model: " + jpOutputDisplayManager.GetJoinpointsName(iBest) + ")";
            }
            // The "do not allow" sentence is added when the first set has no model and either its
            // calc data exists or it is the only set.
            if (this.GetShownModel(0) == null && (ptheCalcData != null || this.glstMultiViewCohorts.Count == 1))
            {
              sNote += ". The data do not allow this model.";
            }
          }
          return sNote;
        }



        /// <summary>
        /// Why cohorts shown have no results.
        /// </summary>
        private string GetCohortWarnings()
        {
          string sWarnings = "";
          int iSet;
          jpCalcData.Cohort theCohort;
          for (iSet = 0; iSet < this.glstMultiViewCohorts.Count; iSet++)
          {
            theCohort = this.GetShownCohort(iSet);
            if (theCohort == null || theCohort.Error != null)
            {
              // Gives the same lines as the data tab's bad-cohort footnote, except that a cohort
              // with no X values and no error is not listed here.
              sWarnings += (sWarnings.Length > 0 ? "\n" : "") + this.glstMultiViewCohorts[iSet].sCohortName + ": " + (theCohort == null ? "this cohort was not run." : theCohort.Error);
            }
          }
          return sWarnings;
        }



        /// <summary>
        /// Only the managed path tears down the display manager. A call with false, as a finaliser
        /// would make, does nothing.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
          if (bDisposing)
          {
            DestroyDisplayManager();
          }
        }



        public void Dispose()
        {
          // A second call clears lists that are already empty and sets the same fields to null
          // again, without error.
          Dispose(true);
          GC.SuppressFinalize(this);
          GC.KeepAlive(this);
        }



        /// <summary>
        /// The values are the column indexes of the model statistics grid in the order InitGrid
        /// creates them. MStatCol_Count (8) equals that grid's column count.
        /// </summary>
        public enum MEstTabStatCols
        {
          MStatCol_Cohort, MStatCol_NumJPs, MStatCol_NumObs, MStatCol_NumParam, MStatCol_DF, MStatCol_SSE, MStatCol_MSE, MStatCol_AutoCorr, MStatCol_Count, MStatCol_Undefined, enNumModelStatsCols
        }

        public enum MEstTabJumpCols
        {
          JumpCol_Cohort, JumpCol_JumpPoint, JumpCol_JumpVal, JumpCol_SE, JumpCol_LowerCI, JumpCol_UpperCI, JumpCol_Stat, JumpCol_PValue, JumpCol_Count
        }

        /// <summary>
        /// CompRCol_Undefined (1) is the second, blank-headed column of the ratio grid, which
        /// DisplayModelEstimatesTab hides.
        /// </summary>
        public enum MEstTabCompRCols
        {
          CompRCol_Cohort, CompRCol_Undefined, CompRCol_Ratio, CompRCol_SE, CompRCol_LowerCI, CompRCol_UpperCI, CompRCol_Stat, CompRCol_PValue, CompColCount
        }

        /// <summary>
        /// The column indexes of both estimated joinpoint grids, whose five headers are laid out
        /// the same way. JPCOL_Count (5) is their column count.
        /// </summary>
        public enum MEstTabJPCols
        {
          JPCol_Cohort, JPCol_JPNum, JPCol_JPEst, JPCol_CILow, JPCol_CIHigh, JPCOL_Count, JPCol_Undefined
        }

        /// <summary>
        /// The column indexes of both coefficient grids, whose six columns AddCoefficientRow fills
        /// in this order.
        /// </summary>
        public enum MEstTabCoeffCols
        {
          CoeffCol_Cohort, CoeffCol_Param, CoeffCol_Est, CoeffCol_StdErr, CoeffCol_Z, CoeffCol_PZ, CoeffCol_Count, CoeffCol_Undefined
        }

        /// <summary>
        /// Only the first two columns are named. Parameter i's column in the covariance and
        /// correlation grids is 2 + i.
        /// </summary>
        public enum CovarCorrGridCols
        {
          Covar_Corr_Cohort, Covar_Corr_InterSlope
        }

        /// <summary>
        /// The six test columns come first in the comparison grid. CTCCol_Count (6) is therefore
        /// the index of its "Cohort" column, which DisplayComparisonTab uses for the reordering.
        /// </summary>
        public enum BFGridComparisonTestCols
        {
          CTC_NumJPs, CTC_NumerDF, CTC_DenomDF, CTC_NumPerms, CTC_PVal, CTC_SigLev, CTCCol_Count, CTC_Undefined
        }

        public enum BFGridPermTestCols
        {
          PTC_Cohort, PTC_TestNum, PTC_NullHyp, PTC_AltHyp, PTC_NumerDF, PTC_DenomDF, PTC_NumPerms, PTC_PVal, PTC_SigLev, PTC_Undefined
        }

        /// <summary>
        /// BTC_BIC3 (8), BTC_WEIGHT (9) and BTC_WBIC (10) are the columns DisplayBestFitTab shows
        /// or hides according to the selection method.
        /// </summary>
        public enum BFGridBICTestCols
        {
          BTC_COHORT, BTC_ModelNum, BTC_NumJPs, BTC_NumObs, BTC_NumParams, BTC_DF, BTC_SSE, BTC_BIC, BTC_BIC3, BTC_WEIGHT, BTC_WBIC, BTC_Undefined
        }

        /// <summary>
        /// Matches the nine columns of the APC grid, from the cohort through the p-value.
        /// </summary>
        public enum TrdAPCCols
        {
          APCCol_Cohort, APCCol_Segment, APCCol_LowerEnd, APCCol_UpperEnd, APCCol_APC, APCCol_CILow, APCCol_CIHigh, APCCol_TestStat, APCCol_PValue, APCCol_Count, APCCol_Undefined
        }

        /// <summary>
        /// Matches the nine columns of the AAPC comparison grid; AAPCCCol_Diff is the column that
        /// gets a "*".
        /// </summary>
        public enum TrendAAPCCOMP
        {
          AAPCCCol_Cohort, AAPCCCol_Range, AAPCCCol_LowerEnd, AAPCCCol_UpperEnd, AAPCCCol_Diff, AAPCCCol_LowerCI, AAPCCCol_UpperCI, AAPCCCol_TestStat, AAPCCCol_PVal, AAPCCCol_Undefined
        }


        public enum MADWDResultsCols
        {
          MADWDResultsCol_Cohort, MADWDResultsCol_Model, MADWDResultsCol_Joinpoints, MADWDResultsCol_Segment2, MADWDResultsCol_Segment1, MADWDResultsCol_APCDifference, MADWDResultsCol_Psi, MADWDResultsCol_Result
        }


        /// <summary>
        /// ICC_Num_Cols (4) equals the compression grid's column count.
        /// </summary>
        public enum ClustGridInitialClusterCompressionCols
        {
          ICC_Label, ICC_Min_Count, ICC_Ave_Count, ICC_Max_Count, ICC_Num_Cols
        }


        public enum ClustGridClusters1Cols
        {
          CLU_Cluster, CLU_Age_Groups
        }

        public enum ClustGridClusters2Cols
        {
          CLU_Intercepts, CLU_Lower_Endpoint, CLU_Upper_Endpoint, CLU_APC
        }

        public enum ClustGridClusterMADWD1Cols
        {
          CLUMD_Clusters
        }

        public enum ClustGridClusterMADWD2Cols
        {
          CLUMD_Age_Groups, CLUMD_Difference, CLUMD_MADWD, CLUMD_Result
        }

        public enum ClustGridClusterSummaryCols
        {
          CLU_Method, CLU_Max_Clusters, CLU_Best_Clusters, CLU_Q_Star      
        }


        public enum ModelSelectedCols
        {
          ModSelCol_Cohort, ModSelCol_ModelName, ModSelCol_Undefined
        }

        /// <summary>
        /// Matches the nine columns of the selection results grid, whose rows are added only for
        /// data dependent selection.
        /// </summary>
        public enum SelectionResultsCols
        {
          SelResultsCol_Cohort, SelResultsCol_BICModel, SelResultsCol_BIC3Model, SelResultsCol_DeltaBIC, SelResultsCol_DeltaBIC3, SelResultsCol_Threshold, SelResultsCol_DValue, SelResultsCol_ChosenMethod, SelResultsCol_ChosenMethodFinalSelModel, SelResultsCol_Undefined
        }

        public enum ComparisonCohorts
        {
          COHORT_ONE, COHORT_TWO, COHORT_COMPARE
        }
    }
}
