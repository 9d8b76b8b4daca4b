/*
 * Runs a modal export dialog that turns the user's choices into a native export options block and
 * a set of per-section output file names, which the caller reads after the dialog closes. The
 * constructor builds the controls. Init and InitExcel then enable only the sections this run can
 * produce, seed the option fields from the radio buttons, apply any saved defaults and build the
 * first file names. Radio and check handlers keep the ge* option fields and the enable states in
 * step, and make the Set and Load Defaults buttons available. On Ok, the names are rebuilt and the
 * choices validated, and only then copied into the native block before the dialog result is set;
 * the caller reads the export type, the section getters and GetExportFilename.
 * SetExportTextOnlySilent and SetExportOptionsSilent fill the same block without showing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ReportDataSources;
using Microsoft.Reporting.WinForms;
using System.Runtime;
using Excel = Microsoft.Office.Interop.Excel;



namespace joinpoint_MS
{
	public partial class dlgExport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls of the graph and text page. Their Checked states are read directly by the
		/// getters, RefreshControls and IsExportValid, not copied into fields first.
		/// </summary>
		private System.Windows.Forms.GroupBox gbxExportModels;
		private System.Windows.Forms.RadioButton rdoBestFitOnly;
		private System.Windows.Forms.RadioButton rdoAll;
		private System.Windows.Forms.GroupBox gbxOutputByVars;
		private System.Windows.Forms.RadioButton rdoLabelsNoQuotes;
		private System.Windows.Forms.RadioButton rdoLabelsQuotes;
		private System.Windows.Forms.RadioButton rdoNumRep;
		private System.Windows.Forms.GroupBox gbxMissingCharacters;
		private System.Windows.Forms.RadioButton rdoPeriod;
		private System.Windows.Forms.RadioButton rdoSpace;
		private System.Windows.Forms.GroupBox gbxLineDelimiter;
		private System.Windows.Forms.RadioButton rdoUnix;
		private System.Windows.Forms.RadioButton rdoDOSWin;
		private System.Windows.Forms.GroupBox gbxFieldDelimiter;
		private System.Windows.Forms.RadioButton rdoSemiColon;
		private System.Windows.Forms.RadioButton rdoComma;
		private System.Windows.Forms.RadioButton rdoTab;
		private System.Windows.Forms.CheckBox chkRemoveJoinpointFlags;
		private System.Windows.Forms.CheckBox chkRemoveBestModelFlags;
		private System.Windows.Forms.CheckBox chkOuputModelsInSameColumn;
		private System.Windows.Forms.CheckBox chkOutputByGroupHeaders;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSetDefaults;
		private System.Windows.Forms.Button btnLoadDefaults;
		private System.Windows.Forms.CheckBox chkDataExport;
		private System.Windows.Forms.CheckBox chkModelEstimatesExport;
		private System.Windows.Forms.CheckBox chkAPCExport;
		private System.Windows.Forms.CheckBox chkAAPCExport;
		private System.Windows.Forms.CheckBox chkPermTestExport;
		private System.Windows.Forms.SaveFileDialog dlgSaveFile;

		private System.ComponentModel.Container components = null;
		
		//Default Values
		private string gsDefaultExportName;
		/// <summary>
		/// The text export base name with ".xlsx" appended. InitExcel sets it and shows it as the
		/// initial workbook path.
		/// </summary>
		private string gsDefaultExportNameExcel;

		/// <summary>
		/// The interval name passed to the constructor, or empty when none was given. Only its
		/// first letter is used, through gsIntervalPC.
		/// </summary>
		private String gsIntervalName;
		/// <summary>
		/// A lower-case percent-change stem such as "apc" or "qpc". SetFileNames and
		/// SetIntervalNames upper-case it for file names and checkbox labels.
		/// </summary>
		private String gsIntervalPC;
		/// <summary>
		/// Per-section output paths. SetFileNames rebuilds them from the export name box in Init,
		/// on each Ok and in the silent setup, and GetExportFilename returns them.
		/// </summary>
		private String gsGraphFileName;
		private String gsDataFileName;
		private String gsAPCFileName;
		private String gsAAPCFileName;
		private String gsModelEstimatesFileName;
		private String gsModelSelectionFileName;
		private String gsSelectionResultsFileName;
		private String gsComparisonFileName;
		private String gsJumpModelFileName;
		private String gsMADWDFileName;
		private String gsFinalSelectedModelFileName;
        private string gsAAPCComparisonFileName;
		private string gsRunSummaryFileName;

		//Current file Export Options
		private unsafe DataExportOptions* gExportOptions;
		/// <summary>
		/// The text page's current format choices. Each radio handler writes its value only when
		/// its own button becomes checked, and SetExportOptions copies them into the native block.
		/// </summary>
		private DataExportOptions.Models geModels;
		private DataExportOptions.ByVarFormat geByVarFormat;
		private DataExportOptions.LineDelimiter geLineDelimiter;
		private DataExportOptions.FieldDelimiter geFieldDelimiter;
		private DataExportOptions.GraphExportOptions geGraphExportOptions;
		private DataExportOptions.MissingString geMissingString;

		//Excel Export Options
		private DataExportOptions.Models geModelsExcel;
		/// <summary>
		/// A separate copy for the Excel page, so each page keeps its own choices and saved
		/// defaults. Only SetExportOptionsExcel moves these into the block.
		/// </summary>
		private DataExportOptions.ByVarFormat geByVarFormatExcel;
		private DataExportOptions.MissingString geMissingStringExcel;

		/// <summary>
		/// The extension taken from the export name, or ".txt" when it has none. Every text
		/// section's file name shares it.
		/// </summary>
		private string gsExt;
		/// <summary>
		/// The image extension chosen in cmbGraphExt, or ".bmp" when nothing is selected.
		/// </summary>
		private string gsGraphExt;
		/// <summary>
		/// Records which page's Ok closed the dialog. Init starts it as text, and each Ok handler
		/// sets it again on success.
		/// </summary>
		private ExportType geExportType;

		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox edtExportFileName;
		private System.Windows.Forms.CheckBox chkGraphExport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkExportAll;
		private System.Windows.Forms.RadioButton rdoNA;
		private System.Windows.Forms.GroupBox gbxExportGraphs;
		private System.Windows.Forms.RadioButton rdoAllGraphs;
		private System.Windows.Forms.RadioButton rdoBestFitGraphs;
		private System.Windows.Forms.RadioButton rdoDisplayedGraph;
		private System.Windows.Forms.CheckBox chkComparisonExport;
		private System.Windows.Forms.CheckBox chkJumpCRExport;
		private System.Windows.Forms.Label lblPixelsHeight;
		private System.Windows.Forms.Label lblPixelsWidth;
		private System.Windows.Forms.Label lblHighResHeight;
		private System.Windows.Forms.Label lblHighResWidth;
		private System.Windows.Forms.TextBox edtHighResHeight;
		private System.Windows.Forms.TextBox edtHighResWidth;
		private System.Windows.Forms.CheckBox chkUseHighRes;
		private System.Windows.Forms.CheckBox chkSelectionResults;
		private System.Windows.Forms.CheckBox chkFinalSelectedModel;
		private System.Windows.Forms.CheckBox chkMADWD;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Holds ".bmp", ".jpg", ".png" and ".tiff" in that order. Saved defaults store the
		/// selected index, not the text, so reordering the items changes what a stored default
		/// picks.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbGraphExt;
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// Has two pages when InitializeComponent finishes. The constructor removes the second one,
		/// the Excel page, after both are initialised.
		/// </summary>
		private System.Windows.Forms.TabControl tbcExport;
		private System.Windows.Forms.TabPage tabGraphText;
		private System.Windows.Forms.TabPage tabExcel;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button btnHelpExcel;
		private System.Windows.Forms.Button btnBrowseExcel;
		private System.Windows.Forms.GroupBox gbxSectionsToExport;
		private System.Windows.Forms.CheckBox chkMADWDResultsExcel;
		private System.Windows.Forms.CheckBox chkSelectionResultsExportExcel;
		private System.Windows.Forms.CheckBox chkJumpCRExportExcel;
		private System.Windows.Forms.CheckBox chkComparisonExportExcel;
		private System.Windows.Forms.CheckBox chkExportAllExcel;
		private System.Windows.Forms.CheckBox chkPermTestExportExcel;
		private System.Windows.Forms.CheckBox chkAAPCExportExcel;
		private System.Windows.Forms.CheckBox chkAPCExportExcel;
		private System.Windows.Forms.CheckBox chkModelEstimatesExportExcel;
		private System.Windows.Forms.CheckBox chkDataExportExcel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox edtExcelFile;
		private System.Windows.Forms.Button btnLoadDefaultsExcel;
		private System.Windows.Forms.Button btnSetDefaultsExcel;
		private System.Windows.Forms.Button btnCancelExcel;
		private System.Windows.Forms.Button btnOKExcel;
		private System.Windows.Forms.CheckBox chkOutputByGroupHeadersExcel;
		private System.Windows.Forms.CheckBox chkOutputModelsInSameColumnExcel;
		private System.Windows.Forms.CheckBox chkRemoveBestModelFlagsExcel;
		private System.Windows.Forms.CheckBox chkRemoveJoinpointFlagsExcel;
		private System.Windows.Forms.GroupBox gbxMissingCharactersExcel;
		private System.Windows.Forms.RadioButton rdoNAExcel;
		private System.Windows.Forms.RadioButton rdoPeriodExcel;
		private System.Windows.Forms.RadioButton rdoSpaceExcel;
		private System.Windows.Forms.GroupBox gbxOutputByVarsExcel;
		private System.Windows.Forms.RadioButton rdoLabelsNoQuotesExcel;
		private System.Windows.Forms.RadioButton rdoLabelsQuotesExcel;
		private System.Windows.Forms.RadioButton rdoNumRepExcel;
		private System.Windows.Forms.GroupBox gbxExportModelsExcel;
		private System.Windows.Forms.RadioButton rdoBestFitOnlyExcel;
		private System.Windows.Forms.RadioButton rdoAllExcel;
		private System.Windows.Forms.CheckBox chkRunSummary;

		/// <summary>
		/// The arguments go straight to Init and InitExcel. The output path gives the export base
		/// name, and the flags and the jump type enable sections. iActiveTab pre-checks one
		/// section, and bDontAllowAllGraphExport disables the multi-graph choices. sIntervalName
		/// may be null.
		/// </summary>
		public unsafe dlgExport(JpString * sOutputFilename, bool bIsTempFile, int iActiveTab, double dFontFactor, 
														bool bLogLinear, bool bComparison, int iJumpType, bool bDontAllowAllGraphExport, 
														bool bSelectionResults, bool bMADWDEnabled, JpString * sIntervalName)
		{
			// This is set true only as the last step inside try, so the finally block can tell a
			// completed construction from one that threw.
			bool bOk = false;

			try{
				// Must run first, because Init and InitExcel read and set properties of the
				// controls it creates.
				InitializeComponent();

				// Init must come before InitExcel, because it sets gsDefaultExportName, which
				// InitExcel extends for the workbook name.
				Init(sOutputFilename, bIsTempFile, iActiveTab, dFontFactor, 
						 bLogLinear, bComparison, iJumpType, bDontAllowAllGraphExport, bSelectionResults, 
						 bMADWDEnabled, sIntervalName);

				// With C:\work\model as the base from Init, the workbook box here starts as
				// C:\work\model.xlsx.
				InitExcel(sOutputFilename, bIsTempFile, iActiveTab, dFontFactor, 
					bLogLinear, bComparison, iJumpType, bSelectionResults, bMADWDEnabled);

				// Only the first page (graph and text export) stays visible. The Excel page is
				// removed after InitExcel has set up its controls, so the Excel getters and
				// handlers still run against live controls that the user cannot reach.
				this.tbcExport.TabPages.RemoveAt(1);

				// Keeps the form reachable until construction has finished. The same call closes
				// most methods here so the managed object outlives any native work that uses its
				// fields.
				GC.KeepAlive(this);
				bOk = true;
			}finally{
				// If any step of construction throws, the partly built form is disposed before the
				// exception leaves the constructor, because the caller never receives a reference
				// it could dispose.
				if (! bOk) base.Dispose(true);
			}
		}

		/// <summary>
		/// Returns the native options block itself, not a copy. The dialog still owns it and frees
		/// it in Dispose, so the caller must not use the pointer after the dialog is disposed.
		/// </summary>
		public unsafe DataExportOptions * GetExportOptions(){
			DataExportOptions * lpoReturn;

			lpoReturn = gExportOptions;
			
			return lpoReturn;
		}
	
		/// <summary>
		/// Reads the checkbox live rather than a saved copy, so the value is what the form showed
		/// when Ok was pressed, or what SetExportTextOnlySilent set.
		/// </summary>
		public bool GetExportData(){
			bool bReturn;
			
			bReturn = chkDataExport.Checked;

			GC.KeepAlive(this);
			return bReturn;
		}

		public bool GetExportModelEstimates(){
			bool bReturn;
			
			bReturn = chkModelEstimatesExport.Checked;

			GC.KeepAlive(this);
			return bReturn;
		}
		
		public bool GetExportAPC(){
			bool bReturn;
			
			bReturn = chkAPCExport.Checked;
			
			GC.KeepAlive(this);
			return bReturn;
		}
		
		public bool GetExportAAPC(){
			bool bReturn;
			
			bReturn = chkAAPCExport.Checked;
			
			GC.KeepAlive(this);
			return bReturn;
		}
		
		/// <summary>
		/// Stands for the section labelled "*.Export.Model.Selection.txt". Its file name comes from
		/// GetExportFilename with ePermTestFile.
		/// </summary>
		public bool GetExportPermTest(){
			bool bReturn;

			bReturn = chkPermTestExport.Checked;

			GC.KeepAlive(this);
			return bReturn;
		}

		/// <summary>
		/// Only says whether a graph is wanted. Which graphs and what size are taken from the
		/// options block, and the path from eGraphFile.
		/// </summary>
		public bool GetExportGraph()
		{
			bool bReturn;

			bReturn = chkGraphExport.Checked;
						
			GC.KeepAlive(this);
			return bReturn;		
		}
			
		public bool GetExportComparison()
		{
			bool bReturn;

			bReturn = chkComparisonExport.Checked;
			
			GC.KeepAlive(this);
			return bReturn;		
		}
		
		/// <summary>
		/// Every assignment to this box in the form copies its Enabled state, and Init enables it
		/// only for a nonzero jump type. So true here means the run has a jump model.
		/// </summary>
		public bool GetExportJumpCR()
		{
			bool bReturn;

			bReturn = chkJumpCRExport.Checked;

			GC.KeepAlive(this);
			return bReturn;		
		}

		public bool GetExportSelectionResults()
		{
			bool bReturn;

			bReturn = chkSelectionResults.Checked;

			GC.KeepAlive(this);
			return bReturn;		
		}

		/// <summary>
		/// Export All checks this box outright, but SetExportTextOnlySilent leaves it as it was.
		/// </summary>
		public bool GetFinalSelectedModel()
		{
			bool bReturn;

			bReturn = chkFinalSelectedModel.Checked;

			GC.KeepAlive(this);
			return bReturn;		
		}

		public bool GetMADWDResults()
		{
			bool bReturn;

			bReturn = chkMADWD.Checked;
			
			GC.KeepAlive(this);
			return bReturn;		
		}

		/// <summary>
		/// No handler or helper in the form checks this box, so only the user's own click sets it.
		/// </summary>
		public bool GetRunSummary()
		{
			bool bReturn;

			bReturn = chkRunSummary.Checked;

			GC.KeepAlive(this);
			return bReturn;		
		}

		/// <summary>
		/// Returns null for any ExportFiles value not listed here. ePermTestFile maps to the model
		/// selection file name, matching the "*.Export.Model.Selection.txt" checkbox label.
		/// </summary>
		public String GetExportFilename(ExportFiles theFile){
			// The names come from the last SetFileNames run. Before Ok they are the ones Init
			// built from the initial export name.
			string lsReturn = null;

			switch (theFile){
				case ExportFiles.eGraphFile:
					lsReturn = gsGraphFileName;
					break;
				case ExportFiles.eDataFile:
					lsReturn = gsDataFileName;
					break;
				case ExportFiles.eAPCFile:
					lsReturn = gsAPCFileName;
					break;
				case ExportFiles.eAAPCFile:
					lsReturn = gsAAPCFileName;
					break;
				case ExportFiles.eModelEstimatesFile:
					lsReturn = gsModelEstimatesFileName;
					break;
				case ExportFiles.ePermTestFile:
					lsReturn = gsModelSelectionFileName;
					break;
				case ExportFiles.eSelectionResultsFile:
					lsReturn = gsSelectionResultsFileName;
					break;
				case ExportFiles.eComparisonFile:
					lsReturn = gsComparisonFileName;
					break;
				case ExportFiles.eJumpCRFile:
					lsReturn = gsJumpModelFileName;
					break;
				case ExportFiles.eMADWDFile:
					lsReturn = gsMADWDFileName;
					break;
				case ExportFiles.eFinalSelectedModelFile:
					lsReturn = gsFinalSelectedModelFileName;
					break;
                // SetFileNames builds this name as ".Export.A<PC>.Comparison", and no checkbox of
                // its own is tied to it.
                case ExportFiles.eAAPCComparisonFile:
                    lsReturn = gsAAPCComparisonFileName;
                    break;
				case ExportFiles.eRunSummaryFile:
					lsReturn = gsRunSummaryFileName;
					break;
			}

			return lsReturn;
		}

		/// <summary>
		/// The Excel page's controls stay alive after the constructor removes their page, so these
		/// getters still return values. They matter when GetExportType returns eExportExcel.
		/// </summary>
		public bool GetExportDataExcel()
		{
			bool bReturn;
			
			bReturn = chkDataExportExcel.Checked;
			
			GC.KeepAlive(this);
			return bReturn;
		}

		public bool GetExportModelEstimatesExcel()
		{
			bool bReturn;
			
			bReturn = chkModelEstimatesExportExcel.Checked;
			
			GC.KeepAlive(this);
			return bReturn;
		}
		
		public bool GetExportAPCExcel()
		{
			bool bReturn;
			
			bReturn = chkAPCExportExcel.Checked;
			
			GC.KeepAlive(this);
			return bReturn;
		}
		
		public bool GetExportAAPCExcel()
		{
			bool bReturn;
			
			bReturn = chkAAPCExportExcel.Checked;
			
			GC.KeepAlive(this);
			return bReturn;
		}
		
		public bool GetExportPermTestExcel()
		{
			bool bReturn;
			
			bReturn = chkPermTestExportExcel.Checked;
			
			GC.KeepAlive(this);
			return bReturn;
		}

		public bool GetExportComparisonExcel()
		{
			bool bReturn;

			bReturn = chkComparisonExportExcel.Checked;
			
			GC.KeepAlive(this);
			return bReturn;		
		}
		
		public bool GetExportJumpCRExcel()
		{
			bool bReturn;

			bReturn = chkJumpCRExportExcel.Checked;

			GC.KeepAlive(this);
			return bReturn;		
		}

		public bool GetExportSelectionResultsExcel()
		{
			bool bReturn;

			bReturn = chkSelectionResultsExportExcel.Checked;

			GC.KeepAlive(this);
			return bReturn;		
		}

		public bool GetExportMADWDResultsExcel()
		{
			bool bReturn;

			bReturn = chkMADWDResultsExcel.Checked;
			
			GC.KeepAlive(this);
			return bReturn;		
		}

		/// <summary>
		/// The workbook box holds the default ".xlsx" name from InitExcel unless the Excel browse
		/// replaced it.
		/// </summary>
		public String GetExcelFilename()
		{
			String sReturn = edtExcelFile.Text;

			GC.KeepAlive(this);
			return sReturn;
		}

		/// <summary>
		/// Returns eExportText unless btnOKExcel_Click closed the dialog.
		/// </summary>
		public ExportType GetExportType()
		{
			return geExportType;
		}

		/// <summary>
		/// Checks every text section whose checkbox is enabled and clears the graph export.
		/// Sections disabled for this run stay unchecked, so no file is requested that cannot be
		/// produced.
		/// </summary>
		public void SetExportTextOnlySilent(){
			// Each assignment that changes a box fires its handler, so RefreshControls runs again
			// and the dependent option groups follow the new selection.
			chkGraphExport.Checked = false;
			chkDataExport.Checked = chkDataExport.Enabled;
			chkAPCExport.Checked = chkAPCExport.Enabled;
			chkAAPCExport.Checked = chkAAPCExport.Enabled;
			chkComparisonExport.Checked = chkComparisonExport.Enabled;
			chkJumpCRExport.Checked = chkJumpCRExport.Enabled;
			chkModelEstimatesExport.Checked = chkModelEstimatesExport.Enabled; 
			chkSelectionResults.Checked = chkSelectionResults.Enabled;
			chkPermTestExport.Checked = chkPermTestExport.Enabled;
			chkMADWD.Checked = chkMADWD.Enabled;

			GC.KeepAlive(this);
		}

		/// <summary>
		/// SetExportOptions runs first so that the pointer fields not named below still get the
		/// current form values. The fixed silent defaults then overwrite the rest, and only after
		/// that are the file names built.
		/// </summary>
		public unsafe void SetExportOptionsSilent(){
			//Silent defaults.
			SetExportOptions();

			// These values override whatever the user or the saved defaults chose, so each silent
			// export has the same format: all models, CR/LF lines, a period for missing values,
			// tab-separated fields, numeric by-variables and the final selected model's graph.
			gExportOptions->eModels = DataExportOptions.Models.eAll;
			gExportOptions->eLineDelimiter = DataExportOptions.LineDelimiter.eDos;
			gExportOptions->eMissingString = DataExportOptions.MissingString.ePeriod;
			gExportOptions->eFieldDelimiter = DataExportOptions.FieldDelimiter.eTab;
			gExportOptions->eByVarFormat = DataExportOptions.ByVarFormat.eNumRep;
			gExportOptions->eGraphExportOptions = DataExportOptions.GraphExportOptions.eBestFitModelOnly;
			gExportOptions->bOutputByGroupHeaders = false;
			gExportOptions->bRemoveJoinpointFlags = false;
			gExportOptions->bOutputAllModelsInSameColumn = true;
			gExportOptions->bRemoveBestModelFlags = false;
			gExportOptions->bUseHighResGraph = true;
			// A silent export uses 1024 x 1024 for the high-resolution graph, not the 2100 x 1500
			// preset shown in the edit boxes.
			gExportOptions->iResWidth = 1024;
            gExportOptions->iResHeight = 1024;
			// The names are built from whatever the export name box holds, which Init filled with
			// the output name plus ".txt".
			SetFileNames();
		}

		protected override unsafe void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    if (this.components != null)
					{
						components.Dispose();
					}
                    
                    // The native options block is released through Module1 with a count of 1, not
                    // by the garbage collector. This only happens on an explicit dispose, never
                    // from the finalizer path.
                    if (gExportOptions != null){
						unsafe{
							DataExportOptions * lpoThis;

							lpoThis = gExportOptions;
							if(lpoThis != null){
								Module1.DeleteExportOptions(lpoThis, 1u);
								lpoThis = null;
							}
						}
					}
                }
            }
            finally
            {
                // Runs even if freeing the native block throws, so the base form is always
                // disposed.
                base.Dispose(disposing);
            }
		}

		/// <summary>
		/// Builds both tab pages and wires every CheckedChanged and Click handler. It also sets the
		/// starting states that Init reads into the ge* fields: All models, numeric by-variables,
		/// Space, CR/LF, Tab, Displayed Graph and a 2100 x 1500 size. Changing a starting Checked
		/// value here therefore changes the initial options. Both default buttons start disabled.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgExport));
            this.gbxExportModels = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoBestFitOnly = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.gbxOutputByVars = new System.Windows.Forms.GroupBox();
            this.rdoLabelsNoQuotes = new System.Windows.Forms.RadioButton();
            this.rdoLabelsQuotes = new System.Windows.Forms.RadioButton();
            this.rdoNumRep = new System.Windows.Forms.RadioButton();
            this.gbxMissingCharacters = new System.Windows.Forms.GroupBox();
            this.rdoNA = new System.Windows.Forms.RadioButton();
            this.rdoPeriod = new System.Windows.Forms.RadioButton();
            this.rdoSpace = new System.Windows.Forms.RadioButton();
            this.gbxLineDelimiter = new System.Windows.Forms.GroupBox();
            this.rdoUnix = new System.Windows.Forms.RadioButton();
            this.rdoDOSWin = new System.Windows.Forms.RadioButton();
            this.gbxFieldDelimiter = new System.Windows.Forms.GroupBox();
            this.rdoSemiColon = new System.Windows.Forms.RadioButton();
            this.rdoComma = new System.Windows.Forms.RadioButton();
            this.rdoTab = new System.Windows.Forms.RadioButton();
            this.chkRemoveJoinpointFlags = new System.Windows.Forms.CheckBox();
            this.chkRemoveBestModelFlags = new System.Windows.Forms.CheckBox();
            this.chkOuputModelsInSameColumn = new System.Windows.Forms.CheckBox();
            this.chkOutputByGroupHeaders = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSetDefaults = new System.Windows.Forms.Button();
            this.btnLoadDefaults = new System.Windows.Forms.Button();
            this.chkDataExport = new System.Windows.Forms.CheckBox();
            this.chkModelEstimatesExport = new System.Windows.Forms.CheckBox();
            this.chkAPCExport = new System.Windows.Forms.CheckBox();
            this.chkAAPCExport = new System.Windows.Forms.CheckBox();
            this.chkPermTestExport = new System.Windows.Forms.CheckBox();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.edtExportFileName = new System.Windows.Forms.TextBox();
            this.chkGraphExport = new System.Windows.Forms.CheckBox();
            this.chkExportAll = new System.Windows.Forms.CheckBox();
            this.gbxExportGraphs = new System.Windows.Forms.GroupBox();
            this.lblPixelsHeight = new System.Windows.Forms.Label();
            this.lblPixelsWidth = new System.Windows.Forms.Label();
            this.lblHighResHeight = new System.Windows.Forms.Label();
            this.lblHighResWidth = new System.Windows.Forms.Label();
            this.edtHighResHeight = new System.Windows.Forms.TextBox();
            this.edtHighResWidth = new System.Windows.Forms.TextBox();
            this.chkUseHighRes = new System.Windows.Forms.CheckBox();
            this.rdoAllGraphs = new System.Windows.Forms.RadioButton();
            this.rdoBestFitGraphs = new System.Windows.Forms.RadioButton();
            this.rdoDisplayedGraph = new System.Windows.Forms.RadioButton();
            this.chkComparisonExport = new System.Windows.Forms.CheckBox();
            this.chkJumpCRExport = new System.Windows.Forms.CheckBox();
            this.chkSelectionResults = new System.Windows.Forms.CheckBox();
            this.chkFinalSelectedModel = new System.Windows.Forms.CheckBox();
            this.chkMADWD = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbGraphExt = new System.Windows.Forms.ComboBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tbcExport = new System.Windows.Forms.TabControl();
            this.tabGraphText = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkRunSummary = new System.Windows.Forms.CheckBox();
            this.tabExcel = new System.Windows.Forms.TabPage();
            this.btnHelpExcel = new System.Windows.Forms.Button();
            this.btnBrowseExcel = new System.Windows.Forms.Button();
            this.gbxSectionsToExport = new System.Windows.Forms.GroupBox();
            this.chkMADWDResultsExcel = new System.Windows.Forms.CheckBox();
            this.chkSelectionResultsExportExcel = new System.Windows.Forms.CheckBox();
            this.chkJumpCRExportExcel = new System.Windows.Forms.CheckBox();
            this.chkComparisonExportExcel = new System.Windows.Forms.CheckBox();
            this.chkExportAllExcel = new System.Windows.Forms.CheckBox();
            this.chkPermTestExportExcel = new System.Windows.Forms.CheckBox();
            this.chkAAPCExportExcel = new System.Windows.Forms.CheckBox();
            this.chkAPCExportExcel = new System.Windows.Forms.CheckBox();
            this.chkModelEstimatesExportExcel = new System.Windows.Forms.CheckBox();
            this.chkDataExportExcel = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.edtExcelFile = new System.Windows.Forms.TextBox();
            this.btnLoadDefaultsExcel = new System.Windows.Forms.Button();
            this.btnSetDefaultsExcel = new System.Windows.Forms.Button();
            this.btnCancelExcel = new System.Windows.Forms.Button();
            this.btnOKExcel = new System.Windows.Forms.Button();
            this.chkOutputByGroupHeadersExcel = new System.Windows.Forms.CheckBox();
            this.chkOutputModelsInSameColumnExcel = new System.Windows.Forms.CheckBox();
            this.chkRemoveBestModelFlagsExcel = new System.Windows.Forms.CheckBox();
            this.chkRemoveJoinpointFlagsExcel = new System.Windows.Forms.CheckBox();
            this.gbxMissingCharactersExcel = new System.Windows.Forms.GroupBox();
            this.rdoNAExcel = new System.Windows.Forms.RadioButton();
            this.rdoPeriodExcel = new System.Windows.Forms.RadioButton();
            this.rdoSpaceExcel = new System.Windows.Forms.RadioButton();
            this.gbxOutputByVarsExcel = new System.Windows.Forms.GroupBox();
            this.rdoLabelsNoQuotesExcel = new System.Windows.Forms.RadioButton();
            this.rdoLabelsQuotesExcel = new System.Windows.Forms.RadioButton();
            this.rdoNumRepExcel = new System.Windows.Forms.RadioButton();
            this.gbxExportModelsExcel = new System.Windows.Forms.GroupBox();
            this.rdoBestFitOnlyExcel = new System.Windows.Forms.RadioButton();
            this.rdoAllExcel = new System.Windows.Forms.RadioButton();
            this.gbxExportModels.SuspendLayout();
            this.gbxOutputByVars.SuspendLayout();
            this.gbxMissingCharacters.SuspendLayout();
            this.gbxLineDelimiter.SuspendLayout();
            this.gbxFieldDelimiter.SuspendLayout();
            this.gbxExportGraphs.SuspendLayout();
            this.tbcExport.SuspendLayout();
            this.tabGraphText.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabExcel.SuspendLayout();
            this.gbxSectionsToExport.SuspendLayout();
            this.gbxMissingCharactersExcel.SuspendLayout();
            this.gbxOutputByVarsExcel.SuspendLayout();
            this.gbxExportModelsExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxExportModels
            // 
            this.gbxExportModels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxExportModels.Controls.Add(this.label1);
            this.gbxExportModels.Controls.Add(this.rdoBestFitOnly);
            this.gbxExportModels.Controls.Add(this.rdoAll);
            this.gbxExportModels.Location = new System.Drawing.Point(14, 352);
            this.gbxExportModels.Name = "gbxExportModels";
            this.gbxExportModels.Size = new System.Drawing.Size(100, 86);
            this.gbxExportModels.TabIndex = 41;
            this.gbxExportModels.TabStop = false;
            this.gbxExportModels.Text = "Export Models";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Model Only";
            // 
            // rdoBestFitOnly
            // 
            this.rdoBestFitOnly.AutoSize = true;
            this.rdoBestFitOnly.Location = new System.Drawing.Point(7, 44);
            this.rdoBestFitOnly.Name = "rdoBestFitOnly";
            this.rdoBestFitOnly.Size = new System.Drawing.Size(96, 17);
            this.rdoBestFitOnly.TabIndex = 43;
            this.rdoBestFitOnly.TabStop = true;
            this.rdoBestFitOnly.Text = "Final Selected";
            this.rdoBestFitOnly.UseVisualStyleBackColor = true;
            this.rdoBestFitOnly.CheckedChanged += new System.EventHandler(this.rdoBestFitOnly_CheckedChanged);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(7, 19);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(38, 17);
            this.rdoAll.TabIndex = 42;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "All";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // gbxOutputByVars
            // 
            this.gbxOutputByVars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxOutputByVars.Controls.Add(this.rdoLabelsNoQuotes);
            this.gbxOutputByVars.Controls.Add(this.rdoLabelsQuotes);
            this.gbxOutputByVars.Controls.Add(this.rdoNumRep);
            this.gbxOutputByVars.Location = new System.Drawing.Point(14, 266);
            this.gbxOutputByVars.Name = "gbxOutputByVars";
            this.gbxOutputByVars.Size = new System.Drawing.Size(180, 80);
            this.gbxOutputByVars.TabIndex = 26;
            this.gbxOutputByVars.TabStop = false;
            this.gbxOutputByVars.Text = "Output By-Variables As";
            // 
            // rdoLabelsNoQuotes
            // 
            this.rdoLabelsNoQuotes.AutoSize = true;
            this.rdoLabelsNoQuotes.Location = new System.Drawing.Point(7, 57);
            this.rdoLabelsNoQuotes.Name = "rdoLabelsNoQuotes";
            this.rdoLabelsNoQuotes.Size = new System.Drawing.Size(143, 17);
            this.rdoLabelsNoQuotes.TabIndex = 29;
            this.rdoLabelsNoQuotes.TabStop = true;
            this.rdoLabelsNoQuotes.Text = "Labels Without Quotes";
            this.rdoLabelsNoQuotes.UseVisualStyleBackColor = true;
            this.rdoLabelsNoQuotes.CheckedChanged += new System.EventHandler(this.rdoLabelsNoQuotes_CheckedChanged);
            // 
            // rdoLabelsQuotes
            // 
            this.rdoLabelsQuotes.AutoSize = true;
            this.rdoLabelsQuotes.Location = new System.Drawing.Point(7, 35);
            this.rdoLabelsQuotes.Name = "rdoLabelsQuotes";
            this.rdoLabelsQuotes.Size = new System.Drawing.Size(159, 17);
            this.rdoLabelsQuotes.TabIndex = 28;
            this.rdoLabelsQuotes.TabStop = true;
            this.rdoLabelsQuotes.Text = "Labels Enclosed in Quotes";
            this.rdoLabelsQuotes.UseVisualStyleBackColor = true;
            this.rdoLabelsQuotes.CheckedChanged += new System.EventHandler(this.rdoLabelsQuotes_CheckedChanged);
            // 
            // rdoNumRep
            // 
            this.rdoNumRep.AutoSize = true;
            this.rdoNumRep.Checked = true;
            this.rdoNumRep.Location = new System.Drawing.Point(7, 14);
            this.rdoNumRep.Name = "rdoNumRep";
            this.rdoNumRep.Size = new System.Drawing.Size(149, 17);
            this.rdoNumRep.TabIndex = 27;
            this.rdoNumRep.TabStop = true;
            this.rdoNumRep.Text = "Numeric Representation";
            this.rdoNumRep.UseVisualStyleBackColor = true;
            this.rdoNumRep.CheckedChanged += new System.EventHandler(this.rdoNumRep_CheckedChanged);
            // 
            // gbxMissingCharacters
            // 
            this.gbxMissingCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxMissingCharacters.Controls.Add(this.rdoNA);
            this.gbxMissingCharacters.Controls.Add(this.rdoPeriod);
            this.gbxMissingCharacters.Controls.Add(this.rdoSpace);
            this.gbxMissingCharacters.Location = new System.Drawing.Point(493, 266);
            this.gbxMissingCharacters.Name = "gbxMissingCharacters";
            this.gbxMissingCharacters.Size = new System.Drawing.Size(120, 80);
            this.gbxMissingCharacters.TabIndex = 37;
            this.gbxMissingCharacters.TabStop = false;
            this.gbxMissingCharacters.Text = "Missing Characters";
            // 
            // rdoNA
            // 
            this.rdoNA.AutoSize = true;
            this.rdoNA.Location = new System.Drawing.Point(7, 57);
            this.rdoNA.Name = "rdoNA";
            this.rdoNA.Size = new System.Drawing.Size(40, 17);
            this.rdoNA.TabIndex = 40;
            this.rdoNA.TabStop = true;
            this.rdoNA.Text = "NA";
            this.rdoNA.UseVisualStyleBackColor = true;
            this.rdoNA.CheckedChanged += new System.EventHandler(this.rdoNA_CheckedChanged);
            // 
            // rdoPeriod
            // 
            this.rdoPeriod.AutoSize = true;
            this.rdoPeriod.Location = new System.Drawing.Point(7, 35);
            this.rdoPeriod.Name = "rdoPeriod";
            this.rdoPeriod.Size = new System.Drawing.Size(58, 17);
            this.rdoPeriod.TabIndex = 39;
            this.rdoPeriod.TabStop = true;
            this.rdoPeriod.Text = "Period";
            this.rdoPeriod.UseVisualStyleBackColor = true;
            this.rdoPeriod.CheckedChanged += new System.EventHandler(this.rdoPeriod_CheckedChanged);
            // 
            // rdoSpace
            // 
            this.rdoSpace.AutoSize = true;
            this.rdoSpace.Checked = true;
            this.rdoSpace.Location = new System.Drawing.Point(7, 14);
            this.rdoSpace.Name = "rdoSpace";
            this.rdoSpace.Size = new System.Drawing.Size(55, 17);
            this.rdoSpace.TabIndex = 38;
            this.rdoSpace.TabStop = true;
            this.rdoSpace.Text = "Space";
            this.rdoSpace.UseVisualStyleBackColor = true;
            this.rdoSpace.CheckedChanged += new System.EventHandler(this.rdoSpace_CheckedChanged);
            // 
            // gbxLineDelimiter
            // 
            this.gbxLineDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxLineDelimiter.Controls.Add(this.rdoUnix);
            this.gbxLineDelimiter.Controls.Add(this.rdoDOSWin);
            this.gbxLineDelimiter.Location = new System.Drawing.Point(200, 266);
            this.gbxLineDelimiter.Name = "gbxLineDelimiter";
            this.gbxLineDelimiter.Size = new System.Drawing.Size(170, 80);
            this.gbxLineDelimiter.TabIndex = 30;
            this.gbxLineDelimiter.TabStop = false;
            this.gbxLineDelimiter.Text = "Line Delimiter";
            // 
            // rdoUnix
            // 
            this.rdoUnix.AutoSize = true;
            this.rdoUnix.Location = new System.Drawing.Point(7, 50);
            this.rdoUnix.Name = "rdoUnix";
            this.rdoUnix.Size = new System.Drawing.Size(70, 17);
            this.rdoUnix.TabIndex = 32;
            this.rdoUnix.TabStop = true;
            this.rdoUnix.Text = "UNIX (LF)";
            this.rdoUnix.UseVisualStyleBackColor = true;
            this.rdoUnix.CheckedChanged += new System.EventHandler(this.rdoUnix_CheckedChanged);
            // 
            // rdoDOSWin
            // 
            this.rdoDOSWin.AutoSize = true;
            this.rdoDOSWin.Checked = true;
            this.rdoDOSWin.Location = new System.Drawing.Point(7, 19);
            this.rdoDOSWin.Name = "rdoDOSWin";
            this.rdoDOSWin.Size = new System.Drawing.Size(139, 17);
            this.rdoDOSWin.TabIndex = 31;
            this.rdoDOSWin.TabStop = true;
            this.rdoDOSWin.Text = "DOS/Windows (CR/LF)";
            this.rdoDOSWin.UseVisualStyleBackColor = true;
            this.rdoDOSWin.CheckedChanged += new System.EventHandler(this.rdoDOSWin_CheckedChanged);
            // 
            // gbxFieldDelimiter
            // 
            this.gbxFieldDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxFieldDelimiter.Controls.Add(this.rdoSemiColon);
            this.gbxFieldDelimiter.Controls.Add(this.rdoComma);
            this.gbxFieldDelimiter.Controls.Add(this.rdoTab);
            this.gbxFieldDelimiter.Location = new System.Drawing.Point(376, 266);
            this.gbxFieldDelimiter.Name = "gbxFieldDelimiter";
            this.gbxFieldDelimiter.Size = new System.Drawing.Size(111, 80);
            this.gbxFieldDelimiter.TabIndex = 33;
            this.gbxFieldDelimiter.TabStop = false;
            this.gbxFieldDelimiter.Text = "Field Delimiter";
            // 
            // rdoSemiColon
            // 
            this.rdoSemiColon.AutoSize = true;
            this.rdoSemiColon.Location = new System.Drawing.Point(7, 57);
            this.rdoSemiColon.Name = "rdoSemiColon";
            this.rdoSemiColon.Size = new System.Drawing.Size(84, 17);
            this.rdoSemiColon.TabIndex = 36;
            this.rdoSemiColon.TabStop = true;
            this.rdoSemiColon.Text = "Semi-Colon";
            this.rdoSemiColon.UseVisualStyleBackColor = true;
            this.rdoSemiColon.CheckedChanged += new System.EventHandler(this.rdoSemiColon_CheckedChanged);
            // 
            // rdoComma
            // 
            this.rdoComma.AutoSize = true;
            this.rdoComma.Location = new System.Drawing.Point(7, 35);
            this.rdoComma.Name = "rdoComma";
            this.rdoComma.Size = new System.Drawing.Size(63, 17);
            this.rdoComma.TabIndex = 35;
            this.rdoComma.TabStop = true;
            this.rdoComma.Text = "Comma";
            this.rdoComma.UseVisualStyleBackColor = true;
            this.rdoComma.CheckedChanged += new System.EventHandler(this.rdoComma_CheckedChanged);
            // 
            // rdoTab
            // 
            this.rdoTab.AutoSize = true;
            this.rdoTab.Checked = true;
            this.rdoTab.Location = new System.Drawing.Point(7, 14);
            this.rdoTab.Name = "rdoTab";
            this.rdoTab.Size = new System.Drawing.Size(43, 17);
            this.rdoTab.TabIndex = 34;
            this.rdoTab.TabStop = true;
            this.rdoTab.Text = "Tab";
            this.rdoTab.UseVisualStyleBackColor = true;
            this.rdoTab.CheckedChanged += new System.EventHandler(this.rdoTab_CheckedChanged);
            // 
            // chkRemoveJoinpointFlags
            // 
            this.chkRemoveJoinpointFlags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRemoveJoinpointFlags.AutoSize = true;
            this.chkRemoveJoinpointFlags.Location = new System.Drawing.Point(15, 444);
            this.chkRemoveJoinpointFlags.Name = "chkRemoveJoinpointFlags";
            this.chkRemoveJoinpointFlags.Size = new System.Drawing.Size(219, 17);
            this.chkRemoveJoinpointFlags.TabIndex = 56;
            this.chkRemoveJoinpointFlags.Text = "Remove Flags Marking the Joinpoints";
            this.chkRemoveJoinpointFlags.UseVisualStyleBackColor = true;
            this.chkRemoveJoinpointFlags.CheckedChanged += new System.EventHandler(this.chkRemoveJoinpointFlags_CheckedChanged);
            // 
            // chkRemoveBestModelFlags
            // 
            this.chkRemoveBestModelFlags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRemoveBestModelFlags.AutoSize = true;
            this.chkRemoveBestModelFlags.Location = new System.Drawing.Point(15, 467);
            this.chkRemoveBestModelFlags.Name = "chkRemoveBestModelFlags";
            this.chkRemoveBestModelFlags.Size = new System.Drawing.Size(227, 17);
            this.chkRemoveBestModelFlags.TabIndex = 57;
            this.chkRemoveBestModelFlags.Text = "Remove Flags Marking the Best Models";
            this.chkRemoveBestModelFlags.UseVisualStyleBackColor = true;
            this.chkRemoveBestModelFlags.CheckedChanged += new System.EventHandler(this.chkRemoveBestModelFlags_CheckedChanged);
            // 
            // chkOuputModelsInSameColumn
            // 
            this.chkOuputModelsInSameColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOuputModelsInSameColumn.AutoSize = true;
            this.chkOuputModelsInSameColumn.Location = new System.Drawing.Point(291, 444);
            this.chkOuputModelsInSameColumn.Name = "chkOuputModelsInSameColumn";
            this.chkOuputModelsInSameColumn.Size = new System.Drawing.Size(227, 17);
            this.chkOuputModelsInSameColumn.TabIndex = 58;
            this.chkOuputModelsInSameColumn.Text = "Output All Models in the Same Column";
            this.chkOuputModelsInSameColumn.UseVisualStyleBackColor = true;
            this.chkOuputModelsInSameColumn.CheckedChanged += new System.EventHandler(this.chkOuputModelsInSameColumn_CheckedChanged);
            // 
            // chkOutputByGroupHeaders
            // 
            this.chkOutputByGroupHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOutputByGroupHeaders.AutoSize = true;
            this.chkOutputByGroupHeaders.Location = new System.Drawing.Point(291, 467);
            this.chkOutputByGroupHeaders.Name = "chkOutputByGroupHeaders";
            this.chkOutputByGroupHeaders.Size = new System.Drawing.Size(259, 17);
            this.chkOutputByGroupHeaders.TabIndex = 59;
            this.chkOutputByGroupHeaders.Text = "Output Variable Names Before Each By-Group";
            this.chkOutputByGroupHeaders.UseVisualStyleBackColor = true;
            this.chkOutputByGroupHeaders.CheckedChanged += new System.EventHandler(this.chkOutputByGroupHeaders_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(292, 510);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(102, 24);
            this.btnOk.TabIndex = 63;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(400, 510);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 24);
            this.btnCancel.TabIndex = 64;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSetDefaults
            // 
            this.btnSetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetDefaults.Enabled = false;
            this.btnSetDefaults.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetDefaults.Location = new System.Drawing.Point(123, 510);
            this.btnSetDefaults.Name = "btnSetDefaults";
            this.btnSetDefaults.Size = new System.Drawing.Size(102, 24);
            this.btnSetDefaults.TabIndex = 61;
            this.btnSetDefaults.Text = "&Set As Default";
            this.btnSetDefaults.UseVisualStyleBackColor = true;
            this.btnSetDefaults.Click += new System.EventHandler(this.btnSetDefaults_Click);
            // 
            // btnLoadDefaults
            // 
            this.btnLoadDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadDefaults.Enabled = false;
            this.btnLoadDefaults.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadDefaults.Location = new System.Drawing.Point(15, 510);
            this.btnLoadDefaults.Name = "btnLoadDefaults";
            this.btnLoadDefaults.Size = new System.Drawing.Size(102, 24);
            this.btnLoadDefaults.TabIndex = 60;
            this.btnLoadDefaults.Text = "&Load Defaults";
            this.btnLoadDefaults.UseVisualStyleBackColor = true;
            this.btnLoadDefaults.Click += new System.EventHandler(this.btnLoadDefaults_Click);
            // 
            // chkDataExport
            // 
            this.chkDataExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDataExport.AutoSize = true;
            this.chkDataExport.Location = new System.Drawing.Point(179, 63);
            this.chkDataExport.Name = "chkDataExport";
            this.chkDataExport.Size = new System.Drawing.Size(110, 17);
            this.chkDataExport.TabIndex = 5;
            this.chkDataExport.Text = "*.Export.Data.txt";
            this.chkDataExport.UseVisualStyleBackColor = true;
            this.chkDataExport.CheckedChanged += new System.EventHandler(this.chkDataExport_CheckedChanged);
            // 
            // chkModelEstimatesExport
            // 
            this.chkModelEstimatesExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkModelEstimatesExport.AutoSize = true;
            this.chkModelEstimatesExport.Location = new System.Drawing.Point(7, 100);
            this.chkModelEstimatesExport.Name = "chkModelEstimatesExport";
            this.chkModelEstimatesExport.Size = new System.Drawing.Size(170, 17);
            this.chkModelEstimatesExport.TabIndex = 8;
            this.chkModelEstimatesExport.Text = "*.Export.Model.Estimates.txt";
            this.chkModelEstimatesExport.UseVisualStyleBackColor = true;
            this.chkModelEstimatesExport.CheckedChanged += new System.EventHandler(this.chkModelEstimatesExport_CheckedChanged);
            // 
            // chkAPCExport
            // 
            this.chkAPCExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAPCExport.AutoSize = true;
            this.chkAPCExport.Location = new System.Drawing.Point(351, 63);
            this.chkAPCExport.Name = "chkAPCExport";
            this.chkAPCExport.Size = new System.Drawing.Size(106, 17);
            this.chkAPCExport.TabIndex = 14;
            this.chkAPCExport.Text = "*.Export.APC.txt";
            this.chkAPCExport.UseVisualStyleBackColor = true;
            this.chkAPCExport.CheckedChanged += new System.EventHandler(this.chkAPCExport_CheckedChanged);
            // 
            // chkAAPCExport
            // 
            this.chkAAPCExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAAPCExport.AutoSize = true;
            this.chkAAPCExport.Location = new System.Drawing.Point(478, 63);
            this.chkAAPCExport.Name = "chkAAPCExport";
            this.chkAAPCExport.Size = new System.Drawing.Size(113, 17);
            this.chkAAPCExport.TabIndex = 17;
            this.chkAAPCExport.Text = "*.Export.AAPC.txt";
            this.chkAAPCExport.UseVisualStyleBackColor = true;
            this.chkAAPCExport.CheckedChanged += new System.EventHandler(this.chkAAPCExport_CheckedChanged);
            // 
            // chkPermTestExport
            // 
            this.chkPermTestExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPermTestExport.AutoSize = true;
            this.chkPermTestExport.Location = new System.Drawing.Point(179, 100);
            this.chkPermTestExport.Name = "chkPermTestExport";
            this.chkPermTestExport.Size = new System.Drawing.Size(169, 17);
            this.chkPermTestExport.TabIndex = 20;
            this.chkPermTestExport.Text = "*.Export.Model.Selection.txt";
            this.chkPermTestExport.UseVisualStyleBackColor = true;
            this.chkPermTestExport.CheckedChanged += new System.EventHandler(this.chkPermTestExport_CheckedChanged);
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.Filter = "Text File (*.txt)|*.txt|CSV File (*.csv)|*.csv";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowse.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(508, 34);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(102, 24);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // edtExportFileName
            // 
            this.edtExportFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtExportFileName.Location = new System.Drawing.Point(136, 36);
            this.edtExportFileName.Name = "edtExportFileName";
            this.edtExportFileName.Size = new System.Drawing.Size(366, 22);
            this.edtExportFileName.TabIndex = 3;
            // 
            // chkGraphExport
            // 
            this.chkGraphExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkGraphExport.AutoSize = true;
            this.chkGraphExport.Location = new System.Drawing.Point(7, 63);
            this.chkGraphExport.Name = "chkGraphExport";
            this.chkGraphExport.Size = new System.Drawing.Size(128, 17);
            this.chkGraphExport.TabIndex = 2;
            this.chkGraphExport.Text = "*.Export.Graph.bmp";
            this.chkGraphExport.UseVisualStyleBackColor = true;
            this.chkGraphExport.CheckedChanged += new System.EventHandler(this.chkExportGraph_CheckedChanged);
            // 
            // chkExportAll
            // 
            this.chkExportAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkExportAll.AutoSize = true;
            this.chkExportAll.Location = new System.Drawing.Point(7, 27);
            this.chkExportAll.Name = "chkExportAll";
            this.chkExportAll.Size = new System.Drawing.Size(75, 17);
            this.chkExportAll.TabIndex = 1;
            this.chkExportAll.Text = "Export All";
            this.chkExportAll.UseVisualStyleBackColor = true;
            this.chkExportAll.CheckedChanged += new System.EventHandler(this.chkExportAll_CheckedChanged);
            // 
            // gbxExportGraphs
            // 
            this.gbxExportGraphs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxExportGraphs.Controls.Add(this.lblPixelsHeight);
            this.gbxExportGraphs.Controls.Add(this.lblPixelsWidth);
            this.gbxExportGraphs.Controls.Add(this.lblHighResHeight);
            this.gbxExportGraphs.Controls.Add(this.lblHighResWidth);
            this.gbxExportGraphs.Controls.Add(this.edtHighResHeight);
            this.gbxExportGraphs.Controls.Add(this.edtHighResWidth);
            this.gbxExportGraphs.Controls.Add(this.chkUseHighRes);
            this.gbxExportGraphs.Controls.Add(this.rdoAllGraphs);
            this.gbxExportGraphs.Controls.Add(this.rdoBestFitGraphs);
            this.gbxExportGraphs.Controls.Add(this.rdoDisplayedGraph);
            this.gbxExportGraphs.Location = new System.Drawing.Point(120, 352);
            this.gbxExportGraphs.Name = "gbxExportGraphs";
            this.gbxExportGraphs.Size = new System.Drawing.Size(493, 86);
            this.gbxExportGraphs.TabIndex = 45;
            this.gbxExportGraphs.TabStop = false;
            this.gbxExportGraphs.Text = "Graphs";
            // 
            // lblPixelsHeight
            // 
            this.lblPixelsHeight.AutoSize = true;
            this.lblPixelsHeight.Location = new System.Drawing.Point(385, 62);
            this.lblPixelsHeight.Name = "lblPixelsHeight";
            this.lblPixelsHeight.Size = new System.Drawing.Size(35, 13);
            this.lblPixelsHeight.TabIndex = 55;
            this.lblPixelsHeight.Text = "Pixels";
            // 
            // lblPixelsWidth
            // 
            this.lblPixelsWidth.AutoSize = true;
            this.lblPixelsWidth.Location = new System.Drawing.Point(385, 37);
            this.lblPixelsWidth.Name = "lblPixelsWidth";
            this.lblPixelsWidth.Size = new System.Drawing.Size(35, 13);
            this.lblPixelsWidth.TabIndex = 52;
            this.lblPixelsWidth.Text = "Pixels";
            // 
            // lblHighResHeight
            // 
            this.lblHighResHeight.AutoSize = true;
            this.lblHighResHeight.Location = new System.Drawing.Point(253, 62);
            this.lblHighResHeight.Name = "lblHighResHeight";
            this.lblHighResHeight.Size = new System.Drawing.Size(45, 13);
            this.lblHighResHeight.TabIndex = 53;
            this.lblHighResHeight.Text = "Height:";
            // 
            // lblHighResWidth
            // 
            this.lblHighResWidth.AutoSize = true;
            this.lblHighResWidth.Location = new System.Drawing.Point(253, 37);
            this.lblHighResWidth.Name = "lblHighResWidth";
            this.lblHighResWidth.Size = new System.Drawing.Size(42, 13);
            this.lblHighResWidth.TabIndex = 50;
            this.lblHighResWidth.Text = "Width:";
            // 
            // edtHighResHeight
            // 
            this.edtHighResHeight.Enabled = false;
            this.edtHighResHeight.Location = new System.Drawing.Point(301, 59);
            this.edtHighResHeight.MaxLength = 5;
            this.edtHighResHeight.Name = "edtHighResHeight";
            this.edtHighResHeight.Size = new System.Drawing.Size(81, 22);
            this.edtHighResHeight.TabIndex = 54;
            this.edtHighResHeight.Text = "1500";
            // 
            // edtHighResWidth
            // 
            this.edtHighResWidth.Enabled = false;
            this.edtHighResWidth.Location = new System.Drawing.Point(301, 32);
            this.edtHighResWidth.MaxLength = 5;
            this.edtHighResWidth.Name = "edtHighResWidth";
            this.edtHighResWidth.Size = new System.Drawing.Size(81, 22);
            this.edtHighResWidth.TabIndex = 51;
            this.edtHighResWidth.Text = "2100";
            // 
            // chkUseHighRes
            // 
            this.chkUseHighRes.AutoSize = true;
            this.chkUseHighRes.Location = new System.Drawing.Point(213, 14);
            this.chkUseHighRes.Name = "chkUseHighRes";
            this.chkUseHighRes.Size = new System.Drawing.Size(167, 17);
            this.chkUseHighRes.TabIndex = 49;
            this.chkUseHighRes.Text = "&Use High Resolution Graph";
            this.chkUseHighRes.UseVisualStyleBackColor = true;
            this.chkUseHighRes.CheckedChanged += new System.EventHandler(this.chkUseHighRes_CheckedChanged);
            // 
            // rdoAllGraphs
            // 
            this.rdoAllGraphs.AutoSize = true;
            this.rdoAllGraphs.Location = new System.Drawing.Point(7, 57);
            this.rdoAllGraphs.Name = "rdoAllGraphs";
            this.rdoAllGraphs.Size = new System.Drawing.Size(78, 17);
            this.rdoAllGraphs.TabIndex = 48;
            this.rdoAllGraphs.TabStop = true;
            this.rdoAllGraphs.Text = "All Graphs";
            this.rdoAllGraphs.UseVisualStyleBackColor = true;
            this.rdoAllGraphs.CheckedChanged += new System.EventHandler(this.rdoAllGraphs_CheckedChanged);
            // 
            // rdoBestFitGraphs
            // 
            this.rdoBestFitGraphs.AutoSize = true;
            this.rdoBestFitGraphs.Location = new System.Drawing.Point(7, 35);
            this.rdoBestFitGraphs.Name = "rdoBestFitGraphs";
            this.rdoBestFitGraphs.Size = new System.Drawing.Size(159, 17);
            this.rdoBestFitGraphs.TabIndex = 47;
            this.rdoBestFitGraphs.TabStop = true;
            this.rdoBestFitGraphs.Text = "Final Selected Model Only";
            this.rdoBestFitGraphs.UseVisualStyleBackColor = true;
            this.rdoBestFitGraphs.CheckedChanged += new System.EventHandler(this.rdoBestFitGraphs_CheckedChanged);
            // 
            // rdoDisplayedGraph
            // 
            this.rdoDisplayedGraph.AutoSize = true;
            this.rdoDisplayedGraph.Checked = true;
            this.rdoDisplayedGraph.Location = new System.Drawing.Point(7, 14);
            this.rdoDisplayedGraph.Name = "rdoDisplayedGraph";
            this.rdoDisplayedGraph.Size = new System.Drawing.Size(110, 17);
            this.rdoDisplayedGraph.TabIndex = 46;
            this.rdoDisplayedGraph.TabStop = true;
            this.rdoDisplayedGraph.Text = "Displayed Graph";
            this.rdoDisplayedGraph.UseVisualStyleBackColor = true;
            this.rdoDisplayedGraph.CheckedChanged += new System.EventHandler(this.rdoDisplayedGraph_CheckedChanged);
            // 
            // chkComparisonExport
            // 
            this.chkComparisonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkComparisonExport.AutoSize = true;
            this.chkComparisonExport.Location = new System.Drawing.Point(7, 135);
            this.chkComparisonExport.Name = "chkComparisonExport";
            this.chkComparisonExport.Size = new System.Drawing.Size(148, 17);
            this.chkComparisonExport.TabIndex = 23;
            this.chkComparisonExport.Text = "*.Export.Comparison.txt";
            this.chkComparisonExport.UseVisualStyleBackColor = true;
            this.chkComparisonExport.CheckedChanged += new System.EventHandler(this.chkComparisonExport_CheckedChanged);
            // 
            // chkJumpCRExport
            // 
            this.chkJumpCRExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkJumpCRExport.AutoSize = true;
            this.chkJumpCRExport.Location = new System.Drawing.Point(179, 135);
            this.chkJumpCRExport.Name = "chkJumpCRExport";
            this.chkJumpCRExport.Size = new System.Drawing.Size(149, 17);
            this.chkJumpCRExport.TabIndex = 11;
            this.chkJumpCRExport.Text = "*.Export.Jump.Model.txt";
            this.chkJumpCRExport.UseVisualStyleBackColor = true;
            this.chkJumpCRExport.CheckedChanged += new System.EventHandler(this.chkJumpCRExport_CheckedChanged);
            // 
            // chkSelectionResults
            // 
            this.chkSelectionResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSelectionResults.AutoSize = true;
            this.chkSelectionResults.Location = new System.Drawing.Point(351, 100);
            this.chkSelectionResults.Name = "chkSelectionResults";
            this.chkSelectionResults.Size = new System.Drawing.Size(173, 17);
            this.chkSelectionResults.TabIndex = 65;
            this.chkSelectionResults.Text = "*.Export.Selection.Results.txt";
            this.chkSelectionResults.UseVisualStyleBackColor = true;
            this.chkSelectionResults.CheckedChanged += new System.EventHandler(this.chkSelectionResults_CheckedChanged);
            // 
            // chkFinalSelectedModel
            // 
            this.chkFinalSelectedModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkFinalSelectedModel.AutoSize = true;
            this.chkFinalSelectedModel.Location = new System.Drawing.Point(179, 171);
            this.chkFinalSelectedModel.Name = "chkFinalSelectedModel";
            this.chkFinalSelectedModel.Size = new System.Drawing.Size(193, 17);
            this.chkFinalSelectedModel.TabIndex = 68;
            this.chkFinalSelectedModel.Text = "*.Export.Final.Selected.Model.txt";
            this.chkFinalSelectedModel.UseVisualStyleBackColor = true;
            this.chkFinalSelectedModel.CheckedChanged += new System.EventHandler(this.chkFinalSelectedModel_CheckedChanged);
            // 
            // chkMADWD
            // 
            this.chkMADWD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMADWD.AutoSize = true;
            this.chkMADWD.Location = new System.Drawing.Point(351, 135);
            this.chkMADWD.Name = "chkMADWD";
            this.chkMADWD.Size = new System.Drawing.Size(170, 17);
            this.chkMADWD.TabIndex = 71;
            this.chkMADWD.Text = "*.Export.MADWD.Results.txt";
            this.chkMADWD.UseVisualStyleBackColor = true;
            this.chkMADWD.CheckedChanged += new System.EventHandler(this.chkMADWD_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 72;
            this.label2.Text = "Export Filename";
            // 
            // cmbGraphExt
            // 
            this.cmbGraphExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGraphExt.FormattingEnabled = true;
            this.cmbGraphExt.Items.AddRange(new object[] {
            ".bmp",
            ".jpg",
            ".png",
            ".tiff"});
            this.cmbGraphExt.Location = new System.Drawing.Point(105, 59);
            this.cmbGraphExt.Name = "cmbGraphExt";
            this.cmbGraphExt.Size = new System.Drawing.Size(52, 21);
            this.cmbGraphExt.TabIndex = 73;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(508, 510);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(102, 24);
            this.btnHelp.TabIndex = 74;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click_1);
            // 
            // tbcExport
            // 
            this.tbcExport.Controls.Add(this.tabGraphText);
            this.tbcExport.Controls.Add(this.tabExcel);
            this.tbcExport.Location = new System.Drawing.Point(0, 0);
            this.tbcExport.Name = "tbcExport";
            this.tbcExport.SelectedIndex = 0;
            this.tbcExport.Size = new System.Drawing.Size(635, 574);
            this.tbcExport.TabIndex = 75;
            // 
            // tabGraphText
            // 
            this.tabGraphText.BackColor = System.Drawing.SystemColors.Control;
            this.tabGraphText.Controls.Add(this.groupBox4);
            this.tabGraphText.Controls.Add(this.label2);
            this.tabGraphText.Controls.Add(this.btnHelp);
            this.tabGraphText.Controls.Add(this.gbxExportModels);
            this.tabGraphText.Controls.Add(this.gbxOutputByVars);
            this.tabGraphText.Controls.Add(this.gbxMissingCharacters);
            this.tabGraphText.Controls.Add(this.gbxLineDelimiter);
            this.tabGraphText.Controls.Add(this.gbxFieldDelimiter);
            this.tabGraphText.Controls.Add(this.chkRemoveJoinpointFlags);
            this.tabGraphText.Controls.Add(this.chkRemoveBestModelFlags);
            this.tabGraphText.Controls.Add(this.chkOuputModelsInSameColumn);
            this.tabGraphText.Controls.Add(this.gbxExportGraphs);
            this.tabGraphText.Controls.Add(this.chkOutputByGroupHeaders);
            this.tabGraphText.Controls.Add(this.btnOk);
            this.tabGraphText.Controls.Add(this.btnBrowse);
            this.tabGraphText.Controls.Add(this.btnCancel);
            this.tabGraphText.Controls.Add(this.edtExportFileName);
            this.tabGraphText.Controls.Add(this.btnSetDefaults);
            this.tabGraphText.Controls.Add(this.btnLoadDefaults);
            this.tabGraphText.Location = new System.Drawing.Point(4, 22);
            this.tabGraphText.Name = "tabGraphText";
            this.tabGraphText.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraphText.Size = new System.Drawing.Size(627, 548);
            this.tabGraphText.TabIndex = 0;
            this.tabGraphText.Text = "Graph and Text Export";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkRunSummary);
            this.groupBox4.Controls.Add(this.chkExportAll);
            this.groupBox4.Controls.Add(this.chkAPCExport);
            this.groupBox4.Controls.Add(this.chkModelEstimatesExport);
            this.groupBox4.Controls.Add(this.chkAAPCExport);
            this.groupBox4.Controls.Add(this.cmbGraphExt);
            this.groupBox4.Controls.Add(this.chkDataExport);
            this.groupBox4.Controls.Add(this.chkPermTestExport);
            this.groupBox4.Controls.Add(this.chkGraphExport);
            this.groupBox4.Controls.Add(this.chkMADWD);
            this.groupBox4.Controls.Add(this.chkComparisonExport);
            this.groupBox4.Controls.Add(this.chkJumpCRExport);
            this.groupBox4.Controls.Add(this.chkFinalSelectedModel);
            this.groupBox4.Controls.Add(this.chkSelectionResults);
            this.groupBox4.Location = new System.Drawing.Point(14, 61);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(599, 199);
            this.groupBox4.TabIndex = 75;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sections to Export";
            // 
            // chkRunSummary
            // 
            this.chkRunSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRunSummary.AutoSize = true;
            this.chkRunSummary.Location = new System.Drawing.Point(7, 171);
            this.chkRunSummary.Name = "chkRunSummary";
            this.chkRunSummary.Size = new System.Drawing.Size(156, 17);
            this.chkRunSummary.TabIndex = 74;
            this.chkRunSummary.Text = "*.Export.Run.Summary.txt";
            this.chkRunSummary.UseVisualStyleBackColor = true;
            // 
            // tabExcel
            // 
            this.tabExcel.BackColor = System.Drawing.SystemColors.Control;
            this.tabExcel.Controls.Add(this.btnHelpExcel);
            this.tabExcel.Controls.Add(this.btnBrowseExcel);
            this.tabExcel.Controls.Add(this.gbxSectionsToExport);
            this.tabExcel.Controls.Add(this.label3);
            this.tabExcel.Controls.Add(this.edtExcelFile);
            this.tabExcel.Controls.Add(this.btnLoadDefaultsExcel);
            this.tabExcel.Controls.Add(this.btnSetDefaultsExcel);
            this.tabExcel.Controls.Add(this.btnCancelExcel);
            this.tabExcel.Controls.Add(this.btnOKExcel);
            this.tabExcel.Controls.Add(this.chkOutputByGroupHeadersExcel);
            this.tabExcel.Controls.Add(this.chkOutputModelsInSameColumnExcel);
            this.tabExcel.Controls.Add(this.chkRemoveBestModelFlagsExcel);
            this.tabExcel.Controls.Add(this.chkRemoveJoinpointFlagsExcel);
            this.tabExcel.Controls.Add(this.gbxMissingCharactersExcel);
            this.tabExcel.Controls.Add(this.gbxOutputByVarsExcel);
            this.tabExcel.Controls.Add(this.gbxExportModelsExcel);
            this.tabExcel.Location = new System.Drawing.Point(4, 22);
            this.tabExcel.Name = "tabExcel";
            this.tabExcel.Padding = new System.Windows.Forms.Padding(3);
            this.tabExcel.Size = new System.Drawing.Size(627, 548);
            this.tabExcel.TabIndex = 1;
            this.tabExcel.Text = "Excel Export";
            // 
            // btnHelpExcel
            // 
            this.btnHelpExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelpExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnHelpExcel.Location = new System.Drawing.Point(508, 510);
            this.btnHelpExcel.Name = "btnHelpExcel";
            this.btnHelpExcel.Size = new System.Drawing.Size(102, 24);
            this.btnHelpExcel.TabIndex = 46;
            this.btnHelpExcel.Text = "Help";
            this.btnHelpExcel.UseVisualStyleBackColor = true;
            this.btnHelpExcel.Click += new System.EventHandler(this.btnHelpExcel_Click);
            // 
            // btnBrowseExcel
            // 
            this.btnBrowseExcel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowseExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnBrowseExcel.Location = new System.Drawing.Point(508, 34);
            this.btnBrowseExcel.Name = "btnBrowseExcel";
            this.btnBrowseExcel.Size = new System.Drawing.Size(102, 24);
            this.btnBrowseExcel.TabIndex = 35;
            this.btnBrowseExcel.Text = "Browse...";
            this.btnBrowseExcel.UseVisualStyleBackColor = true;
            this.btnBrowseExcel.Click += new System.EventHandler(this.btnBrowseExcel_Click);
            // 
            // gbxSectionsToExport
            // 
            this.gbxSectionsToExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gbxSectionsToExport.Controls.Add(this.chkMADWDResultsExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkSelectionResultsExportExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkJumpCRExportExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkComparisonExportExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkExportAllExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkPermTestExportExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkAAPCExportExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkAPCExportExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkModelEstimatesExportExcel);
            this.gbxSectionsToExport.Controls.Add(this.chkDataExportExcel);
            this.gbxSectionsToExport.Location = new System.Drawing.Point(14, 61);
            this.gbxSectionsToExport.Name = "gbxSectionsToExport";
            this.gbxSectionsToExport.Size = new System.Drawing.Size(599, 199);
            this.gbxSectionsToExport.TabIndex = 36;
            this.gbxSectionsToExport.TabStop = false;
            this.gbxSectionsToExport.Text = "Sections to Export";
            // 
            // chkMADWDResultsExcel
            // 
            this.chkMADWDResultsExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkMADWDResultsExcel.AutoSize = true;
            this.chkMADWDResultsExcel.Location = new System.Drawing.Point(351, 135);
            this.chkMADWDResultsExcel.Name = "chkMADWDResultsExcel";
            this.chkMADWDResultsExcel.Size = new System.Drawing.Size(110, 17);
            this.chkMADWDResultsExcel.TabIndex = 14;
            this.chkMADWDResultsExcel.Text = "MADWD Results";
            this.chkMADWDResultsExcel.UseVisualStyleBackColor = true;
            this.chkMADWDResultsExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkSelectionResultsExportExcel
            // 
            this.chkSelectionResultsExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSelectionResultsExportExcel.AutoSize = true;
            this.chkSelectionResultsExportExcel.Location = new System.Drawing.Point(351, 100);
            this.chkSelectionResultsExportExcel.Name = "chkSelectionResultsExportExcel";
            this.chkSelectionResultsExportExcel.Size = new System.Drawing.Size(113, 17);
            this.chkSelectionResultsExportExcel.TabIndex = 13;
            this.chkSelectionResultsExportExcel.Text = "Selection Results";
            this.chkSelectionResultsExportExcel.UseVisualStyleBackColor = true;
            this.chkSelectionResultsExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkJumpCRExportExcel
            // 
            this.chkJumpCRExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkJumpCRExportExcel.AutoSize = true;
            this.chkJumpCRExportExcel.Location = new System.Drawing.Point(179, 135);
            this.chkJumpCRExportExcel.Name = "chkJumpCRExportExcel";
            this.chkJumpCRExportExcel.Size = new System.Drawing.Size(89, 17);
            this.chkJumpCRExportExcel.TabIndex = 8;
            this.chkJumpCRExportExcel.Text = "Jump Model";
            this.chkJumpCRExportExcel.UseVisualStyleBackColor = true;
            this.chkJumpCRExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkComparisonExportExcel
            // 
            this.chkComparisonExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkComparisonExportExcel.AutoSize = true;
            this.chkComparisonExportExcel.Location = new System.Drawing.Point(7, 135);
            this.chkComparisonExportExcel.Name = "chkComparisonExportExcel";
            this.chkComparisonExportExcel.Size = new System.Drawing.Size(88, 17);
            this.chkComparisonExportExcel.TabIndex = 12;
            this.chkComparisonExportExcel.Text = "Comparison";
            this.chkComparisonExportExcel.UseVisualStyleBackColor = true;
            this.chkComparisonExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkExportAllExcel
            // 
            this.chkExportAllExcel.AutoSize = true;
            this.chkExportAllExcel.Location = new System.Drawing.Point(7, 27);
            this.chkExportAllExcel.Name = "chkExportAllExcel";
            this.chkExportAllExcel.Size = new System.Drawing.Size(75, 17);
            this.chkExportAllExcel.TabIndex = 5;
            this.chkExportAllExcel.Text = "Export All";
            this.chkExportAllExcel.UseVisualStyleBackColor = true;
            this.chkExportAllExcel.CheckedChanged += new System.EventHandler(this.chkExportAllExcel_CheckedChanged);
            // 
            // chkPermTestExportExcel
            // 
            this.chkPermTestExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPermTestExportExcel.AutoSize = true;
            this.chkPermTestExportExcel.Location = new System.Drawing.Point(179, 100);
            this.chkPermTestExportExcel.Name = "chkPermTestExportExcel";
            this.chkPermTestExportExcel.Size = new System.Drawing.Size(109, 17);
            this.chkPermTestExportExcel.TabIndex = 11;
            this.chkPermTestExportExcel.Text = "Model Selection";
            this.chkPermTestExportExcel.UseVisualStyleBackColor = true;
            this.chkPermTestExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkAAPCExportExcel
            // 
            this.chkAAPCExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAAPCExportExcel.AutoSize = true;
            this.chkAAPCExportExcel.Location = new System.Drawing.Point(351, 63);
            this.chkAAPCExportExcel.Name = "chkAAPCExportExcel";
            this.chkAAPCExportExcel.Size = new System.Drawing.Size(58, 17);
            this.chkAAPCExportExcel.TabIndex = 10;
            this.chkAAPCExportExcel.Text = "AAPCs";
            this.chkAAPCExportExcel.UseVisualStyleBackColor = true;
            this.chkAAPCExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkAPCExportExcel
            // 
            this.chkAPCExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAPCExportExcel.AutoSize = true;
            this.chkAPCExportExcel.Location = new System.Drawing.Point(179, 63);
            this.chkAPCExportExcel.Name = "chkAPCExportExcel";
            this.chkAPCExportExcel.Size = new System.Drawing.Size(51, 17);
            this.chkAPCExportExcel.TabIndex = 9;
            this.chkAPCExportExcel.Text = "APCs";
            this.chkAPCExportExcel.UseVisualStyleBackColor = true;
            this.chkAPCExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkModelEstimatesExportExcel
            // 
            this.chkModelEstimatesExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkModelEstimatesExportExcel.AutoSize = true;
            this.chkModelEstimatesExportExcel.Location = new System.Drawing.Point(7, 100);
            this.chkModelEstimatesExportExcel.Name = "chkModelEstimatesExportExcel";
            this.chkModelEstimatesExportExcel.Size = new System.Drawing.Size(110, 17);
            this.chkModelEstimatesExportExcel.TabIndex = 7;
            this.chkModelEstimatesExportExcel.Text = "Model Estimates";
            this.chkModelEstimatesExportExcel.UseVisualStyleBackColor = true;
            this.chkModelEstimatesExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // chkDataExportExcel
            // 
            this.chkDataExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDataExportExcel.AutoSize = true;
            this.chkDataExportExcel.Location = new System.Drawing.Point(7, 63);
            this.chkDataExportExcel.Name = "chkDataExportExcel";
            this.chkDataExportExcel.Size = new System.Drawing.Size(50, 17);
            this.chkDataExportExcel.TabIndex = 6;
            this.chkDataExportExcel.Text = "Data";
            this.chkDataExportExcel.UseVisualStyleBackColor = true;
            this.chkDataExportExcel.CheckedChanged += new System.EventHandler(this.chkDataExportExcel_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Export Filename";
            // 
            // edtExcelFile
            // 
            this.edtExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtExcelFile.Location = new System.Drawing.Point(136, 36);
            this.edtExcelFile.Name = "edtExcelFile";
            this.edtExcelFile.Size = new System.Drawing.Size(366, 22);
            this.edtExcelFile.TabIndex = 34;
            // 
            // btnLoadDefaultsExcel
            // 
            this.btnLoadDefaultsExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadDefaultsExcel.Enabled = false;
            this.btnLoadDefaultsExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnLoadDefaultsExcel.Location = new System.Drawing.Point(15, 510);
            this.btnLoadDefaultsExcel.Name = "btnLoadDefaultsExcel";
            this.btnLoadDefaultsExcel.Size = new System.Drawing.Size(102, 24);
            this.btnLoadDefaultsExcel.TabIndex = 44;
            this.btnLoadDefaultsExcel.Text = "Load Defaults";
            this.btnLoadDefaultsExcel.UseVisualStyleBackColor = true;
            this.btnLoadDefaultsExcel.Click += new System.EventHandler(this.btnLoadDefaultsExcel_Click);
            // 
            // btnSetDefaultsExcel
            // 
            this.btnSetDefaultsExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetDefaultsExcel.Enabled = false;
            this.btnSetDefaultsExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSetDefaultsExcel.Location = new System.Drawing.Point(123, 510);
            this.btnSetDefaultsExcel.Name = "btnSetDefaultsExcel";
            this.btnSetDefaultsExcel.Size = new System.Drawing.Size(102, 24);
            this.btnSetDefaultsExcel.TabIndex = 45;
            this.btnSetDefaultsExcel.Text = "Set As Default";
            this.btnSetDefaultsExcel.UseVisualStyleBackColor = true;
            this.btnSetDefaultsExcel.Click += new System.EventHandler(this.btnSetDefaultsExcel_Click);
            // 
            // btnCancelExcel
            // 
            this.btnCancelExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelExcel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCancelExcel.Location = new System.Drawing.Point(400, 510);
            this.btnCancelExcel.Name = "btnCancelExcel";
            this.btnCancelExcel.Size = new System.Drawing.Size(102, 24);
            this.btnCancelExcel.TabIndex = 48;
            this.btnCancelExcel.Text = "Cancel";
            this.btnCancelExcel.UseVisualStyleBackColor = true;
            // 
            // btnOKExcel
            // 
            this.btnOKExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOKExcel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnOKExcel.Location = new System.Drawing.Point(292, 510);
            this.btnOKExcel.Name = "btnOKExcel";
            this.btnOKExcel.Size = new System.Drawing.Size(102, 24);
            this.btnOKExcel.TabIndex = 47;
            this.btnOKExcel.Text = "&Ok";
            this.btnOKExcel.UseVisualStyleBackColor = true;
            this.btnOKExcel.Click += new System.EventHandler(this.btnOKExcel_Click);
            // 
            // chkOutputByGroupHeadersExcel
            // 
            this.chkOutputByGroupHeadersExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOutputByGroupHeadersExcel.AutoSize = true;
            this.chkOutputByGroupHeadersExcel.Location = new System.Drawing.Point(291, 467);
            this.chkOutputByGroupHeadersExcel.Name = "chkOutputByGroupHeadersExcel";
            this.chkOutputByGroupHeadersExcel.Size = new System.Drawing.Size(259, 17);
            this.chkOutputByGroupHeadersExcel.TabIndex = 43;
            this.chkOutputByGroupHeadersExcel.Text = "Output Variable Names Before Each By-Group";
            this.chkOutputByGroupHeadersExcel.UseVisualStyleBackColor = true;
            this.chkOutputByGroupHeadersExcel.CheckedChanged += new System.EventHandler(this.chkRemoveJoinpointFlagsExcel_CheckedChanged);
            // 
            // chkOutputModelsInSameColumnExcel
            // 
            this.chkOutputModelsInSameColumnExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOutputModelsInSameColumnExcel.AutoSize = true;
            this.chkOutputModelsInSameColumnExcel.Location = new System.Drawing.Point(291, 444);
            this.chkOutputModelsInSameColumnExcel.Name = "chkOutputModelsInSameColumnExcel";
            this.chkOutputModelsInSameColumnExcel.Size = new System.Drawing.Size(227, 17);
            this.chkOutputModelsInSameColumnExcel.TabIndex = 42;
            this.chkOutputModelsInSameColumnExcel.Text = "Output All Models in the Same Column";
            this.chkOutputModelsInSameColumnExcel.UseVisualStyleBackColor = true;
            this.chkOutputModelsInSameColumnExcel.CheckedChanged += new System.EventHandler(this.chkRemoveJoinpointFlagsExcel_CheckedChanged);
            // 
            // chkRemoveBestModelFlagsExcel
            // 
            this.chkRemoveBestModelFlagsExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRemoveBestModelFlagsExcel.AutoSize = true;
            this.chkRemoveBestModelFlagsExcel.Location = new System.Drawing.Point(15, 467);
            this.chkRemoveBestModelFlagsExcel.Name = "chkRemoveBestModelFlagsExcel";
            this.chkRemoveBestModelFlagsExcel.Size = new System.Drawing.Size(227, 17);
            this.chkRemoveBestModelFlagsExcel.TabIndex = 41;
            this.chkRemoveBestModelFlagsExcel.Text = "Remove Flags Marking the Best Models";
            this.chkRemoveBestModelFlagsExcel.UseVisualStyleBackColor = true;
            this.chkRemoveBestModelFlagsExcel.CheckedChanged += new System.EventHandler(this.chkRemoveJoinpointFlagsExcel_CheckedChanged);
            // 
            // chkRemoveJoinpointFlagsExcel
            // 
            this.chkRemoveJoinpointFlagsExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRemoveJoinpointFlagsExcel.AutoSize = true;
            this.chkRemoveJoinpointFlagsExcel.Location = new System.Drawing.Point(15, 444);
            this.chkRemoveJoinpointFlagsExcel.Name = "chkRemoveJoinpointFlagsExcel";
            this.chkRemoveJoinpointFlagsExcel.Size = new System.Drawing.Size(219, 17);
            this.chkRemoveJoinpointFlagsExcel.TabIndex = 40;
            this.chkRemoveJoinpointFlagsExcel.Text = "Remove Flags Marking the Joinpoints";
            this.chkRemoveJoinpointFlagsExcel.UseVisualStyleBackColor = true;
            this.chkRemoveJoinpointFlagsExcel.CheckedChanged += new System.EventHandler(this.chkRemoveJoinpointFlagsExcel_CheckedChanged);
            // 
            // gbxMissingCharactersExcel
            // 
            this.gbxMissingCharactersExcel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gbxMissingCharactersExcel.Controls.Add(this.rdoNAExcel);
            this.gbxMissingCharactersExcel.Controls.Add(this.rdoPeriodExcel);
            this.gbxMissingCharactersExcel.Controls.Add(this.rdoSpaceExcel);
            this.gbxMissingCharactersExcel.Location = new System.Drawing.Point(417, 266);
            this.gbxMissingCharactersExcel.Name = "gbxMissingCharactersExcel";
            this.gbxMissingCharactersExcel.Size = new System.Drawing.Size(196, 80);
            this.gbxMissingCharactersExcel.TabIndex = 39;
            this.gbxMissingCharactersExcel.TabStop = false;
            this.gbxMissingCharactersExcel.Text = "Missing Characters";
            // 
            // rdoNAExcel
            // 
            this.rdoNAExcel.AutoSize = true;
            this.rdoNAExcel.Location = new System.Drawing.Point(10, 57);
            this.rdoNAExcel.Name = "rdoNAExcel";
            this.rdoNAExcel.Size = new System.Drawing.Size(40, 17);
            this.rdoNAExcel.TabIndex = 23;
            this.rdoNAExcel.Text = "NA";
            this.rdoNAExcel.UseVisualStyleBackColor = true;
            this.rdoNAExcel.CheckedChanged += new System.EventHandler(this.rdoNAExcel_CheckedChanged);
            // 
            // rdoPeriodExcel
            // 
            this.rdoPeriodExcel.AutoSize = true;
            this.rdoPeriodExcel.Location = new System.Drawing.Point(10, 35);
            this.rdoPeriodExcel.Name = "rdoPeriodExcel";
            this.rdoPeriodExcel.Size = new System.Drawing.Size(58, 17);
            this.rdoPeriodExcel.TabIndex = 22;
            this.rdoPeriodExcel.Text = "Period";
            this.rdoPeriodExcel.UseVisualStyleBackColor = true;
            this.rdoPeriodExcel.CheckedChanged += new System.EventHandler(this.rdoPeriodExcel_CheckedChanged);
            // 
            // rdoSpaceExcel
            // 
            this.rdoSpaceExcel.AutoSize = true;
            this.rdoSpaceExcel.Checked = true;
            this.rdoSpaceExcel.Location = new System.Drawing.Point(10, 14);
            this.rdoSpaceExcel.Name = "rdoSpaceExcel";
            this.rdoSpaceExcel.Size = new System.Drawing.Size(55, 17);
            this.rdoSpaceExcel.TabIndex = 21;
            this.rdoSpaceExcel.TabStop = true;
            this.rdoSpaceExcel.Text = "Space";
            this.rdoSpaceExcel.UseVisualStyleBackColor = true;
            this.rdoSpaceExcel.CheckedChanged += new System.EventHandler(this.rdoSpaceExcel_CheckedChanged);
            // 
            // gbxOutputByVarsExcel
            // 
            this.gbxOutputByVarsExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gbxOutputByVarsExcel.Controls.Add(this.rdoLabelsNoQuotesExcel);
            this.gbxOutputByVarsExcel.Controls.Add(this.rdoLabelsQuotesExcel);
            this.gbxOutputByVarsExcel.Controls.Add(this.rdoNumRepExcel);
            this.gbxOutputByVarsExcel.Location = new System.Drawing.Point(14, 266);
            this.gbxOutputByVarsExcel.Name = "gbxOutputByVarsExcel";
            this.gbxOutputByVarsExcel.Size = new System.Drawing.Size(196, 80);
            this.gbxOutputByVarsExcel.TabIndex = 37;
            this.gbxOutputByVarsExcel.TabStop = false;
            this.gbxOutputByVarsExcel.Text = "Output By-Variables As";
            // 
            // rdoLabelsNoQuotesExcel
            // 
            this.rdoLabelsNoQuotesExcel.AutoSize = true;
            this.rdoLabelsNoQuotesExcel.Location = new System.Drawing.Point(7, 57);
            this.rdoLabelsNoQuotesExcel.Name = "rdoLabelsNoQuotesExcel";
            this.rdoLabelsNoQuotesExcel.Size = new System.Drawing.Size(143, 17);
            this.rdoLabelsNoQuotesExcel.TabIndex = 16;
            this.rdoLabelsNoQuotesExcel.Text = "Labels Without Quotes";
            this.rdoLabelsNoQuotesExcel.UseVisualStyleBackColor = true;
            this.rdoLabelsNoQuotesExcel.CheckedChanged += new System.EventHandler(this.rdoLabelsNoQuotesExcel_CheckedChanged);
            // 
            // rdoLabelsQuotesExcel
            // 
            this.rdoLabelsQuotesExcel.AutoSize = true;
            this.rdoLabelsQuotesExcel.Location = new System.Drawing.Point(7, 35);
            this.rdoLabelsQuotesExcel.Name = "rdoLabelsQuotesExcel";
            this.rdoLabelsQuotesExcel.Size = new System.Drawing.Size(159, 17);
            this.rdoLabelsQuotesExcel.TabIndex = 15;
            this.rdoLabelsQuotesExcel.Text = "Labels Enclosed in Quotes";
            this.rdoLabelsQuotesExcel.UseVisualStyleBackColor = true;
            this.rdoLabelsQuotesExcel.CheckedChanged += new System.EventHandler(this.rdoLabelsQuotesExcel_CheckedChanged);
            // 
            // rdoNumRepExcel
            // 
            this.rdoNumRepExcel.AutoSize = true;
            this.rdoNumRepExcel.Checked = true;
            this.rdoNumRepExcel.Location = new System.Drawing.Point(7, 14);
            this.rdoNumRepExcel.Name = "rdoNumRepExcel";
            this.rdoNumRepExcel.Size = new System.Drawing.Size(149, 17);
            this.rdoNumRepExcel.TabIndex = 14;
            this.rdoNumRepExcel.TabStop = true;
            this.rdoNumRepExcel.Text = "Numeric Representation";
            this.rdoNumRepExcel.UseVisualStyleBackColor = true;
            this.rdoNumRepExcel.CheckedChanged += new System.EventHandler(this.rdoNumRepExcel_CheckedChanged);
            // 
            // gbxExportModelsExcel
            // 
            this.gbxExportModelsExcel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gbxExportModelsExcel.Controls.Add(this.rdoBestFitOnlyExcel);
            this.gbxExportModelsExcel.Controls.Add(this.rdoAllExcel);
            this.gbxExportModelsExcel.Location = new System.Drawing.Point(216, 266);
            this.gbxExportModelsExcel.Name = "gbxExportModelsExcel";
            this.gbxExportModelsExcel.Size = new System.Drawing.Size(196, 80);
            this.gbxExportModelsExcel.TabIndex = 38;
            this.gbxExportModelsExcel.TabStop = false;
            this.gbxExportModelsExcel.Text = "Export Models";
            // 
            // rdoBestFitOnlyExcel
            // 
            this.rdoBestFitOnlyExcel.AutoSize = true;
            this.rdoBestFitOnlyExcel.Location = new System.Drawing.Point(10, 50);
            this.rdoBestFitOnlyExcel.Name = "rdoBestFitOnlyExcel";
            this.rdoBestFitOnlyExcel.Size = new System.Drawing.Size(159, 17);
            this.rdoBestFitOnlyExcel.TabIndex = 19;
            this.rdoBestFitOnlyExcel.Text = "Final Selected Model Only";
            this.rdoBestFitOnlyExcel.UseVisualStyleBackColor = true;
            this.rdoBestFitOnlyExcel.CheckedChanged += new System.EventHandler(this.rdoBestFitOnlyExcel_CheckedChanged);
            // 
            // rdoAllExcel
            // 
            this.rdoAllExcel.AutoSize = true;
            this.rdoAllExcel.Checked = true;
            this.rdoAllExcel.Location = new System.Drawing.Point(10, 19);
            this.rdoAllExcel.Name = "rdoAllExcel";
            this.rdoAllExcel.Size = new System.Drawing.Size(38, 17);
            this.rdoAllExcel.TabIndex = 18;
            this.rdoAllExcel.TabStop = true;
            this.rdoAllExcel.Text = "All";
            this.rdoAllExcel.UseVisualStyleBackColor = true;
            this.rdoAllExcel.CheckedChanged += new System.EventHandler(this.rdoAllExcel_CheckedChanged);
            // 
            // dlgExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 574);
            this.Controls.Add(this.tbcExport);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(511, 448);
            this.Name = "dlgExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.dlgExport_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.dlgExport_HelpRequested);
            this.gbxExportModels.ResumeLayout(false);
            this.gbxExportModels.PerformLayout();
            this.gbxOutputByVars.ResumeLayout(false);
            this.gbxOutputByVars.PerformLayout();
            this.gbxMissingCharacters.ResumeLayout(false);
            this.gbxMissingCharacters.PerformLayout();
            this.gbxLineDelimiter.ResumeLayout(false);
            this.gbxLineDelimiter.PerformLayout();
            this.gbxFieldDelimiter.ResumeLayout(false);
            this.gbxFieldDelimiter.PerformLayout();
            this.gbxExportGraphs.ResumeLayout(false);
            this.gbxExportGraphs.PerformLayout();
            this.tbcExport.ResumeLayout(false);
            this.tabGraphText.ResumeLayout(false);
            this.tabGraphText.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabExcel.ResumeLayout(false);
            this.tabExcel.PerformLayout();
            this.gbxSectionsToExport.ResumeLayout(false);
            this.gbxSectionsToExport.PerformLayout();
            this.gbxMissingCharactersExcel.ResumeLayout(false);
            this.gbxMissingCharactersExcel.PerformLayout();
            this.gbxOutputByVarsExcel.ResumeLayout(false);
            this.gbxOutputByVarsExcel.PerformLayout();
            this.gbxExportModelsExcel.ResumeLayout(false);
            this.gbxExportModelsExcel.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Section boxes only recompute the enable states and do not enable the default buttons,
		/// since the saved defaults hold format choices, not sections.
		/// </summary>
		private void chkDataExport_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}
		
		private void chkModelEstimatesExport_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}
		
		private void chkAPCExport_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}
		
		private void chkAAPCExport_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}
		
		private void chkPermTestExport_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}

		private void chkComparisonExport_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}

		private void rdoNumRep_CheckedChanged(object sender, System.EventArgs e)
		{
			// Every radio button in a group raises CheckedChanged, both the one being cleared and
			// the one being set. The Checked test makes sure only the newly selected button writes
			// the option value.
			if (rdoNumRep.Checked)
				geByVarFormat = DataExportOptions.ByVarFormat.eNumRep;

			EnableDefaultButtons();
		}

		/// <summary>
		/// The same checked-only write as rdoNumRep_CheckedChanged. The event raised for the button
		/// being cleared leaves geByVarFormat alone.
		/// </summary>
		private void rdoLabelsQuotes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoLabelsQuotes.Checked)
				geByVarFormat = DataExportOptions.ByVarFormat.eLabelsQuotes;

			EnableDefaultButtons();
		}

		private void rdoLabelsNoQuotes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoLabelsNoQuotes.Checked)
				geByVarFormat = DataExportOptions.ByVarFormat.eLabelsNoQuotes;

			EnableDefaultButtons();
		}

		/// <summary>
		/// The line delimiter group has two buttons, so on each switch exactly one of this pair
		/// writes geLineDelimiter.
		/// </summary>
		private void rdoDOSWin_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoDOSWin.Checked)
				geLineDelimiter = DataExportOptions.LineDelimiter.eDos;

			EnableDefaultButtons();
		}

		private void rdoUnix_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoUnix.Checked)
				geLineDelimiter = DataExportOptions.LineDelimiter.eUnix;

			EnableDefaultButtons();
		}

		/// <summary>
		/// CheckFieldDelimiter looks at rdoComma itself, not at geFieldDelimiter, when it warns
		/// about a ".csv" name.
		/// </summary>
		private void rdoTab_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoTab.Checked)
				geFieldDelimiter = DataExportOptions.FieldDelimiter.eTab;

			EnableDefaultButtons();
		}

		private void rdoComma_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoComma.Checked)
				geFieldDelimiter = DataExportOptions.FieldDelimiter.eComma;

			EnableDefaultButtons();
		}

		private void rdoSemiColon_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoSemiColon.Checked)
				geFieldDelimiter = DataExportOptions.FieldDelimiter.eSemiColon;

			EnableDefaultButtons();
		}

		private void rdoAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoAll.Checked)
				geModels = DataExportOptions.Models.eAll;

			// Changing the model choice can force "same column" on, so the enable states must be
			// recomputed before the default buttons are marked.
			RefreshControls();
			EnableDefaultButtons();
		}

		/// <summary>
		/// RefreshControls forces the same-column box on here. That change fires the box's own
		/// handler, which also enables the default buttons.
		/// </summary>
		private void rdoBestFitOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoBestFitOnly.Checked)
				geModels = DataExportOptions.Models.eBestFitOnly;

			RefreshControls();
			EnableDefaultButtons();
		}

		/// <summary>
		/// The silent setup ignores this choice and always writes a period.
		/// </summary>
		private void rdoSpace_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoSpace.Checked)
				geMissingString = DataExportOptions.MissingString.eSpace;

			EnableDefaultButtons();
		}

		private void rdoPeriod_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoPeriod.Checked)
				geMissingString = DataExportOptions.MissingString.ePeriod;

			EnableDefaultButtons();
		}

		private void rdoNA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoNA.Checked)
				geMissingString = DataExportOptions.MissingString.eNA;

			EnableDefaultButtons();
		}
		
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// File names are built before validation because CheckFilesExist, called from
			// IsExportValid, needs them.
			SetFileNames();

			if (IsExportValid()){
				// The options are copied into the native block only after validation passes, so a
				// rejected or cancelled dialog leaves the block as it was.
				SetExportOptions();

				geExportType = ExportType.eExportText;
				// btnOk has no DialogResult set in InitializeComponent, so the form closes only
				// when this line runs.
				this.DialogResult = DialogResult.OK;
			}
		}

		private void btnSetDefaults_Click(object sender, System.EventArgs e)
		{
			// Writes the current format choices under the "Export" key. Sections and the file name
			// are not stored.
			OnSetDefaults();
			// After saving or loading, the form matches the stored defaults, so both buttons stay
			// disabled until an option changes again.
			btnSetDefaults.Enabled = false;
			btnLoadDefaults.Enabled = false;

			GC.KeepAlive(this);
		}

		private void btnLoadDefaults_Click(object sender, System.EventArgs e)
		{
			// LoadDefaults sets controls whose handlers switch the default buttons back on. The
			// two lines after it turn them off again, so they must stay after the call.
			LoadDefaults(); 
			btnSetDefaults.Enabled = false;
			btnLoadDefaults.Enabled = false;

			GC.KeepAlive(this);
		}


		/// <summary>
		/// Refreshes so the Graphs option group is enabled only while the graph section is checked.
		/// </summary>
		private void chkExportGraph_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}

		private void chkExportAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking "Export All" leaves every section as it was. Sections that may be
			// disabled for this run are set to match their Enabled state, while the others are
			// always set. Each assignment fires that box's handler, which refreshes the dependent
			// controls.
			if (chkExportAll.Checked){
				chkDataExport.Checked = true;
				chkGraphExport.Checked = true;
				chkAPCExport.Checked = chkAPCExport.Enabled;
				chkAAPCExport.Checked = chkAAPCExport.Enabled;
				chkComparisonExport.Checked = chkComparisonExport.Enabled;
				chkJumpCRExport.Checked = chkJumpCRExport.Enabled;
				chkModelEstimatesExport.Checked = true; 
				chkPermTestExport.Checked = true;
				chkSelectionResults.Checked = chkSelectionResults.Enabled;
				// This box is checked outright. No Enabled setting in the form ties it to the run.
				chkFinalSelectedModel.Checked = true;
				chkMADWD.Checked = chkMADWD.Enabled;
			}
			
			GC.KeepAlive(this);
		}

		private void chkRemoveJoinpointFlags_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDefaultButtons();
		}

		private void chkRemoveBestModelFlags_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDefaultButtons();
		}

		private void chkOuputModelsInSameColumn_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDefaultButtons();
		}

		private void chkOutputByGroupHeaders_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDefaultButtons();
		}

		private void rdoDisplayedGraph_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoDisplayedGraph.Checked)
				geGraphExportOptions = DataExportOptions.GraphExportOptions.eDisplayedGraph;

			EnableDefaultButtons();
		}

		private void rdoBestFitGraphs_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoBestFitGraphs.Checked)
				geGraphExportOptions = DataExportOptions.GraphExportOptions.eBestFitModelOnly;

			EnableDefaultButtons();
		}

		private void rdoAllGraphs_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoAllGraphs.Checked)
				geGraphExportOptions = DataExportOptions.GraphExportOptions.eAllGraphs;

			EnableDefaultButtons();
		}

		private void chkJumpCRExport_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			OnHelpClick();
		}

		/// <summary>
		/// The size boxes are editable only while high resolution is on. Their text is still saved
		/// as a default and copied into the block when it is off.
		/// </summary>
		private void chkUseHighRes_CheckedChanged(object sender, System.EventArgs e)
		{
			edtHighResWidth.Enabled = chkUseHighRes.Checked;
			edtHighResHeight.Enabled = chkUseHighRes.Checked;

			EnableDefaultButtons();
		}

		private void chkSelectionResults_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}
		
		private void chkFinalSelectedModel_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}
		

		private void chkMADWD_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControls();
		}
	
		/// <summary>
		/// OnBrowseClick writes the chosen name back into the box itself. The section file names
		/// are rebuilt from it at Ok.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
            OnBrowseClick(edtExportFileName.Text);

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns true when no warning is needed or the user accepts it.
		/// </summary>
		private bool CheckFieldDelimiter()
		{
			string sMessage = null;
			bool bReturn = true;

			// The ".csv" match is case-sensitive, so a name ending in ".CSV" skips this warning.
			if ((edtExportFileName.Text.EndsWith(".csv")) && (! rdoComma.Checked)){
				sMessage = "The export files are comma seperated files, but you have not chosen 'Comma' for your field delimiter:\n\n";
				sMessage += "\nWould you like to continue with the export?";

				// Answering No rejects the export, and the dialog stays open.
				bReturn = (MessageBox.Show(sMessage, "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes);
			}

			GC.KeepAlive(this);
			return bReturn;
		}

		/// <summary>
		/// The title-bar help button, F1 and the page's Help button all open the same
		/// results-export help page.
		/// </summary>
		private void dlgExport_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Module1.LoadHelpPage(HelpPages.ExportResults);

			GC.KeepAlive(this);
		}

		private void dlgExport_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Module1.LoadHelpPage(HelpPages.ExportResults);

			GC.KeepAlive(this);
		}

		private void btnHelp_Click_1(object sender, System.EventArgs e)
		{
			Module1.LoadHelpPage(HelpPages.ExportResults);

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Any change to a format option makes the current settings differ from what was last saved
		/// or loaded, so saving and reloading defaults become available.
		/// </summary>
		private void EnableDefaultButtons(){
			btnLoadDefaults.Enabled = true;
			btnSetDefaults.Enabled = true;

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Recomputes every dependent enable state from the section boxes alone. It keeps no state
		/// of its own, so calling it more than once gives the same result.
		/// </summary>
		private void RefreshControls(){
			// The graph choices and high-resolution size apply only while the graph section is
			// checked.
			gbxExportGraphs.Enabled = chkGraphExport.Checked;
			// By-variable formatting applies to every text section except the run summary. The
			// line and field delimiter groups below also include the run summary, because it is
			// written as delimited text too.
			gbxOutputByVars.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkFinalSelectedModel.Checked || chkMADWD.Checked);
			gbxLineDelimiter.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkFinalSelectedModel.Checked || chkMADWD.Checked || chkRunSummary.Checked);
			gbxFieldDelimiter.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkFinalSelectedModel.Checked || chkMADWD.Checked || chkRunSummary.Checked);
			// The final selected model section is left out of the model, missing-character and
			// flag options, but it still enables the by-variable and delimiter groups above.
			gbxExportModels.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkMADWD.Checked);
			gbxMissingCharacters.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkMADWD.Checked);
			chkRemoveJoinpointFlags.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkMADWD.Checked);
			chkRemoveBestModelFlags.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkMADWD.Checked);
			// Putting all models in one column only matters for the data file when more than one
			// model is exported.
			chkOuputModelsInSameColumn.Enabled = (chkDataExport.Checked && rdoAll.Checked);
			chkOutputByGroupHeaders.Enabled = (chkDataExport.Checked || chkModelEstimatesExport.Checked ||
				chkAPCExport.Checked || chkAAPCExport.Checked || chkPermTestExport.Checked || chkComparisonExport.Checked || 
				chkJumpCRExport.Checked || chkSelectionResults.Checked || chkMADWD.Checked);
			
			// This repeats chkUseHighRes_CheckedChanged, so the size boxes are right even when
			// this runs without a change to that box, as it does in Init.
			edtHighResWidth.Enabled = chkUseHighRes.Checked;
			edtHighResHeight.Enabled = chkUseHighRes.Checked;
			
			// With a single model exported, the same-column layout is forced on even though the
			// box is disabled, so the stored flag stays consistent.
			if (rdoBestFitOnly.Checked){
				// If this changes the box, its handler fires and enables the default buttons. Init
				// disables them again afterwards.
				chkOuputModelsInSameColumn.Checked = true;
			}

			GC.KeepAlive(this);
		}
		
		private void btnBrowseExcel_Click(object sender, System.EventArgs e)
		{
			// The text box changes only when the browse dialog reports success, so a cancelled
			// browse keeps the previous name.
			if (OnBrowseClickExcel("Excel", edtExcelFile.Text)){
				edtExcelFile.Text = dlgSaveFile.FileName;
			}

			GC.KeepAlive(this);
		}
		private void chkExportAllExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unlike the text page, there is no graph or final selected model section here.
			if (chkExportAllExcel.Checked){
				chkDataExportExcel.Checked = true;
				chkAPCExportExcel.Checked = chkAPCExportExcel.Enabled;
				chkAAPCExportExcel.Checked = chkAAPCExportExcel.Enabled;
				chkComparisonExportExcel.Checked = chkComparisonExportExcel.Enabled;
				chkJumpCRExportExcel.Checked = chkJumpCRExportExcel.Enabled;
				chkModelEstimatesExportExcel.Checked = true; 
				chkPermTestExportExcel.Checked = true;
				chkSelectionResultsExportExcel.Checked = chkSelectionResultsExportExcel.Enabled; 
				chkMADWDResultsExcel.Checked = chkMADWDResultsExcel.Enabled; 
			}
			
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// All nine Excel section boxes share this handler. It only refreshes enable states, as on
		/// the text page.
		/// </summary>
		private void chkDataExportExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshControlsExcel();
		}
		//Here are the methods to change the MissingValues, ExportModels, and ByVarFormat when the excel button is checked

		private void rdoNumRepExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			// The same checked-only write as on the text page, but into the Excel copy of the
			// option.
			if (rdoNumRepExcel.Checked)
				geByVarFormatExcel = DataExportOptions.ByVarFormat.eNumRep;
			
			EnableDefaultButtonsExcel();
		}

		private void rdoLabelsQuotesExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoLabelsQuotesExcel.Checked)
				geByVarFormatExcel = DataExportOptions.ByVarFormat.eLabelsQuotes;
			
			EnableDefaultButtonsExcel();
		}

		private void rdoLabelsNoQuotesExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoLabelsNoQuotesExcel.Checked)
				geByVarFormatExcel = DataExportOptions.ByVarFormat.eLabelsNoQuotes;
			
			EnableDefaultButtonsExcel();
		}

		/// <summary>
		/// As on the text page, the model choice can force the same-column box on, so enable states
		/// are refreshed before the default buttons are enabled.
		/// </summary>
		private void rdoAllExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoAllExcel.Checked)
				geModelsExcel = DataExportOptions.Models.eAll;

			RefreshControlsExcel();
			EnableDefaultButtonsExcel();
		}

		private void rdoBestFitOnlyExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoBestFitOnlyExcel.Checked)
				geModelsExcel = DataExportOptions.Models.eBestFitOnly;

			RefreshControlsExcel();
			EnableDefaultButtonsExcel();
		}

		private void rdoSpaceExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoSpaceExcel.Checked)
				geMissingStringExcel = DataExportOptions.MissingString.eSpace;

			EnableDefaultButtonsExcel();
		}

		private void rdoPeriodExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoPeriodExcel.Checked)
				geMissingStringExcel = DataExportOptions.MissingString.ePeriod;

			EnableDefaultButtonsExcel();
		}

		private void rdoNAExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoNAExcel.Checked)
				geMissingStringExcel = DataExportOptions.MissingString.eNA;

			EnableDefaultButtonsExcel();
		}

		/// <summary>
		/// All four Excel flag and layout boxes share this handler. It only enables the default
		/// buttons, since their values are read directly when Ok is pressed.
		/// </summary>
		private void chkRemoveJoinpointFlagsExcel_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDefaultButtonsExcel();
		}
		
		private void btnHelpExcel_Click(object sender, System.EventArgs e)
		{
			OnHelpClickExcel();
		}

		/// <summary>
		/// The same order as the text page. The buttons are disabled after loading, because the
		/// handlers that the load fires turn them on.
		/// </summary>
		private void btnLoadDefaultsExcel_Click(object sender, System.EventArgs e)
		{
			LoadDefaultsExcel(); 
			btnSetDefaultsExcel.Enabled = false;
			btnLoadDefaultsExcel.Enabled = false;

			GC.KeepAlive(this);
		}

		private void btnSetDefaultsExcel_Click(object sender, System.EventArgs e)
		{
			OnSetDefaultsExcel();
			btnSetDefaultsExcel.Enabled = false;
			btnLoadDefaultsExcel.Enabled = false;

			GC.KeepAlive(this);
		}

		private void EnableDefaultButtonsExcel(){
			btnLoadDefaultsExcel.Enabled = true;
			btnSetDefaultsExcel.Enabled = true;

			GC.KeepAlive(this);
		}

		private void RefreshControlsExcel(){
			// This mirrors RefreshControls for the Excel page. There are no delimiter or graph
			// groups, because a workbook needs neither.
			gbxOutputByVarsExcel.Enabled = (chkDataExportExcel.Checked || chkModelEstimatesExportExcel.Checked ||
				chkAPCExportExcel.Checked || chkAAPCExportExcel.Checked || chkPermTestExportExcel.Checked || chkComparisonExportExcel.Checked || 
				chkJumpCRExportExcel.Checked || chkSelectionResultsExportExcel.Checked || chkMADWDResultsExcel.Checked);
			gbxExportModelsExcel.Enabled = (chkDataExportExcel.Checked || chkModelEstimatesExportExcel.Checked ||
				chkAPCExportExcel.Checked || chkAAPCExportExcel.Checked || chkPermTestExportExcel.Checked || chkComparisonExportExcel.Checked || 
				chkJumpCRExportExcel.Checked || chkSelectionResultsExportExcel.Checked || chkMADWDResultsExcel.Checked);
			gbxMissingCharactersExcel.Enabled = (chkDataExportExcel.Checked || chkModelEstimatesExportExcel.Checked ||
				chkAPCExportExcel.Checked || chkAAPCExportExcel.Checked || chkPermTestExportExcel.Checked || chkComparisonExportExcel.Checked || 
				chkJumpCRExportExcel.Checked || chkSelectionResultsExportExcel.Checked || chkMADWDResultsExcel.Checked);
			chkRemoveJoinpointFlagsExcel.Enabled = (chkDataExportExcel.Checked || chkModelEstimatesExportExcel.Checked ||
				chkAPCExportExcel.Checked || chkAAPCExportExcel.Checked || chkPermTestExportExcel.Checked || chkComparisonExportExcel.Checked || 
				chkJumpCRExportExcel.Checked || chkSelectionResultsExportExcel.Checked || chkMADWDResultsExcel.Checked);
			chkRemoveBestModelFlagsExcel.Enabled = (chkDataExportExcel.Checked || chkModelEstimatesExportExcel.Checked ||
				chkAPCExportExcel.Checked || chkAAPCExportExcel.Checked || chkPermTestExportExcel.Checked || chkComparisonExportExcel.Checked || 
				chkJumpCRExportExcel.Checked || chkSelectionResultsExportExcel.Checked || chkMADWDResultsExcel.Checked);
			// The same rule as the text page: the same-column layout is offered only for the data
			// section when all models are exported.
			chkOutputModelsInSameColumnExcel.Enabled = (chkDataExportExcel.Checked && rdoAllExcel.Checked);
			chkOutputByGroupHeadersExcel.Enabled = (chkDataExportExcel.Checked || chkModelEstimatesExportExcel.Checked ||
				chkAPCExportExcel.Checked || chkAAPCExportExcel.Checked || chkPermTestExportExcel.Checked || chkComparisonExportExcel.Checked || 
				chkJumpCRExportExcel.Checked || chkSelectionResultsExportExcel.Checked || chkMADWDResultsExcel.Checked);
			if (rdoBestFitOnlyExcel.Checked){
				chkOutputModelsInSameColumnExcel.Checked = true;
			}
			
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets up the text and graph page for one output: the options block, the export name
		/// (the output file's name without its extension), the interval's names, the sections
		/// this run can produce, the section of the tab in view, and the saved defaults.
		/// </summary>
		private unsafe void Init(JpString* sOutputFilename, bool bIsTempFile, int iActiveTab, double dFontFactor,
			bool bLogLinear, bool bComparison, int iJumpType, bool bDontAllowAllGraphExport,
			bool bSelectionResults, bool bMADWDEnabled, JpString* sIntervalName)
		{
			// Copies the output path into a managed string before any path handling.
			string sOutput = new string(Module1.JpStringData(sOutputFilename));

			// One native block per dialog. It is allocated here, released only in Dispose, and
			// every options setter below writes through this pointer.
			gExportOptions = (DataExportOptions*)Module1.calloc(1u, (uint)sizeof(DataExportOptions));
			// GetFullPath resolves a relative path against the current directory. For example,
			// C:\work\model.jpo gives the base C:\work\model, and the box shows C:\work\model.txt.
			gsDefaultExportName = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sOutput)), Path.GetFileNameWithoutExtension(sOutput));
			edtExportFileName.Text = gsDefaultExportName + ".txt";

			// The interval's initial letter names its percent changes: "apc" gives the APC and
			// AAPC sections, a quarterly interval "qpc" the QPC and AQPC ones.
			gsIntervalName = sIntervalName == null ? "" : new string(Module1.JpStringData(sIntervalName));
			// With no interval name the stem falls back to "apc". Only the first character counts,
			// so "Quarter" and "q" both give "qpc".
			gsIntervalPC = (gsIntervalName.Length > 0 ? gsIntervalName.Substring(0, 1).ToLower() : "a") + "pc";
			SetIntervalNames();

			// Sections this run cannot produce are disabled. Export All and the silent setup copy
			// Enabled into Checked, so these lines also limit what those select.
			chkComparisonExport.Enabled = bComparison;
			chkJumpCRExport.Enabled = iJumpType != 0;
			chkSelectionResults.Enabled = bSelectionResults;
			chkMADWD.Enabled = bMADWDEnabled;
			chkAAPCExport.Enabled = bLogLinear;
			// Disabling both leaves Displayed Graph as the only graph choice. LoadDefaults falls
			// back to it when a saved choice is disabled.
			rdoAllGraphs.Enabled = !bDontAllowAllGraphExport;
			rdoBestFitGraphs.Enabled = !bDontAllowAllGraphExport;
			// Selects ".bmp" so that SetFileNames has an image extension before any defaults load.
			cmbGraphExt.SelectedIndex = 0;

			// Pre-checks the section that matches the caller's active tab. A value outside 0 to 5
			// checks nothing, and the APC and comparison boxes follow their Enabled state.
			switch (iActiveTab)
			{
				case 0: chkGraphExport.Checked = true; break;
				case 1: chkDataExport.Checked = true; break;
				case 2: chkModelEstimatesExport.Checked = true; break;
				case 3: chkAPCExport.Checked = chkAPCExport.Enabled; break;
				case 4: chkPermTestExport.Checked = true; break;
				case 5: chkComparisonExport.Checked = chkComparisonExport.Enabled; break;
			}

			// The option values follow the controls' designer state until a change or the
			// saved defaults move them.
			geModels = rdoAll.Checked ? DataExportOptions.Models.eAll : DataExportOptions.Models.eBestFitOnly;
			geByVarFormat = rdoNumRep.Checked ? DataExportOptions.ByVarFormat.eNumRep : rdoLabelsQuotes.Checked ? DataExportOptions.ByVarFormat.eLabelsQuotes : DataExportOptions.ByVarFormat.eLabelsNoQuotes;
			geMissingString = rdoSpace.Checked ? DataExportOptions.MissingString.eSpace : rdoPeriod.Checked ? DataExportOptions.MissingString.ePeriod : DataExportOptions.MissingString.eNA;
			geLineDelimiter = rdoUnix.Checked ? DataExportOptions.LineDelimiter.eUnix : DataExportOptions.LineDelimiter.eDos;
			geFieldDelimiter = rdoComma.Checked ? DataExportOptions.FieldDelimiter.eComma : rdoSemiColon.Checked ? DataExportOptions.FieldDelimiter.eSemiColon : DataExportOptions.FieldDelimiter.eTab;
			geGraphExportOptions = rdoAllGraphs.Checked ? DataExportOptions.GraphExportOptions.eAllGraphs : rdoBestFitGraphs.Checked ? DataExportOptions.GraphExportOptions.eBestFitModelOnly : DataExportOptions.GraphExportOptions.eDisplayedGraph;
			geExportType = ExportType.eExportText;

			// Runs after the ge* fields are seeded, because each stored value falls back to the
			// current field when it is missing.
			if (jpInterface.HasDefaults(DEFAULTS_TEXT))
			{
				LoadDefaults();
			}
			// Runs whether or not defaults exist, so the pre-checked section enables its option
			// groups.
			RefreshControls();
			// Pre-checking a section and loading defaults fire handlers that enable these buttons.
			// They are cleared last, so a fresh dialog shows them disabled.
			btnSetDefaults.Enabled = false;
			btnLoadDefaults.Enabled = false;
			// Builds the names now, so GetExportFilename has values before Ok is ever pressed.
			SetFileNames();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// The Excel page: its workbook name and the sections this run can produce. The page is
		/// removed by the constructor right after this, so only its state is set up.
		/// </summary>
		private unsafe void InitExcel(JpString* sOutputFilename, bool bIsTempFile, int iActiveTab, double dFontFactor,
			bool bLogLinear, bool bComparison, int iJumpType, bool bSelectionResults, bool bMADWDEnabled)
		{
			gsDefaultExportNameExcel = gsDefaultExportName + ".xlsx";
			edtExcelFile.Text = gsDefaultExportNameExcel;
			chkComparisonExportExcel.Enabled = bComparison;
			chkJumpCRExportExcel.Enabled = iJumpType != 0;
			chkSelectionResultsExportExcel.Enabled = bSelectionResults;
			chkMADWDResultsExcel.Enabled = bMADWDEnabled;
			chkAAPCExportExcel.Enabled = bLogLinear;
			// These are seeded from the Excel page's own starting radio states before any defaults
			// load, just as Init does for the text page.
			geModelsExcel = rdoAllExcel.Checked ? DataExportOptions.Models.eAll : DataExportOptions.Models.eBestFitOnly;
			geByVarFormatExcel = rdoNumRepExcel.Checked ? DataExportOptions.ByVarFormat.eNumRep : rdoLabelsQuotesExcel.Checked ? DataExportOptions.ByVarFormat.eLabelsQuotes : DataExportOptions.ByVarFormat.eLabelsNoQuotes;
			geMissingStringExcel = rdoSpaceExcel.Checked ? DataExportOptions.MissingString.eSpace : rdoPeriodExcel.Checked ? DataExportOptions.MissingString.ePeriod : DataExportOptions.MissingString.eNA;
			if (jpInterface.HasDefaults(DEFAULTS_EXCEL))
			{
				LoadDefaultsExcel();
			}
			RefreshControlsExcel();
			btnSetDefaultsExcel.Enabled = false;
			btnLoadDefaultsExcel.Enabled = false;

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds every section's file name from the export name: its folder and name without
		/// extension, then ".Export.&lt;section&gt;", then the export name's extension (".txt"
		/// when it has none); the graph takes the chosen image extension.
		/// </summary>
		private void SetFileNames()
		{
			// Trim drops surrounding spaces typed into the box, so they do not end up in the
			// section file names.
			string sName = edtExportFileName.Text.Trim();
			string sBase;

			// For C:\work\model.csv this is ".csv", and every text section's name then ends in
			// ".csv".
			gsExt = Path.GetExtension(sName);
			if (gsExt.Length == 0)
			{
				gsExt = ".txt";
			}
			// The base drops the real extension length, not gsExt's. For example, C:\work\model
			// has no extension, stays whole, and gives C:\work\model.Export.Data.txt.
			sBase = sName.Substring(0, sName.Length - Path.GetExtension(sName).Length);
			// SelectedIndex is -1 only when nothing is selected. Init sets it to 0, and loaded
			// defaults set a stored index.
			gsGraphExt = cmbGraphExt.SelectedIndex >= 0 ? cmbGraphExt.SelectedItem.ToString() : ".bmp";

			gsDataFileName = sBase + ".Export.Data" + gsExt;
			gsModelEstimatesFileName = sBase + ".Export.Model.Estimates" + gsExt;
			// With the stem "apc", this gives base + ".Export.APC.txt" and the next line base +
			// ".Export.AAPC.txt". With "qpc" they become ".Export.QPC" and ".Export.AQPC".
			gsAPCFileName = sBase + ".Export." + gsIntervalPC.ToUpper() + gsExt;
			gsAAPCFileName = sBase + ".Export.A" + gsIntervalPC.ToUpper() + gsExt;
			gsModelSelectionFileName = sBase + ".Export.Model.Selection" + gsExt;
			gsSelectionResultsFileName = sBase + ".Export.Selection.Results" + gsExt;
			gsComparisonFileName = sBase + ".Export.Comparison" + gsExt;
			gsAAPCComparisonFileName = sBase + ".Export.A" + gsIntervalPC.ToUpper() + ".Comparison" + gsExt;
			gsJumpModelFileName = sBase + ".Export.Jump.Model" + gsExt;
			gsMADWDFileName = sBase + ".Export.MADWD.Results" + gsExt;
			gsFinalSelectedModelFileName = sBase + ".Export.Final.Selected.Model" + gsExt;
			gsRunSummaryFileName = sBase + ".Export.Run.Summary" + gsExt;
			// The graph ignores gsExt, so with ".png" chosen, C:\work\model.csv gives
			// C:\work\model.Export.Graph.png.
			gsGraphFileName = sBase + ".Export.Graph" + gsGraphExt;

			GC.KeepAlive(this);
		}

		/// <summary>
		/// The export's folder must exist. Files of the chosen sections that already exist are
		/// listed, and the export goes on only if the user agrees to replace them.
		/// </summary>
		private bool CheckFilesExist()
		{
			bool bReturn = true;
			// The folder comes from the box text. Every section name starts with the same base, so
			// they all land in this folder.
			string sFolder = Path.GetDirectoryName(Path.GetFullPath(edtExportFileName.Text.Trim()));
			System.Collections.Generic.List<string> lstExisting = new System.Collections.Generic.List<string>();

			if (!Directory.Exists(sFolder))
			{
				MessageBox.Show("The folder \"" + sFolder + "\" does not exist. Please choose an existing folder for the export files.", "Warning", MessageBoxButtons.OK);
				bReturn = false;
			}
			else
			{
				// Only checked sections count. The file of an unchecked section can already exist
				// without a prompt.
				AddIfExists(lstExisting, chkDataExport, gsDataFileName);
				AddIfExists(lstExisting, chkModelEstimatesExport, gsModelEstimatesFileName);
				AddIfExists(lstExisting, chkAPCExport, gsAPCFileName);
				AddIfExists(lstExisting, chkAAPCExport, gsAAPCFileName);
				AddIfExists(lstExisting, chkPermTestExport, gsModelSelectionFileName);
				AddIfExists(lstExisting, chkSelectionResults, gsSelectionResultsFileName);
				AddIfExists(lstExisting, chkComparisonExport, gsComparisonFileName);
				AddIfExists(lstExisting, chkJumpCRExport, gsJumpModelFileName);
				AddIfExists(lstExisting, chkMADWD, gsMADWDFileName);
				AddIfExists(lstExisting, chkFinalSelectedModel, gsFinalSelectedModelFileName);
				AddIfExists(lstExisting, chkRunSummary, gsRunSummaryFileName);
				AddIfExists(lstExisting, chkGraphExport, gsGraphFileName);
				if (lstExisting.Count > 0)
				{
					// Answering No stops the export and keeps the dialog open. Nothing here
					// deletes the listed files.
					bReturn = MessageBox.Show("The following files already exist:\n\n" + string.Join("\n", lstExisting.ToArray()) + "\n\nDo you want to replace them?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes;
				}
			}

			GC.KeepAlive(this);
			return bReturn;
		}

		/// <summary>
		/// File.Exists is false for a directory with that name and for a path it cannot check, so
		/// neither is listed.
		/// </summary>
		private static void AddIfExists(System.Collections.Generic.List<string> lstExisting, CheckBox chkSection, string sFileName)
		{
			if (chkSection.Checked && File.Exists(sFileName))
			{
				lstExisting.Add(sFileName);
			}
		}

		private void OnBrowseClick(string sFileName)
		{
			// No overwrite prompt here, because the chosen name only serves as a base.
			// CheckFilesExist asks about the per-section files at Ok.
			dlgSaveFile.OverwritePrompt = false;
			// The box text is split into name and folder so the dialog opens where the current
			// name points.
			dlgSaveFile.FileName = Path.GetFileName(sFileName);
			dlgSaveFile.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(sFileName));
			// Index 2 is the CSV filter and 1 the text filter, matching the order of the filter
			// string set in InitializeComponent.
			dlgSaveFile.FilterIndex = sFileName.EndsWith(".csv") ? 2 : 1;
			if (dlgSaveFile.ShowDialog(this) == DialogResult.OK)
			{
				edtExportFileName.Text = dlgSaveFile.FileName;
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// The same save dialog, for a workbook; true when the user chose a file (the caller
		/// reads it from the dialog). The text filter is put back afterwards.
		/// </summary>
		private bool OnBrowseClickExcel(string sType, string sFileName)
		{
			bool bReturn;
			string sFilter = dlgSaveFile.Filter;

			dlgSaveFile.Filter = sType + " Workbook (*.xlsx)|*.xlsx|" + sType + " 97-2003 Workbook (*.xls)|*.xls";
			// Index 1 selects the .xlsx workbook filter.
			dlgSaveFile.FilterIndex = 1;
			// Unlike the text browse, the save dialog itself asks before replacing an existing
			// workbook.
			dlgSaveFile.OverwritePrompt = true;
			dlgSaveFile.FileName = Path.GetFileName(sFileName);
			dlgSaveFile.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(sFileName));
			bReturn = dlgSaveFile.ShowDialog(this) == DialogResult.OK;
			dlgSaveFile.Filter = sFilter;

			GC.KeepAlive(this);
			return bReturn;
		}

		private void OnHelpClick()
		{
			Module1.LoadHelpPage(HelpPages.ExportResults);
		}

		/// <summary>
		/// The Excel page has its own help page, separate from the one for text and graph export.
		/// </summary>
		private void OnHelpClickExcel()
		{
			Module1.LoadHelpPage(HelpPages.ExportToExcel);
		}

		/// <summary>
		/// Separate keys for the two pages' saved defaults. The same value names, such as "Models"
		/// and "ByVarFormat", are stored under each key, so one page never overwrites the other's.
		/// </summary>
		private const string DEFAULTS_TEXT = "Export";
		private const string DEFAULTS_EXCEL = "ExportExcel";

		/// <summary>
		/// Saves the page's format choices (not the sections or the file name) as the defaults.
		/// </summary>
		private void OnSetDefaults()
		{
			// Enum values are stored as ints, so reordering an enum in DataExportOptions changes
			// what the stored defaults mean.
			jpInterface.SetDefault(DEFAULTS_TEXT, "Models", (int)geModels);
			jpInterface.SetDefault(DEFAULTS_TEXT, "ByVarFormat", (int)geByVarFormat);
			jpInterface.SetDefault(DEFAULTS_TEXT, "MissingString", (int)geMissingString);
			jpInterface.SetDefault(DEFAULTS_TEXT, "LineDelimiter", (int)geLineDelimiter);
			jpInterface.SetDefault(DEFAULTS_TEXT, "FieldDelimiter", (int)geFieldDelimiter);
			jpInterface.SetDefault(DEFAULTS_TEXT, "GraphExport", (int)geGraphExportOptions);
			// Stored as an index into cmbGraphExt's item list.
			jpInterface.SetDefault(DEFAULTS_TEXT, "GraphExt", cmbGraphExt.SelectedIndex);
			jpInterface.SetDefault(DEFAULTS_TEXT, "RemoveJoinpointFlags", chkRemoveJoinpointFlags.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_TEXT, "RemoveBestModelFlags", chkRemoveBestModelFlags.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_TEXT, "ModelsInSameColumn", chkOuputModelsInSameColumn.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_TEXT, "ByGroupHeaders", chkOutputByGroupHeaders.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_TEXT, "UseHighRes", chkUseHighRes.Checked ? 1 : 0);
			// The sizes are stored as raw text. Validation happens only at Ok, so a size that
			// would fail there can still be saved and reloaded.
			jpInterface.SetDefault(DEFAULTS_TEXT, "HighResWidth", edtHighResWidth.Text);
			jpInterface.SetDefault(DEFAULTS_TEXT, "HighResHeight", edtHighResHeight.Text);
		}

		/// <summary>
		/// Puts the saved format choices on the controls; each control's handler updates the
		/// option it stands for. A choice never saved keeps the control as it is.
		/// </summary>
		private void LoadDefaults()
		{
			int iValue;

			// The current field is the fallback, so a missing value sets the buttons to the choice
			// already in force.
			iValue = jpInterface.GetDefault(DEFAULTS_TEXT, "Models", (int)geModels);
			rdoAll.Checked = iValue == (int)DataExportOptions.Models.eAll;
			rdoBestFitOnly.Checked = iValue == (int)DataExportOptions.Models.eBestFitOnly;
			iValue = jpInterface.GetDefault(DEFAULTS_TEXT, "ByVarFormat", (int)geByVarFormat);
			rdoNumRep.Checked = iValue == (int)DataExportOptions.ByVarFormat.eNumRep;
			rdoLabelsQuotes.Checked = iValue == (int)DataExportOptions.ByVarFormat.eLabelsQuotes;
			rdoLabelsNoQuotes.Checked = iValue == (int)DataExportOptions.ByVarFormat.eLabelsNoQuotes;
			iValue = jpInterface.GetDefault(DEFAULTS_TEXT, "MissingString", (int)geMissingString);
			rdoSpace.Checked = iValue == (int)DataExportOptions.MissingString.eSpace;
			rdoPeriod.Checked = iValue == (int)DataExportOptions.MissingString.ePeriod;
			rdoNA.Checked = iValue == (int)DataExportOptions.MissingString.eNA;
			iValue = jpInterface.GetDefault(DEFAULTS_TEXT, "LineDelimiter", (int)geLineDelimiter);
			rdoDOSWin.Checked = iValue == (int)DataExportOptions.LineDelimiter.eDos;
			rdoUnix.Checked = iValue == (int)DataExportOptions.LineDelimiter.eUnix;
			iValue = jpInterface.GetDefault(DEFAULTS_TEXT, "FieldDelimiter", (int)geFieldDelimiter);
			rdoTab.Checked = iValue == (int)DataExportOptions.FieldDelimiter.eTab;
			rdoComma.Checked = iValue == (int)DataExportOptions.FieldDelimiter.eComma;
			rdoSemiColon.Checked = iValue == (int)DataExportOptions.FieldDelimiter.eSemiColon;
			iValue = jpInterface.GetDefault(DEFAULTS_TEXT, "GraphExport", (int)geGraphExportOptions);
			rdoDisplayedGraph.Checked = iValue == (int)DataExportOptions.GraphExportOptions.eDisplayedGraph;
			// A saved best-fit or all-graphs choice is dropped when that button is disabled for
			// this run. The next lines then fall back to Displayed Graph.
			rdoBestFitGraphs.Checked = iValue == (int)DataExportOptions.GraphExportOptions.eBestFitModelOnly && rdoBestFitGraphs.Enabled;
			rdoAllGraphs.Checked = iValue == (int)DataExportOptions.GraphExportOptions.eAllGraphs && rdoAllGraphs.Enabled;
			if (!rdoBestFitGraphs.Checked && !rdoAllGraphs.Checked)
			{
				rdoDisplayedGraph.Checked = true;
			}
			// When the value is missing, the current index stays, or 0 if nothing is selected.
			cmbGraphExt.SelectedIndex = jpInterface.GetDefault(DEFAULTS_TEXT, "GraphExt", Math.Max(cmbGraphExt.SelectedIndex, 0));
			chkRemoveJoinpointFlags.Checked = jpInterface.GetDefault(DEFAULTS_TEXT, "RemoveJoinpointFlags", chkRemoveJoinpointFlags.Checked ? 1 : 0) != 0;
			chkRemoveBestModelFlags.Checked = jpInterface.GetDefault(DEFAULTS_TEXT, "RemoveBestModelFlags", chkRemoveBestModelFlags.Checked ? 1 : 0) != 0;
			chkOuputModelsInSameColumn.Checked = jpInterface.GetDefault(DEFAULTS_TEXT, "ModelsInSameColumn", chkOuputModelsInSameColumn.Checked ? 1 : 0) != 0;
			chkOutputByGroupHeaders.Checked = jpInterface.GetDefault(DEFAULTS_TEXT, "ByGroupHeaders", chkOutputByGroupHeaders.Checked ? 1 : 0) != 0;
			chkUseHighRes.Checked = jpInterface.GetDefault(DEFAULTS_TEXT, "UseHighRes", chkUseHighRes.Checked ? 1 : 0) != 0;
			// The string overload keeps the current text when no size was saved.
			edtHighResWidth.Text = jpInterface.GetDefault(DEFAULTS_TEXT, "HighResWidth", edtHighResWidth.Text);
			edtHighResHeight.Text = jpInterface.GetDefault(DEFAULTS_TEXT, "HighResHeight", edtHighResHeight.Text);
			// Runs again because loading can change the model choice, and with it the same-column
			// rule.
			RefreshControls();
		}

		private void OnSetDefaultsExcel()
		{
			jpInterface.SetDefault(DEFAULTS_EXCEL, "Models", (int)geModelsExcel);
			jpInterface.SetDefault(DEFAULTS_EXCEL, "ByVarFormat", (int)geByVarFormatExcel);
			jpInterface.SetDefault(DEFAULTS_EXCEL, "MissingString", (int)geMissingStringExcel);
			jpInterface.SetDefault(DEFAULTS_EXCEL, "RemoveJoinpointFlags", chkRemoveJoinpointFlagsExcel.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_EXCEL, "RemoveBestModelFlags", chkRemoveBestModelFlagsExcel.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_EXCEL, "ModelsInSameColumn", chkOutputModelsInSameColumnExcel.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_EXCEL, "ByGroupHeaders", chkOutputByGroupHeadersExcel.Checked ? 1 : 0);
		}

		private void LoadDefaultsExcel()
		{
			int iValue;

			// The same pattern as LoadDefaults, under the Excel key, for the options the Excel
			// page has.
			iValue = jpInterface.GetDefault(DEFAULTS_EXCEL, "Models", (int)geModelsExcel);
			rdoAllExcel.Checked = iValue == (int)DataExportOptions.Models.eAll;
			rdoBestFitOnlyExcel.Checked = iValue == (int)DataExportOptions.Models.eBestFitOnly;
			iValue = jpInterface.GetDefault(DEFAULTS_EXCEL, "ByVarFormat", (int)geByVarFormatExcel);
			rdoNumRepExcel.Checked = iValue == (int)DataExportOptions.ByVarFormat.eNumRep;
			rdoLabelsQuotesExcel.Checked = iValue == (int)DataExportOptions.ByVarFormat.eLabelsQuotes;
			rdoLabelsNoQuotesExcel.Checked = iValue == (int)DataExportOptions.ByVarFormat.eLabelsNoQuotes;
			iValue = jpInterface.GetDefault(DEFAULTS_EXCEL, "MissingString", (int)geMissingStringExcel);
			rdoSpaceExcel.Checked = iValue == (int)DataExportOptions.MissingString.eSpace;
			rdoPeriodExcel.Checked = iValue == (int)DataExportOptions.MissingString.ePeriod;
			rdoNAExcel.Checked = iValue == (int)DataExportOptions.MissingString.eNA;
			chkRemoveJoinpointFlagsExcel.Checked = jpInterface.GetDefault(DEFAULTS_EXCEL, "RemoveJoinpointFlags", chkRemoveJoinpointFlagsExcel.Checked ? 1 : 0) != 0;
			chkRemoveBestModelFlagsExcel.Checked = jpInterface.GetDefault(DEFAULTS_EXCEL, "RemoveBestModelFlags", chkRemoveBestModelFlagsExcel.Checked ? 1 : 0) != 0;
			chkOutputModelsInSameColumnExcel.Checked = jpInterface.GetDefault(DEFAULTS_EXCEL, "ModelsInSameColumn", chkOutputModelsInSameColumnExcel.Checked ? 1 : 0) != 0;
			chkOutputByGroupHeadersExcel.Checked = jpInterface.GetDefault(DEFAULTS_EXCEL, "ByGroupHeaders", chkOutputByGroupHeadersExcel.Checked ? 1 : 0) != 0;
			RefreshControlsExcel();
		}

		private unsafe void SetExportOptions()
		{			
			// Copies the ge* fields and the flag boxes into the native block. Flags are copied
			// even when their box is disabled, so a checked but disabled box still reaches the
			// block.
			gExportOptions->eByVarFormat = geByVarFormat;
			gExportOptions->eModels = geModels;
			gExportOptions->eLineDelimiter = geLineDelimiter;
			gExportOptions->eMissingString = geMissingString;
			gExportOptions->eFieldDelimiter = geFieldDelimiter;
			gExportOptions->eGraphExportOptions = geGraphExportOptions;
			gExportOptions->bOutputByGroupHeaders = chkOutputByGroupHeaders.Checked;
			gExportOptions->bRemoveJoinpointFlags = chkRemoveJoinpointFlags.Checked;
			gExportOptions->bOutputAllModelsInSameColumn = chkOuputModelsInSameColumn.Checked;
			gExportOptions->bRemoveBestModelFlags = chkRemoveBestModelFlags.Checked;
			gExportOptions->bUseHighResGraph = chkUseHighRes.Checked;
			// atoi turns non-numeric text into 0. IsExportValid rejects values below 1 only when
			// high resolution is on, so with it off a 0 can be stored here.
			gExportOptions->iResWidth = Module1.atoi(Module1.StringToChars(edtHighResWidth.Text));
			gExportOptions->iResHeight = Module1.atoi(Module1.StringToChars(edtHighResHeight.Text));

			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Only the options that apply to a workbook are written. The delimiter, graph and
		/// resolution fields keep whatever values the block already held.
		/// </summary>
		private unsafe void SetExportOptionsExcel()
		{
			gExportOptions->eByVarFormat = geByVarFormatExcel;
			gExportOptions->eModels = geModelsExcel;
			gExportOptions->eMissingString = geMissingStringExcel;

			gExportOptions->bOutputByGroupHeaders = chkOutputByGroupHeadersExcel.Checked;
			gExportOptions->bRemoveJoinpointFlags = chkRemoveJoinpointFlagsExcel.Checked;
			gExportOptions->bOutputAllModelsInSameColumn = chkOutputModelsInSameColumnExcel.Checked;
			gExportOptions->bRemoveBestModelFlags = chkRemoveBestModelFlagsExcel.Checked;

			GC.KeepAlive(this);
		}
		
		private void SetIntervalNames()
		{
			// Builds the text-page labels from the interval name. The "A" prefix marks the average
			// version; for example, a value of "pc" gives "*.Export.PCs" and "*.Export.APCs".
			chkAPCExport.Text = "*.Export." + gsIntervalPC.ToUpper() + "s";
			chkAAPCExport.Text = "*.Export.A" + gsIntervalPC.ToUpper() + "s";
			
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Runs the checks in order and stops at the first failure. Each failure shows its own
		/// message, so the caller only needs the bool.
		/// </summary>
		private unsafe bool IsExportValid(){
			bool bReturn;	//and of all
			string sMessage = null;	//The message to display to the user if the export is not valid.
			sMessage = null;

			bReturn = true;

			// The delimiter check runs first. Declining its warning stops all further checks, so
			// no second message appears.
			bReturn = CheckFieldDelimiter();

			if (bReturn){
				// Export All is not in this list. It only checks other boxes, so the selection is
				// judged by the section boxes alone.
				if (! (chkDataExport.Checked) && ! (chkGraphExport.Checked) && ! (chkAPCExport.Checked) &&
					! (chkAAPCExport.Checked) && ! (chkComparisonExport.Checked) && ! (chkJumpCRExport.Checked) && ! (chkModelEstimatesExport.Checked)
					&& ! (chkPermTestExport.Checked) && ! (chkSelectionResults.Checked) && 
					! (chkFinalSelectedModel.Checked) && (! chkMADWD.Checked) && (!chkRunSummary.Checked)) {
					sMessage = "You must have at least one export option selected.";
					MessageBox.Show(sMessage, "Warning", MessageBoxButtons.OK );
					bReturn = false;
				}else{
					// The sizes are checked only with high resolution on. For example, 2100 x 1500
					// passes, while "abc" or 10001 in either box fails.
					if(chkUseHighRes.Checked){
						// Width and height must each be from 1 to 10000 after atoi conversion.
						// Text that is empty or not a number counts as 0 and is rejected.
						if((Module1.atoi(Module1.StringToChars(edtHighResWidth.Text)) < 1) ||
							(Module1.atoi(Module1.StringToChars(edtHighResHeight.Text)) < 1) ||
							(Module1.atoi(Module1.StringToChars(edtHighResWidth.Text)) > 10000) ||
							(Module1.atoi(Module1.StringToChars(edtHighResHeight.Text)) > 10000)){
                            sMessage = "High Resolution Graphs must have a width and height greater than zero and less " +
                                "than or equal to 10000.";
							MessageBox.Show(sMessage, "Warning", MessageBoxButtons.OK );
							bReturn = false;
						}
					}
					if (bReturn){
						// Checking for existing files is the last step and runs only once every
						// other check has passed.
						bReturn = CheckFilesExist();
					}
				}
			}

			return bReturn;
		}

		//Check to see if the Excel Export is valid. IsExportValidExcel is called when Excel Export is performed. 
		private bool IsExportValidExcel(){
			bool bReturn;	//and of all
			string sMessage;	//The message to display to the user if the export is not valid.
			sMessage = null;

			bReturn = true;

			// Excel availability is checked before the section selection, so a missing Excel
			// install is the only message shown.
			if(! Module1.IsExcelInstalled()){
				sMessage = "You must have Excel (Office 2013 or later) installed on your machine to perform this action.";
				MessageBox.Show(sMessage, "Warning", MessageBoxButtons.OK );
				bReturn = false;
			}else if (! (chkExportAllExcel.Checked) && ! (chkDataExportExcel.Checked) && ! (chkAPCExportExcel.Checked) &&
				! (chkAAPCExportExcel.Checked) && ! (chkComparisonExportExcel.Checked) && ! (chkModelEstimatesExportExcel.Checked) 
				&& ! (chkPermTestExportExcel.Checked) && ! (chkSelectionResultsExportExcel.Checked) && ! (chkJumpCRExportExcel.Checked) &&
				! (chkMADWDResultsExcel.Checked)) {
				sMessage = "You must have at least one export option selected.";
				MessageBox.Show(sMessage, "Warning", MessageBoxButtons.OK );
				bReturn = false;
			}

			GC.KeepAlive(this);
			return bReturn;
		}

		/// <summary>
		/// Unlike the text Ok, this path rebuilds no file names and runs no folder or existing-file
		/// check before closing.
		/// </summary>
		private void btnOKExcel_Click(object sender, System.EventArgs e)
		{
			if (IsExportValidExcel()){
				// Only the Excel format fields are written. The text page's choices never reach
				// the block on this path.
				SetExportOptionsExcel();
				// The export type tells the caller which set of getters and which file name (the
				// Excel name or the per-section text names) to read after the dialog closes.
				geExportType = ExportType.eExportExcel;
				DialogResult = DialogResult.OK;
			}
		}
	}
}

namespace joinpoint_MS
{
    /// <summary>
    /// Names which page's Ok closed the dialog. btnOk_Click or btnOKExcel_Click sets it, and the
    /// caller reads it through GetExportType.
    /// </summary>
    public enum ExportType
    {
        eExportText,
        eExportExcel
    }

    /// <summary>
    /// The keys for GetExportFilename. Each value maps to one name built by SetFileNames, and the
    /// dialog switches on the names, not on their order.
    /// </summary>
    public enum ExportFiles
    {
        eDataFile,
        eModelEstimatesFile,
        eAPCFile,
        eAAPCFile,
        /// <summary>
        /// Maps to the model selection file, ".Export.Model.Selection".
        /// </summary>
        ePermTestFile,
        eComparisonFile,
        /// <summary>
        /// No checkbox is tied to this file. Its name is built alongside the comparison file, using
        /// the A&lt;PC&gt; stem.
        /// </summary>
        eAAPCComparisonFile,
        eJumpCRFile,
        eFinalSelectedModelFile,
        eSelectionResultsFile,
        eMADWDFile,
        eRunSummaryFile,
        eGraphFile
    }
}
