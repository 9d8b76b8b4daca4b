/*
 * Event handlers for the display-options dialog, turning user edits on its Graph and Data tabs
 * into three shared effects: refreshing dependent controls (UpdateAvailableControls), enabling
 * Apply (EnableApplyButton) and enabling one tab's default buttons (EnableDefaultButtons). Numeric
 * text boxes pass each typed character through OnIntegerFieldKeyPress and keep whatever character
 * it returns. Check boxes usually enable or disable the precision box tied to them before marking
 * the dialog changed. Font, color and legend-position handlers store the chosen value directly in
 * controls such as labels, button colors and text boxes. The Dispose override runs
 * DisposeManagedResources before base disposal.
 */
namespace joinpoint_MS
{
    using System;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class dlgDisplayOptions : Form
    {
        /// <summary>
        /// Delegates to OnOkClick.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.OnOkClick();
        }

        /// <summary>
        /// Any text change here marks the dialog changed and enables only the Data tab's default
        /// buttons, not the Graph tab's.
        /// </summary>
        private void txtTrdJPValuesDPlaces_TextChanged(object sender, EventArgs e)
        {
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        /// <summary>
        /// HideShowAPCEdits runs first, so the dependent APC edit controls change visibility before
        /// the Apply and default buttons are enabled.
        /// </summary>
        private void chkShowAPCValues_CheckedChanged(object sender, EventArgs e)
        {
            this.HideShowAPCEdits();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        /// <summary>
        /// Delegates to OnDefineAAPCsClick.
        /// </summary>
        private void btnDefineAAPCs_Click(object sender, EventArgs e)
        {
            OnDefineAAPCsClick();
        }

        /// <summary>
        /// The APC decimal-places box can be edited only while the APC column is shown; when the
        /// box is unchecked, its text is kept but disabled.
        /// </summary>
        private void chkShowAPCColumn_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAPCValueDPlaces.Enabled = this.chkShowAPCColumn.Checked;
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        /// <summary>
        /// The chosen color is stored only as the button's BackColor, so the button itself holds
        /// the single graph color that later code reads.
        /// </summary>
        private void btnGraphSetSingleColor_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            // On Cancel, neither the button color nor the Apply and default buttons change.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Color color = dialog.Color;
                this.btnGraphSetSingleColor.BackColor = color;
                this.EnableApplyButton();
                this.EnableDefaultButtons(OutputOptionsTab.Graph);
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            OnHelpClick();
        }

        /// <summary>
        /// Setting e.KeyChar changes the character the text box receives, so the helper's return
        /// value decides what is actually typed. This handler passes true as the second argument,
        /// as do the axis, slope, segment-range and estimate precision handlers, while the
        /// decimal-places handlers pass false.
        /// </summary>
        private void txtApcSlopePrec_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            // GC.KeepAlive(this) keeps the form reachable up to this call; it has no effect on the
            // key handling.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlike the precision handlers, the axis min, max and step handlers also enable Apply and
        /// the Graph tab's default buttons. They do this on every key press, whatever character the
        /// helper returns.
        /// </summary>
        private void txtXAxisMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        private void txtXAxisStepVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        /// <summary>
        /// Same filtering with false as the second argument; Apply is not enabled here.
        /// </summary>
        private void txtGraphXPrec_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtYAxisMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        private void txtYAxisMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        private void txtYAxisStepVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        private void txtGraphYPrec_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtXValueDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtYValueDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtSEDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtAPCValueDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtSqErrorsDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtJPValuesDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtParEstDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtCovarDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtCorrDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtTrdJPValuesDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }


