/*
 * Builds a dialog with one row per cohort, pairing the cohort's legend text with a drop-down of
 * named colours, and recolours the chart's fitted lines when OK is pressed. The constructor runs
 * InitializeComponent for the fixed buttons and headers, then Init to create the shared lists and
 * fill the colour names, then Setup to add a label and combo box for each row. Setup and OnOkClick
 * walk the cohort list in the same way, so row n of gvSeriesName and gvColorBox always refers to
 * the same cohort and series. After OK, the caller reads the chosen indices through
 * GetColorIndexList and turns them into names with GetColorName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using MultiView_Cohort_Storage = joinpoint_MS.jpOutputDisplayManager.MultiView_Cohort_Storage;

/*Dialog box that allows the user to change the plot colors for the graph if they so choose.*/

namespace joinpoint_MS
{
    internal partial class dlgSelectGraphLineColors : Form
    {
        private System.ComponentModel.Container components;
        private Button btnHelp;
        private Button btnCancel;
        private Button btnOk;
        /// <summary>
        /// Each cohort entry owns a block of giMaxJP + 2 consecutive chart series, so this value is
        /// the stride used to find an entry's series.
        /// </summary>
        private int giMaxJP;
        private List<MultiView_Cohort_Storage> glstCohorts;
        /// <summary>
        /// Holds one index into gvColors per row, or -1 where the row has no selection. It stays
        /// empty until OK is clicked.
        /// </summary>
        private List<int> gviColorIndex;
        private Label lblSeriesName;
        private Label lblColor;
        private List<string> gvColors;
        /// <summary>
        /// gvSeriesName and gvColorBox are parallel lists, with one label and one combo box per row
        /// in the same order.
        /// </summary>
        private List<Label> gvSeriesName;
        private List<ComboBox> gvColorBox;
        /// <summary>
        /// This is the caller's chart, and OnOkClick changes its series colours directly rather
        /// than working on a copy.
        /// </summary>
        private Chart gGraph;

        public dlgSelectGraphLineColors(Chart jpGraph, int iMaxJP, List<MultiView_Cohort_Storage> lstCohorts)
        {
            // InitializeComponent must run first so the form and its fixed controls exist. Init
            // must come before Setup, because Setup fills the lists that Init creates.
            InitializeComponent();

            gGraph = jpGraph;
            giMaxJP = iMaxJP;
            glstCohorts = lstCohorts;
            Init();
            Setup();
        }

        /// <summary>
        /// The returned list is the dialog's own field, not a copy. It is empty if OK was never
        /// clicked, and each value is a position in the colour list or -1.
        /// </summary>
        public List<int> GetColorIndexList()
        {
            //Called to return the color index values to the caller
            return gviColorIndex;
        }

