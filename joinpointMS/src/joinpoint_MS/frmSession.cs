/*
 * Event handlers for the session form, turning control changes into calls on the form's other
 * members and on Module1. Most handlers pass the event straight to an On… method, SomethingChanged
 * or RefreshSessionControls. Several radio-button handlers reject option combinations that cannot
 * run together: they show a message, then check a different radio button, which raises that
 * button's own change event. Key-press handlers filter characters typed into numeric boxes, and a
 * leave handler clamps the resample count. Changing tabs reloads the independent-variable values,
 * rebuilds the cohort manager and estimates a maximum joinpoint count unless the user has set one.
 */
namespace joinpoint_MS
{
    using System;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public partial class frmSession : Form
    {
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void rdoConstantVariance_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoInputStdError_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoPoissonRate_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoPoissonCount_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the linear and log model choices mark the session as changed here; the other
        /// error-model radio handlers above have no body.
        /// </summary>
        private void rdoModelLinear_CheckedChanged(object sender, EventArgs e)
        {
            SomethingChanged();
        }

        private void rdoModelLog_CheckedChanged(object sender, EventArgs e)
        {
            SomethingChanged();
        }

        private void ddlDependentVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler and the _1 variant further down both react to the independent-variable
        /// list, through different On… methods.
        /// </summary>
        private void ddlIndependentVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnIndependentVariableChange();
        }

