/*
 * Lets the user pick a matrix file (delimited text, gzip-compressed text, or an Excel workbook),
 * previews its cells in a grid and accepts it only when it is numeric and square with one row and
 * column per observation. Showing the form runs Init, which either loads the previous file or
 * opens the file browser. LoadMatrixFile guesses the delimiter and sets the controls, and
 * PreviewMatrix then reads the cells, detects headers, fills the grid and sets gbMatrixFileValid,
 * which OnOKClick checks. gbSkipPreview stops control events from previewing while settings are
 * changed in code. ReadMatrix reads a file into numbers outside the dialog, using the same reading
 * and header-detection helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace joinpoint_MS;

public partial class dlgVarianceCovarianceMatrix : Form
{
	private Button btnOk;

	private Button btnCancel;

	private Container components;

	/// <summary>
	/// Supplies the grid's row and column header labels, and its count fixes how many rows and
	/// columns the matrix needs.
	/// </summary>
	private List<string> gvsIndependentValues;

	private unsafe jpSession* gpSession;

	private string gsFilename;

	/// <summary>
	/// Held as sbyte and cast back to char in ReadCells. Each of the four delimiters is ASCII, so
	/// the round trip keeps its value.
	/// </summary>
	private sbyte gcDelimiter;

	private int giNumObs;

	/// <summary>
	/// While true, PreviewMatrix returns at once and OnDelimiterChange records the delimiter
	/// without previewing. It is set around changes made in code, so that a half-set state never
	/// triggers a preview.
	/// </summary>
	private bool gbSkipPreview;

	private GroupBox gbxDelimiters;

	private RadioButton rdoSpace;

	private RadioButton rdoSemiColon;

	private RadioButton rdoComma;

	private RadioButton rdoTab;

	private DataGridView dgvPreviewMatrix;

	private TextBox edtVarCovarMatrix;

	private Label lblMatrixFile;

	private Button btnBrowseGWM;

	private OpenFileDialog dlgOpenFile;

	private Button btnHelp;

	private Label lblNumObsLabel;

	private Label lblNumRowsLabel;

	private Label lblNumColsLabel;

	private Label lblNumRows;

	private Label lblNumObs;

	private Label lblNumCols;

	private bool gbShown;

	private CheckBox chkHasColumnHeaders;

	private CheckBox chkHasRowHeaders;

	private DataGridViewTextBoxColumn Column1;

	/// <summary>
	/// Written only by PreviewMatrix. It stays false until a preview passes the checks, and
	/// OnOKClick will not close the dialog while it is false.
	/// </summary>
	private bool gbMatrixFileValid;

	/// <summary>
	/// Set by LoadMatrixFile and cleared by the next PreviewMatrix, so header detection runs once
	/// per chosen file and later checkbox changes by the user stand.
	/// </summary>
	private bool gbDetectHeaders;

	public unsafe dlgVarianceCovarianceMatrix(jpSession* pSession, string sFilename, List<string> vsIndependentValues)
	{
		gpSession = pSession;
		// This flag stays false if anything below throws, so the finally block disposes the
		// half-built form before the exception leaves the constructor.
		bool bSucceeded = false;
		try
		{
			InitializeComponent();
			gsFilename = sFilename;
			gvsIndependentValues = vsIndependentValues;
			// A null list throws here, and that also takes the failure path above.
			giNumObs = vsIndependentValues.Count;
			// This must follow InitializeComponent, which sets its own title that this line
			// replaces.
			Text = "" + new string(Module1.VARIANCE_COVARIANCE_MATRIX_NAME) + " Preview";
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

	/// <summary>
	/// This can return an empty string, because Init clears the name when the file is missing and
	/// the user then cancels the browser.
	/// </summary>
	public string GetMatrixFilename()
	{
		return gsFilename;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeComponents();
			}
			finally
			{
				// This runs even when disposing the components throws, so the base form is always
				// released.
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	private void DisposeComponents()
	{
		if (components != null)
		{
			Container container = components;
			if (container != null)
			{
				((IDisposable)container).Dispose();
			}
		}
	}

	private void AdjustColumnWidths()
	{
		// Every column is sized to fit its contents, then all are fixed to the widest one. For
		// example, widths 40, 62 and 55 all become 62. With no columns, both loops are skipped.
		int iMaxWidth = -1;
		int iCol = 0;
		while (iCol < dgvPreviewMatrix.ColumnCount)
		{
			dgvPreviewMatrix.Columns[iCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			if (dgvPreviewMatrix.Columns[iCol].Width > iMaxWidth)
			{
				iMaxWidth = dgvPreviewMatrix.Columns[iCol].Width;
			}
			iCol++;
		}
		int iSetCol = 0;
		while (iSetCol < dgvPreviewMatrix.ColumnCount)
		{
			// Auto-sizing must be switched off first, or the grid would override the width
			// assigned on the next line.
			dgvPreviewMatrix.Columns[iSetCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dgvPreviewMatrix.Columns[iSetCol].Width = iMaxWidth;
			iSetCol++;
		}
	}

	/// <summary>
	/// Column1 only fills the grid at design time. The first preview clears all columns and builds
	/// them from the file.
	/// </summary>
	private void InitializeComponent()
	{
		DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
		btnOk = new Button();
		btnCancel = new Button();
		gbxDelimiters = new GroupBox();
		rdoSpace = new RadioButton();
		rdoSemiColon = new RadioButton();
		rdoComma = new RadioButton();
		rdoTab = new RadioButton();
		dgvPreviewMatrix = new DataGridView();
		Column1 = new DataGridViewTextBoxColumn();
		edtVarCovarMatrix = new TextBox();
		lblMatrixFile = new Label();
		btnBrowseGWM = new Button();
		dlgOpenFile = new OpenFileDialog();
		btnHelp = new Button();
		lblNumObsLabel = new Label();
		lblNumRowsLabel = new Label();
		lblNumColsLabel = new Label();
		lblNumRows = new Label();
		lblNumObs = new Label();
		lblNumCols = new Label();
		chkHasColumnHeaders = new CheckBox();
		chkHasRowHeaders = new CheckBox();
		gbxDelimiters.SuspendLayout();
		((ISupportInitialize)dgvPreviewMatrix).BeginInit();
		SuspendLayout();
		btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		btnOk.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		btnOk.Location = new Point(517, 439);
		btnOk.Name = "btnOk";
		btnOk.Size = new Size(102, 24);
		btnOk.TabIndex = 0;
		btnOk.Text = "&OK";
		btnOk.UseVisualStyleBackColor = true;
		btnOk.Click += new EventHandler(btnOk_Click);
		btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		btnCancel.Location = new Point(625, 439);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(102, 24);
		btnCancel.TabIndex = 1;
		btnCancel.Text = "&Cancel";
		btnCancel.UseVisualStyleBackColor = true;
		gbxDelimiters.Controls.Add(rdoSpace);
		gbxDelimiters.Controls.Add(rdoSemiColon);
		gbxDelimiters.Controls.Add(rdoComma);
		gbxDelimiters.Controls.Add(rdoTab);
		gbxDelimiters.Location = new Point(671, 35);
		gbxDelimiters.Name = "gbxDelimiters";
		gbxDelimiters.Size = new Size(164, 62);
		gbxDelimiters.TabIndex = 23;
		gbxDelimiters.TabStop = false;
		gbxDelimiters.Text = "Delimiters";
		rdoSpace.AutoSize = true;
		rdoSpace.Location = new Point(80, 37);
		rdoSpace.Name = "rdoSpace";
		rdoSpace.Size = new Size(55, 17);
		rdoSpace.TabIndex = 60;
		rdoSpace.Text = "Space";
		rdoSpace.UseVisualStyleBackColor = true;
		rdoSpace.CheckedChanged += new EventHandler(rdoSpace_CheckedChanged);
		rdoSemiColon.AutoSize = true;
		rdoSemiColon.Location = new Point(80, 14);
		rdoSemiColon.Name = "rdoSemiColon";
		rdoSemiColon.Size = new Size(82, 17);
		rdoSemiColon.TabIndex = 40;
		rdoSemiColon.Text = "Semi-colon";
		rdoSemiColon.UseVisualStyleBackColor = true;
		rdoSemiColon.CheckedChanged += new EventHandler(rdoSemiColon_CheckedChanged);
		rdoComma.AutoSize = true;
		rdoComma.Location = new Point(11, 37);
		rdoComma.Name = "rdoComma";
		rdoComma.Size = new Size(63, 17);
		rdoComma.TabIndex = 50;
		rdoComma.Text = "Comma";
		rdoComma.UseVisualStyleBackColor = true;
		rdoComma.CheckedChanged += new EventHandler(rdoComma_CheckedChanged);
		rdoTab.AutoSize = true;
		rdoTab.Location = new Point(11, 15);
		rdoTab.Name = "rdoTab";
		rdoTab.Size = new Size(43, 17);
		rdoTab.TabIndex = 30;
		rdoTab.Text = "Tab";
		rdoTab.UseVisualStyleBackColor = true;
		rdoTab.CheckedChanged += new EventHandler(rdoTab_CheckedChanged);
		dgvPreviewMatrix.AllowUserToAddRows = false;
		dgvPreviewMatrix.AllowUserToDeleteRows = false;
		dgvPreviewMatrix.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		dgvPreviewMatrix.BackgroundColor = Color.White;
		dgvPreviewMatrix.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
		columnHeadersStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
		columnHeadersStyle.BackColor = SystemColors.Control;
		columnHeadersStyle.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
		columnHeadersStyle.ForeColor = SystemColors.WindowText;
		columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
		columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
		columnHeadersStyle.WrapMode = DataGridViewTriState.True;
		dgvPreviewMatrix.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
		dgvPreviewMatrix.ColumnHeadersHeight = 34;
		dgvPreviewMatrix.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		dgvPreviewMatrix.Columns.AddRange(new DataGridViewColumn[1] { Column1 });
		dgvPreviewMatrix.Location = new Point(12, 105);
		dgvPreviewMatrix.Name = "dgvPreviewMatrix";
		dgvPreviewMatrix.ReadOnly = true;
		rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		rowHeadersStyle.BackColor = SystemColors.InactiveCaption;
		rowHeadersStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		rowHeadersStyle.ForeColor = SystemColors.WindowText;
		rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
		rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
		rowHeadersStyle.WrapMode = DataGridViewTriState.True;
		dgvPreviewMatrix.RowHeadersDefaultCellStyle = rowHeadersStyle;
		dgvPreviewMatrix.RowHeadersWidth = 80;
		dgvPreviewMatrix.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dgvPreviewMatrix.RowsDefaultCellStyle = rowsStyle;
		// 18, not 16: Mono draws no cell text in a row lower than its font needs.
		dgvPreviewMatrix.RowTemplate.Height = 18;
		dgvPreviewMatrix.RowTemplate.Resizable = DataGridViewTriState.False;
		dgvPreviewMatrix.SelectionMode = DataGridViewSelectionMode.CellSelect;
		dgvPreviewMatrix.Size = new Size(823, 319);
		dgvPreviewMatrix.TabIndex = 102;
		Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		Column1.HeaderText = "Column1";
		Column1.Name = "Column1";
		Column1.ReadOnly = true;
		Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
		Column1.Width = 62;
		edtVarCovarMatrix.Location = new Point(79, 13);
		edtVarCovarMatrix.Name = "edtVarCovarMatrix";
		edtVarCovarMatrix.ReadOnly = true;
		edtVarCovarMatrix.Size = new Size(646, 22);
		edtVarCovarMatrix.TabIndex = 326;
		lblMatrixFile.AutoSize = true;
		lblMatrixFile.Location = new Point(12, 17);
		lblMatrixFile.Name = "lblMatrixFile";
		lblMatrixFile.Size = new Size(60, 13);
		lblMatrixFile.TabIndex = 325;
		lblMatrixFile.Text = "Matrix File";
		btnBrowseGWM.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		btnBrowseGWM.Location = new Point(733, 12);
		btnBrowseGWM.Name = "btnBrowseGWM";
		btnBrowseGWM.Size = new Size(102, 24);
		btnBrowseGWM.TabIndex = 324;
		btnBrowseGWM.Text = "&Browse...";
		btnBrowseGWM.UseVisualStyleBackColor = true;
		btnBrowseGWM.Click += new EventHandler(btnBrowseGWM_Click);
		dlgOpenFile.Filter = "Matrix Files (*.csv, *.gz, *.txt, *.xlsx, *.xls)|*.csv; *.gz; *.txt; *.xlsx; *.xls;";
		dlgOpenFile.Title = "Open Variance-Covariance Matrix File";
		btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		btnHelp.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		btnHelp.Location = new Point(733, 439);
		btnHelp.Name = "btnHelp";
		btnHelp.Size = new Size(102, 24);
		btnHelp.TabIndex = 327;
		btnHelp.Text = "&Help";
		btnHelp.UseVisualStyleBackColor = true;
		btnHelp.Click += new EventHandler(btnHelp_Click);
		lblNumObsLabel.AutoSize = true;
		lblNumObsLabel.Location = new Point(12, 53);
		lblNumObsLabel.Name = "lblNumObsLabel";
		lblNumObsLabel.Size = new Size(136, 13);
		lblNumObsLabel.TabIndex = 328;
		lblNumObsLabel.Text = "Number of Observations:";
		lblNumRowsLabel.AutoSize = true;
		lblNumRowsLabel.Location = new Point(12, 71);
		lblNumRowsLabel.Name = "lblNumRowsLabel";
		lblNumRowsLabel.Size = new Size(96, 13);
		lblNumRowsLabel.TabIndex = 329;
		lblNumRowsLabel.Text = "Number of Rows:";
		lblNumColsLabel.AutoSize = true;
		lblNumColsLabel.Location = new Point(13, 89);
		lblNumColsLabel.Name = "lblNumColsLabel";
		lblNumColsLabel.Size = new Size(113, 13);
		lblNumColsLabel.TabIndex = 330;
		lblNumColsLabel.Text = "Number of Columns:";
		lblNumRows.AutoSize = true;
		lblNumRows.Location = new Point(142, 71);
		lblNumRows.Name = "lblNumRows";
		lblNumRows.Size = new Size(0, 13);
		lblNumRows.TabIndex = 331;
		lblNumObs.AutoSize = true;
		lblNumObs.Location = new Point(142, 53);
		lblNumObs.Name = "lblNumObs";
		lblNumObs.Size = new Size(0, 13);
		lblNumObs.TabIndex = 332;
		lblNumCols.AutoSize = true;
		lblNumCols.Location = new Point(142, 89);
		lblNumCols.Name = "lblNumCols";
		lblNumCols.Size = new Size(0, 13);
		lblNumCols.TabIndex = 333;
		chkHasColumnHeaders.AutoSize = true;
		chkHasColumnHeaders.Location = new Point(490, 53);
		chkHasColumnHeaders.Name = "chkHasColumnHeaders";
		chkHasColumnHeaders.Size = new Size(176, 17);
		chkHasColumnHeaders.TabIndex = 334;
		chkHasColumnHeaders.Text = "File contains column headers";
		chkHasColumnHeaders.UseVisualStyleBackColor = true;
		chkHasColumnHeaders.Visible = false;
		chkHasColumnHeaders.CheckedChanged += new EventHandler(chkHasColumnHeaders_CheckedChanged);
		chkHasRowHeaders.AutoSize = true;
		chkHasRowHeaders.Location = new Point(490, 73);
		chkHasRowHeaders.Name = "chkHasRowHeaders";
		chkHasRowHeaders.Size = new Size(158, 17);
		chkHasRowHeaders.TabIndex = 335;
		chkHasRowHeaders.Text = "File contains row headers";
		chkHasRowHeaders.UseVisualStyleBackColor = true;
		chkHasRowHeaders.Visible = false;
		chkHasRowHeaders.CheckedChanged += new EventHandler(chkHasRowHeaders_CheckedChanged);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(847, 475);
		Controls.Add(chkHasRowHeaders);
		Controls.Add(chkHasColumnHeaders);
		Controls.Add(lblNumCols);
		Controls.Add(lblNumObs);
		Controls.Add(lblNumRows);
		Controls.Add(lblNumColsLabel);
		Controls.Add(lblNumRowsLabel);
		Controls.Add(lblNumObsLabel);
		Controls.Add(btnHelp);
		Controls.Add(edtVarCovarMatrix);
		Controls.Add(lblMatrixFile);
		Controls.Add(btnBrowseGWM);
		Controls.Add(dgvPreviewMatrix);
		Controls.Add(gbxDelimiters);
		Controls.Add(btnCancel);
		Controls.Add(btnOk);
		Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "dlgVarianceCovarianceMatrix";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Variance-Covariance Matrix Preview";
		Shown += new EventHandler(dlgVarianceCovarianceMatrix_Shown);
		gbxDelimiters.ResumeLayout(false);
		gbxDelimiters.PerformLayout();
		((ISupportInitialize)dgvPreviewMatrix).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Shows the file chosen before, with the delimiter its extension or first line suggests,
	/// or asks for a file when there is none yet.
	/// </summary>
	private void Init()
	{
		lblNumObs.Text = giNumObs.ToString();
		// If the browser is then cancelled, the grid stays empty and gbMatrixFileValid stays
		// false, so OK only shows the warning.
		if (string.IsNullOrEmpty(gsFilename) || !File.Exists(gsFilename))
		{
			gsFilename = "";
			OnBrowseClick();
			return;
		}
		LoadMatrixFile();
	}

	/// <summary>
	/// Takes the file, picks its delimiter and previews it.
	/// </summary>
	private void LoadMatrixFile()
	{
		edtVarCovarMatrix.Text = gsFilename;
		bool bExcel = IsExcelFile(gsFilename);
		// Excel cells come from the worksheet, so the delimiter radios are disabled and left
		// unchanged.
		gbxDelimiters.Enabled = !bExcel;
		// Both the checkbox resets and the radio change below raise events. The flag makes each
		// event skip its preview, so that exactly one preview runs at the end with the new
		// settings.
		gbSkipPreview = true;
		chkHasColumnHeaders.Checked = false;
		chkHasRowHeaders.Checked = false;
		if (!bExcel)
		{
			char cDelimiter = DelimiterOf(gsFilename);
			if (cDelimiter == ',')
				rdoComma.Checked = true;
			else if (cDelimiter == '\t')
				rdoTab.Checked = true;
			else if (cDelimiter == ';')
				rdoSemiColon.Checked = true;
			else
				rdoSpace.Checked = true;
		}
		// Called directly because no radio changes for Excel files, and re-checking a radio that
		// is already checked raises no CheckedChanged event.
		SetDelimiterFromControls();
		chkHasColumnHeaders.Visible = true;
		chkHasRowHeaders.Visible = true;
		gbSkipPreview = false;
		gbDetectHeaders = true;
		PreviewMatrix();
	}

	/// <summary>The delimiter a text file's extension or first line suggests: comma, tab, semi-colon or space.</summary>
	private static char DelimiterOf(string sFile)
	{
		List<string> vsLines = ReadTextLines(sFile);
		string sFirst = vsLines.Count > 0 ? vsLines[0] : "";
		// The extension is tested first, then a comma in the first line. For example, "1;2,5"
		// gives a comma. "m.csv.gz" has the extension ".gz", so only its content decides. An empty
		// file falls through to a space unless it ends in .csv.
		if (Path.GetExtension(sFile).ToLowerInvariant() == ".csv" || sFirst.Contains(","))
			return ',';
		if (sFirst.Contains("\t"))
			return '\t';
		return sFirst.Contains(";") ? ';' : ' ';
	}

	private void SetDelimiterFromControls()
	{
		if (rdoTab.Checked) gcDelimiter = (sbyte)'\t';
		else if (rdoComma.Checked) gcDelimiter = (sbyte)',';
		else if (rdoSemiColon.Checked) gcDelimiter = (sbyte)';';
		else gcDelimiter = (sbyte)' ';
	}

	private void OnDelimiterChange()
	{
		SetDelimiterFromControls();
		// Before any file is chosen, a radio change only records the delimiter.
		if (!gbSkipPreview && !string.IsNullOrEmpty(gsFilename))
			PreviewMatrix();
	}

	private void OnBrowseClick()
	{
		if (!string.IsNullOrEmpty(gsFilename))
			dlgOpenFile.InitialDirectory = Path.GetDirectoryName(gsFilename);
		// On cancel, the current file and preview stay as they were.
		if (dlgOpenFile.ShowDialog() == DialogResult.OK)
		{
			gsFilename = dlgOpenFile.FileName;
			LoadMatrixFile();
		}
	}

	/// <summary>
	/// The matrix is accepted when it is square with one row and column per observation and
	/// every cell is a number.
	/// </summary>
	private void OnOKClick()
	{
		if (!gbMatrixFileValid)
		{
			MessageBox.Show("The " + new string(Module1.VARIANCE_COVARIANCE_MATRIX_NAME) + " must have one row and one column for each of the " + giNumObs + " observations, and hold only numbers.", "Warning", MessageBoxButtons.OK);
			return;
		}
		// Setting DialogResult closes the modal form. Cancel closes through the button's own
		// DialogResult.
		DialogResult = DialogResult.OK;
	}

	private static bool IsExcelFile(string sFile)
	{
		string sExt = Path.GetExtension(sFile).ToLowerInvariant();
		return sExt == ".xls" || sExt == ".xlsx";
	}

	private static bool IsNumber(string sText)
	{
		double dValue;
		// Invariant culture means "1e-3" and "-0.5" parse but "0,5" and "" do not, so blank cells
		// and decimal commas make a matrix invalid.
		return double.TryParse(sText, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
	}

	/// <summary>The lines of a text file, unpacked first when it is gzip-compressed (.gz).</summary>
	private static List<string> ReadTextLines(string sFile)
	{
		List<string> vsLines = new List<string>();
		// Whether the file is gzip is decided by the extension alone. The using blocks dispose the
		// reader, the decompressor and the file in reverse order.
		using (Stream stream = File.OpenRead(sFile))
		using (Stream input = Path.GetExtension(sFile).ToLowerInvariant() == ".gz" ? new GZipStream(stream, CompressionMode.Decompress) : stream)
		using (StreamReader reader = new StreamReader(input))
		{
			string sLine;
			while ((sLine = reader.ReadLine()) != null)
			{
				// Blank and whitespace-only lines are dropped, so trailing empty lines add no
				// rows.
				if (sLine.Trim().Length > 0) vsLines.Add(sLine);
			}
		}
		return vsLines;
	}

	/// <summary>
	/// The used cells of the first worksheet, read through Excel itself (late-bound COM), so
	/// only where Excel is installed.
	/// </summary>
	private static List<string[]> ReadExcelCells(string sFile)
	{
		List<string[]> vvsCells = new List<string[]>();
		object app = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
		object book = null;
		try
		{
			object books = app.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, app, null);
			book = books.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, books, new object[] { sFile });
			object sheets = book.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, book, null);
			object sheet = sheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, sheets, new object[] { 1 });
			object range = sheet.GetType().InvokeMember("UsedRange", BindingFlags.GetProperty, null, sheet, null);
			// Value2 returns a 1-based object[,] for a multi-cell range. For a single cell it
			// returns a scalar, so the cast gives null and the result is empty.
			object[,] values = range.GetType().InvokeMember("Value2", BindingFlags.GetProperty, null, range, null) as object[,];
			if (values != null)
			{
				for (int r = values.GetLowerBound(0); r <= values.GetUpperBound(0); r++)
				{
					string[] vsRow = new string[values.GetLength(1)];
					for (int c = 0; c < vsRow.Length; c++)
					{
						object cell = values[r, values.GetLowerBound(1) + c];
						vsRow[c] = cell == null ? "" : Convert.ToString(cell, CultureInfo.InvariantCulture);
					}
					vvsCells.Add(vsRow);
				}
			}
		}
		finally
		{
			// Runs even when reading throws: the workbook closes without saving and Excel is told
			// to quit.
			if (book != null)
				book.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, book, new object[] { false });
			app.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, app, null);
		}
		return vvsCells;
	}

	/// <summary>The file's cells, row by row, split at the chosen delimiter.</summary>
	private List<string[]> ReadCells()
	{
		return ReadCells(gsFilename, (char)gcDelimiter);
	}

	private static List<string[]> ReadCells(string sFile, char cDelimiter)
	{
		List<string[]> vvsCells = new List<string[]>();
		// For Excel files the delimiter argument plays no part.
		if (IsExcelFile(sFile))
			return ReadExcelCells(sFile);
		foreach (string sLine in ReadTextLines(sFile))
		{
			// With space, runs of spaces count as one separator. Any other delimiter keeps empty
			// fields, so "1,,2" gives "1", "" and "2", and the empty field later fails IsNumber.
			// Quotes are stripped only at field ends, and a delimiter inside quotes still splits.
			string[] vsFields = cDelimiter == ' ' ? sLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : sLine.Split(cDelimiter);
			for (int i = 0; i < vsFields.Length; i++) vsFields[i] = vsFields[i].Trim().Trim('"');
			vvsCells.Add(vsFields);
		}
		return vvsCells;
	}

	/// <summary>
	/// Shows the matrix in the grid, headed by the independent variable's values, and checks it
	/// against the number of observations.
	/// </summary>
	private void PreviewMatrix()
	{
		if (gbSkipPreview || string.IsNullOrEmpty(gsFilename))
			return;
		// The grid and validity are cleared before reading, so a failed read leaves an empty,
		// invalid preview.
		gbMatrixFileValid = false;
		dgvPreviewMatrix.Rows.Clear();
		dgvPreviewMatrix.Columns.Clear();
		List<string[]> vvsCells = new List<string[]>();
		if (IsExcelFile(gsFilename) && !Module1.IsExcelInstalled())
		{
			MessageBox.Show("Reading .xls and .xlsx files needs Microsoft Excel, which is not installed. Save the matrix as a .csv or .txt file.", "Excel Not Found", MessageBoxButtons.OK);
		}
		else
		{
			try
			{
				vvsCells = ReadCells();
			}
			catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException || ex is TargetInvocationException || ex is COMException)
			{
				MessageBox.Show("The file could not be read: " + ex.Message, "Warning", MessageBoxButtons.OK);
			}
		}
		// On a newly chosen file, a first row or column that is not numeric, or a blank top-left
		// cell, is taken as headers.
		if (gbDetectHeaders && vvsCells.Count > 1)
		{
			// The checkbox changes below would re-enter PreviewMatrix, and the flag stops that.
			// This pass carries on with the new values. Detection only sets the checkboxes, and
			// LoadMatrixFile has already cleared them.
			gbSkipPreview = true;
			if (HasColumnHeaders(vvsCells)) chkHasColumnHeaders.Checked = true;
			if (HasRowHeaders(vvsCells)) chkHasRowHeaders.Checked = true;
			gbSkipPreview = false;
		}
		gbDetectHeaders = false;
		int iFirstRow = chkHasColumnHeaders.Checked ? 1 : 0;
		int iFirstCol = chkHasRowHeaders.Checked ? 1 : 0;
		// For example, five non-blank lines with a column-header row give four matrix rows.
		int nRows = Math.Max(0, vvsCells.Count - iFirstRow);
		int nCols = 0;
		// The widest row sets the column count. Shorter rows are padded with "", which fails
		// IsNumber: row lengths 4, 4 and 3 with row headers give three columns and an invalid
		// matrix.
		for (int r = iFirstRow; r < vvsCells.Count; r++)
			nCols = Math.Max(nCols, vvsCells[r].Length - iFirstCol);
		bool bAllNumbers = true;
		for (int c = 0; c < nCols; c++)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			// Headers use the independent value at that index, or the 1-based position past the
			// end of the list.
			column.HeaderText = c < gvsIndependentValues.Count ? gvsIndependentValues[c] : (c + 1).ToString();
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.ReadOnly = true;
			dgvPreviewMatrix.Columns.Add(column);
		}
		for (int r = 0; r < nRows; r++)
		{
			string[] vsRow = vvsCells[r + iFirstRow];
			object[] values = new object[nCols];
			for (int c = 0; c < nCols; c++)
			{
				string sCell = c + iFirstCol < vsRow.Length ? vsRow[c + iFirstCol] : "";
				if (!IsNumber(sCell)) bAllNumbers = false;
				values[c] = sCell;
			}
			if (nCols > 0)
			{
				int iRow = dgvPreviewMatrix.Rows.Add(values);
				dgvPreviewMatrix.Rows[iRow].HeaderCell.Value = r < gvsIndependentValues.Count ? gvsIndependentValues[r] : (r + 1).ToString();
			}
		}
		lblNumRows.Text = nRows.ToString();
		lblNumCols.Text = nCols.ToString();
		lblNumObs.Text = giNumObs.ToString();
		// A zero observation count is never valid. With three observations, a numeric 3×3 passes
		// and a 3×4 fails.
		gbMatrixFileValid = bAllNumbers && nRows == giNumObs && nCols == giNumObs && giNumObs > 0;
		AdjustColumnWidths();
	}

	/// <summary>A blank top-left cell or a first row that is not numeric.</summary>
	private static bool HasColumnHeaders(List<string[]> vvsCells)
	{
		// Cell 0 of the first row is only tested for blankness, since it may be the corner above
		// row labels. Any non-numeric cell from index 1 on marks headers. Callers pass at least
		// two rows.
		bool bHeaders = vvsCells[0].Length > 0 && vvsCells[0][0].Length == 0;
		for (int i = 1; i < vvsCells[0].Length; i++)
			if (!IsNumber(vvsCells[0][i])) bHeaders = true;
		return bHeaders;
	}

	/// <summary>A blank top-left cell or a first column that is not numeric.</summary>
	private static bool HasRowHeaders(List<string[]> vvsCells)
	{
		bool bHeaders = vvsCells[0].Length > 0 && vvsCells[0][0].Length == 0;
		// Rows are scanned from index 1, so the first row, which may be column headers, never
		// counts. Empty rows are skipped.
		for (int i = 1; i < vvsCells.Count; i++)
			if (vvsCells[i].Length > 0 && !IsNumber(vvsCells[i][0])) bHeaders = true;
		return bHeaders;
	}

	/// <summary>
	/// The matrix of a file for the calculation, read as the preview reads it (the delimiter and the
	/// headers found the same way); a cell that is not a number throws InvalidDataException.
	/// </summary>
	internal static double[,] ReadMatrix(string sFile)
	{
		// For Excel files the space passed here is ignored by ReadCells.
		List<string[]> vvsCells = ReadCells(sFile, IsExcelFile(sFile) ? ' ' : DelimiterOf(sFile));
		// Headers here come only from detection, and the dialog's checkboxes play no part.
		int iFirstRow = vvsCells.Count > 1 && HasColumnHeaders(vvsCells) ? 1 : 0;
		int iFirstCol = vvsCells.Count > 1 && HasRowHeaders(vvsCells) ? 1 : 0;
		int nRows = Math.Max(0, vvsCells.Count - iFirstRow), nCols = 0;
		for (int r = iFirstRow; r < vvsCells.Count; r++)
			nCols = Math.Max(nCols, vvsCells[r].Length - iFirstCol);
		double[,] m = new double[nRows, nCols];
		for (int r = 0; r < nRows; r++)
		{
			for (int c = 0; c < nCols; c++)
			{
				string[] vsRow = vvsCells[r + iFirstRow];
				// TryParse writes straight into the matrix. The message gives 1-based positions
				// counted after any header row or column: for example, a bad first data cell below
				// a header row is reported as row 1, column 1.
				if (!double.TryParse(c + iFirstCol < vsRow.Length ? vsRow[c + iFirstCol] : "", NumberStyles.Float, CultureInfo.InvariantCulture, out m[r, c]))
					throw new InvalidDataException("the cell in row " + (r + 1) + ", column " + (c + 1) + " is not a number");
			}
		}
		return m;
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		OnOKClick();
	}

	private void dlgVarianceCovarianceMatrix_Shown(object sender, EventArgs e)
	{
		// This is false while Init runs and true only after it returns, so it marks whether the
		// first load has finished.
		gbShown = false;
		Init();
		gbShown = true;
	}

	/// <summary>
	/// CheckedChanged fires for both the button being cleared and the one being set, so one
	/// delimiter switch calls OnDelimiterChange twice.
	/// </summary>
	private void rdoTab_CheckedChanged(object sender, EventArgs e)
	{
		OnDelimiterChange();
	}

	private void rdoSemiColon_CheckedChanged(object sender, EventArgs e)
	{
		OnDelimiterChange();
	}

	private void rdoSpace_CheckedChanged(object sender, EventArgs e)
	{
		OnDelimiterChange();
	}

	private void rdoComma_CheckedChanged(object sender, EventArgs e)
	{
		OnDelimiterChange();
	}

	private void btnBrowseGWM_Click(object sender, EventArgs e)
	{
		OnBrowseClick();
	}

	private void btnHelp_Click(object sender, EventArgs e)
	{
		Module1.LoadHelpPage(HelpPages.VarianceCovarianceMatrix);
	}

	private void chkHasColumnHeaders_CheckedChanged(object sender, EventArgs e)
	{
		// By now gbDetectHeaders is false, so the user's choice decides the preview and is not
		// re-detected.
		PreviewMatrix();
	}

	private void chkHasRowHeaders_CheckedChanged(object sender, EventArgs e)
	{
		PreviewMatrix();
	}
}
