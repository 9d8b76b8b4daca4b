using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using static Module1;

namespace joinpoint_MS
{
	public partial class frmSession : Form
	{
		private static int mgiNumSessions = 0;

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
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

		private void cmbLastObsOldCode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			OnLastObsOldCodeChange();
			gbShowLastObsJumpMessage = true;
		}

		private void edtCompRatio_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '-' || (edtCompRatio.Text.Contains(".") && e.KeyChar == '.'))
			{
				e.KeyChar = '\0';
			}
			else
			{
				e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
			}

			GC.KeepAlive(this);
		}

		private void edtVarianceCR_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '-' || (edtVarianceCR.Text.Contains(".") && e.KeyChar == '.'))
			{
				e.KeyChar = '\0';
			}
			else
			{
				e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
			}

			GC.KeepAlive(this);
		}

		private void edtPairwiseCompMaxPerm_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, false);
			GC.KeepAlive(this);
		}

		private void edtPairwiseCompOverallSig_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
			GC.KeepAlive(this);
		}

		private void chkJump_CheckedChanged_1(System.Object sender, System.EventArgs e)
		{
			OnJumpModelChecked();
		}

		private void chkComparability_CheckedChanged_1(System.Object sender, System.EventArgs e)
		{
			OnJumpModelChecked();
		}

		private void lblGridSearchHelp_Click(System.Object sender, System.EventArgs e)
		{
			LoadHelpPage(HelpPages.GridSearchOrHudson);
			GC.KeepAlive(this);
		}

		private void lblHudsonsDisabled_Click(System.Object sender, System.EventArgs e)
		{
			LoadHelpPage(HelpPages.HudsonDetails);
			GC.KeepAlive(this);
		}

		private void rdoJumpCRModel_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			RefreshSessionControls();
		}

		private void lblWhatsThisTwoGroup_Click(System.Object sender, System.EventArgs e)
		{
			LoadHelpPage(HelpPages.PairwiseComparison);
			GC.KeepAlive(this);
		}

		private void lblJumpHelp_Click(System.Object sender, System.EventArgs e)
		{
			LoadHelpPage(HelpPages.JumpModel);
			GC.KeepAlive(this);
		}

		private void gbxModelSelectionMethod_Enter(System.Object sender, System.EventArgs e)
		{
		}

		private unsafe void lblSessionFootnote_DoubleClick(System.Object sender, System.EventArgs e)
		{
			if ((new string(RELEASE_DATE)).Contains("Development"))
			{
				gbDevelopMode = !gbDevelopMode;
			}
		}

		private void rdoDDCMethod_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			OnDDCClick();
			lblModelSelectionMethod.Text = "Data Dependent Selection";
			GC.KeepAlive(this);
		}

		private void llblDDCLearnMore_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.DataDependentSelection);
			GC.KeepAlive(this);
		}

		private void llblDepVarHelp_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.DependentVariable);
			GC.KeepAlive(this);
		}

		private void llblWhatsThisShiftData_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.ShiftDataPoints);
			GC.KeepAlive(this);
		}

		private void llblGridSearchHelp_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.GridSearchOrHudson);
			GC.KeepAlive(this);
		}

		private void llblHudsonsDisabled_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.HudsonDetails);
			GC.KeepAlive(this);
		}

		private void llblWhatsThisMaxJP_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.NumberOfJoinpoints);
			GC.KeepAlive(this);
		}

		private void llblCILearnMore_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.ApcAapcTauConfidenceIntervals);
			GC.KeepAlive(this);
		}

		private void lblSelectCohortHelp_LinkClicked_1(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.SelectCohorts);
			GC.KeepAlive(this);
		}

		private void llblWhatsThisTwoGroup_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.PairwiseComparison);
			GC.KeepAlive(this);
		}

		private void lblJumpHelp_LinkClicked_1(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.JumpModel);
			GC.KeepAlive(this);
		}

		private void llblHetError_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.HeteroscedasticErrors);
			GC.KeepAlive(this);
		}

		private void lvwByVars_KeyDown(System.Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				OnDeleteVarClick();
			}
		}

		private void lllblEmpQHelp_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.EmpiricalQuantile);
			GC.KeepAlive(this);
		}

		private void rdoWBIC1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			OnBICTestClick();
			lblModelSelectionMethod.Text = "Weighted BIC-Alt";
			GC.KeepAlive(this);
		}

		private void rdoWBIC2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			OnBICTestClick();
			lblModelSelectionMethod.Text = "Weighted BIC";
			GC.KeepAlive(this);
		}

		private void btnBrowseVCM_Click(System.Object sender, System.EventArgs e)
		{
			if (ddlIndependentVariable.SelectedIndex > -1)
			{
				OnBrowseVCMClick();
			}
			else
			{
				MessageBox.Show("Before you can select your Matrix File, please select your Independent Variable.", "Notice!", MessageBoxButtons.OK);
			}

			GC.KeepAlive(this);
		}

		private void edtVarianceCovarianceMatrix_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			e.KeyChar = '\0';
			GC.KeepAlive(this);
		}

		private void btnUserStdPops_Click(System.Object sender, System.EventArgs e)
		{
			OnSelectStandardPopsClick();
		}

		private void chkMADWD_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			OnMADWDClick();
		}

		private void edtPSI_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
			GC.KeepAlive(this);
		}

		private void llblMADWD_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.Madwd);
			GC.KeepAlive(this);
		}

		private void llblBeta_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.ApcConfidenceInterval);
			GC.KeepAlive(this);
		}

		private void llAlpha_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.ApcConfidenceInterval);
			GC.KeepAlive(this);
		}

		private void cmbInterval_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			lblOtherInterval.Enabled = (cmbInterval.SelectedIndex == 3);
			edtOtherInterval.Enabled = (cmbInterval.SelectedIndex == 3);
			edtOtherInterval.Visible = (cmbInterval.SelectedIndex == 3);
			GC.KeepAlive(this);
		}

		private void edtOtherInterval_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (edtOtherInterval.Text.Length >= 40 && e.KeyChar != 8 )
			{
				e.KeyChar = '\0';
			}
			GC.KeepAlive(this);
		}

		private void llblVarCovarHelp_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.VarianceCovarianceMatrix);
			GC.KeepAlive(this);
		}

		private void toolButtonTitleBarHelp_Click(System.Object sender, System.EventArgs e)
		{
			LoadHelpPage(HelpPages.Index);
			GC.KeepAlive(this);
		}

		private unsafe void pnlTitleBar_MouseDown(System.Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(Handle.ToInt32(), BUTTONDOWN, CAPTION, 0);
			}

			GC.KeepAlive(this);
		}

		private void toolStripButton1_Click(System.Object sender, System.EventArgs e)
		{
			Save();
		}

		private void btnTabInputFile_Click(System.Object sender, System.EventArgs e)
		{
			SetSessionTabs(Session_Tabs.itInputFile);
		}

		private void btnTabMethodAndParameters_Click(System.Object sender, System.EventArgs e)
		{
			SetSessionTabs(Session_Tabs.itMethodParameters);
		}

		private void btnTabAdvancedAnalysisTools_Click(System.Object sender, System.EventArgs e)
		{
			SetSessionTabs(Session_Tabs.itAdvancedAnalysisTools);
		}

		private void dgvPreview_Click(System.Object sender, System.EventArgs e)
		{
			dgvPreview.ClearSelection();
			GC.KeepAlive(this);
		}

		private void dgvPreview_CellClick(System.Object sender, DataGridViewCellEventArgs e)
		{
			dgvPreview.ClearSelection();
			GC.KeepAlive(this);
		}

		private void dgvPreview_MouseDown(System.Object sender, MouseEventArgs e)
		{
			dgvPreview.ClearSelection();
			GC.KeepAlive(this);
		}

		private void dgvPreview_MouseUp(System.Object sender, MouseEventArgs e)
		{
			dgvPreview.ClearSelection();
			GC.KeepAlive(this);
		}

		private void dgvPreview_CellMouseClick(System.Object sender, DataGridViewCellMouseEventArgs e)
		{
			dgvPreview.ClearSelection();
			GC.KeepAlive(this);
		}

		private void frmSession_TextChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void btnSessionExecute_Click(System.Object sender, System.EventArgs e)
		{
			OnSessionExecuteClick(false);
		}

		private void btnSessionOptions_Click(System.Object sender, System.EventArgs e)
		{
			OnSessionPreferencesClick();
		}

		private void btnSessionSave_Click(System.Object sender, System.EventArgs e)
		{
			Save();
		}

		private void edtNumClusters_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '-' || (edtNumClusters.Text.Contains(".") && e.KeyChar == '.'))
			{
				e.KeyChar = '\0';
			}
			else
			{
				e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
			}

			GC.KeepAlive(this);
		}

		private void edtCompressionNumber_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '-' || (edtCompressionNumber.Text.Contains(".") && e.KeyChar == '.'))
			{
				e.KeyChar = '\0';
			}
			else
			{
				e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
			}

			GC.KeepAlive(this);
		}

		private void chkClusterMADWD_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			edtEta.Enabled = chkClusterMADWD.Checked;
			GC.KeepAlive(this);
		}

		private void rdoBIC3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			OnBICTestClick();
			lblModelSelectionMethod.Text = "BIC3";
			GC.KeepAlive(this);
		}

		private void edtNEND_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtNBETW_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtNMIDPT_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtPSI_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtMinJP_TextChanged_1(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtAlpha_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtNPERM_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void chkEmpQFSMOnly_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtResample_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoMCSpace_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoNA_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoPeriod_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoSeparatorThousandsPeriod_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoSeparatorThousandsComma_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoSeparatorDecimalPeriod_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoSeparatorDecimalComma_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void ddlRatesPerN_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void ddlAdjustmentVariable_SelectedIndexChanged_1(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();

		}

		private void ddlCountVariable_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();
		}

		private void ddlDelaySE_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();
		}

		private void ddlDelayVariable_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();
		}

		private void ddlPopVariable_SelectedIndexChanged_1(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();
		}

		private void ddlRatePropVariable_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();
		}

		private void ddlStandardPopVariable_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();
		}

		private void ddlRatesPerN_SelectedIndexChanged_1(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void ddlStdErrorVariable_SelectedIndexChanged_2(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
			RefreshVariableHeader();
		}

		private void rdoUncorrelated_CheckedChanged_1(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void rdoModelLinear_CheckedChanged_1(System.Object sender, System.EventArgs e)
		{
			if (rdoModelLinear.Checked)
			{
				AAPCControlsVisibility(false);
				gbxConfidenceIntervals.Text = "Tau Confidence Intervals";
			}
			else
			{
				AAPCControlsVisibility(true);
				gbxConfidenceIntervals.Text = "APC/AAPC/Tau Confidence Intervals";
			}
			SomethingChanged();
		}

		private void rdoModelLog_CheckedChanged_1(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void lblCohortsSelected_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void edtShiftDataPoints_TextChanged(System.Object sender, System.EventArgs e)
		{
			ShiftJumpControls();
			SomethingChanged();
		}

		private void edtOtherInterval_TextChanged(System.Object sender, System.EventArgs e)
		{
			SomethingChanged();
		}

		private void btnDefineAdjustmentVar_Click_1(System.Object sender, System.EventArgs e)
		{
			OnCustomClusterFormatsClick(false);
		}

		private void llblCovidOutlier_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			LoadHelpPage(HelpPages.ExcludeLastDataPoint);
			GC.KeepAlive(this);
		}

		private void chkCustomGroups_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			btnDefineAdjustmentVar.Enabled = chkCustomGroups.Checked;
			GC.KeepAlive(this);
		}

		private void btnDataBrowse_Click(System.Object sender, System.EventArgs e)
		{
			OnDataFileBrowseClick();
		}

		private void chkExcludeDataPoint_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			OnExcludeDataPointClick();
		}

		private void cmbNumPoints_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			NumExcludePointsChange();
		}

		private void cmbNumPoints_EnabledChanged(System.Object sender, System.EventArgs e)
		{
			NumExcludePointsChange();
		}

		private void cmbExcludeDataPoint2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			txtExcludedPoint2.Text = cmbExcludeDataPoint2.Text;
			GC.KeepAlive(this);
		}

        private void cmbExcludeDataPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
		}

        private void cmbExcludeDataPoint_TextChanged(object sender, EventArgs e)
        {
		}

        private void txtEndRanges1Lower_TextChanged(object sender, EventArgs e)
        {
		}

        private void textBox2_EnabledChanged(object sender, EventArgs e)
        {
		}

        private void btnAddCustomAAPCRange_Click(object sender, EventArgs e)
        {
			AddCustomRangeControl();
        }

        private void btnCDel1_Click(object sender, EventArgs e)
        {
			DeleteAAPCRangeControl(1);
        }

        private void btnCDel2_Click(object sender, EventArgs e)
        {
			DeleteAAPCRangeControl(2);
		}

        private void btnCDel3_Click(object sender, EventArgs e)
        {
            DeleteAAPCRangeControl(3);
        }

        private void btnCDel4_Click(object sender, EventArgs e)
        {
            DeleteAAPCRangeControl(4);
        }

        private void btnCDel5_Click(object sender, EventArgs e)
        {
            DeleteAAPCRangeControl(5);
        }

        private void btnCDel6_Click(object sender, EventArgs e)
        {
            DeleteAAPCRangeControl(6);
        }

        private void txtCRStart1_KeyPress(object sender, KeyPressEventArgs e)
        {
			e.KeyChar = OnIntegerFieldKeyPress(e.KeyChar, true);
			GC.KeepAlive(this);
		}

        private void txtEntireRangeUpperBound_TextChanged(object sender, EventArgs e)
        {
		}

        private void label15_Click(object sender, EventArgs e)
        {
			ClearCustomRangeControls();
        }

        private void btnCDel7_Click(object sender, EventArgs e)
        {
            DeleteAAPCRangeControl(7);
        }

        private void txtCRStart1_VisibleChanged(object sender, EventArgs e)
        {
            
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            
        }

		private void dgvPreview_Sorted(System.Object sender, System.EventArgs e)
		{
		}

		private void dgvPreview_Scroll(System.Object sender, ScrollEventArgs e)
		{
			if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
			{
				dgvVariableHeader.HorizontalScrollingOffset = dgvPreview.HorizontalScrollingOffset;
			}

			GC.KeepAlive(this);
		}

		private unsafe void dgvVariableHeader_ColumnHeaderMouseClick(System.Object sender, DataGridViewCellMouseEventArgs e)
		{
			if (dgvVariableHeader.Columns[e.ColumnIndex].HeaderText == new string(VARIABLE_HEADER_INVALID))
			{
				MessageBox.Show(gvSelectedVariableHeaders[e.ColumnIndex].sError, "Invalid Selection!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			GC.KeepAlive(this);
		}

		private void gbxConfidenceIntervals_Enter(object sender, EventArgs e)
		{

		}
	}
}