        /// <summary>
        /// The order of these names fixes the meaning of every stored index, so inserting or
        /// reordering entries changes which colour an earlier index names. Each name must be one
        /// that Color.FromName recognises.
        /// </summary>
        private void CreateColorList()
        {
            //Create the selection of colors to choose from, added so that user could get a nonwhite color as 
            //Chart control popular colors list no longer had this option
            gvColors.Add("Blue");
            gvColors.Add("DarkGreen");
            gvColors.Add("Red");
            gvColors.Add("Turquoise");
            gvColors.Add("Violet");
            gvColors.Add("Aqua");
            gvColors.Add("DarkOrange");
            gvColors.Add("Lime");
            gvColors.Add("CadetBlue");
            gvColors.Add("Yellow");
            gvColors.Add("Gray");
            gvColors.Add("Brown");
            gvColors.Add("DeepPink");
            gvColors.Add("DarkBlue");
            gvColors.Add("Magenta");
            gvColors.Add("Olive");
            gvColors.Add("Orange");
            gvColors.Add("MediumPurple");
            gvColors.Add("DeepSkyBlue");
            gvColors.Add("Maroon");
            gvColors.Add("SpringGreen");
            gvColors.Add("BlueViolet");
            gvColors.Add("Goldenrod");
            gvColors.Add("Aquamarine");
            gvColors.Add("Navy");
            gvColors.Add("Teal");
            gvColors.Add("Tan");
            gvColors.Add("Chocolate");
            gvColors.Add("DimGray");
            gvColors.Add("ForestGreen");
            gvColors.Add("LightSkyBlue");
            gvColors.Add("Fuchsia");
            gvColors.Add("DarkSlateBlue");
            gvColors.Add("Chartreuse");
            gvColors.Add("LightGray");
            gvColors.Add("Salmon");
            gvColors.Add("DarkOrchid");
            gvColors.Add("DodgerBlue");
            gvColors.Add("Crimson");
            gvColors.Add("LightGreen");
            gvColors.Add("LightSlateGray");
            gvColors.Add("DarkCyan");
            gvColors.Add("CornflowerBlue");
            gvColors.Add("Coral");
            gvColors.Add("LawnGreen");
            gvColors.Add("DarkMagenta");
            gvColors.Add("DarkRed");
            gvColors.Add("Cyan");
            gvColors.Add("OliveDrab");
            gvColors.Add("LightBlue");
            gvColors.Add("Indigo");
            gvColors.Add("LightSalmon");
            gvColors.Add("DarkSlateGray");
            gvColors.Add("MediumSlateBlue");
            gvColors.Add("MediumVioletRed");
            gvColors.Add("PaleGreen");
            gvColors.Add("DarkGoldenrod");
            gvColors.Add("DarkTurquoise");
            gvColors.Add("DarkSeaGreen");
            gvColors.Add("PaleTurquoise");
            gvColors.Add("HotPink");
            gvColors.Add("SaddleBrown");
            gvColors.Add("SlateBlue");
            gvColors.Add("Thistle");
            gvColors.Add("SlateGray");
            gvColors.Add("LightSeaGreen");
            gvColors.Add("DarkKhaki");
            gvColors.Add("DarkViolet");
            gvColors.Add("Green");
            gvColors.Add("Sienna");
            gvColors.Add("SkyBlue");
            gvColors.Add("Tomato");
            gvColors.Add("MediumSpringGreen");
            gvColors.Add("Plum");
            gvColors.Add("MidnightBlue");
            gvColors.Add("Purple");
            gvColors.Add("SeaGreen");
            gvColors.Add("OrangeRed");
            gvColors.Add("RoyalBlue");
            gvColors.Add("LimeGreen");
            gvColors.Add("Orchid");
            gvColors.Add("DarkGray");
            gvColors.Add("SandyBrown");
            gvColors.Add("MediumBlue");
            gvColors.Add("RosyBrown");
            gvColors.Add("YellowGreen");
            gvColors.Add("MediumTurquoise");
            gvColors.Add("Peru");
            gvColors.Add("MediumOrchid");
            gvColors.Add("DarkOliveGreen");
            gvColors.Add("LightSteelBlue");
            gvColors.Add("PaleVioletRed");
            gvColors.Add("PeachPuff");
            gvColors.Add("MediumSeaGreen");
            gvColors.Add("PowderBlue");
            gvColors.Add("GreenYellow");
            gvColors.Add("Silver");
            gvColors.Add("IndianRed");
            gvColors.Add("MediumAquamarine");
            gvColors.Add("DarkSalmon");
            gvColors.Add("Khaki");
            gvColors.Add("Lavender");
            gvColors.Add("LightCoral");
            gvColors.Add("BurlyWood");
            gvColors.Add("Firebrick");
            gvColors.Add("Gold");
            gvColors.Add("SteelBlue");
        }

        /// <summary>
        /// Creates the empty row and colour lists and then fills gvColors, which Setup needs in
        /// order to populate each drop-down.
        /// </summary>
        private void Init()
        {
            //---Declarations for the multiple view analysis-----
            this.gvSeriesName = new System.Collections.Generic.List<Label>();
            this.gvColorBox = new System.Collections.Generic.List<ComboBox>();
            this.gvColors = new List<string>();
            this.gviColorIndex = new List<int>();
            CreateColorList();
        }