        private void txtAPCDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtAAPCDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtAAPCSegRngDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtFStatDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Toggling this box enables Apply but leaves the default buttons as they are.
        /// </summary>
        private void chkYMinZero_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableApplyButton();
        }

        private void chkUseLogScale_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableApplyButton();
        }

        private void txtCompPValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtCompSigLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Keeps the standard-error decimal-places box editable only while the SE column is shown.
        /// </summary>
        private void chkShowSEColumn_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSEDPlaces.Enabled = this.chkShowSEColumn.Checked;
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        /// <summary>
        /// Shared handler for Graph-tab controls: controls are refreshed first, so Apply and
        /// default-button state is updated after any dependent enabling or disabling.
        /// </summary>
        private void Graph_SomethingChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        /// <summary>
        /// Same body as Graph_SomethingChanged; txt_TextChanged also routes into it.
        /// </summary>
        private void Graph_SomethingDefaultChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        /// <summary>
        /// The Data, Statistics, Trends, ModelSelection and Comparison handlers all report to
        /// OutputOptionsTab.Data, so all of those groups share the Data tab's default buttons.
        /// </summary>
        private void Data_SomethingChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        private void Statistics_SomethingChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        private void Trends_SomethingChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        private void ModelSelection_SomethingChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        private void Comparison_SomethingChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);
        }

        /// <summary>
        /// Saves the current settings of one tab as defaults; the Graph and Data buttons each pass
        /// their own tab.
        /// </summary>
        private void btnGraphSetAsDefault_Click(object sender, EventArgs e)
        {
            this.SetDefaults(OutputOptionsTab.Graph);
        }

        private void btnDataSetAsDefault_Click(object sender, EventArgs e)
        {
            this.SetDefaults(OutputOptionsTab.Data);
        }


        /// <summary>
        /// Restores one tab's saved defaults into its controls.
        /// </summary>
        private void btnGraphLoadDefault_Click(object sender, EventArgs e)
        {
            this.LoadDefaults(OutputOptionsTab.Graph);
        }

        private void btnDataLoadDefault_Click(object sender, EventArgs e)
        {
            this.LoadDefaults(OutputOptionsTab.Data);
        }

        /// <summary>
        /// Forwards text changes to the Graph-default handler, so such text boxes count as
        /// Graph-tab edits.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            this.Graph_SomethingDefaultChanged(sender, e);
        }

        private void txtAPCSegRangePrec_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            GC.KeepAlive(this);
        }

        private void txtCREstimatePrec_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            GC.KeepAlive(this);
        }

        private void txtJumpModelDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtComparabilityRatioDPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The label-angle box is usable only while custom labels are on; no default buttons are
        /// enabled here.
        /// </summary>
        private void chkUseCustomLabels_CheckedChanged(object sender, EventArgs e)
        {
            this.txtLabelAngle.Enabled = this.chkUseCustomLabels.Checked;
            this.EnableApplyButton();
        }

        /// <summary>
        /// Ties the variance-covariance text box to its check box and marks the Data tab changed.
        /// </summary>
        private void chkVarCovarMatrix_CheckedChanged(object sender, EventArgs e)
        {
            this.txtVarCovarMatrix.Enabled = this.chkVarCovarMatrix.Checked;
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Data);

        }

        private void txtXAxisMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        /// <summary>
        /// The beta note and its help link are shown only on the first tab (index 0). For example,
        /// selecting index 2 sets num to 0 for both checks, so both are hidden.
        /// </summary>
        private void tbcDisplayOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte num;
            if (this.tbcDisplayOptions.SelectedIndex == 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            // num is recomputed before each control, but both controls get the same result from
            // the same index test.
            this.lblBetaNote.Visible = num != 0;
            if (this.tbcDisplayOptions.SelectedIndex == 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            this.llblBeta.Visible = num != 0;
            GC.KeepAlive(this);
        }

        private void txtClusterMADWD_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtClusterEstParameters_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtClusterEstJoinpoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtClusterAPCSegRanges_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtClusterAPCValues_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void txtQStar_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void chkNumericValues_CheckedChanged(object sender, EventArgs e)
        {
            EnableApplyButton();
        }

        private void rdoDecSepPeriod_CheckedChanged(object sender, EventArgs e)
        {
            EnableApplyButton();
        }

        private void rdoDecSepComma_CheckedChanged(object sender, EventArgs e)
        {
            EnableApplyButton();
        }

        /// <summary>
        /// Delegates to the output form held in pOutputForm, which adds the data-point labels.
        /// </summary>
        private void btnDataPointLabels_Click(object sender, EventArgs e)
        {
            pOutputForm.OnAddDataPointLabelClick();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Index 4 of the legend-location list is the one choice that enables manual X/Y entry;
        /// every other index disables those text boxes and their labels but leaves their text
        /// unchanged.
        /// </summary>
        private void cmbLegendLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte num;
            float y;
            float x;
            // Controls are refreshed and Apply and the Graph default buttons are enabled before
            // the position fields are set, so changing the selection always marks the dialog
            // changed, whatever index is chosen.
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
            // Each of the four controls repeats the same index test and gets the same on/off
            // result.
            if (this.cmbLegendLocation.SelectedIndex == 4)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            this.txtLegendXLocation.Enabled = num != 0;
            if (this.cmbLegendLocation.SelectedIndex == 4)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            this.txtLegendYLocation.Enabled = num != 0;
            if (this.cmbLegendLocation.SelectedIndex == 4)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            this.lblLegendXLocation.Enabled = num != 0;
            if (this.cmbLegendLocation.SelectedIndex == 4)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            this.lblLegendYLocation.Enabled = num != 0;
            // When manual placement is chosen, the fields are prefilled with the legend's current
            // position, so the user starts from where the legend is now.
            if (this.cmbLegendLocation.SelectedIndex == 4)
            {
                // Reads the first legend of gpGraph, so the chart must have at least one legend.
                // Chart element positions are percentages of the chart area, and float.ToString
                // uses the current culture's decimal separator.
                x = ((Legend)this.gpGraph.Legends[0]).Position.X;
                this.txtLegendXLocation.Text = x.ToString();
                y = ((Legend)this.gpGraph.Legends[0]).Position.Y;
                this.txtLegendYLocation.Text = y.ToString();
            }
            GC.KeepAlive(this);

        }

        /// <summary>
        /// The title label shows the font's name in that font at a fixed 8.25 pt, with the point
        /// size in a separate label next to it.
        /// </summary>
        private void btnTitleFont_Click(object sender, EventArgs e)
        {
            // The labels are filled from the shared fontDialog's Font after ChangeFont returns, so
            // they show whatever font the dialog holds at that point.
            this.ChangeFont(FontType.Titles);
            this.lblTitlesFontName.Text = this.fontDialog.Font.Name;
            // Size is shown as text, for example 12 for a 12 pt font.
            float size = this.fontDialog.Font.Size;
            this.lblTitleFontSize.Text = size.ToString();
            // A new Font object is built on each click and assigned to the label.
            this.lblTitlesFontName.Font = new Font(this.fontDialog.Font.Name, 8.25F);
            // Puts the size label right after the name label: a name label at Left 100 with Width
            // 60 places the size label at Left 160. Because Width depends on the newly set name
            // font, this step must come after the font is assigned.
            this.lblTitleFontSize.Left = this.lblTitlesFontName.Left + this.lblTitlesFontName.Width;
            this.EnableApplyButton();
        }

        private void btnFootnotesFont_Click(object sender, EventArgs e)
        {
            this.ChangeFont(FontType.Footnotes);
            this.lblFootnotesFontName.Text = this.fontDialog.Font.Name;
            float size = this.fontDialog.Font.Size;
            this.lblFootnotesFontSize.Text = size.ToString();
            this.lblFootnotesFontName.Font = new Font(this.fontDialog.Font.Name, 8.25F);
            this.lblFootnotesFontSize.Left = this.lblFootnotesFontName.Left + this.lblFootnotesFontName.Width;
            this.EnableApplyButton();
        }

        private void btnLegendFont_Click(object sender, EventArgs e)
        {
            this.ChangeFont(FontType.Legend);
            this.lblLegendFontName.Text = this.fontDialog.Font.Name;
            float size = this.fontDialog.Font.Size;
            this.lblLegendFontSize.Text = size.ToString();
            this.lblLegendFontName.Font = new Font(this.fontDialog.Font.Name, 8.25F);
            this.lblLegendFontSize.Left = this.lblLegendFontName.Left + this.lblLegendFontName.Width;
            this.EnableApplyButton();
        }

        /// <summary>
        /// The model-statistics, estimated-joinpoint, regression-coefficient, covariance and
        /// correlation check boxes each enable their own decimal-places box and only Apply, not the
        /// default buttons.
        /// </summary>
        private void chkShowModelStats_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSqErrorsDPlaces.Enabled = this.chkShowModelStats.Checked;
            this.EnableApplyButton();
        }

        private void chkShowEstJPValues_CheckedChanged(object sender, EventArgs e)
        {
            this.txtJPValuesDPlaces.Enabled = this.chkShowEstJPValues.Checked;
            this.EnableApplyButton();
        }

        private void chkShowRegrCoeffs_CheckedChanged(object sender, EventArgs e)
        {
            this.txtParEstDPlaces.Enabled = this.chkShowRegrCoeffs.Checked;
            this.EnableApplyButton();
        }

        private void chkShowCovarMatrix_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCovarDPlaces.Enabled = this.chkShowCovarMatrix.Checked;
            this.EnableApplyButton();
        }

        private void chkShowCorrMatrix_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCorrDPlaces.Enabled = this.chkShowCorrMatrix.Checked;
            this.EnableApplyButton();
        }

        private void chkNumericValues_CheckedChanged_1(object sender, EventArgs e)
        {
            EnableApplyButton();
        }

        private void txtAPCSegRangePrec_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Like the other legend-location handler, index 4 enables manual X/Y entry, but this one
        /// toggles only the two text boxes, not their labels, and does not prefill positions.
        /// </summary>
        private void cmbLegendLocation_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            byte num;
            if (this.cmbLegendLocation.SelectedIndex == 4)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            this.txtLegendXLocation.Enabled = num != 0;
            if (this.cmbLegendLocation.SelectedIndex == 4)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            this.txtLegendYLocation.Enabled = num != 0;
            // Unlike the other handler, the controls are refreshed here after the position boxes
            // are enabled or disabled.
            this.UpdateAvailableControls();
            this.EnableApplyButton();
            this.EnableDefaultButtons(OutputOptionsTab.Graph);
        }

        /// <summary>
        /// Refreshes dependent controls only; Apply and the default buttons are not touched.
        /// </summary>
        private void chkShowAAPCLegend_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateAvailableControls();
        }

        /// <summary>
        /// Opens the beta-coefficients help page through Module1.LoadHelpPage.
        /// </summary>
        private void llblBeta_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.BetaCoefficients);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The attribute lets this method see corrupted-state exceptions, but with no catch block
        /// it only affects whether the finally block runs for them. MarshalAs U1 marshals the flag
        /// as a single byte.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // A_0 true means explicit disposal; false skips managed cleanup and goes straight to
            // base.Dispose(false).
            if (A_0)
            {
                try
                {
                    // Managed resources are released before the base form tears down its own
                    // handles.
                    this.DisposeManagedResources();
                }
                finally
                {
                    // In finally, so base disposal still happens if DisposeManagedResources
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // Passes false on, leaving managed objects untouched.
                base.Dispose(false);
            }
        }
    }
}
