/*
 * Lets the user edit one variable of a data file: its name and, for each distinct value in its
 * column, the number used in calculation, a display label and whether that observation is
 * included. The constructor reads the column from the file (a .gz file is unpacked first), builds
 * one row of controls per value, and lets formats already on the native variable override the
 * derived numbers and labels. OnOkClick checks the input, then writes the name and formats to the
 * variable and the excluded values into gvsExcludedValues. The caller reads those and
 * GetUseDisplayLabels after an OK result. Custom display labels and excluding points are kept from
 * being on together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS;

public partial class dlgVariableDefine : Form
{
    private LinkLabel linkLabel1;

    private Button btnSelectAll;

    /// <summary>
    /// The constructor keeps the caller's own list when one is passed, and OnOkClick clears and
    /// refills it, so the caller sees the new exclusions in that same list.
    /// </summary>
    public List<string> gvsExcludedValues;

    /// <summary>
    /// Native variable read when the rows are built and rewritten on OK, so it must stay valid for
    /// the dialog's whole life.
    /// </summary>
    private unsafe jpVariable* gVariable;

    private jpSession.Define_Button gVarType;

    private DefineVar geDefineVarType;

    /// <summary>
    /// Holds the constructor's request until OK, which replaces it with the checkbox state.
    /// </summary>
    private bool gbUseDisplayLabels;

    private bool gbHasColumnHeaders;

    private bool gbTriggerIncludeAll;

    private bool gbTriggerIndividualPoint;

    private bool gbExcludeDataPoints;

    /// <summary>
    /// Scales row height, x positions and widths of the built rows; at 1.25 a row is 30 pixels high
    /// instead of 24.
    /// </summary>
    private double gdFontFactor;

    private double gdLastExcludedPoint;

    /// <summary>
    /// Field delimiter of the data file; a space makes runs of spaces count as one separator.
    /// </summary>
    private sbyte gsDel;

    /// <summary>
    /// A zero thousands or decimal character means the file has none and nothing is replaced.
    /// </summary>
    private sbyte gcThousands;

    private sbyte gcDecimal;

    private unsafe JpString* gsFileName;

    private List<string> gvsColumns;

    /// <summary>
    /// Parallel to gvFormatCalcValueBoxes, gvIncludeDataPoints and gvFormatDisplayValueBoxes: index
    /// i in every array is the same file value, and all four have one entry per row.
    /// </summary>
    private Label[] gvFormatDataLabels;

    private TextBox[] gvFormatCalcValueBoxes;

    private CheckBox[] gvIncludeDataPoints;

    private Panel panel1;

    private Label lblVariableName;

    private Panel pnlFormat;

    private Button btnHelp;

    private Button btnCancel;

    private Button btnOk;

    private Label lblPosition;

    private Label lblPositionLabel;

    private TextBox edtVariableName;

    private CheckBox chkUseDisplayLabels;

    private Label lblDisplayLabel;

    private Label lblValueForCalc;

    private Label lblValueInFile;

    private OpenFileDialog openLabelFile;

    private Label lblLabelSource;

    private ComboBox cmbLabelSource;

    /// <summary>
    /// When custom display labels are switched on while points are excluded, the check is reverted
    /// with a message, so the two options never hold together.
    /// </summary>
    private Label lblIncludeDataPoint;

    private TextBox[] gvFormatDisplayValueBoxes;

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Lists each value the variable takes in the data file, in file order, with the number used
    /// in calculation, its display label and whether the observation is included. Points can be
    /// left out only when the session excludes data points; excluded values come in and go out
    /// through vsExcludedValues.
    /// </summary>
    public unsafe dlgVariableDefine(jpVariable* pVariable, jpSession.Define_Button eVarType, bool bAllowNameChange, bool bAllowsTransform, DefineVar eDefineVarType, bool bUseDisplayLabels, double dFontFactor, List<string> vsColumns, string sFileName, sbyte cDelimiter, bool bHasColumnHeaders, sbyte cThousands, sbyte cDecimal, bool bExcludeDataPoints, List<string> vsExcludedValues)
    {
        // Stays false if anything throws, so the finally disposes the half-built form while the
        // exception still propagates.
        bool bSucceeded = false;
        try
        {
            InitializeComponent();
            gVariable = pVariable;
            gVarType = eVarType;
            geDefineVarType = eDefineVarType;
            gbUseDisplayLabels = bUseDisplayLabels;
            gdFontFactor = dFontFactor;
            gvsColumns = vsColumns;
            gsDel = cDelimiter;
            gbHasColumnHeaders = bHasColumnHeaders;
            gcThousands = cThousands;
            gcDecimal = cDecimal;
            gbExcludeDataPoints = bExcludeDataPoints;
            gvsExcludedValues = vsExcludedValues ?? new List<string>();
            // The native index is 1-based, so index 3 reads field 2 of each line and shows "Column
            // 3"; an index of 0 gives -1, and ReadColumnValues then returns no values.
            int iColumn = DLL_Wraps.jpVariable_GetIndex(pVariable) - 1;
            edtVariableName.Text = new string(DLL_Wraps.jpVariable_GetvByVarname(pVariable));
            edtVariableName.Enabled = bAllowNameChange;
            lblPosition.Text = "Column " + (iColumn + 1);
            // Item order matters: index 0 is manual entry and any later index loads labels from a
            // file. Setting index 0 here fires the change handler without loading.
            cmbLabelSource.Items.Add("Manual Entry");
            cmbLabelSource.Items.Add("Load From File...");
            cmbLabelSource.SelectedIndex = 0;
            btnSelectAll.Enabled = bExcludeDataPoints;
            // Rows must exist before the checkbox below is set, because its change handler loops
            // over the display boxes.
            BuildFormatRows(ReadColumnValues(sFileName, iColumn));
            // When points are excluded, labels start off even if requested. Going from false to
            // true fires the handler that enables the display boxes and the label source.
            chkUseDisplayLabels.Checked = bUseDisplayLabels && !bExcludeDataPoints;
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

    /// <summary>Text of the data file (unpacked when .gz), one entry a line.</summary>
    private static List<string> ReadDataLines(string sFileName)
    {
        // Whitespace-only lines are dropped, so header skipping and label-file row matching count
        // only non-blank lines.
        List<string> vsLines = new List<string>();
        // The extension test ignores case, so ".GZ" is unpacked too; disposing the reader also
        // closes the underlying streams.
        using (Stream stream = File.OpenRead(sFileName))
        using (Stream input = Path.GetExtension(sFileName).ToLowerInvariant() == ".gz" ? new GZipStream(stream, System.IO.Compression.CompressionMode.Decompress) : stream)
        using (StreamReader reader = new StreamReader(input))
        {
            string sLine;
            while ((sLine = reader.ReadLine()) != null)
            {
                if (sLine.Trim().Length > 0) vsLines.Add(sLine);
            }
        }
        return vsLines;
    }

    /// <summary>The distinct values of one column of the data file, in the order they first appear.</summary>
    private List<string> ReadColumnValues(string sFileName, int iColumn)
    {
        List<string> vsValues = new List<string>();
        // A missing file or a negative column gives an empty list, so the dialog shows no rows.
        if (string.IsNullOrEmpty(sFileName) || !File.Exists(sFileName) || iColumn < 0)
            return vsValues;
        List<string> vsLines = ReadDataLines(sFileName);
        // With headers, the first non-blank line is skipped.
        for (int i = gbHasColumnHeaders ? 1 : 0; i < vsLines.Count; i++)
        {
            // Other delimiters keep empty fields, so "a,,b" still gives three fields and column
            // positions stay aligned.
            string[] vsFields = gsDel == (sbyte)' ' ? vsLines[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : vsLines[i].Split((char)gsDel);
            if (iColumn < vsFields.Length)
            {
                // Whitespace and then surrounding quotes are trimmed, so ' "12" ' becomes 12;
                // lines with too few fields are skipped.
                string sValue = vsFields[iColumn].Trim().Trim('"');
                // Only a value's first appearance counts: column values 2, 1, 2, 3 give rows 2, 1,
                // 3.
                if (!vsValues.Contains(sValue)) vsValues.Add(sValue);
            }
        }
        return vsValues;
    }

    /// <summary>The value as a number, with the file's thousands and decimal characters, or null.</summary>
    private string ToCalcValue(string sValue)
    {
        string sNumber = sValue;
        // Thousands characters are removed before the decimal is swapped. With '.' and ',' this
        // turns "1.234,5" into "1234,5" and then "1234.5", where swapping first would yield 12345.
        if (gcThousands != 0) sNumber = sNumber.Replace(((char)gcThousands).ToString(), "");
        if (gcDecimal != 0 && gcDecimal != (sbyte)'.') sNumber = sNumber.Replace((char)gcDecimal, '.');
        double dValue;
        // Text that is not a number, such as "Male", gives null, and the row's calculation box
        // starts empty.
        if (double.TryParse(sNumber, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
            return dValue.ToString(CultureInfo.InvariantCulture);
        return null;
    }

    /// <summary>One row per value: include box, value in file, value for calculation, display label.</summary>
    private unsafe void BuildFormatRows(List<string> vsValues)
    {
        // With factor 1.0, rows 0, 1 and 2 sit at y = 4, 28 and 52.
        int iRowHeight = (int)(24.0 * gdFontFactor);
        gvIncludeDataPoints = new CheckBox[vsValues.Count];
        gvFormatDataLabels = new Label[vsValues.Count];
        gvFormatCalcValueBoxes = new TextBox[vsValues.Count];
        gvFormatDisplayValueBoxes = new TextBox[vsValues.Count];
        pnlFormat.SuspendLayout();
        for (int i = 0; i < vsValues.Count; i++)
        {
            int y = 4 + i * iRowHeight;
            CheckBox chkInclude = new CheckBox();
            chkInclude.Location = new Point((int)(62.0 * gdFontFactor), y);
            chkInclude.Size = new Size(16, 20);
            // The row index is kept as text and read back by chkIncludeDataPoint_CheckChanged.
            chkInclude.Tag = i.ToString();
            // A row starts unticked only when its file text exactly matches an entry in the
            // excluded list.
            chkInclude.Checked = !gvsExcludedValues.Contains(vsValues[i]);
            chkInclude.Enabled = gbExcludeDataPoints;
            // Handlers are attached after Checked is set, so the initial state fires none; the
            // row's enabling is done by the call at the loop's end.
            chkInclude.CheckedChanged += new EventHandler(chkIncludeDataPoint_CheckChanged);
            chkInclude.MouseClick += new MouseEventHandler(chkIncludeDataPoint_MouseClick);
            gvIncludeDataPoints[i] = chkInclude;
            Label lblValue = new Label();
            lblValue.Location = new Point((int)(113.0 * gdFontFactor), y + 3);
            lblValue.Size = new Size((int)(69.0 * gdFontFactor), 17);
            lblValue.Text = vsValues[i];
            gvFormatDataLabels[i] = lblValue;
            TextBox edtCalc = new TextBox();
            edtCalc.Location = new Point((int)(185.0 * gdFontFactor), y);
            edtCalc.Size = new Size((int)(144.0 * gdFontFactor), 22);
            edtCalc.Text = ToCalcValue(vsValues[i]) ?? "";
            gvFormatCalcValueBoxes[i] = edtCalc;
            TextBox edtDisplay = new TextBox();
            edtDisplay.Location = new Point((int)(352.0 * gdFontFactor), y);
            edtDisplay.Size = new Size((int)(140.0 * gdFontFactor), 22);
            edtDisplay.Text = vsValues[i];
            // Display boxes start disabled; the display-label checkbox handler enables them.
            edtDisplay.Enabled = false;
            // A value the variable already has a format for shows that format.
            for (int f = 0; f < gVariable->GetNumFormats(); f++)
            {
                if (gVariable->GetFormatFileValue(f) == vsValues[i])
                {
                    edtCalc.Text = gVariable->GetFormatCalcValue(f).ToString(CultureInfo.InvariantCulture);
                    edtDisplay.Text = gVariable->GetFormatLabel(f);
                }
            }
            gvFormatDisplayValueBoxes[i] = edtDisplay;
            pnlFormat.Controls.Add(chkInclude);
            pnlFormat.Controls.Add(lblValue);
            pnlFormat.Controls.Add(edtCalc);
            pnlFormat.Controls.Add(edtDisplay);
            // Called only once all four arrays hold row i, since it reads every one of them.
            OnIncludeDataPointChecked(i);
        }
        pnlFormat.ResumeLayout(false);
    }

    /// <summary>
    /// Fills the display labels in order from a text file: the first field of each line.
    /// </summary>
    private void OnLabelSourceChange()
    {
        if (openLabelFile.ShowDialog() == DialogResult.OK)
        {
            // Label files go through ReadDataLines, so .gz works and blank lines are skipped, but
            // no header line is skipped. Line i fills row i; extra lines are ignored, and rows
            // past the last line keep their text.
            List<string> vsLines = ReadDataLines(openLabelFile.FileName);
            for (int i = 0; i < gvFormatDisplayValueBoxes.Length && i < vsLines.Count; i++)
            {
                // The first field before any tab, comma or semicolon is used, so "Low,1" gives
                // Low.
                gvFormatDisplayValueBoxes[i].Text = vsLines[i].Split(new char[] { '\t', ',', ';' })[0].Trim().Trim('"');
            }
        }
        // Back to manual entry, so choosing the file entry again opens the dialog again.
        cmbLabelSource.SelectedIndex = 0;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Checks the name and that every included value for calculation is a number, then writes the
    /// name and the format lines (value in file, value for calculation, display label) back to
    /// the variable and the excluded values to the caller's list.
    /// </summary>
    private unsafe void OnOkClick()
    {
        // The trimmed name is put back in the box, so the saved name has no surrounding spaces.
        edtVariableName.Text = edtVariableName.Text.Trim();
        if (edtVariableName.Text.Length == 0)
        {
            MessageBox.Show("Please enter a variable name.", "Note", MessageBoxButtons.OK);
            return;
        }
        // With no rows at all this also returns -1, so a column with no values can never be
        // confirmed.
        if (GetFirstIncludedPointIndex() < 0)
        {
            MessageBox.Show("At least one observation must be included in modeling.", "Note", MessageBoxButtons.OK);
            return;
        }
        // Only included rows are checked; excluded rows may hold any text.
        for (int i = 0; i < gvFormatCalcValueBoxes.Length; i++)
        {
            double dValue;
            // Parsing uses the invariant culture, so "1,5" is rejected and the user must type 1.5.
            if (gvIncludeDataPoints[i].Checked && !double.TryParse(gvFormatCalcValueBoxes[i].Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
            {
                MessageBox.Show("The value used in calculation for \"" + gvFormatDataLabels[i].Text + "\" must be numeric.", "Note", MessageBoxButtons.OK);
                gvFormatCalcValueBoxes[i].Focus();
                return;
            }
        }
        // Writes start only after every check passes, so a refused OK leaves the variable as it
        // was.
        DLL_Wraps.jpVariable_SetvByVarname(gVariable, Module1.StringToChars(edtVariableName.Text));
        gbUseDisplayLabels = chkUseDisplayLabels.Checked;
        // Formats are replaced as a whole, one per row, whether the row is included or not.
        gVariable->ClearFormats();
        for (int i = 0; i < gvFormatCalcValueBoxes.Length; i++)
        {
            double dCalcValue;
            // An excluded row whose text does not parse is stored with 0, the value TryParse
            // leaves on failure.
            double.TryParse(gvFormatCalcValueBoxes[i].Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dCalcValue);
            gVariable->AddFormat(gvFormatDataLabels[i].Text, dCalcValue, gvFormatDisplayValueBoxes[i].Text.Trim());
        }
        // Refilled with the file values of unticked rows, in row order.
        gvsExcludedValues.Clear();
        for (int i = 0; i < gvIncludeDataPoints.Length; i++)
        {
            if (!gvIncludeDataPoints[i].Checked) gvsExcludedValues.Add(gvFormatDataLabels[i].Text);
        }
        // Setting DialogResult closes the modal dialog with OK.
        DialogResult = DialogResult.OK;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the constructor's value until OK has been pressed.
    /// </summary>
    public bool GetUseDisplayLabels()
    {
        return gbUseDisplayLabels;
    }

    /// <summary>
    /// Returns the index of the last ticked observation box, or -1 when none is ticked or the list
    /// is empty.
    /// </summary>
    public int GetLastIncludedPointIndex()
    {
        for (int iPoint = gvIncludeDataPoints.Length - 1; iPoint >= 0; iPoint--)
        {
            if (gvIncludeDataPoints[iPoint].Checked)
            {
                return iPoint;
            }
        }
        GC.KeepAlive(this);
        return -1;
    }

    /// <summary>
    /// Returns the index of the first ticked observation box, or -1 when none is ticked or the list
    /// is empty.
    /// </summary>
    public int GetFirstIncludedPointIndex()
    {
        for (int i = 0; i < gvIncludeDataPoints.Length; i++)
        {
            if (gvIncludeDataPoints[i].Checked)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// While a select-all pass is running, per-row enabling is skipped. Otherwise the row's value,
    /// label and, if labels are on, display box follow its include box.
    /// </summary>
    private void OnIncludeDataPointChecked(int iIndex)
    {
        if (!gbTriggerIncludeAll)
        {
            gvFormatCalcValueBoxes[iIndex].Enabled = gvIncludeDataPoints[iIndex].Checked;
            gvFormatDataLabels[iIndex].Enabled = gvIncludeDataPoints[iIndex].Checked;
            // Display boxes follow the include box only while labels are on; otherwise they stay
            // disabled.
            if (chkUseDisplayLabels.Checked)
            {
                gvFormatDisplayValueBoxes[iIndex].Enabled = gvIncludeDataPoints[iIndex].Checked;
            }
            // Unticking any single row turns the bulk button back to select mode, so its next
            // click ticks every row.
            if (!gvIncludeDataPoints[iIndex].Checked)
            {
                btnSelectAll.Text = "Select &All";
            }
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Lays out the fixed controls at unscaled positions; the per-value rows are added later by
    /// BuildFormatRows, scaled by gdFontFactor.
    /// </summary>
    private void InitializeComponent()
    {
        panel1 = new System.Windows.Forms.Panel();
        linkLabel1 = new System.Windows.Forms.LinkLabel();
        lblIncludeDataPoint = new System.Windows.Forms.Label();
        lblLabelSource = new System.Windows.Forms.Label();
        cmbLabelSource = new System.Windows.Forms.ComboBox();
        chkUseDisplayLabels = new System.Windows.Forms.CheckBox();
        lblDisplayLabel = new System.Windows.Forms.Label();
        lblValueForCalc = new System.Windows.Forms.Label();
        lblValueInFile = new System.Windows.Forms.Label();
        lblPosition = new System.Windows.Forms.Label();
        lblPositionLabel = new System.Windows.Forms.Label();
        edtVariableName = new System.Windows.Forms.TextBox();
        lblVariableName = new System.Windows.Forms.Label();
        pnlFormat = new System.Windows.Forms.Panel();
        btnHelp = new System.Windows.Forms.Button();
        btnCancel = new System.Windows.Forms.Button();
        btnOk = new System.Windows.Forms.Button();
        openLabelFile = new System.Windows.Forms.OpenFileDialog();
        btnSelectAll = new System.Windows.Forms.Button();
        panel1.SuspendLayout();
        SuspendLayout();
        panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
        panel1.Controls.Add(linkLabel1);
        panel1.Controls.Add(lblIncludeDataPoint);
        panel1.Controls.Add(lblLabelSource);
        panel1.Controls.Add(cmbLabelSource);
        panel1.Controls.Add(chkUseDisplayLabels);
        panel1.Controls.Add(lblDisplayLabel);
        panel1.Controls.Add(lblValueForCalc);
        panel1.Controls.Add(lblValueInFile);
        panel1.Controls.Add(lblPosition);
        panel1.Controls.Add(lblPositionLabel);
        panel1.Controls.Add(edtVariableName);
        panel1.Controls.Add(lblVariableName);
        panel1.Location = new System.Drawing.Point(0, 0);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(509, 156);
        panel1.TabIndex = 0;
        linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
        linkLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        linkLabel1.Location = new System.Drawing.Point(22, 83);
        linkLabel1.Name = "linkLabel1";
        linkLabel1.Size = new System.Drawing.Size(96, 47);
        linkLabel1.TabIndex = 11;
        linkLabel1.TabStop = true;
        linkLabel1.Text = "Include Observation in Modeling";
        linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
        lblIncludeDataPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblIncludeDataPoint.Location = new System.Drawing.Point(22, 83);
        lblIncludeDataPoint.Name = "lblIncludeDataPoint";
        lblIncludeDataPoint.Size = new System.Drawing.Size(96, 47);
        lblIncludeDataPoint.TabIndex = 10;
        lblIncludeDataPoint.Text = "Include Observation in Modeling";
        lblIncludeDataPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        lblLabelSource.Anchor = System.Windows.Forms.AnchorStyles.Top;
        lblLabelSource.AutoSize = true;
        lblLabelSource.Enabled = false;
        lblLabelSource.Location = new System.Drawing.Point(352, 80);
        lblLabelSource.Name = "lblLabelSource";
        lblLabelSource.Size = new System.Drawing.Size(154, 13);
        lblLabelSource.TabIndex = 9;
        lblLabelSource.Text = "Custom Display Label Source";
        cmbLabelSource.Anchor = System.Windows.Forms.AnchorStyles.Top;
        cmbLabelSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbLabelSource.Enabled = false;
        cmbLabelSource.FormattingEnabled = true;
        cmbLabelSource.Location = new System.Drawing.Point(355, 99);
        cmbLabelSource.Name = "cmbLabelSource";
        cmbLabelSource.Size = new System.Drawing.Size(140, 21);
        cmbLabelSource.TabIndex = 8;
        cmbLabelSource.SelectedIndexChanged += new System.EventHandler(cmbLabelSource_SelectedIndexChanged);
        chkUseDisplayLabels.Anchor = System.Windows.Forms.AnchorStyles.Top;
        chkUseDisplayLabels.AutoSize = true;
        chkUseDisplayLabels.Location = new System.Drawing.Point(345, 55);
        chkUseDisplayLabels.Name = "chkUseDisplayLabels";
        chkUseDisplayLabels.Size = new System.Drawing.Size(162, 17);
        chkUseDisplayLabels.TabIndex = 7;
        chkUseDisplayLabels.Text = "Use Custom Display Labels";
        chkUseDisplayLabels.UseVisualStyleBackColor = true;
        chkUseDisplayLabels.CheckedChanged += new System.EventHandler(chkUseDisplayLabels_CheckedChanged);
        chkUseDisplayLabels.MouseClick += new System.Windows.Forms.MouseEventHandler(chkUseDisplayLabels_MouseClick);
        lblDisplayLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
        lblDisplayLabel.AutoSize = true;
        lblDisplayLabel.Location = new System.Drawing.Point(352, 133);
        lblDisplayLabel.Name = "lblDisplayLabel";
        lblDisplayLabel.Size = new System.Drawing.Size(74, 13);
        lblDisplayLabel.TabIndex = 6;
        lblDisplayLabel.Text = "Display Label";
        lblValueForCalc.Anchor = System.Windows.Forms.AnchorStyles.Top;
        lblValueForCalc.Location = new System.Drawing.Point(185, 120);
        lblValueForCalc.Name = "lblValueForCalc";
        lblValueForCalc.Size = new System.Drawing.Size(144, 27);
        lblValueForCalc.TabIndex = 5;
        lblValueForCalc.Text = "Value Used in Calculation (must be numeric)";
        lblValueForCalc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        lblValueInFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
        lblValueInFile.Location = new System.Drawing.Point(113, 101);
        lblValueInFile.Name = "lblValueInFile";
        lblValueInFile.Size = new System.Drawing.Size(69, 47);
        lblValueInFile.TabIndex = 4;
        lblValueInFile.Text = "Value in Data File";
        lblValueInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        lblPosition.Anchor = System.Windows.Forms.AnchorStyles.Top;
        lblPosition.AutoSize = true;
        lblPosition.Location = new System.Drawing.Point(125, 34);
        lblPosition.Name = "lblPosition";
        lblPosition.Size = new System.Drawing.Size(56, 13);
        lblPosition.TabIndex = 3;
        lblPosition.Text = "Column 1";
        lblPositionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
        lblPositionLabel.AutoSize = true;
        lblPositionLabel.Location = new System.Drawing.Point(12, 34);
        lblPositionLabel.Name = "lblPositionLabel";
        lblPositionLabel.Size = new System.Drawing.Size(113, 13);
        lblPositionLabel.TabIndex = 2;
        lblPositionLabel.Text = "Position in Data File:";
        edtVariableName.Anchor = System.Windows.Forms.AnchorStyles.Top;
        edtVariableName.Location = new System.Drawing.Point(94, 6);
        edtVariableName.Name = "edtVariableName";
        edtVariableName.Size = new System.Drawing.Size(404, 22);
        edtVariableName.TabIndex = 1;
        lblVariableName.Anchor = System.Windows.Forms.AnchorStyles.Top;
        lblVariableName.AutoSize = true;
        lblVariableName.Location = new System.Drawing.Point(12, 12);
        lblVariableName.Name = "lblVariableName";
        lblVariableName.Size = new System.Drawing.Size(83, 13);
        lblVariableName.TabIndex = 0;
        lblVariableName.Text = "Variable Name:";
        pnlFormat.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        pnlFormat.AutoScroll = true;
        pnlFormat.Location = new System.Drawing.Point(0, 158);
        pnlFormat.Name = "pnlFormat";
        pnlFormat.Size = new System.Drawing.Size(508, 279);
        pnlFormat.TabIndex = 0;
        btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
        btnHelp.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnHelp.Location = new System.Drawing.Point(395, 443);
        btnHelp.Name = "btnHelp";
        btnHelp.Size = new System.Drawing.Size(102, 24);
        btnHelp.TabIndex = 1;
        btnHelp.Text = "&Help";
        btnHelp.UseVisualStyleBackColor = true;
        btnHelp.Click += new System.EventHandler(btnHelp_Click);
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnCancel.Location = new System.Drawing.Point(287, 443);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(102, 24);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "&Cancel";
        btnCancel.UseVisualStyleBackColor = true;
        btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
        btnOk.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnOk.Location = new System.Drawing.Point(179, 443);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(102, 24);
        btnOk.TabIndex = 3;
        btnOk.Text = "&OK";
        btnOk.UseVisualStyleBackColor = true;
        btnOk.Click += new System.EventHandler(btnOk_Click);
        openLabelFile.FileName = "openFileDialog1";
        openLabelFile.Filter = "Text File (*.csv, *.gz, *.txt)|*.csv;*.gz;*.txt";
        btnSelectAll.Font = new System.Drawing.Font("Segoe UI", 9.75f);
        btnSelectAll.Location = new System.Drawing.Point(25, 444);
        btnSelectAll.Name = "btnSelectAll";
        btnSelectAll.Size = new System.Drawing.Size(102, 24);
        btnSelectAll.TabIndex = 4;
        btnSelectAll.Text = "Deselect &All";
        btnSelectAll.UseVisualStyleBackColor = true;
        btnSelectAll.Click += new System.EventHandler(btnSelectAll_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(509, 475);
        base.Controls.Add(btnSelectAll);
        base.Controls.Add(btnOk);
        base.Controls.Add(btnCancel);
        base.Controls.Add(btnHelp);
        base.Controls.Add(pnlFormat);
        base.Controls.Add(panel1);
        base.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        // After the border style: Mono, scaling to the font, otherwise leaves the window a
        // caption's height short and cuts off the buttons.
        base.ControlBox = false;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "dlgVariableDefine";
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        base.Text = "Edit Format";
        base.Shown += new System.EventHandler(dlgVariableDefine_Shown);
        panel1.ResumeLayout(performLayout: false);
        panel1.PerformLayout();
        ResumeLayout(performLayout: false);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        OnOkClick();
    }

    private void chkUseDisplayLabels_CheckedChanged(object sender, EventArgs e)
    {
        // Enabling the label source and display boxes is done only when no points are excluded.
        // Otherwise turning labels on is undone.
        if (!gbExcludeDataPoints)
        {
            cmbLabelSource.Enabled = chkUseDisplayLabels.Checked;
            lblLabelSource.Enabled = chkUseDisplayLabels.Checked;
            for (int i = 0; i < gvFormatDisplayValueBoxes.Length; i++)
            {
                gvFormatDisplayValueBoxes[i].Enabled = chkUseDisplayLabels.Checked;
            }
        }
        else if (chkUseDisplayLabels.Checked && base.Visible)
        {
            // Shown only once the form is visible, so setting the box during construction never
            // raises a message.
            MessageBox.Show("Custom X Labels cannot be used when excluding data points.", "Custom Labels Unavailable!");
            // Unchecking fires this handler again, and with the box now clear neither branch runs.
            chkUseDisplayLabels.Checked = false;
        }
        GC.KeepAlive(this);
    }

    private void cmbLabelSource_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 does not trigger a source change, so only a later entry loads labels.
        if (cmbLabelSource.SelectedIndex > 0)
        {
            // OnLabelSourceChange sets the index back to 0, which fires this handler again and
            // does nothing.
            OnLabelSourceChange();
        }
    }

    private void chkIncludeDataPoint_CheckChanged(object sender, EventArgs e)
    {
        // Each include box carries its row index in Tag as text. A missing or non-numeric Tag
        // throws here.
        CheckBox obj = (CheckBox)sender;
        int index = Convert.ToInt32(obj.Tag.ToString());
        OnIncludeDataPointChecked(index);
        gbTriggerIndividualPoint = false;
    }

    private void chkIncludeDataPoint_MouseClick(object sender, MouseEventArgs e)
    {
        gbTriggerIndividualPoint = true;
    }

    private void dlgVariableDefine_Shown(object sender, EventArgs e)
    {
        // Width is set after showing so the form ends 29 pixels past the Help button's right edge.
        base.Width = btnHelp.Left + btnHelp.Width + 29;
        GC.KeepAlive(this);
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
        Module1.LoadHelpPage(HelpPages.DefineFormat);
        GC.KeepAlive(this);
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Module1.LoadHelpPage(HelpPages.ExcludeLastDataPoint);
        GC.KeepAlive(this);
    }

    private void chkUseDisplayLabels_MouseClick(object sender, MouseEventArgs e)
    {
    }

    private void chkIncludeAll_MouseClick(object sender, MouseEventArgs e)
    {
        gbTriggerIndividualPoint = false;
    }

    private void chkIncludeAll_MouseDown(object sender, MouseEventArgs e)
    {
        gbTriggerIndividualPoint = false;
    }

    /// <summary>
    /// The button's caption holds the state. "Deselect &amp;All" clears every box and flips to
    /// select. Any other caption ticks every box. Setting Checked fires each row's change handler.
    /// </summary>
    private void btnSelectAll_Click(object sender, EventArgs e)
    {
        bool @checked = false;
        // The caption, ampersand included, is compared literally, so changing the caption text
        // elsewhere changes which branch runs.
        if (btnSelectAll.Text == "Deselect &All")
        {
            btnSelectAll.Text = "Select &All";
            @checked = false;
        }
        else
        {
            btnSelectAll.Text = "Deselect &All";
            @checked = true;
        }
        for (int i = 0; i < gvIncludeDataPoints.Length; i++)
        {
            // A box whose state actually changes fires chkIncludeDataPoint_CheckChanged. After
            // deselecting all, no row is included and OK is refused until one is ticked.
            gvIncludeDataPoints[i].Checked = @checked;
        }
        GC.KeepAlive(this);
    }
}

/// <summary>
/// Kinds of variable definition passed to the dlgVariableDefine constructor, which stores the
/// value.
/// </summary>
public enum DefineVar
{
    BasicDefine,
    Independent
}