        private void Setup()
        {
            String sName = null, sColor = null;
            System.Drawing.Color c;
            int iIndex = 0;
            int iSeriesIndex = gGraph.Series.Count;
            Label lblName = null;
            ComboBox cbo = null;
            int iPrevCohort = -1;
            //Setup the color selection drop down boxes for each series displayed.
            int iSelected = -1;

            // A new row starts only when giCohortIndex differs from that of the previous entry, so
            // a run of adjacent entries for one cohort produces a single row. Entries for the same
            // cohort that are not adjacent each get their own row.
            for (int i = 0; i < glstCohorts.Count; i++)
            {
                if (iPrevCohort != glstCohorts[i].giCohortIndex)
                {
                    // The index comes from the list position i, not from the row count. For
                    // example, with giMaxJP = 3 the stride is 5, so entry i = 2 reads its name
                    // from series 10 and its colour from series 11.
                    iSeriesIndex = i * (giMaxJP + 2);
                    //Grab the series names & color selections and store them in a list.
                    sName = gGraph.Series[iSeriesIndex].LegendText;
                    c = gGraph.Series[iSeriesIndex + 1].Color;
                    //----Creating the user interface for the multiple view analysis--------
                    lblName = new Label();
                    this.gvSeriesName.Add(lblName);
                    gvSeriesName[iIndex].AutoSize = false;
                    // Rows are 25 pixels apart starting at 57, so row 2 sits at 107. The drop-down
                    // beside it sits at the same height.
                    gvSeriesName[iIndex].Top = (iIndex * 25) + 57;
                    gvSeriesName[iIndex].Left = 12;
                    gvSeriesName[iIndex].Height = 20;
                    gvSeriesName[iIndex].Width = 236;
                    gvSeriesName[iIndex].Text = sName;
                    gvSeriesName[iIndex].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.Controls.Add(this.gvSeriesName[iIndex]);

                    cbo = new ComboBox();
                    // The selection is reset for each row. If c.Name matches none of the names in
                    // gvColors, the value stays -1 and the box opens with nothing chosen.
                    iSelected = -1;
                    this.gvColorBox.Add(cbo);
                    for (int j = 0; j < gvColors.Count; j++)
                    {
                        this.gvColorBox[iIndex].Items.Add(gvColors[j]);
                        sColor = c.Name;
                        if (gvColors[j] == c.Name)
                        {
                            iSelected = j;
                        }
                    }
                    this.gvColorBox[iIndex].DropDownStyle = ComboBoxStyle.DropDownList;
                    // The combo box uses the same row offset as its label, so the two line up side
                    // by side.
                    this.gvColorBox[iIndex].Top = (iIndex * 25) + 57;
                    this.gvColorBox[iIndex].Left = 279;
                    if (iSelected >= 0)
                    {
                        this.gvColorBox[iIndex].SelectedIndex = iSelected;
                    }
                    this.Controls.Add(this.gvColorBox[iIndex]);
                    // iIndex only advances when a row is added, which keeps it aligned with the
                    // list positions of gvSeriesName and gvColorBox.
                    iIndex = iIndex + 1;
                }
                iPrevCohort =glstCohorts[i].giCohortIndex;
            }
        }

        /// <summary>
        /// btnOk and btnCancel set DialogResult, so either one closes the dialog. Only OK runs
        /// OnOkClick first, so Cancel leaves the chart colours unchanged. ControlBox is off, which
        /// leaves these buttons as the way to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblSeriesName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(416, 346);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(102, 24);
            this.btnHelp.TabIndex = 14;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(308, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 24);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(200, 346);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(102, 24);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColor.Location = new System.Drawing.Point(278, 36);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 15;
            this.lblColor.Text = "Color";
            // 
            // lblSeriesName
            // 
            this.lblSeriesName.AutoSize = true;
            this.lblSeriesName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeriesName.Location = new System.Drawing.Point(181, 36);
            this.lblSeriesName.Name = "lblSeriesName";
            this.lblSeriesName.Size = new System.Drawing.Size(67, 13);
            this.lblSeriesName.TabIndex = 16;
            this.lblSeriesName.Text = "Series Name";
            // 
            // dlgSelectGraphLineColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 382);
            this.ControlBox = false;
            this.Controls.Add(this.lblSeriesName);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "dlgSelectGraphLineColors";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Graph Line Colors";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The name of a colour by its index in the drop-downs; "" for no choice (-1).
        /// </summary>
        public string GetColorName(int iIndex)
        {
            // Out-of-range indices, including -1, give "". For example, index 2 gives "Red".
            return iIndex >= 0 && iIndex < gvColors.Count ? gvColors[iIndex] : "";
        }

        /// <summary>
        /// Records each row's choice (-1 where none was made) and colours that cohort's fitted
        /// line, the series after the one its name was read from.
        /// </summary>
        private void OnOkClick()
        {
            int iRow = 0;
            int iPrevCohort = -1;

            // Clearing first means that clicking OK more than once replaces the earlier choices
            // instead of appending to them.
            gviColorIndex.Clear();
            // This loop must use the same grouping test as Setup, so that iRow reaches each combo
            // box in the order the boxes were created.
            for (int i = 0; i < glstCohorts.Count; i++)
            {
                if (iPrevCohort != glstCohorts[i].giCohortIndex)
                {
                    gviColorIndex.Add(gvColorBox[iRow].SelectedIndex);
                    // Only rows with a selection are applied. The series count check skips an
                    // entry whose fitted series index falls beyond the chart's series.
                    if (gvColorBox[iRow].SelectedIndex >= 0 && i * (giMaxJP + 2) + 1 < gGraph.Series.Count)
                    {
                        gGraph.Series[i * (giMaxJP + 2) + 1].Color = Color.FromName(gvColors[gvColorBox[iRow].SelectedIndex]);
                    }
                    iRow++;
                }
                iPrevCohort = glstCohorts[i].giCohortIndex;
            }
        }

        /// <summary>
        /// This handler runs before the dialog closes with DialogResult.OK, so the chart is already
        /// recoloured when ShowDialog returns.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            OnOkClick();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.GraphTab);
        }

        /// <summary>
        /// base.Dispose also releases the controls in this form's Controls collection, including
        /// the labels and combo boxes that Setup added.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