        private void ddlStdErrorVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnStdErrorVariableChange();
        }

        private void ddlPopVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnPopsVariableChange();
        }

        private void lvwByVars_DoubleClick(object sender, EventArgs e)
        {
            OnByVarsDblClick();
        }

        private void chkComparison_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoGridSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only when grid search becomes checked, not when it is cleared. The Hudson's
            // handler below calls OnMethodClick on both check and uncheck, so switching between
            // the two methods reaches it at least once.
            if (rdoGridSearch.Checked)
            {
                OnMethodClick();
            }
        }

        private void rdoHudsons_CheckedChanged(object sender, EventArgs e)
        {
            // A conflict is settled by undoing the Hudson's choice: grid search is checked, and
            // Hudson's, if it shares a group with grid search, is cleared. The pairwise comparison
            // test comes first, so only one message shows even if both conflicts hold.
            if (rdoHudsons.Checked && rdoComparison.Checked)
            {
                MessageBox.Show("You cannot run Hudson's Method with the Pairwise Comparison option.  To run a Pairwise Comparison you must select the Grid Search method.", "Invalid Option Combination", MessageBoxButtons.OK);
                rdoGridSearch.Checked = true;
            }
            else if (rdoHudsons.Checked && rdoAAPCResamplingEmpirical.Checked)
            {
                MessageBox.Show("You cannot run Hudson's Method with the Empirical Quantile AAPC Confidence Interval method.  To run a Hudson's Method you must select the Parametric AAPC Confidence Interval method.", "Invalid Option Combination", MessageBoxButtons.OK);
                rdoGridSearch.Checked = true;
            }
            else
            {
                // Also reached when Hudson's is being cleared, because neither conflict test can
                // pass while it is unchecked.
                OnMethodClick();
            }
        }

        private void rdoUncorrelated_CheckedChanged(object sender, EventArgs e)
        {
            OnAutoCorrClick();
        }

        private void rdoAutoCorrErrorData_CheckedChanged(object sender, EventArgs e)
        {
            // The test reads rdoUncorrelated rather than this button's own state, so it holds
            // whenever any autocorrelated option is in effect together with comparison. The
            // conflict is settled by checking uncorrelated, leaving the comparison run in place.
            if (!this.rdoUncorrelated.Checked && this.rdoComparison.Checked)
            {
                MessageBox.Show("Cannot fit an autocorrelated errors model with comparison options.", "Notice!!", MessageBoxButtons.OK);
                this.rdoUncorrelated.Checked = true;
            }
            else
            {
                OnAutoCorrClick();
            }
        }

        private void rdoAutoCorrErrorParam_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rdoUncorrelated.Checked && this.rdoComparison.Checked)
            {
                MessageBox.Show("Cannot fit an autocorrelated errors model with comparison options.", "Notice!!", MessageBoxButtons.OK);
                this.rdoUncorrelated.Checked = true;
            }
            else
            {
                OnAutoCorrClick();
            }
        }

        private void rdoPermutationTest_CheckedChanged(object sender, EventArgs e)
        {
            OnPermTestClick();
        }

        private void rdoBICTest_CheckedChanged(object sender, EventArgs e)
        {
            OnBICTestClick();
            // The label text stored here is read back by rdoClusteringRun_CheckedChanged and shown
            // in its rejection message.
            this.lblModelSelectionMethod.Text = "BIC";
            // Keeps the form reachable by the garbage collector at least until this point; the
            // same call closes many handlers below.
            GC.KeepAlive(this);
        }

        private void btnDeleteVar_Click(object sender, EventArgs e)
        {
            OnDeleteVarClick();
        }

        private void btnDefineByVar_Click(object sender, EventArgs e)
        {
            // The same OnDefineVariableClick path serves by-variables and the independent
            // variable, told apart by the jpSession.Define_Button value.
            OnDefineVariableClick(jpSession.Define_Button.ByVar);
        }

        private void btnDefineDepVar_Click(object sender, EventArgs e)
        {
        }

        private void btnDefineIndVar_Click(object sender, EventArgs e)
        {
            OnDefineVariableClick(jpSession.Define_Button.Independent);
        }

        private void btnDefineSEVar_Click(object sender, EventArgs e)
        {
        }

        private void btnDefinePopVar_Click(object sender, EventArgs e)
        {
        }

        private void btnInputBrowse_Click(object sender, EventArgs e)
        {
        }

        private void gbxDependentVariable_Enter(object sender, EventArgs e)
        {
        }

        private void ddlStdErrorVariable_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void cmbHetError_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSessionControls();
        }

        private void rdoReadRate_CheckedChanged(object sender, EventArgs e)
        {
            RefreshSessionControls();
        }

        private void rdoCalculateRate_CheckedChanged(object sender, EventArgs e)
        {
            RefreshSessionControls();
        }

        private void rdoStandardRun_CheckedChanged(object sender, EventArgs e)
        {
            // Each run type passes its own argument to UpdateJumpModelOptions: standard run here,
            // and the button text for comparison and clustering.
            if (rdoStandardRun.Checked)
            {
                UpdateJumpModelOptions("");
            }
            RefreshSessionControls();
        }

        private unsafe void rdoComparison_CheckedChanged(object sender, EventArgs e)
        {
            // Checking comparison tests its incompatible options in a fixed order: autocorrelated
            // errors, Hudson's Method, excluded cohorts, then the empirical CI method. Only the
            // first conflict found is reported; the first three revert to a standard run, while
            // the empirical case is passed to CheckComparisonEmpirical.
            if (rdoComparison.Checked)
            {
                DelayPairwiseCheck(false);
                // Tested again after DelayPairwiseCheck, so the jump model options match whatever
                // comparison state that call leaves.
                if (rdoComparison.Checked)
                {
                    UpdateJumpModelOptions(rdoComparison.Text);
                }
                if (!rdoUncorrelated.Checked)
                {
                    MessageBox.Show("Cannot fit an autocorrelated errors model with Pairwise Comparison option set.", "Notice!!", MessageBoxButtons.OK);
                    rdoStandardRun.Checked = true;
                }
                else if (rdoHudsons.Checked)
                {
                    MessageBox.Show("Cannot run Hudson's Method with Pairwise Comparison option set.", "Notice!!", MessageBoxButtons.OK);
                    rdoStandardRun.Checked = true;
                }
                else if (Module1.SessionGetNumExcludedCohorts(gpSession) > 0)
                {
                    MessageBox.Show("Cannot exclude any cohorts with Pairwise Comparison option set.", "Notice!!", MessageBoxButtons.OK);
                    rdoStandardRun.Checked = true;
                }
                else if (rdoAAPCResamplingEmpirical.Checked)
                {
                    CheckComparisonEmpirical(false);
                }
                else
                {
                    RefreshSessionControls();
                }
            }
            else
            {
                RefreshSessionControls();
            }
            // Swaps the tab order of the two help links so the one for the active option comes
            // first. If neither comparison nor the jump model is checked, both indices stay as
            // they are.
            if (rdoComparison.Checked)
            {
                llblWhatsThisTwoGroup.TabIndex = 120;
                lblJumpHelp.TabIndex = 130;
            }
            else if (rdoJumpCRModel.Checked)
            {
                llblWhatsThisTwoGroup.TabIndex = 130;
                lblJumpHelp.TabIndex = 120;
            }
            GC.KeepAlive(this);
        }

        private void rdoClusteringRun_CheckedChanged(object sender, EventArgs e)
        {
            // Read before any change, so the message names the selection method that is in effect
            // when clustering is chosen.
            string sModelSelection = this.lblModelSelectionMethod.Text;
            if (rdoClusteringRun.Checked)
            {
                // Permutation test and BIC only produce an informational message; clustering stays
                // checked. DDC, BIC3 and Modified BIC are refused and the run falls back to
                // standard. Any other method passes with no message.
                if (rdoPermutationTest.Checked || rdoBICTest.Checked)
                {
                    MessageBox.Show("Multi" + "-" + "Group Clustering can be run with the Model Selection Method set to Weighted BIC (recommended), BIC, or Permutation Test.\n\nThe Model Selection Method can be changed on the Method and Parameters tab." + "", "Multi" + "-" + "Group Clustering", MessageBoxButtons.OK);
                }
                else if (rdoDDCMethod.Checked || rdoBIC3.Checked || rdoMBICTest.Checked)
                {
                    MessageBox.Show("Multi" + "-" + "Group Clustering cannot be run with the Model Selection Method set to " + sModelSelection + "\n\nThe Model Selection Method can be changed on the Method and Parameters tab." + "", "Multi - Group Clustering", MessageBoxButtons.OK);
                    rdoClusteringRun.Checked = false;
                    rdoStandardRun.Checked = true;
                }
            }
            // Short-circuit order matters: UpdateJumpModelOptions runs only while clustering is
            // still checked. The notice appears only when that call returns false and an
            // autocorrelated option is selected.
            if (rdoClusteringRun.Checked && !UpdateJumpModelOptions(rdoClusteringRun.Text) && !rdoUncorrelated.Checked)
            {
                MessageBox.Show("Cannot fit an autocorrelated errors model with comparison options." + " \nAuto Correlation Options have been disabled.", "Notice!!", MessageBoxButtons.OK);
            }
            RefreshSessionControls();
        }

        private void verifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Verify();
        }

        private void executeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items differ only in the flag passed to Execute.
            Execute(false);
        }

        private void executeSilentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Execute(true);
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSessionPreferencesClick();
        }

        private void btnAddVar_Click(object sender, EventArgs e)
        {
            OnAddByVarClick();
        }

        private void rdoHetErrConstVar_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoTypeCount_CheckedChanged(object sender, EventArgs e)
        {
            OnTypeClick();
        }

        private void rdoTypeCrudeRate_CheckedChanged(object sender, EventArgs e)
        {
            OnTypeClick();
        }

        private void rdoTypeOther_CheckedChanged(object sender, EventArgs e)
        {
            OnTypeClick();
        }

        private void rdoTypePropPct_CheckedChanged(object sender, EventArgs e)
        {
            OnTypeClick();
        }

        private void rdoTypeAgeAdjRate_CheckedChanged(object sender, EventArgs e)
        {
            OnTypeClick();
        }

        private void rdoHetErrInputStdError_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoHetErrPoissVar_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoTypePercent_CheckedChanged(object sender, EventArgs e)
        {
            OnTypeClick();
        }

        private void rdoCurtailed_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePermOptions();
        }

        private void rdoBValue_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePermOptions();
        }

        private void rdoFixed_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePermOptions();
        }

        private void tabAdvanced_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Module1.LoadHelpPage(HelpPages.AdvancedAnalysisTools);
            GC.KeepAlive(this);
        }

        private void tabComparison_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Module1.LoadHelpPage(HelpPages.PairwiseComparison);
            GC.KeepAlive(this);
        }

        private void ddlAlpha_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 writes ".05" into the text box and any other index, including -1, writes
            // ".10". The permutation options are updated before the change flag is set.
            if (this.ddlAlpha.SelectedIndex == 0)
            {
                this.edtAlpha.Text = ".05";
            }
            else
            {
                this.edtAlpha.Text = ".10";
            }
            UpdatePermOptions();
            SomethingChanged();
        }

        private void rdoMBICTest_CheckedChanged(object sender, EventArgs e)
        {
            OnBICTestClick();
            // Shares OnBICTestClick with the plain BIC handler; only the label text tells the two
            // apart.
            this.lblModelSelectionMethod.Text = "Modified BIC";
            GC.KeepAlive(this);
        }

        private void lblPermTestHelp_Click(object sender, EventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.PermutationTests);
            GC.KeepAlive(this);
        }

        private void gbxPermOptions_Enter(object sender, EventArgs e)
        {
        }

        private void edtMinJP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The character returned by OnIntegerFieldKeyPress replaces the typed one, so that
            // method decides what the box accepts. The count fields pass false; the shift, PHI and
            // alpha boxes pass true.
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void frmSession_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private unsafe void edtMinJP_TextChanged(object sender, EventArgs e)
        {
            // Text is turned into characters and parsed with atoi. Any value above zero while
            // comparison is checked is reset, e.g. "2" becomes "0", which raises this event again
            // with a value that passes.
            if ((Module1.atoi(Module1.StringToChars(this.edtMinJP.Text)) > 0) && this.rdoComparison.Checked)
            {
                MessageBox.Show("Joinpoint cannot run with Comparison options and a Minimum Joinpoint greater than 0. ", "Error", MessageBoxButtons.OK);
                this.edtMinJP.Text = "0";
            }
            GC.KeepAlive(this);
        }

        private void QuickSomethingChanged()
        {
            this.SomethingChanged();
        }

        private void edtNEND_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void edtNBETW_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void edtNMIDPT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void edtShiftDataPoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, true);
            GC.KeepAlive(this);
        }

        private void edtPHI_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iChar;
            // The general filter runs first; the loops then stop a second decimal point or minus
            // sign by replacing the key with the null character. The whole current text is
            // scanned, not just the part before the caret, so with "-1.5" in the box neither
            // character can be typed again.
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, true);
            if (e.KeyChar == '.')
            {
                for (iChar = 0; iChar < this.edtPHI.Text.Length; iChar++)
                {
                    if (this.edtPHI.Text[iChar] == '.')
                    {
                        e.KeyChar = '\0';
                    }
                }
            }
            else if (e.KeyChar == '-')
            {
                iChar = 0;
                while (iChar < this.edtPHI.Text.Length)
                {
                    if (this.edtPHI.Text[iChar] == '-')
                    {
                        e.KeyChar = '\0';
                    }
                    iChar++;
                }
            }
            GC.KeepAlive(this);
        }

        private void edtAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, true);
            GC.KeepAlive(this);
        }

        private void edtNPERM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void tbcSession_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Panels are tested in order and the first visible one picks the help page; if none of
            // the three is visible, no page opens.
            if (pnlInputFile.Visible)
            {
                Module1.LoadHelpPage(HelpPages.InputFile);
            }
            else if (pnlMethodAndParameters.Visible)
            {
                Module1.LoadHelpPage(HelpPages.MethodAndParameters);
            }
            else if (pnlAdvancedAnalysisTools.Visible)
            {
                Module1.LoadHelpPage(HelpPages.AdvancedAnalysisTools);
            }
            GC.KeepAlive(this);
        }

        private void btnAutoCompress_Click(object sender, EventArgs e)
        {
            OnSessionClusterCompClick();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void btnCancelAutoCompress_Click(object sender, EventArgs e)
        {
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void btnDefineAAPC_Click(object sender, EventArgs e)
        {
            OnDefineAAPCRanges();
        }

        private void ddlAdjustmentVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ddlRatesPerN_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The true flag is passed straight to OnCustomClusterFormatsClick; what it selects is
            // decided there.
            OnCustomClusterFormatsClick(true);
        }

        private void chkCreateCustomGrouping_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoAAPCResamplingEmpirical_CheckedChanged(object sender, EventArgs e)
        {
            // The CI method is updated before the conflict checks, so they see the new choice.
            OnCIMethodCheckChanged();
            if (rdoAAPCResamplingEmpirical.Checked)
            {
                CheckComparisonEmpirical(true);
            }
            // Unlike the Hudson's handler, which reverts the method, this conflict is settled by
            // checking rdoAAPCOldMethod and leaving Hudson's in place.
            if (rdoHudsons.Checked && rdoAAPCResamplingEmpirical.Checked)
            {
                MessageBox.Show("You cannot run Hudson's Method with the Empirical Quantile AAPC Confidence Interval method.  To run a Hudson's Method you must select the Parametric AAPC Confidence Interval method.", "Invalid Option Combination", MessageBoxButtons.OK);
                rdoAAPCOldMethod.Checked = true;
            }
            GC.KeepAlive(this);
        }

        private void edtResample_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.OnIntegerFieldKeyPress(e.KeyChar, false);
            GC.KeepAlive(this);
        }

        private void rdoAAPCOldMethod_CheckedChanged(object sender, EventArgs e)
        {
            OnCIMethodCheckChanged();
        }

        private void dlgOpenDataFile_FileOk(object sender, CancelEventArgs e)
        {
        }

        private void btnBlankBrowse_Click(object sender, EventArgs e)
        {
            MessageBox.Show("To create a new session, close this window and choose \"New->Session\" from the File Menu.", "Note!", MessageBoxButtons.OK);
            GC.KeepAlive(this);
        }

        private void edtResample_Leave(object sender, EventArgs e)
        {
        }

        private void edtResample_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void lblCILearnMore_Click(object sender, EventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.ApcAapcTauConfidenceIntervals);
            GC.KeepAlive(this);
        }

        private void rdoDelayBoth_CheckedChanged(object sender, EventArgs e)
        {
            DelayPairwiseCheck(true);
        }

        private void rdoDelayOnly_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoDelayNonDelay_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void grpBxDependentVar_Enter(object sender, EventArgs e)
        {
        }

        private void cmbDependentVariableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnTypeOfVariableChange();
        }

        private void gbxByVariables_Enter(object sender, EventArgs e)
        {
        }

        private void lblInputDataFile_Click(object sender, EventArgs e)
        {
        }

        private void lblWhatsThisMaxJP_Click_1(object sender, EventArgs e)
        {
        }

        private void cmbRunType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnRunTypeChange();
        }

        private void chkHasColumnHeaders_CheckedChanged(object sender, EventArgs e)
        {
            OnHasColumnHeadersClick();
        }

        private void rdoTab_CheckedChanged(object sender, EventArgs e)
        {
            OnDelimiterChanged();
        }

        private void rdoSemiColon_CheckedChanged(object sender, EventArgs e)
        {
            OnDelimiterChanged();
        }

        private void rdoComma_CheckedChanged(object sender, EventArgs e)
        {
            OnDelimiterChanged();
        }

        private void rdoSpace_CheckedChanged(object sender, EventArgs e)
        {
            OnDelimiterChanged();
        }

        private void cmbHetErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnHetErrorsChange();
            // Index 0 or 1 shows the errors model group. Index 3 shows the variance-covariance
            // matrix file controls instead. At index 2 both sets are hidden.
            this.gbxErrorsModel.Visible = this.cmbHetErrors.SelectedIndex <= 1;
            this.lblMatrixFile.Visible = this.cmbHetErrors.SelectedIndex == 3;
            this.llblVarCovarHelp.Visible = this.cmbHetErrors.SelectedIndex == 3;
            this.edtVarianceCovarianceMatrix.Visible = this.cmbHetErrors.SelectedIndex == 3;
            this.btnBrowseVCM.Visible = this.cmbHetErrors.SelectedIndex == 3;
            GC.KeepAlive(this);
        }

        private void btnAddVar_Click_1(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while no independent variable is chosen; the header is refreshed
            // only after a by-variable is actually added.
            if (this.ddlIndependentVariable.SelectedIndex > -1)
            {
                OnAddByVarClick();
                RefreshVariableHeader();
            }
            else
            {
                MessageBox.Show("Before you can add By-Variables, please select your Independent Variable.", "Notice!", MessageBoxButtons.OK);
            }
            GC.KeepAlive(this);
        }

        private void btnDeleteVar_Click_1(object sender, EventArgs e)
        {
            OnDeleteVarClick();
            // The header is refreshed after every delete, whether or not anything was removed.
            RefreshVariableHeader();
        }

        private unsafe void tbcSession_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iValue;
            bool bAgeAdjusted;
            // Everything up to the max-joinpoint estimate needs a chosen independent variable; the
            // by-variable and label updates after that block run on every tab change.
            if (this.ddlIndependentVariable.SelectedIndex >= 0)
            {
                // Values are loaded only once, while the list is empty. Formats are read in place
                // of raw values when the variable in the independent role has them.
                if (this.gvsIndependentValues.Count <= 0)
                {
                    if (Module1.VariableHasFormats(Module1.SessionGetVarOfRole(this.gpSession, jpSession.jpVars.IndepIndex)))
                    {
                        this.ReadIndependentFormats();
                    }
                    else
                    {
                        this.ReadIndependentValues();
                    }
                }
                this.SetComparisonControls();
                // The list is filled only when nothing is selected, so a value the user has picked
                // survives later tab changes. It takes values from index OBS_FROM_ENDS_FOR_JUMP -
                // 1 up to Count - OBS_FROM_ENDS_FOR_JUMP - 1. With that constant at 2 and 10
                // values, indices 1 to 7 give 7 entries. With too few values the loop adds
                // nothing.
                if (this.cmbLastObsOldCode.SelectedIndex < 0)
                {
                    this.cmbLastObsOldCode.Items.Clear();
                    for (iValue = Module1.OBS_FROM_ENDS_FOR_JUMP - 1; iValue < (this.gvsIndependentValues.Count - Module1.OBS_FROM_ENDS_FOR_JUMP); iValue++)
                    {
                        this.cmbLastObsOldCode.Items.Add(this.gvsIndependentValues[iValue]);
                    }
                }
                // Any existing manager is deleted and a new one built on each tab change, so it
                // follows the current run type and dependent-variable type.
                if (this.gpCohortManager != null)
                {
                    Module1.DeleteCohortManager(this.gpCohortManager, 1u);
                    this.gpCohortManager = null;
                }
                int iNumObs = this.gvsIndependentValues.Count;
                // bAgeAdjusted is true only when both the run type and the dependent variable type are
                // at their first entries.
                bAgeAdjusted = (this.cmbRunType.SelectedIndex == 0) && (this.cmbDependentVariableType.SelectedIndex == 0);
                this.CreateCohortManager(bAgeAdjusted);
                if (Module1.HasCohorts(this.gpCohortManager))
                {
                    Module1.CohortManagerBuild(this.gpCohortManager, bAgeAdjusted);
                    // When the manager reports true from HasCohorts, its count replaces the number of
                    // independent values as the basis for the estimate.
                    iNumObs = Module1.CohortManagerGetMinObs(this.gpCohortManager);
                }
                if (!this.gbMaxJPSet)
                {
                    // The observation count is narrowed to short for GetEstimatedMaxJPs. The
                    // estimate is written only while gbMaxJPSet is false, which
                    // edtMaxJP_TextChanged sets once the box text changes.
                    short iMaxJP = Module1.GetEstimatedMaxJPs((short)iNumObs, false);
                    this.edtMaxJP.Text = iMaxJP.ToString();
                }
            }
            // Cohort selection is offered only when at least one by-variable is listed.
            this.btnSelectCohortsToRun.Enabled = this.lvwByVars.Items.Count > 0;
            this.lblCohortsSelected.Visible = this.lvwByVars.Items.Count > 0;
            // The group title lists the AAPC and APC interval names only while the AAPC ranges
            // group is enabled; otherwise it names Tau alone.
            if (this.gbxAAPCRanges.Enabled)
            {
                this.gbxConfidenceIntervals.Text = this.GetIntervalName(Interval_Label.LABEL_AAPC) + "/" + this.GetIntervalName(Interval_Label.LABEL_APC) + "/Tau Confidence Intervals";
            }
            else
            {
                this.gbxConfidenceIntervals.Text = "Tau Confidence Intervals";
            }
            this.gbxAAPCRanges.Text = this.GetIntervalName(Interval_Label.LABEL_APC) + " Segment Ranges";
            this.lblMADWD2.Text = "between consecutive " + this.GetIntervalName(Interval_Label.LABEL_AAPC) + " segments   (";
            GC.KeepAlive(this);
        }

        private void ddlIndependentVariable_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            OnIndependentVariableSelectedIndexChanged();
            RefreshVariableHeader();
        }

        private void lvwByVars_Click(object sender, EventArgs e)
        {
            if (!this.gbxByVariables.Enabled)
            {
                MessageBox.Show("You must choose your independent variable before setting the by-variables", "Error", MessageBoxButtons.OK);
            }
            GC.KeepAlive(this);
        }

        private void cmbPreviewLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnPreviewLinesChange();
        }

        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            // The timer is switched on and back off within this one call, and the worker returns a
            // null result.
            this.timerPreviewLines.Enabled = true;
            e.Result = null;
            this.timerPreviewLines.Enabled = false;
            GC.KeepAlive(this);
        }

        private void timerPreviewLines_Tick(object sender, EventArgs e)
        {
            this.DrawPreview();
            // Turning the timer off after drawing makes each enable produce one preview redraw.
            this.timerPreviewLines.Enabled = false;
            GC.KeepAlive(this);
        }

        private void lblWhatsThisShiftData_Click_1(object sender, EventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.ShiftDataPoints);
            GC.KeepAlive(this);
        }

        private void lblWhatsThisMaxJP_Click_2(object sender, EventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.NumberOfJoinpoints);
            GC.KeepAlive(this);
        }

        private void btnDefineAAPC_Click_1(object sender, EventArgs e)
        {
            OnDefineAAPCRanges();
        }

        private void cmbEndRanges1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAAPCEndRangeText();
            SomethingChanged();
        }

        private void cmbEndRanges2_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAAPCEndRangeText();
            SomethingChanged();
        }

        private void chkFullRange_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAAPCEndRangeText();
            // The entire-range bound boxes follow the checkbox: editable only while the full range
            // is checked.
            this.txtEntireRangeLowerBound.Enabled = this.chkFullRange.Checked;
            this.txtEntireRangeUpperBound.Enabled = this.chkFullRange.Checked;
            SomethingChanged();
        }

        private void chkEndRanges1_CheckedChanged(object sender, EventArgs e)
        {
            // Each end-range checkbox enables its own combo box and bound boxes, then marks the
            // session changed.
            this.cmbEndRanges1.Enabled = this.chkEndRanges1.Checked;
            this.txtEndRanges1Lower.Enabled = this.chkEndRanges1.Checked;
            this.txtEndRanges1Upper.Enabled = this.chkEndRanges1.Checked;
            SomethingChanged();
        }

        private void chkEndRanges2_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbEndRanges2.Enabled = this.chkEndRanges2.Checked;
            this.txtEndRanges2Lower.Enabled = this.chkEndRanges2.Checked;
            this.txtEndRanges2Upper.Enabled = this.chkEndRanges2.Checked;
            SomethingChanged();
        }

        private void rdoAAPCOldMethod_CheckedChanged_1(object sender, EventArgs e)
        {
            OnCIMethodCheckChanged();
        }

        private void rdoAAPCResamplingEmpirical_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An empty entry, or a value outside MIN_RESAMPLES to MAX_RESAMPLES, is reported and
        /// clamped to the nearest bound. An empty field is clamped to the minimum. Text that is not
        /// an integer is clamped to the minimum, and a number too large to hold to the maximum.
        /// </summary>
        private void edtResample_Leave_1(object sender, EventArgs e)
        {
            if (this.edtResample.Text.Length > 0)
            {
                long lResamples;
                if (!long.TryParse(this.edtResample.Text, out lResamples))
                {
                    double dResamples;
                    // When the text is not a whole number, the double parse decides the side.
                    // "99999999999999999999" overflows long but parses as a double above
                    // MAX_RESAMPLES, so it becomes long.MaxValue and clamps to the maximum. "abc"
                    // or "2.5" become long.MinValue and clamp to the minimum.
                    lResamples = (double.TryParse(this.edtResample.Text, out dResamples) && (dResamples > Module1.MAX_RESAMPLES)) ? long.MaxValue : long.MinValue;
                }
                if ((lResamples > Module1.MAX_RESAMPLES) || (lResamples < Module1.MIN_RESAMPLES))
                {
                    if (lResamples > Module1.MAX_RESAMPLES)
                    {
                        MessageBox.Show(("Invalid resample value.  The number of resamples must be between " + Module1.MIN_RESAMPLES) + " and " + Module1.MAX_RESAMPLES + ".  Joinpoint will set the number of resamples to " + Module1.MAX_RESAMPLES + ".", "Error", MessageBoxButtons.OK);
                        this.edtResample.Text = Module1.MAX_RESAMPLES.ToString();
                    }
                    else
                    {
                        MessageBox.Show(("Invalid resample value.  The number of resamples must be between " + Module1.MIN_RESAMPLES) + " and " + Module1.MAX_RESAMPLES + ".  Joinpoint will set the number of resamples to " + Module1.MIN_RESAMPLES + ".", "Error", MessageBoxButtons.OK);
                        this.edtResample.Text = Module1.MIN_RESAMPLES.ToString();
                    }
                }
            }
            else
            {
                MessageBox.Show(("Invalid resample value.  The number of resamples must be between " + Module1.MIN_RESAMPLES) + " and " + Module1.MAX_RESAMPLES + ".  Joinpoint will set the number of resamples to " + Module1.MIN_RESAMPLES + ".", "Error", MessageBoxButtons.OK);
                this.edtResample.Text = Module1.MIN_RESAMPLES.ToString();
            }
            GC.KeepAlive(this);
        }

        private void edtMaxJP_TextChanged(object sender, EventArgs e)
        {
            // Marks the maximum joinpoint count as set, so tbcSession_SelectedIndexChanged stops
            // writing its estimate into the box. The flag gbShownAdjustSomeMaxJP is cleared at the
            // same time.
            this.gbMaxJPSet = true;
            this.gbShownAdjustSomeMaxJP = false;
            SomethingChanged();
        }

        private void ddlRatePropVariable_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void chkJump_CheckedChanged(object sender, EventArgs e)
        {
            // The jump and comparability check boxes both go through OnJumpModelChecked.
            OnJumpModelChecked();
        }

        private void chkComparability_CheckedChanged(object sender, EventArgs e)
        {
            OnJumpModelChecked();
        }

        private void edtJumpLocation_TextChanged(object sender, EventArgs e)
        {
            // Only records that the jump location text has changed; the value itself is read
            // elsewhere.
            this.gbJumpLocationSet = true;
        }

        private void lblJumpHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.JumpModel);
            GC.KeepAlive(this);
        }

        private void lblSelectCohortHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.SelectCohorts);
            GC.KeepAlive(this);
        }

        private void tbcSession_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        private void tabData_Leave(object sender, EventArgs e)
        {
        }
    }
}
