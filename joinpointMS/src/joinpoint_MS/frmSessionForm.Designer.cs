using System;
using System.Collections.Generic;

namespace joinpoint_MS
{
	public partial class frmSession : System.Windows.Forms.Form
	{
        private unsafe void LoadByControls()
		{
			int iIndex;
			System.Windows.Forms.ListViewItem NewItem = null;

			string S;


			// Remove custom adj variable if it's there

			if (giCustomAdjVarByVarIndex >= 0)
			{
				NewItem = lvwByVars.Items[giCustomAdjVarByVarIndex];
				lvwByVars.Items.RemoveAt(giCustomAdjVarByVarIndex);
			}


			lvwByVars.Items.Clear();

			for (iIndex = 0; iIndex < DLL_Wraps.jpSession_GetNumByVars(gpSession); iIndex++)
			{
				S = new string(DLL_Wraps.jpVariable_GetvByVarname(DLL_Wraps.jpSession_GetByVar(gpSession, (short)iIndex)));
				lvwByVars.Items.Add(S);
			}

			btnDeleteVar.Enabled = lvwByVars.Items.Count > 0;
			btnDefineByVar.Enabled = lvwByVars.Items.Count > 0;
			rdoComparison.Enabled = lvwByVars.Items.Count > 0;

			//    Reinsert custom adj variable if it's there

			if (giCustomAdjVarByVarIndex >= 0)
			{
				giCustomAdjVarByVarIndex = lvwByVars.Items.Count;
				lvwByVars.Items.Add(NewItem);
			}
			GC.KeepAlive(this);
		}

		private unsafe void LoadGroupVarControls()
		{
            SetComboSelectedIndex(ddlCountVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.CountIndex) - 1);
            SetComboSelectedIndex(ddlPopVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.PopIndex) - 1);
            SetComboSelectedIndex(ddlRatePropVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.RateIndex) - 1);
            SetComboSelectedIndex(ddlStdErrorVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.StdErrIndex) - 1);
            SetComboSelectedIndex(ddlStandardPopVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.StdPopIndex) - 1);
            SetComboSelectedIndex(ddlAdjustmentVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.AdjustIndex) - 1);
            if (ddlAdjustmentVariable.SelectedIndex < 0)
            {
                btnDefineAdjustmentVar.Enabled = false;
            }

            if (cmbRunType.SelectedIndex >= (int)jpSession.RunType.Delay)
            {
                if (cmbDependentVariableType.SelectedIndex == 2)
                {
                    SetComboSelectedIndex(ddlDelayVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.DelayAgeIndex) - 1);
                }
                else
                {
                    SetComboSelectedIndex(ddlDelayVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.DelayIndex) - 1);
                }
                SetComboSelectedIndex(ddlDelaySE, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.DelayStdErrIndex) - 1);
            }
            GC.KeepAlive(this);
        }

        private unsafe void LoadIndepVarControls()
		{
			int IndepIndex = DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.IndepIndex);
			giInDepIndex = DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.IndepIndex) - 1;
			SetComboSelectedIndex(ddlIndependentVariable, DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.IndepIndex) - 1);
			if (ddlIndependentVariable.SelectedIndex < 0)
			{
				btnDefineIndVar.Enabled = false;
			}
            GC.KeepAlive(this);
        }

        private void OnAboutClick()
        {
            frmAbout frmAbout = new frmAbout(gdFontFactor);
            frmAbout.ShowDialog();
            GC.KeepAlive(this);
        }

		private void OnAutoCorrClick()
		{
			if (rdoAutoCorrErrorParam.Checked)
			{
				edtPHI.Enabled = true;
				edtPHI.Focus();
			}
			else
			{
				edtPHI.Enabled = false;
			}
			SomethingChanged();
		}

		private void OnBICTestClick()
		{
			gbxPermOptions.Enabled = false;
			ddlAlpha.Enabled = false;
			edtAlpha.Enabled = false;
			edtNPERM.Enabled = false;
			lblSigPermTests1.Enabled = false;
			lblNumPerms.Enabled = false;
			llblPermTestHelp.Enabled = false;
			UpdatePermOptions();
			SomethingChanged();
		}

		private void OnByVarsDblClick()
		{
			if (lvwByVars.SelectedIndices.Count > 0)
			{
				OnDefineVariableClick(jpSession.Define_Button.ByVar);
			}
		}

		private void OnCIMethodCheckChanged()
		{
			lblResamples.Enabled = rdoAAPCResamplingEmpirical.Checked;
			edtResample.Enabled = rdoAAPCResamplingEmpirical.Checked;
			pnlEmpQOptions.Enabled = rdoAAPCResamplingEmpirical.Checked;
			chkEmpQFSMOnly.Enabled = rdoAAPCResamplingEmpirical.Checked;
			SomethingChanged();
		}

        private unsafe void OnCloseAttempt(System.Windows.Forms.FormClosingEventArgs e)
        {
            if (CheckToSave())
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }

            if (!e.Cancel && giProgressWindowCounter > 0)
            {
                System.Windows.Forms.MessageBox.Show("The Session Window cannot be closed until all processing has been completed.", "Session Processing", System.Windows.Forms.MessageBoxButtons.OK);
                e.Cancel = true;
            }

            if(!e.Cancel)
            {
                Module1.DeleteTmpFile(DLL_Wraps.jpSession_GetData(gpSession));
            }

            GC.KeepAlive(this);
        }

		private void OnDataFileBrowseClick()
		{

			string sCurrentFile = null;


			sCurrentFile = edtInputFile.Text;
			dlgOpenDataFile.InitialDirectory = edtInputFile.Text;


			if (dlgOpenDataFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{

				if (dlgOpenDataFile.FileName != sCurrentFile)
				{

					InputFileChanged(dlgOpenDataFile.FileName, sCurrentFile);
				}
			}



			GC.KeepAlive(this);
		}

		private void OnDDCClick()
		{
			gbxPermOptions.Enabled = false;
			ddlAlpha.Enabled = false;
			edtAlpha.Enabled = false;
			edtNPERM.Enabled = false;
			lblSigPermTests1.Enabled = false;
			lblNumPerms.Enabled = false;
			llblPermTestHelp.Enabled = false;
			UpdatePermOptions();
		}

		private void OnDefineAdjVarClick(Format_Type eFormatType)
		{


		}

        private unsafe void OnDefineVariableClick(jpSession.Define_Button eButton)
        {
            jpVariable* pVar;
            int i;
            dlgVariableDefine frmVariableDefine = null;
            bool bAllowsTransform;
            DefineVar eVarType = DefineVar.BasicDefine;

            int Ind;
            frmFormatEditor frmFormatEditor = null;

            bAllowsTransform = false;
            pVar = null;
            if (eButton == jpSession.Define_Button.Independent)
            {
                pVar = DLL_Wraps.jpSession_GetNumericVar_P(gpSession, jpSession.jpVars.IndepIndex);
                bAllowsTransform = true;
                eVarType = DefineVar.Independent;
            }
            else if (eButton == jpSession.Define_Button.Adjustment)
            {
                pVar = DLL_Wraps.jpSession_GetNumericVar_P(gpSession, jpSession.jpVars.AdjustIndex);
                bAllowsTransform = true;
            }
            else if (eButton == jpSession.Define_Button.ByVar)
            {

                if (lvwByVars.SelectedItems.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please Select the By Variable to be Modified", "Warning", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else
                {
                    Ind = 0;
                    if (lvwByVars.SelectedItems.Count > 0)
                    {
                        Ind = DLL_Wraps.jpVariable_GetIndex(DLL_Wraps.jpSession_GetByVar(gpSession, (short)lvwByVars.SelectedIndices[0]));
                        Ind = Ind - 1;
                    }
                    pVar = DLL_Wraps.jpSession_GetVariable_P(gpSession, (short)Ind);
                }
                bAllowsTransform = true;
                eVarType = DefineVar.BasicDefine;
            }

            if (pVar != null)
            {
                DLL_Wraps.jpVariable_SetvByVarname(pVar, Module1.StringToChars(gvsColumns[DLL_Wraps.jpVariable_GetIndex(pVar) - 1]));
                if (eButton == jpSession.Define_Button.Independent)
                {
                    frmVariableDefine = new dlgVariableDefine(pVar, eButton, true, bAllowsTransform, eVarType, DLL_Wraps.jpSession_GetBoolSetting(gpSession, jpSession.NumericVar.UseDisplayLabels), this.gdFontFactor, gvsColumns, this.edtInputFile.Text, GetDelimiterChar(), chkHasColumnHeaders.Checked, GetThousandsCharFromForm(), this.GetDecimalCharFromForm(), chkExcludeDataPoint.Checked, this.gvsExcludedValuesFromVariableDefine);
                    for (i = 1; i <= 1; i++)
                    {
                        if (frmVariableDefine.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            DLL_Wraps.jpSession_SetBoolSetting(gpSession, jpSession.NumericVar.UseDisplayLabels, frmVariableDefine.GetUseDisplayLabels());
                            gvsColumns[DLL_Wraps.jpVariable_GetIndex(pVar) - 1] = new string(DLL_Wraps.jpVariable_GetvByVarname(pVar));
                            giFirstIncludedPointIndex = frmVariableDefine.GetFirstIncludedPointIndex();
                            giLastIncludedPointIndex = frmVariableDefine.GetLastIncludedPointIndex();

                            LoadByControls();
                            LoadVariableDropDownLists();
                            LoadAAPCControls();
                            CheckAndAdjustMaxJP();

                            SomethingChanged();
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    frmFormatEditor = new frmFormatEditor(pVar, eButton, true, bAllowsTransform, eVarType);
                    if (frmFormatEditor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        gvsColumns[DLL_Wraps.jpVariable_GetIndex(pVar) - 1] = new string(DLL_Wraps.jpVariable_GetvByVarname(pVar));
                        LoadByControls();
                        LoadVariableDropDownLists();
                        SomethingChanged();
                    }
                }
            }
        }

        private void OnHasColumnHeadersClick()
		{

			ReloadPreviewDisplay();
			RefreshByVarDisplay();
			SomethingChanged();

		}

		private unsafe void OnIndependentVariableChange()
		{
			if (ddlIndependentVariable.SelectedIndex >= 0)
			{
				DLL_Wraps.jpSession_SetNumericVar(gpSession, jpSession.jpVars.IndepIndex, ddlIndependentVariable.SelectedIndex + 1);
				btnDefineIndVar.Enabled = true;
			}

            GC.KeepAlive(this);
		}

		private void OnJumpModelChecked()
		{
			edtJumpLocation.Enabled = false;

			lblJumpModel.Enabled = chkJump.Checked || chkComparability.Checked;
			cmbLastObsOldCode.Enabled = chkJump.Checked || chkComparability.Checked;
			edtCompRatio.Enabled = chkComparability.Checked;
			lblComparability.Enabled = chkComparability.Checked;
			lblVarCompRatio.Enabled = chkComparability.Checked;
			edtVarianceCR.Enabled = chkComparability.Checked && cmbHetErrors.SelectedIndex != (int)jpSession.Het.NoHetErrors;

			if (cmbHetErrors.SelectedIndex == (int)jpSession.Het.NoHetErrors)
			{
				edtVarianceCR.Text = "N/A";
			}
			else
			{
				if (edtVarianceCR.Text == "N/A")
					edtVarianceCR.Text = "";
			}

			lblFirstObsNewCoding.Enabled = chkComparability.Checked || chkJump.Checked;
			lblLastObsBeforeJump.Enabled = chkComparability.Checked || chkJump.Checked;

			if (chkJump.Checked || chkComparability.Checked)
			{
				chkIncludeStdAnalysis.Enabled = true;
			}
			else
			{
				chkIncludeStdAnalysis.Checked = false;
				chkIncludeStdAnalysis.Enabled = false;
			}
			GC.KeepAlive(this);
		}

		private void OnMADWDClick()
		{
			edtPSI.Enabled = chkMADWD.Checked;
			SomethingChanged();
		}

		private void OnPermTestClick()
		{
			gbxPermOptions.Enabled = rdoHudsons.Checked;
			ddlAlpha.Enabled = true;
			edtAlpha.Enabled = true;
			edtNPERM.Enabled = true;
			lblSigPermTests1.Enabled = true;
			lblNumPerms.Enabled = true;
			llblPermTestHelp.Enabled = true;
			lblModelSelectionMethod.Text = "Permutation Test";
			UpdatePermOptions();
			SomethingChanged();
		}

		private unsafe void OnPopsVariableChange()
		{
			if (ddlPopVariable.SelectedIndex >= 0)
			{
				DLL_Wraps.jpSession_SetNumericVar(gpSession, jpSession.jpVars.PopIndex, ddlPopVariable.SelectedIndex + 1);
			}
            GC.KeepAlive(this);
		}

		private void OnPreviewLinesChange()
		{
			switch (cmbPreviewLines.SelectedIndex)
			{
				case 0:
					giPreviewLines = 5;
					break;
				case 1:
					giPreviewLines = 10;
					break;
				case 2:
					giPreviewLines = 20;
					break;
				case 3:
					giPreviewLines = 50;
					break;
				case 4:
					giPreviewLines = 100;
					break;
			}
			DrawPreview();
		}

		private unsafe void OnStdErrorVariableChange()
		{
			if (ddlStdErrorVariable.SelectedIndex >= 0)
			{
				DLL_Wraps.jpSession_SetNumericVar(gpSession, jpSession.jpVars.StdErrIndex, ddlStdErrorVariable.SelectedIndex + 1);
			}
            GC.KeepAlive(this);
        }

		private void OnMethodClick()
		{
			if (rdoGridSearch.Checked)
			{
				rdoFixed.Checked = true;
				gbxPermOptions.Enabled = false;
			}
			else
			{
				edtPHI.Enabled = false;
				gbxPermOptions.Enabled = rdoPermutationTest.Checked;
			}
			UpdatePermOptions();
			SetHasChanged(true);
		}

		private void OnTypeClick()
		{
		}

        private void NumExcludePointsChange()
		{
            if (chkExcludeDataPoint.Checked && cmbExcludeDataPoint.Items.Count == 2 &&
                cmbExcludeDataPoint2.Items.Count == 2)
            {
                if (cmbNumPoints.SelectedIndex == 1)
                {
                    cmbExcludeDataPoint.SelectedIndex = 0;
                    cmbExcludeDataPoint.Enabled = false;

                    cmbExcludeDataPoint2.SelectedIndex = 1;
                    cmbExcludeDataPoint2.Enabled = false;
                }
                else if (cmbNumPoints.SelectedIndex == 0)
                {
                    cmbExcludeDataPoint.Enabled = true;
                    cmbExcludeDataPoint2.Enabled = false;
                    cmbExcludeDataPoint2.SelectedIndex = -1;
                }
                else
                {
                    cmbExcludeDataPoint.Enabled = false;
                    cmbExcludeDataPoint.SelectedIndex = -1;
                    cmbExcludeDataPoint2.Enabled = false;
                    cmbExcludeDataPoint2.SelectedIndex = -1;
                }
            }
            GC.KeepAlive(this);
        }

        private void RefreshAllAAPCRangeTextBoxes()
        {
        }

        private void RefreshSessionControls()
        {

            SetComparisonControls();
        }

        private void ShowHideJumpModel(bool bShowJumpModel)
        {
            gbxJumpModel.Visible = bShowJumpModel;
            GC.KeepAlive(this);
        }

        private void SetAAPCRangeTextBoxes(System.Windows.Forms.TextBox textBoxLower, System.Windows.Forms.TextBox textBoxUpper,
			System.Windows.Forms.ComboBox comboBoxEndRange, bool bRangeChecked)
		{

			int iIndexL, iIndexU;


			iIndexL = gvsIndependentValues.Count - 1 - (comboBoxEndRange.SelectedIndex + 1);
			iIndexU = gvsIndependentValues.Count - 1;




			int iIndexEnd, iIndexEDP1, iIndexEDP2;

			iIndexEDP1 = cmbExcludeDataPoint.SelectedIndex;
			iIndexEDP2 = cmbExcludeDataPoint2.SelectedIndex;

			iIndexEnd = gvsIndependentValues.Count - 1;

			if (iIndexEDP1 >= 0)
				iIndexEDP1 = iIndexEDP1 + (gvsIndependentValues.Count - 2);

			if (iIndexEDP2 >= 0)
				iIndexEDP2 = iIndexEDP2 + (gvsIndependentValues.Count - 2);



			if (chkExcludeDataPoint.Checked)
			{
				if (iIndexU == iIndexEDP2)
					iIndexU = iIndexU - 1;

				if (iIndexU == iIndexEDP1)
					iIndexU = iIndexU - 1;

				if (iIndexL <= iIndexEDP1)
					iIndexL = iIndexL - 1;

				if (iIndexL <= iIndexEDP2)
					iIndexL = iIndexL - 1;

				if (cmbNumPoints.SelectedIndex == 0)
				{
					iIndexEnd = iIndexEnd - 1;
				}
				else if (cmbNumPoints.SelectedIndex == 1)
				{
					iIndexEnd = iIndexEnd - 2;
				}

			}

			if (chkFullRange.Checked)
				txtEntireRangeUpperBound.Text = gvsIndependentValues[iIndexEnd];




			if (bRangeChecked)
			{
				textBoxLower.Text = gvsIndependentValues[iIndexL];
				textBoxUpper.Text = gvsIndependentValues[iIndexU];
			}

			SomethingChanged();
		}

		private void SetComparisonControls()
        {

            jpSession.DepVarType DepVarType = DetermineDepVarType();

            if (!((cmbRunType.SelectedIndex == (int)jpSession.RunType.Standard) && (DepVarType == jpSession.DepVarType.AgeAdjusted)))
            {

                if (rdoClusteringRun.Checked && rdoStandardRun.Enabled)
                {
                    rdoStandardRun.Checked = true;
                }

                rdoClusteringRun.Checked = false;
                rdoClusteringRun.Enabled = false;
            }
            else
            {
                rdoClusteringRun.Enabled = true;
            }

            gbxPairwiseDiff.Enabled = rdoComparison.Checked;
            gbxJumpModel.Enabled = rdoJumpCRModel.Checked;
            cmbLastObsOldCode.Enabled = (chkJump.Checked || chkComparability.Checked);
            edtCompRatio.Enabled = chkComparability.Checked;
            edtVarianceCR.Enabled = chkComparability.Checked;

			if (rdoClusteringRun.Checked && rdoClusteringRun.Enabled && Module1.CLUSTER_ENABLED)
			{
				gbxClustering.Enabled = true;
			}
			else
			{
				gbxClustering.Enabled = false;
				if (rdoClusteringRun.Checked)
				{
					rdoStandardRun.Checked = true;
				}
			}

            if (gbxClustering.Enabled)
            {
                lblClusterAdjustmentVariable.Text = ddlAdjustmentVariable.Text;
            }
		

			if (rdoHudsons.Checked == false && gvsIndependentValues.Count >= Module1.MIN_OBS_FOR_JUMP)
				rdoJumpCRModel.Enabled = true;
			else
				rdoJumpCRModel.Enabled = false;

			if (gvsIndependentValues.Count < Module1.MIN_OBS_FOR_JUMP)
				lblJumpObsRequirement.Visible = true;
			else
				lblJumpObsRequirement.Visible = false;
			GC.KeepAlive(this);
		}

		private unsafe void SetDependentVariableType()
		{
			int DepVarType_depr;
			string S = cmbDependentVariableType.Text;

			if (S == "Age-Adjusted Rate")
			{
				DepVarType_depr = (int)jpSession.DepVarType.AgeAdjusted;
			}
			else if (S == "Count")
			{
				DepVarType_depr = (int)jpSession.DepVarType.Count;
			}
			else if (S == "Crude Rate")
			{
				DepVarType_depr = (int)jpSession.DepVarType.Crude;
			}
			else if (S == "Proportion")
			{
				DepVarType_depr = (int)jpSession.DepVarType.Proportion;
			}
			else if (S == "Percent")
			{
				DepVarType_depr = (int)jpSession.DepVarType.Percentage;
			}
			else
			{
				DepVarType_depr = (int)jpSession.DepVarType.Rate;
			}


			if (DepVarType_depr != DLL_Wraps.jpSession_GetIntSetting(gpSession, jpSession.NumericVar.DependentVariableType))
			{
				DLL_Wraps.jpSession_SetIntSetting(gpSession, jpSession.NumericVar.DependentVariableType, DepVarType_depr);
			}
            GC.KeepAlive(this);
        }

        private unsafe void SetTypeControls()
        {
            jpSession.DepVarType DepVarType = (jpSession.DepVarType)DLL_Wraps.jpSession_GetIntSetting(gpSession, jpSession.NumericVar.DependentVariableType);

            if (cmbRunType.SelectedIndex == (int)jpSession.RunType.Standard)
            {

                switch (DepVarType)
                {
                    case jpSession.DepVarType.Crude:
                        cmbDependentVariableType.SelectedIndex = 1;
                        break;
                    case jpSession.DepVarType.Proportion:
                        cmbDependentVariableType.SelectedIndex = 3;
                        break;
                    case jpSession.DepVarType.Percentage:
                        cmbDependentVariableType.SelectedIndex = 2;
                        break;
                    case jpSession.DepVarType.AgeAdjusted:
                        cmbDependentVariableType.SelectedIndex = 0;
                        break;
                }
            }
            else if (cmbRunType.SelectedIndex == (int)jpSession.RunType.Comparison)
            {

                switch (DepVarType)
                {
                    case jpSession.DepVarType.Count:
                        cmbDependentVariableType.SelectedIndex = 4;
                        break;
                    case jpSession.DepVarType.Crude:
                        cmbDependentVariableType.SelectedIndex = 1;
                        break;
                    case jpSession.DepVarType.Proportion:
                        cmbDependentVariableType.SelectedIndex = 3;
                        break;
                    case jpSession.DepVarType.Percentage:
                        cmbDependentVariableType.SelectedIndex = 2;
                        break;
                    case jpSession.DepVarType.AgeAdjusted:
                        cmbDependentVariableType.SelectedIndex = 0;
                        break;
                    case jpSession.DepVarType.Rate:
                        cmbDependentVariableType.SelectedIndex = 5;
                        break;
                }
            }
            else
            {

                switch (DepVarType)
                {
                    case jpSession.DepVarType.Crude:
                        cmbDependentVariableType.SelectedIndex = 1;
                        break;
                    case jpSession.DepVarType.Count:
                        cmbDependentVariableType.SelectedIndex = 2;
                        break;
                    case jpSession.DepVarType.AgeAdjusted:
                        cmbDependentVariableType.SelectedIndex = 0;
                        break;
                }
            }

            GC.KeepAlive(this);
        }

        private void Setup()
        {

            UpdateControls(false);
        }

        private void SetVariableStatus(bool bEnable)
        {
        }

        private unsafe void ShiftJumpControls()
        {
            int iIndexFor;
            double dValue;
            int iJumpChoice = cmbLastObsOldCode.SelectedIndex;

            cmbLastObsOldCode.Items.Clear();

            for (iIndexFor = Module1.OBS_FROM_ENDS_FOR_JUMP; iIndexFor < (gvsIndependentValues.Count - Module1.OBS_FROM_ENDS_FOR_JUMP); iIndexFor++)
            {
                dValue = Module1.atof(Module1.StringToChars(gvsIndependentValues[iIndexFor])) +
                         Module1.atof(Module1.StringToChars(edtShiftDataPoints.Text));
                cmbLastObsOldCode.Items.Add(dValue.ToString());
            }

            cmbLastObsOldCode.SelectedIndex = iJumpChoice;
            GC.KeepAlive(this);
        }

        private void SomethingChanged()
        {
            // The session holds what the controls show (UpdateControls skips this while it loads them).
            if (!gbLoadingControls)
            {
                UpdateControls(true);
            }
            if (this.Visible == true)
            {
                SetHasChanged(true);
                gMainForm.SetStartTitleSaveEnabled(giOpenFileIndex, true);
                gMainForm.SaveUnsaveTitle(giOpenFileIndex, true);
            }
            GC.KeepAlive(this);
        }

        private void UpdateCaption()
        {
        }

        private void SetHasChanged(bool bHasChanged)
        {

            gbSaveThisFile = bHasChanged;
            gbNeedsToBeVerified = bHasChanged;
            gbNeedsToBeSaved = bHasChanged;
        }

        private void OnDelimiterChanged()
        {
            ReloadPreviewDisplay();
            SomethingChanged();
        }

        // Sets combo box to index only if valid selection
        private void SetComboSelectedIndex(System.Windows.Forms.ComboBox ddl, int iNewSelectedIndex)
        {
            int iMaxIndex;

            iMaxIndex = ddl.Items.Count;

            if ((iNewSelectedIndex >= -1) & (iNewSelectedIndex <= (iMaxIndex - 1)))
            {
                ddl.SelectedIndex = iNewSelectedIndex;
            }
            GC.KeepAlive(this);
        }

        private bool UpdateJumpModelOptions(string sSourceControl)
        {

            bool UpdateJumpModelOptions = false;


                if (rdoGridSearch.Checked == true)
                {
                    chkJump.Enabled = true;
                    chkComparability.Enabled = true;
                }
                else if (rdoHudsons.Checked == true)
                {

                    if (chkJump.Checked && chkComparability.Checked)
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot perform " + sSourceControl + " and Jump Model\\Comparability Ratio. \nThe Jump Model and Comparability Ratio Options have been disabled.", "Notice!!");
                        UpdateJumpModelOptions = true;
                    }
                    else if (chkJump.Checked)
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot perform " + sSourceControl + " and Jump Model. \nThe Jump Model Option has been disabled.", "Notice!!");
                        UpdateJumpModelOptions = true;
                    }
                    else if (chkComparability.Checked)
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot perform " + sSourceControl + " and Comparability Ratio. \nThe Comparability Ratio Option has been disabled.", "Notice!!");
                        UpdateJumpModelOptions = true;
                    }

                    chkJump.Checked = false;
                    chkJump.Enabled = false;
                    chkComparability.Checked = false;
                    chkComparability.Enabled = false;
                }

                OnJumpModelChecked();

            return UpdateJumpModelOptions;
        }

        private unsafe void StoreSessionChecksum()
        {
            string sSessionFileChecksum;
            string sDataFileChecksum = null;
            sSessionFileChecksum = null;

            sDataFileChecksum = new string(DLL_Wraps.JpString_GetChars(gsDataFileName));

            sSessionFileChecksum = ComputeChecksumForFile(sDataFileChecksum);

            DLL_Wraps.jpSession_SetChecksumOfInputFile(gpSession, Module1.StringToChars(sSessionFileChecksum));
            GC.KeepAlive(this);
        }

        // ---- Setup of the session and the data file ----

        /// <summary>
        /// Gives the form its session (which it owns from now on) and loads every control from
        /// it. iPerformComparison is the session's pairwise comparison flag (Module1.jpPC) and
        /// sSessionFilename the session file, empty for a new session. If the session cannot be
        /// shown, the form disposes itself and the caller hosts nothing.
        /// </summary>
        public unsafe void SetupSession(jpSession* pSession, double dFontFactor, int iPerformComparison, sbyte* sSessionFilename)
        {
            if (pSession == null)
            {
                Dispose();
                return;
            }
            gpSession = pSession;
            gdFontFactor = dFontFactor;
            gsSessionFilename = sSessionFilename == null ? "" : new string(sSessionFilename);
            gbLoadingControls = true;
            gsDataFileName = (JpString*)Module1.calloc(1u, (uint)sizeof(JpString));
            Module1.StringInit(&gsDataFileName->_Str);
            Module1.JpStringAssign(gsDataFileName, pSession->GetDataFileChars());
            edtInputFile.Text = pSession->GetDataFileName();
            dlgOpenDataFile.FileName = pSession->GetDataFileName();
            LoadReadOptionControls();
            LoadColumns();
            cmbPreviewLines.SelectedIndex = 1;
            LoadVariableDropDownLists();
            gvsExcludedValuesFromVariableDefine = pSession->GetExcludedPoints();
            OnIndependentVariableSelectedIndexChanged();
            Setup();
            rdoComparison.Checked = iPerformComparison != 0;
            LoadByControls();
            UpdateCohortsSelectedLabel();
            StoreSessionChecksum();
            // A new session gets the estimated maximum number of joinpoints on the first tab
            // switch; one from a session file or template keeps its own.
            gbMaxJPSet = pSession->IsReadFromFile();
            gbLoadingControls = false;
            SetHasChanged(gsSessionFilename.Length == 0);
            SetSessionTabs(Session_Tabs.itInputFile);
            RefreshVariableHeader();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Points the session at another data file. The read options stay; the variables, the
        /// preview and the lists are read again. A file that cannot be read leaves the session as
        /// it was.
        /// </summary>
        private unsafe void InputFileChanged(string sNewFile, string sOldFile)
        {
            if (sNewFile == sOldFile)
            {
                return;
            }
            if (!gpSession->SetDataFile(sNewFile))
            {
                System.Windows.Forms.MessageBox.Show("The data file \"" + sNewFile + "\" could not be read, or it holds no data.", "Error", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            edtInputFile.Text = sNewFile;
            Module1.JpStringAssign(gsDataFileName, gpSession->GetDataFileChars());
            gvsExcludedValuesFromVariableDefine.Clear();
            glstLstSelectedCohortNodes = null;
            ReloadPreviewDisplay();
            LoadByControls();
            UpdateCohortsSelectedLabel();
            StoreSessionChecksum();
            SomethingChanged();
            GC.KeepAlive(this);
        }

        /// <summary>Sets the file format controls from the session's read options.</summary>
        private unsafe void LoadReadOptionControls()
        {
            // All options are read before any control is set: setting one raises handlers that
            // store the form's options.
            jpSession.Delimiter eDelimiter = (jpSession.Delimiter)gpSession->GetReadOption(jpSession.ReadOption.Delimiter);
            bool bHasHeaders = gpSession->GetReadOption(jpSession.ReadOption.HasHeaders) != 0;
            jpSession.MissingValue eMissing = (jpSession.MissingValue)gpSession->GetReadOption(jpSession.ReadOption.MissingValue);
            bool bThousandsPeriod = gpSession->GetReadOption(jpSession.ReadOption.ThousandsSeparator) == '.';
            bool bDecimalComma = gpSession->GetReadOption(jpSession.ReadOption.DecimalSeparator) == ',';
            switch (eDelimiter)
            {
                case jpSession.Delimiter.Tab:
                    rdoTab.Checked = true;
                    break;
                case jpSession.Delimiter.Space:
                    rdoSpace.Checked = true;
                    break;
                case jpSession.Delimiter.Comma:
                    rdoComma.Checked = true;
                    break;
                default:
                    rdoSemiColon.Checked = true;
                    break;
            }
            chkHasColumnHeaders.Checked = bHasHeaders;
            switch (eMissing)
            {
                case jpSession.MissingValue.Space:
                    rdoMCSpace.Checked = true;
                    break;
                case jpSession.MissingValue.NA:
                    rdoNA.Checked = true;
                    break;
                default:
                    rdoPeriod.Checked = true;
                    break;
            }
            rdoSeparatorThousandsPeriod.Checked = bThousandsPeriod;
            rdoSeparatorThousandsComma.Checked = !bThousandsPeriod;
            rdoSeparatorDecimalComma.Checked = bDecimalComma;
            rdoSeparatorDecimalPeriod.Checked = !bDecimalComma;
            GC.KeepAlive(this);
        }

        /// <summary>The column names, from the session's variables.</summary>
        private unsafe void LoadColumns()
        {
            gvsColumns.Clear();
            for (int i = 0; i < gpSession->GetNumVariables(); i++)
            {
                gvsColumns.Add(gpSession->GetVariable(i)->GetNameString());
            }
        }

        /// <summary>
        /// Stores the file format controls in the session, reads its variables again and shows
        /// them: the lists, the preview and the role header. Nothing happens while the delimiter
        /// buttons are between two states or the controls are loaded from the session.
        /// </summary>
        private unsafe void ReloadPreviewDisplay()
        {
            int iDelimiter = rdoTab.Checked ? 0 : rdoSpace.Checked ? 1 : rdoComma.Checked ? 2 : rdoSemiColon.Checked ? 3 : -1;
            if (gpSession == null || iDelimiter < 0 || gbLoadingControls)
            {
                return;
            }
            Module1.SessionSetReadOption(gpSession, (int)jpSession.ReadOption.Delimiter, iDelimiter);
            Module1.SessionSetReadOption(gpSession, (int)jpSession.ReadOption.HasHeaders, chkHasColumnHeaders.Checked ? 1 : 0);
            StoreReadOptions();
            Module1.SessionReadVariables(gpSession);
            LoadColumns();
            LoadVariableDropDownLists();
            DrawPreview();
            GC.KeepAlive(this);
        }

        /// <summary>The missing value and the separators, which need no new read of the variables.</summary>
        private unsafe void StoreReadOptions()
        {
            int iMissing = rdoMCSpace.Checked ? (int)jpSession.MissingValue.Space : rdoNA.Checked ? (int)jpSession.MissingValue.NA : (int)jpSession.MissingValue.Period;
            Module1.SessionSetReadOption(gpSession, (int)jpSession.ReadOption.MissingValue, iMissing);
            Module1.SessionSetReadOption(gpSession, (int)jpSession.ReadOption.ThousandsSeparator, GetThousandsCharFromForm());
            Module1.SessionSetReadOption(gpSession, (int)jpSession.ReadOption.DecimalSeparator, GetDecimalCharFromForm());
        }

        /// <summary>Shows the first giPreviewLines data rows of the file, one grid column a variable.</summary>
        private unsafe void DrawPreview()
        {
            if (gpSession == null)
            {
                return;
            }
            dgvPreview.Rows.Clear();
            dgvPreview.Columns.Clear();
            for (int i = 0; i < gvsColumns.Count; i++)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.HeaderText = gvsColumns[i];
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                column.Width = 100;
                dgvPreview.Columns.Add(column);
            }
            int nRows = Math.Min(giPreviewLines, gpSession->GetNumRows());
            for (int iRow = 0; iRow < nRows && gvsColumns.Count > 0; iRow++)
            {
                string[] vsFields = gpSession->GetRow(iRow);
                object[] vCells = new object[gvsColumns.Count];
                for (int i = 0; i < vCells.Length; i++)
                {
                    vCells[i] = jpSession.GetField(vsFields, i);
                }
                dgvPreview.Rows.Add(vCells);
            }
            dgvPreview.ClearSelection();
            dgvPreview.CurrentCell = null;
            RefreshVariableHeader();
            GC.KeepAlive(this);
        }

        /// <summary>The variable lists, in the order their roles are named in the header.</summary>
        private System.Windows.Forms.ComboBox[] VariableDropDowns()
        {
            return new System.Windows.Forms.ComboBox[] { ddlIndependentVariable, ddlCountVariable, ddlPopVariable, ddlRatePropVariable, ddlStdErrorVariable, ddlAdjustmentVariable, ddlStandardPopVariable, ddlDelayVariable, ddlDelaySE };
        }

        /// <summary>
        /// Fills every variable list with the column names and selects what the session holds.
        /// The lists' handlers do not store the passing empty selections meanwhile.
        /// </summary>
        private unsafe void LoadVariableDropDownLists()
        {
            bool bWasLoading = gbLoadingControls;
            gbLoadingControls = true;
            foreach (System.Windows.Forms.ComboBox ddl in VariableDropDowns())
            {
                ddl.BeginUpdate();
                ddl.Items.Clear();
                ddl.Items.AddRange(gvsColumns.ToArray());
                ddl.EndUpdate();
            }
            LoadIndepVarControls();
            LoadGroupVarControls();
            // A standard populations file follows the columns in its list, chosen while no column is.
            if (gpSession->GetStdPopFileName().Length > 0)
            {
                ddlStandardPopVariable.Items.Add(System.IO.Path.GetFileNameWithoutExtension(gpSession->GetStdPopFileName()));
                if (DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.StdPopIndex) == 0)
                {
                    ddlStandardPopVariable.SelectedIndex = gvsColumns.Count;
                }
            }
            gbLoadingControls = bWasLoading;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes above each preview column the role it has: the variable a list selects, or a
        /// by-variable. A column with two roles gets VARIABLE_HEADER_INVALID and the reason.
        /// </summary>
        private unsafe void RefreshVariableHeader()
        {
            string[] vsRoles = { "Independent", "Count", "Population", "Rate/Proportion", "Standard Error", "Age Adjustment", "Standard Population", "Delay", "Delay Std. Error" };
            System.Windows.Forms.ComboBox[] vDropDowns = VariableDropDowns();
            gvSelectedVariableHeaders.Clear();
            dgvVariableHeader.Columns.Clear();
            for (int i = 0; i < gvsColumns.Count; i++)
            {
                List<string> vsColumnRoles = new List<string>();
                for (int n = 0; n < vDropDowns.Length; n++)
                {
                    if (vDropDowns[n].Enabled && vDropDowns[n].SelectedIndex == i)
                    {
                        vsColumnRoles.Add(vsRoles[n]);
                    }
                }
                for (int n = 0; gpSession != null && n < DLL_Wraps.jpSession_GetNumByVars(gpSession); n++)
                {
                    if (DLL_Wraps.jpVariable_GetIndex(DLL_Wraps.jpSession_GetByVar(gpSession, (short)n)) - 1 == i)
                    {
                        vsColumnRoles.Add("By-Variable");
                    }
                }
                VariableHeader header = new VariableHeader();
                header.sHeader = vsColumnRoles.Count == 1 ? vsColumnRoles[0] : "";
                header.sError = "";
                if (vsColumnRoles.Count > 1)
                {
                    header.sHeader = new string(VARIABLE_HEADER_INVALID);
                    header.sError = "The variable \"" + gvsColumns[i] + "\" is selected as " + string.Join(" and ", vsColumnRoles.ToArray()) + ".  A variable can have only one role.";
                }
                gvSelectedVariableHeaders.Add(header);
                System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.HeaderText = header.sHeader;
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                column.Width = i < dgvPreview.Columns.Count ? dgvPreview.Columns[i].Width : 100;
                dgvVariableHeader.Columns.Add(column);
            }
            if (dgvVariableHeader.Columns.Count > 0)
            {
                dgvVariableHeader.HorizontalScrollingOffset = dgvPreview.HorizontalScrollingOffset;
            }
            GC.KeepAlive(this);
        }

        /// <summary>The by-variable list again, after their names may have changed.</summary>
        private void RefreshByVarDisplay()
        {
            LoadByControls();
            RefreshVariableHeader();
        }

        /// <summary>The delimiter the form shows, as a C char.</summary>
        private sbyte GetDelimiterChar()
        {
            char cDelimiter = rdoSpace.Checked ? ' ' : rdoComma.Checked ? ',' : rdoSemiColon.Checked ? ';' : '\t';
            return (sbyte)cDelimiter;
        }

        private sbyte GetThousandsCharFromForm()
        {
            return (sbyte)(rdoSeparatorThousandsPeriod.Checked ? '.' : ',');
        }

        private sbyte GetDecimalCharFromForm()
        {
            return (sbyte)(rdoSeparatorDecimalComma.Checked ? ',' : '.');
        }

        /// <summary>A hex MD5 of the file's bytes; empty when it cannot be read.</summary>
        private string ComputeChecksumForFile(string sFileName)
        {
            try
            {
                using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                using (System.IO.FileStream stream = System.IO.File.OpenRead(sFileName))
                {
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
                }
            }
            catch (System.IO.IOException)
            {
                return "";
            }
            catch (UnauthorizedAccessException)
            {
                return "";
            }
        }

        // ---- the independent variable ----

        /// <summary>
        /// After the independent variable changes: its values are read again and the controls
        /// built on them (AAPC ranges, excluded end points, jump observations) reloaded.
        /// </summary>
        private unsafe void OnIndependentVariableSelectedIndexChanged()
        {
            gvsIndependentValues.Clear();
            cmbLastObsOldCode.Items.Clear();
            gbxByVariables.Enabled = ddlIndependentVariable.SelectedIndex >= 0;
            if (ddlIndependentVariable.SelectedIndex >= 0 && gpSession != null)
            {
                giInDepIndex = ddlIndependentVariable.SelectedIndex;
                if (Module1.VariableHasFormats(Module1.SessionGetVarOfRole(gpSession, jpSession.jpVars.IndepIndex)))
                {
                    ReadIndependentFormats();
                }
                else
                {
                    ReadIndependentValues();
                }
                LoadAAPCControls();
                OnExcludeDataPointClick();
            }
            SetComparisonControls();
            SomethingChanged();
            GC.KeepAlive(this);
        }

        /// <summary>The independent variable's distinct values in the data, less those the define dialog left out.</summary>
        private unsafe void ReadIndependentValues()
        {
            gvsIndependentValues.Clear();
            int iColumn = DLL_Wraps.jpSession_GetNumericVar(gpSession, jpSession.jpVars.IndepIndex) - 1;
            if (iColumn < 0)
            {
                return;
            }
            foreach (string sValue in gpSession->GetDistinctValues(iColumn))
            {
                if (!gvsExcludedValuesFromVariableDefine.Contains(sValue))
                {
                    gvsIndependentValues.Add(sValue);
                }
            }
        }

        /// <summary>The independent variable's values for calculation, from its formats, in order.</summary>
        private unsafe void ReadIndependentFormats()
        {
            gvsIndependentValues.Clear();
            jpVariable* pVar = Module1.SessionGetVarOfRole(gpSession, jpSession.jpVars.IndepIndex);
            List<double> vdValues = new List<double>();
            for (int i = 0; pVar != null && i < pVar->GetNumFormats(); i++)
            {
                if (!gvsExcludedValuesFromVariableDefine.Contains(pVar->GetFormatFileValue(i)) && !vdValues.Contains(pVar->GetFormatCalcValue(i)))
                {
                    vdValues.Add(pVar->GetFormatCalcValue(i));
                }
            }
            vdValues.Sort();
            foreach (double dValue in vdValues)
            {
                gvsIndependentValues.Add(dValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>A new cohort manager for the session (the caller counts its cohorts).</summary>
        private unsafe void CreateCohortManager(bool bAgeAdjusted)
        {
            gpCohortManager = jpCohortManager.Create(gpSession);
            gpCohortManager->bAgeAdjusted = bAgeAdjusted;
        }

        /// <summary>
        /// The most joinpoints the observations allow: each joinpoint at least NEND observations
        /// from either end and NBETW from the next. A larger maximum is lowered, with a notice
        /// shown once.
        /// </summary>
        private void CheckAndAdjustMaxJP()
        {
            int nObs = gvsIndependentValues.Count;
            if (nObs == 0)
            {
                return;
            }
            int nSpan = nObs - 1 - 2 * ToInt(edtNEND.Text);
            int iAllowed = nSpan < 0 ? 0 : nSpan / Math.Max(1, ToInt(edtNBETW.Text)) + 1;
            int iMaxJP = ToInt(edtMaxJP.Text);
            if (iMaxJP > iAllowed)
            {
                if (!gbShownAdjustSomeMaxJP)
                {
                    System.Windows.Forms.MessageBox.Show("The Maximum Number of Joinpoints (" + iMaxJP + ") is more than " + nObs + " observations allow.  It has been set to " + iAllowed + ".", "Notice!", System.Windows.Forms.MessageBoxButtons.OK);
                }
                edtMaxJP.Text = iAllowed.ToString();
                gbShownAdjustSomeMaxJP = true;
            }
            GC.KeepAlive(this);
        }

        // ---- the tabs, types and run options ----

        private void SetSessionTabs(Session_Tabs eTab)
        {
            tbcSession.SelectedIndex = (int)eTab;
            btnTabInputFile.BackColor = eTab == Session_Tabs.itInputFile ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
            btnTabMethodAndParameters.BackColor = eTab == Session_Tabs.itMethodParameters ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
            btnTabAdvancedAnalysisTools.BackColor = eTab == Session_Tabs.itAdvancedAnalysisTools ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
            GC.KeepAlive(this);
        }

        /// <summary>The dependent variable type the form shows (the same names as SetDependentVariableType).</summary>
        private jpSession.DepVarType DetermineDepVarType()
        {
            string S = cmbDependentVariableType.Text;
            foreach (jpSession.DepVarType eType in Enum.GetValues(typeof(jpSession.DepVarType)))
            {
                if (S == jpInterface.GetDependentName(eType, "Other"))
                {
                    return eType;
                }
            }
            return jpSession.DepVarType.Rate;
        }

        /// <summary>
        /// The dependent variable types a run type offers; the session's type is selected again
        /// (the first type when the run type does not offer it).
        /// </summary>
        private unsafe void OnRunTypeChange()
        {
            int iRunType = Math.Max(0, cmbRunType.SelectedIndex);
            cmbDependentVariableType.Items.Clear();
            if (iRunType == (int)jpSession.RunType.Delay)
            {
                cmbDependentVariableType.Items.AddRange(new object[] { "Age-Adjusted Rate", "Crude Rate", "Count" });
            }
            else
            {
                cmbDependentVariableType.Items.AddRange(new object[] { "Age-Adjusted Rate", "Crude Rate", "Percent", "Proportion", "Count", "Other" });
            }
            if (gpSession != null)
            {
                SetTypeControls();
                if (cmbDependentVariableType.SelectedIndex < 0)
                {
                    jpSession.DepVarType eType = (jpSession.DepVarType)DLL_Wraps.jpSession_GetIntSetting(gpSession, jpSession.NumericVar.DependentVariableType);
                    cmbDependentVariableType.SelectedIndex = Math.Max(0, cmbDependentVariableType.Items.IndexOf(jpInterface.GetDependentName(eType, "Other")));
                }
                gpSession->SetNumVar(jpSession.NumericVar.nvRunType, iRunType);
                gpSession->SetNumVar(jpSession.NumericVar.VAR_DELAY, iRunType >= (int)jpSession.RunType.Delay ? 1 : 0);
                gpSession->SetNumVar(jpSession.NumericVar.VAR_DELAY_TYPE, iRunType);
            }
            EnableVariableControls();
            if (iRunType == (int)jpSession.RunType.Comparison)
            {
                DelayPairwiseCheck(true);
            }
            RefreshSessionControls();
            SomethingChanged();
            GC.KeepAlive(this);
        }

        private void OnTypeOfVariableChange()
        {
            if (cmbDependentVariableType.SelectedIndex < 0)
            {
                return;
            }
            SetDependentVariableType();
            EnableVariableControls();
            RefreshVariableHeader();
            RefreshSessionControls();
            SomethingChanged();
        }

        /// <summary>
        /// The variable lists that the dependent variable type, the errors option and the run
        /// type use are enabled; the others are not.
        /// </summary>
        private void EnableVariableControls()
        {
            jpSession.DepVarType eType = DetermineDepVarType();
            bool bCountAndPop = eType == jpSession.DepVarType.AgeAdjusted || eType == jpSession.DepVarType.Crude;
            bool bAgeAdjusted = eType == jpSession.DepVarType.AgeAdjusted;
            bool bRate = eType != jpSession.DepVarType.Count && eType != jpSession.DepVarType.Crude;
            bool bDelay = cmbRunType.SelectedIndex >= (int)jpSession.RunType.Delay;
            lblCountVariable.Enabled = ddlCountVariable.Enabled = bCountAndPop || eType == jpSession.DepVarType.Count;
            lblPopVariable.Enabled = ddlPopVariable.Enabled = bCountAndPop;
            lblRatePropVariable.Enabled = ddlRatePropVariable.Enabled = bRate;
            lblStdErrorVariable.Enabled = ddlStdErrorVariable.Enabled = bRate || cmbHetErrors.SelectedIndex == (int)jpSession.Het.StdError;
            lblAdjustmentVariable.Enabled = ddlAdjustmentVariable.Enabled = bAgeAdjusted;
            lblStandardPopVariable.Enabled = ddlStandardPopVariable.Enabled = btnUserStdPops.Enabled = bAgeAdjusted;
            lblRatesPerN.Enabled = ddlRatesPerN.Enabled = bCountAndPop;
            lblDelayVariable.Enabled = ddlDelayVariable.Enabled = bDelay;
            lblDelaySE.Enabled = ddlDelaySE.Enabled = bDelay;
            GC.KeepAlive(this);
        }

        /// <summary>The session's variance method for the errors option the form shows.</summary>
        private int GetVarianceMethodFromForm()
        {
            switch (cmbHetErrors.SelectedIndex)
            {
                case (int)jpSession.Het.StdError:
                    return (int)jpSession.VarianceMethod.InputStdError;
                case (int)jpSession.Het.Poisson:
                    return DetermineDepVarType() == jpSession.DepVarType.Count ? (int)jpSession.VarianceMethod.PoissonCount : (int)jpSession.VarianceMethod.PoissonRate;
                case (int)jpSession.Het.VarCovMatrix:
                    return (int)jpSession.VarianceMethod.VarCovMatrix;
                default:
                    return (int)jpSession.VarianceMethod.ConstantVariance;
            }
        }

        private unsafe void OnHetErrorsChange()
        {
            if (gpSession != null && !gbLoadingControls)
            {
                gpSession->SetNumVar(jpSession.NumericVar.nvVarianceMethod, GetVarianceMethodFromForm());
            }
            EnableVariableControls();
            OnJumpModelChecked();
            RefreshVariableHeader();
            SomethingChanged();
        }

        /// <summary>
        /// The delay-adjusted and non-delay comparison run cannot be combined with the pairwise
        /// comparison: the choice just made is taken back (bFromDelay: the run type; otherwise
        /// the pairwise comparison).
        /// </summary>
        private void DelayPairwiseCheck(bool bFromDelay)
        {
            if (cmbRunType.SelectedIndex == (int)jpSession.RunType.Comparison && rdoComparison.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Cannot run a Delay-Adjusted and Non-Delay comparison with the Pairwise Comparison option set.", "Notice!!", System.Windows.Forms.MessageBoxButtons.OK);
                if (bFromDelay)
                {
                    cmbRunType.SelectedIndex = (int)jpSession.RunType.Delay;
                }
                else
                {
                    rdoStandardRun.Checked = true;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The empirical quantile interval cannot be combined with the pairwise comparison: the
        /// parametric interval is used instead, whichever of the two was just chosen.
        /// </summary>
        private void CheckComparisonEmpirical(bool bFromCIMethod)
        {
            if (rdoComparison.Checked && rdoAAPCResamplingEmpirical.Checked)
            {
                if (bFromCIMethod)
                {
                    System.Windows.Forms.MessageBox.Show("You cannot use the Empirical Quantile AAPC Confidence Interval method with the Pairwise Comparison option.  The Parametric method will be used.", "Invalid Option Combination", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("A Pairwise Comparison cannot be run with the Empirical Quantile AAPC Confidence Interval method.  The Parametric method will be used.", "Invalid Option Combination", System.Windows.Forms.MessageBoxButtons.OK);
                }
                rdoAAPCOldMethod.Checked = true;
            }
            RefreshSessionControls();
            GC.KeepAlive(this);
        }

        /// <summary>Stores the method and the permutation test options (type, alpha, number) in the session.</summary>
        private unsafe void UpdatePermOptions()
        {
            if (gpSession == null || gbLoadingControls)
            {
                return;
            }
            gpSession->SetNumVar(jpSession.NumericVar.nvMethod, rdoHudsons.Checked ? 1 : 0);
            gpSession->SetNumVar(jpSession.NumericVar.nvPermType, rdoCurtailed.Checked ? 1 : rdoBValue.Checked ? 2 : 0);
            gpSession->SetNumVar(jpSession.NumericVar.nvOverallAlpha, ToDouble(edtAlpha.Text));
            gpSession->SetNumVar(jpSession.NumericVar.nvNumPermutations, ToInt(edtNPERM.Text));
        }

        /// <summary>Lets only digits and editing keys through, and '.' and '-' when bAllowDecimal.</summary>
        private char OnIntegerFieldKeyPress(char cKey, bool bAllowDecimal)
        {
            if (char.IsDigit(cKey) || char.IsControl(cKey) || (bAllowDecimal && (cKey == '.' || cKey == '-')))
            {
                return cKey;
            }
            return '\0';
        }

        /// <summary>The model type: 0 none, 1 jump, 2 comparability ratio, 3 both, plus 3 with the standard analysis.</summary>
        private int GetJumpModelType()
        {
            if (!rdoJumpCRModel.Checked || (!chkJump.Checked && !chkComparability.Checked))
            {
                return 0;
            }
            int iType = chkJump.Checked && chkComparability.Checked ? 3 : chkJump.Checked ? 1 : 2;
            return chkIncludeStdAnalysis.Checked ? iType + 3 : iType;
        }

        /// <summary>
        /// The first observation with the new coding follows the last observation before the
        /// jump; the jump sits between the two.
        /// </summary>
        private void OnLastObsOldCodeChange()
        {
            lblFirstObsNewCoding.Text = "First observation with the new coding:";
            if (cmbLastObsOldCode.SelectedIndex >= 0)
            {
                double dLast = ToDouble(cmbLastObsOldCode.Text);
                double dShift = ToDouble(edtShiftDataPoints.Text);
                foreach (string sValue in gvsIndependentValues)
                {
                    double dNext = ToDouble(sValue) + dShift;
                    if (dNext > dLast)
                    {
                        lblFirstObsNewCoding.Text = "First observation with the new coding: " + dNext.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        edtJumpLocation.Text = ((dLast + dNext) / 2.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    }
                }
            }
            SomethingChanged();
            GC.KeepAlive(this);
        }

        /// <summary>Candidates for exclusion are the last two independent values.</summary>
        private void OnExcludeDataPointClick()
        {
            cmbNumPoints.Enabled = chkExcludeDataPoint.Checked;
            cmbExcludeDataPoint.Items.Clear();
            cmbExcludeDataPoint2.Items.Clear();
            int nValues = gvsIndependentValues.Count;
            if (nValues >= 2)
            {
                cmbExcludeDataPoint.Items.AddRange(new object[] { gvsIndependentValues[nValues - 2], gvsIndependentValues[nValues - 1] });
                cmbExcludeDataPoint2.Items.AddRange(new object[] { gvsIndependentValues[nValues - 2], gvsIndependentValues[nValues - 1] });
            }
            if (chkExcludeDataPoint.Checked)
            {
                if (cmbNumPoints.SelectedIndex < 0)
                {
                    cmbNumPoints.SelectedIndex = 0;
                }
                NumExcludePointsChange();
                if (cmbNumPoints.SelectedIndex == 0 && cmbExcludeDataPoint.Items.Count == 2 && cmbExcludeDataPoint.SelectedIndex < 0)
                {
                    cmbExcludeDataPoint.SelectedIndex = 1;
                }
            }
            else
            {
                cmbExcludeDataPoint.Enabled = false;
                cmbExcludeDataPoint2.Enabled = false;
                txtExcludedPoint2.Text = "";
            }
            UpdateAAPCEndRangeText();
            SomethingChanged();
            GC.KeepAlive(this);
        }

        /// <summary>The end points left out of the run, as the exclusion controls show them.</summary>
        private List<string> GetExcludedEndPoints()
        {
            List<string> vsPoints = new List<string>();
            if (chkExcludeDataPoint.Checked)
            {
                if (cmbExcludeDataPoint.SelectedIndex >= 0)
                {
                    vsPoints.Add(cmbExcludeDataPoint.Text);
                }
                if (cmbExcludeDataPoint2.SelectedIndex >= 0 && !vsPoints.Contains(cmbExcludeDataPoint2.Text))
                {
                    vsPoints.Add(cmbExcludeDataPoint2.Text);
                }
            }
            return vsPoints;
        }

        // ---- AAPC ranges ----

        /// <summary>
        /// The interval's short names: A + its first letter + PC for the average change, its first
        /// letter + PC for a segment (AAPC and APC for annual data).
        /// </summary>
        private string GetIntervalName(Interval_Label eLabel)
        {
            string sInterval = cmbInterval.SelectedIndex == 3 ? edtOtherInterval.Text.Trim() : cmbInterval.Text;
            string sLetter = sInterval.Length > 0 ? sInterval.Substring(0, 1).ToUpperInvariant() : "A";
            return eLabel == Interval_Label.LABEL_AAPC ? "A" + sLetter + "PC" : sLetter + "PC";
        }

        /// <summary>The AAPC controls apply to the log-linear model only.</summary>
        private void AAPCControlsVisibility(bool bVisible)
        {
            gbxAAPCRanges.Visible = bVisible;
            gbxMADWD.Visible = bVisible;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The range controls from the independent values and the session's ranges: the end
        /// ranges offer 1 to n - 3 intervals, so their lower bound stays in the data when two end
        /// points are excluded.
        /// </summary>
        private unsafe void LoadAAPCControls()
        {
            bool bWasLoading = gbLoadingControls;
            gbLoadingControls = true;
            int nValues = gvsIndependentValues.Count;
            jpAAPCRanges* pRanges = gpSession->GetAAPCRanges();
            cmbEndRanges1.Items.Clear();
            cmbEndRanges2.Items.Clear();
            for (int i = 1; i <= nValues - 3; i++)
            {
                cmbEndRanges1.Items.Add(i.ToString());
                cmbEndRanges2.Items.Add(i.ToString());
            }
            txtEntireRangeLowerBound.Text = nValues > 0 ? gvsIndependentValues[0] : "";
            txtEntireRangeUpperBound.Text = nValues > 0 ? gvsIndependentValues[nValues - 1] : "";
            chkFullRange.Checked = Module1.GetUseFullRange(pRanges);
            chkEndRanges1.Checked = pRanges->bEndRange1;
            chkEndRanges2.Checked = pRanges->bEndRange2;
            SetComboSelectedIndex(cmbEndRanges1, Math.Min(pRanges->iEndRange1, cmbEndRanges1.Items.Count - 1));
            SetComboSelectedIndex(cmbEndRanges2, Math.Min(pRanges->iEndRange2, cmbEndRanges2.Items.Count - 1));
            ClearCustomRangeControls();
            for (int i = 0; i < pRanges->iNumCustomRanges && i < jpAAPCRanges.MAX_CUSTOM_RANGES; i++)
            {
                AddCustomRangeControl();
                gvCustomRangeStart[i].Text = pRanges->adCustomStart[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                gvCustomRangeEnd[i].Text = pRanges->adCustomEnd[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            gbLoadingControls = bWasLoading;
            UpdateAAPCEndRangeText();
            GC.KeepAlive(this);
        }

        /// <summary>Stores the range controls in the session's AAPC ranges.</summary>
        private unsafe void StoreAAPCRanges()
        {
            jpAAPCRanges* pRanges = gpSession->GetAAPCRanges();
            Module1.SetUseFullRange(pRanges, chkFullRange.Checked);
            pRanges->bEndRange1 = chkEndRanges1.Checked;
            pRanges->bEndRange2 = chkEndRanges2.Checked;
            if (cmbEndRanges1.SelectedIndex >= 0)
            {
                pRanges->iEndRange1 = cmbEndRanges1.SelectedIndex;
            }
            if (cmbEndRanges2.SelectedIndex >= 0)
            {
                pRanges->iEndRange2 = cmbEndRanges2.SelectedIndex;
            }
            int nRanges = 0;
            for (int i = 0; i < giNumCustomAAPCRanges; i++)
            {
                double dStart, dEnd;
                if (double.TryParse(gvCustomRangeStart[i].Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dStart) && double.TryParse(gvCustomRangeEnd[i].Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dEnd))
                {
                    pRanges->adCustomStart[nRanges] = dStart;
                    pRanges->adCustomEnd[nRanges] = dEnd;
                    nRanges++;
                }
            }
            pRanges->iNumCustomRanges = nRanges;
        }

        /// <summary>The end range bounds (and the full range's upper bound) from the chosen lengths.</summary>
        private void UpdateAAPCEndRangeText()
        {
            if (gvsIndependentValues.Count < 4)
            {
                return;
            }
            // The bounds are shown whether or not a range is checked; its check box enables them.
            if (cmbEndRanges1.SelectedIndex >= 0)
            {
                SetAAPCRangeTextBoxes(txtEndRanges1Lower, txtEndRanges1Upper, cmbEndRanges1, true);
            }
            if (cmbEndRanges2.SelectedIndex >= 0)
            {
                SetAAPCRangeTextBoxes(txtEndRanges2Lower, txtEndRanges2Upper, cmbEndRanges2, true);
            }
        }

        /// <summary>Shows the next hidden custom range row; the add button moves below it.</summary>
        private void AddCustomRangeControl()
        {
            if (giNumCustomAAPCRanges < jpAAPCRanges.MAX_CUSTOM_RANGES)
            {
                gvCustomRangeLabel[giNumCustomAAPCRanges].Visible = true;
                gvCustomRangeStart[giNumCustomAAPCRanges].Visible = true;
                gvCustomRangeEnd[giNumCustomAAPCRanges].Visible = true;
                gvCustomRangeDelete[giNumCustomAAPCRanges].Visible = true;
                btnAddCustomAAPCRange.Top = gvCustomRangeStart[giNumCustomAAPCRanges].Top + 24;
                giNumCustomAAPCRanges++;
            }
            btnAddCustomAAPCRange.Enabled = giNumCustomAAPCRanges < jpAAPCRanges.MAX_CUSTOM_RANGES;
            SomethingChanged();
            GC.KeepAlive(this);
        }

        /// <summary>Removes custom range row iRow (1-based): the rows below move up one.</summary>
        private void DeleteAAPCRangeControl(int iRow)
        {
            if (iRow < 1 || iRow > giNumCustomAAPCRanges)
            {
                return;
            }
            for (int i = iRow - 1; i < giNumCustomAAPCRanges - 1; i++)
            {
                gvCustomRangeStart[i].Text = gvCustomRangeStart[i + 1].Text;
                gvCustomRangeEnd[i].Text = gvCustomRangeEnd[i + 1].Text;
            }
            giNumCustomAAPCRanges--;
            gvCustomRangeStart[giNumCustomAAPCRanges].Text = "";
            gvCustomRangeEnd[giNumCustomAAPCRanges].Text = "";
            gvCustomRangeLabel[giNumCustomAAPCRanges].Visible = false;
            gvCustomRangeStart[giNumCustomAAPCRanges].Visible = false;
            gvCustomRangeEnd[giNumCustomAAPCRanges].Visible = false;
            gvCustomRangeDelete[giNumCustomAAPCRanges].Visible = false;
            btnAddCustomAAPCRange.Top = gvCustomRangeStart[giNumCustomAAPCRanges].Top - 1;
            btnAddCustomAAPCRange.Enabled = true;
            SomethingChanged();
            GC.KeepAlive(this);
        }

        /// <summary>Hides every custom range row and empties it.</summary>
        private void ClearCustomRangeControls()
        {
            while (giNumCustomAAPCRanges > 0)
            {
                DeleteAAPCRangeControl(giNumCustomAAPCRanges);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// dlgDefineAAPCs edits the session's AAPC ranges over the independent values (handed to
        /// it as a native vector of doubles); the controls are loaded again after OK.
        /// </summary>
        private unsafe void OnDefineAAPCRanges()
        {
            if (gvsIndependentValues.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Before you can define the AAPC ranges, please select your Independent Variable.", "Notice!", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            UpdateControls(true);
            ii* vValues = NewValueVector(gvsIndependentValues);
            try
            {
                using (dlgDefineAAPCs frmDefine = new dlgDefineAAPCs(gpSession, vValues, false, ToDouble(edtJumpLocation.Text)))
                {
                    if (frmDefine.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        LoadAAPCControls();
                        SomethingChanged();
                    }
                }
            }
            finally
            {
                DeleteValueVector(vValues);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A native vector of doubles in its 16-byte wrapper: a pointer-size header, then the
        /// vector's first/last/end pointers (the shared 64-bit layout).
        /// </summary>
        private static unsafe ii* NewValueVector(List<string> vsValues)
        {
            void** pWrapper = (void**)Module1.calloc(4u, (uint)sizeof(void*));
            double* pData = (double*)Module1.@new((uint)(Math.Max(1, vsValues.Count) * sizeof(double)));
            for (int i = 0; i < vsValues.Count; i++)
            {
                pData[i] = ToDouble(vsValues[i]);
            }
            pWrapper[1] = pData;
            pWrapper[2] = pData + vsValues.Count;
            pWrapper[3] = pData + vsValues.Count;
            return (ii*)pWrapper;
        }

        private static unsafe void DeleteValueVector(ii* vValues)
        {
            void** pWrapper = (void**)vValues;
            Module1.delete(pWrapper[1], 0u);
            Module1.delete(pWrapper, 0u);
        }

        // ---- the session's dialogs ----

        /// <summary>The columns not yet used as the independent or a by-variable can be added as by-variables.</summary>
        private unsafe void OnAddByVarClick()
        {
            List<string> vsRemaining = new List<string>();
            for (int i = 0; i < gvsColumns.Count; i++)
            {
                bool bRemaining = i != ddlIndependentVariable.SelectedIndex;
                for (int n = 0; n < DLL_Wraps.jpSession_GetNumByVars(gpSession); n++)
                {
                    bRemaining = bRemaining && DLL_Wraps.jpVariable_GetIndex(DLL_Wraps.jpSession_GetByVar(gpSession, (short)n)) - 1 != i;
                }
                if (bRemaining)
                {
                    vsRemaining.Add(gvsColumns[i]);
                }
            }
            dlgAddByVariable frmAdd = new dlgAddByVariable(vsRemaining);
            if (frmAdd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (string sName in frmAdd.GetSelectedVariables())
                {
                    int iColumn = gvsColumns.IndexOf(sName);
                    if (iColumn >= 0)
                    {
                        gpSession->AddByVar(iColumn);
                    }
                }
                glstLstSelectedCohortNodes = null;
                LoadByControls();
                UpdateCohortsSelectedLabel();
                SomethingChanged();
            }
            GC.KeepAlive(this);
        }

        /// <summary>Removes the selected by-variables from the session.</summary>
        private unsafe void OnDeleteVarClick()
        {
            if (lvwByVars.SelectedIndices.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please Select the By Variable to be Removed", "Warning", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            List<int> viSelected = new List<int>();
            foreach (int i in lvwByVars.SelectedIndices)
            {
                viSelected.Add(i);
            }
            viSelected.Sort();
            for (int n = viSelected.Count - 1; n >= 0; n--)
            {
                if (viSelected[n] != giCustomAdjVarByVarIndex)
                {
                    gpSession->RemoveByVar(viSelected[n]);
                }
            }
            glstLstSelectedCohortNodes = null;
            LoadByControls();
            UpdateCohortsSelectedLabel();
            SomethingChanged();
            GC.KeepAlive(this);
        }

        /// <summary>dlgSelectCohorts sets which cohorts the run uses; the session keeps the choice.</summary>
        private unsafe void OnSelectCohortsToRunClick()
        {
            UpdateControls(true);
            dlgSelectCohorts frmSelect = new dlgSelectCohorts(gpSession, false, Module1.SessionGetNumExcludedCohorts(gpSession) > 0, glstLstSelectedCohortNodes);
            if (frmSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                gpSession->SetUseCohorts(frmSelect.GetUserCohortsVector());
                glstLstSelectedCohortNodes = frmSelect.GetSelectedNodesList();
                UpdateCohortsSelectedLabel();
            }
            GC.KeepAlive(this);
        }

        private unsafe void UpdateCohortsSelectedLabel()
        {
            int nExcluded = Module1.SessionGetNumExcludedCohorts(gpSession);
            if (nExcluded == 0)
            {
                lblCohortsSelected.Text = "All cohorts selected";
            }
            else
            {
                int nCohorts = gpSession->GetCohorts().Count;
                lblCohortsSelected.Text = (nCohorts - nExcluded) + " of " + nCohorts + " cohorts selected";
            }
        }

        /// <summary>The standard population column chosen in dlgStandardPops.</summary>
        private unsafe void OnSelectStandardPopsClick()
        {
            dlgStandardPops frmStdPops = new dlgStandardPops(gvsColumns);
            if (frmStdPops.ShowDialog() == System.Windows.Forms.DialogResult.OK && (frmStdPops.GetStandardPopsColumn() >= 0 || frmStdPops.GetStandardPopsFile().Length > 0))
            {
                // A column, or else a file; the file is listed after the columns.
                gpSession->SetStdPopFileName(frmStdPops.GetStandardPopsColumn() >= 0 ? "" : frmStdPops.GetStandardPopsFile());
                DLL_Wraps.jpSession_SetNumericVar(gpSession, jpSession.jpVars.StdPopIndex, frmStdPops.GetStandardPopsColumn() + 1);
                LoadVariableDropDownLists();
                SomethingChanged();
            }
            GC.KeepAlive(this);
        }

        /// <summary>The variance-covariance matrix file, chosen and previewed in dlgVarianceCovarianceMatrix.</summary>
        private unsafe void OnBrowseVCMClick()
        {
            dlgVarianceCovarianceMatrix frmMatrix = new dlgVarianceCovarianceMatrix(gpSession, edtVarianceCovarianceMatrix.Text, gvsIndependentValues);
            if (frmMatrix.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                edtVarianceCovarianceMatrix.Text = frmMatrix.GetMatrixFilename();
                gpSession->SetMatrixFileName(edtVarianceCovarianceMatrix.Text);
                SomethingChanged();
            }
            GC.KeepAlive(this);
        }

        /// <summary>The adjustment variable's groups, edited like a variable's formats.</summary>
        private void OnCustomClusterFormatsClick(bool bFromClustering)
        {
            if (ddlAdjustmentVariable.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("Before you can define its groups, please select your Age (Adjustment) Variable.", "Notice!", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            OnDefineVariableClick(jpSession.Define_Button.Adjustment);
            if (bFromClustering)
            {
                lblClusterAdjustmentVariable.Text = ddlAdjustmentVariable.Text;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Auto: the compression number from the session's data (jpClusterCompression.AutoCompression);
        /// data a run cannot read give the run's message.
        /// </summary>
        private unsafe void OnSessionClusterCompClick()
        {
            UpdateControls(true);
            try
            {
                edtCompressionNumber.Text = jpClusterCompression.AutoCompression(gpSession).ToString();
            }
            catch (JpExceptionError x)
            {
                new dlgException(x.GetException(), Module1.StringToChars("Message")).ShowDialog();
            }
            GC.KeepAlive(this);
        }

        /// <summary>The session's alpha levels and random seeds, edited in dlgSessionPreferences.</summary>
        private unsafe void OnSessionPreferencesClick()
        {
            jpSession* s = gpSession;
            dlgSessionPreferences frmPreferences = new dlgSessionPreferences(s->GetNumVarValue(jpSession.NumericVar.nvJPSigLevel), s->GetNumVarValue(jpSession.NumericVar.nvAPCSigLevel), s->GetNumVarValue(jpSession.NumericVar.nvAAPCSigLevel), s->GetNumVarValue(jpSession.NumericVar.nvJumpCRSigLevel), s->getNumVar(jpSession.NumericVar.nvSeed), s->getNumVar(jpSession.NumericVar.nvEmpQSeed), s->getNumVar(jpSession.NumericVar.nvEmpQRandomSeed) == 0);
            if (frmPreferences.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                s->SetNumVar(jpSession.NumericVar.nvJPSigLevel, frmPreferences.GetJPSigLevel());
                s->SetNumVar(jpSession.NumericVar.nvAPCSigLevel, frmPreferences.GetAPCSigLevel());
                s->SetNumVar(jpSession.NumericVar.nvAAPCSigLevel, frmPreferences.GetAAPCSigLevel());
                s->SetNumVar(jpSession.NumericVar.nvJumpCRSigLevel, frmPreferences.GetJumpCRSigLevel());
                s->SetNumVar(jpSession.NumericVar.nvSeed, frmPreferences.GetSeed());
                s->SetNumVar(jpSession.NumericVar.nvEmpQSeed, frmPreferences.GetEmpQSeed());
                s->SetNumVar(jpSession.NumericVar.nvEmpQRandomSeed, frmPreferences.GetConstantEmpQSeed() ? 0 : 1);
                SomethingChanged();
            }
            GC.KeepAlive(this);
        }

        /// <summary>The Session bar's Options button.</summary>
        public void SessionPreferencesClick()
        {
            OnSessionPreferencesClick();
        }

        // ---- moving the controls to and from the session ----

        private static double ToDouble(string sText)
        {
            double dValue;
            return double.TryParse(sText == null ? "" : sText.Replace(",", "").Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dValue) ? dValue : 0.0;
        }

        private static int ToInt(string sText)
        {
            return (int)ToDouble(sText);
        }

        private static string FromDouble(double dValue)
        {
            return dValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private System.Windows.Forms.RadioButton[] ModelSelectionButtons()
        {
            // In the order of jpSession.ModelSelection.
            return new System.Windows.Forms.RadioButton[] { rdoPermutationTest, rdoBICTest, rdoMBICTest, rdoBIC3, rdoWBIC2, rdoWBIC1, rdoDDCMethod };
        }

        /// <summary>
        /// Moves the method and parameter settings between the controls and the session: into
        /// the session when bSave, otherwise from it (as a dialog's data exchange does).
        /// </summary>
        private unsafe void UpdateControls(bool bSave)
        {
            if (gpSession == null)
            {
                return;
            }
            jpSession* s = gpSession;
            if (bSave)
            {
                StoreReadOptions();
                s->SetVarIndex(jpSession.jpVars.IndepIndex, ddlIndependentVariable.SelectedIndex + 1);
                s->SetVarIndex(jpSession.jpVars.CountIndex, ddlCountVariable.SelectedIndex + 1);
                s->SetVarIndex(jpSession.jpVars.PopIndex, ddlPopVariable.SelectedIndex + 1);
                s->SetVarIndex(jpSession.jpVars.RateIndex, ddlRatePropVariable.SelectedIndex + 1);
                s->SetVarIndex(jpSession.jpVars.StdErrIndex, ddlStdErrorVariable.SelectedIndex + 1);
                s->SetVarIndex(jpSession.jpVars.StdPopIndex, ddlStandardPopVariable.SelectedIndex < gvsColumns.Count ? ddlStandardPopVariable.SelectedIndex + 1 : 0);
                s->SetVarIndex(jpSession.jpVars.AdjustIndex, ddlAdjustmentVariable.SelectedIndex + 1);
                if (cmbRunType.SelectedIndex >= (int)jpSession.RunType.Delay)
                {
                    s->SetVarIndex(cmbDependentVariableType.SelectedIndex == 2 ? jpSession.jpVars.DelayAgeIndex : jpSession.jpVars.DelayIndex, ddlDelayVariable.SelectedIndex + 1);
                    s->SetVarIndex(jpSession.jpVars.DelayStdErrIndex, ddlDelaySE.SelectedIndex + 1);
                }
                if (cmbDependentVariableType.SelectedIndex >= 0)
                {
                    s->SetNumVar(jpSession.NumericVar.DependentVariableType, (int)DetermineDepVarType());
                }
                s->SetNumVar(jpSession.NumericVar.nvRunType, Math.Max(0, cmbRunType.SelectedIndex));
                s->SetNumVar(jpSession.NumericVar.VAR_DELAY, cmbRunType.SelectedIndex >= (int)jpSession.RunType.Delay ? 1 : 0);
                s->SetNumVar(jpSession.NumericVar.VAR_DELAY_TYPE, Math.Max(0, cmbRunType.SelectedIndex));
                s->SetNumVar(jpSession.NumericVar.nvVarianceMethod, GetVarianceMethodFromForm());
                s->SetMatrixFileName(edtVarianceCovarianceMatrix.Text);
                s->SetNumVar(jpSession.NumericVar.nvRatesPerN, ToDouble(ddlRatesPerN.Text));
                s->SetNumVar(jpSession.NumericVar.nvLogTransform, rdoModelLinear.Checked ? 0 : 1);
                s->SetNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS, ToInt(edtMinJP.Text));
                s->SetNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS, ToInt(edtMaxJP.Text));
                s->SetNumVar(jpSession.NumericVar.nvModelSelection, Math.Max(0, Array.FindIndex(ModelSelectionButtons(), b => b.Checked)));
                s->SetNumVar(jpSession.NumericVar.nvNEnd, ToInt(edtNEND.Text));
                s->SetNumVar(jpSession.NumericVar.nvNBetween, ToInt(edtNBETW.Text));
                s->SetNumVar(jpSession.NumericVar.nvNMidPoints, ToInt(edtNMIDPT.Text));
                s->SetNumVar(jpSession.NumericVar.nvAutoCorr, rdoAutoCorrErrorData.Checked ? 1 : rdoAutoCorrErrorParam.Checked ? 2 : 0);
                s->SetNumVar(jpSession.NumericVar.nvPhi, ToDouble(edtPHI.Text));
                s->SetNumVar(jpSession.NumericVar.nvCIMethod, rdoAAPCResamplingEmpirical.Checked ? 1 : 0);
                s->SetNumVar(jpSession.NumericVar.nvNumResamples, ToInt(edtResample.Text));
                s->SetNumVar(jpSession.NumericVar.nvEmpQFSMOnly, chkEmpQFSMOnly.Checked ? 1 : 0);
                s->SetNumVar(jpSession.NumericVar.nvMADWD, chkMADWD.Checked ? 1 : 0);
                s->SetNumVar(jpSession.NumericVar.nvPsi, ToDouble(edtPSI.Text));
                s->SetNumVar(jpSession.NumericVar.nvShift, ToDouble(edtShiftDataPoints.Text));
                s->SetNumVar(jpSession.NumericVar.nvInterval, Math.Max(0, cmbInterval.SelectedIndex));
                s->SetIntervalName(edtOtherInterval.Text);
                s->SetExcludedPoints(gvsExcludedValuesFromVariableDefine);
                s->SetExcludedEndPoints(GetExcludedEndPoints());
                s->SetNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON, rdoComparison.Checked ? 1 : 0);
                s->SetNumVar(jpSession.NumericVar.VAR_MODEL_TYPE, GetJumpModelType());
                s->SetNumVar(jpSession.NumericVar.nvClustering, rdoClusteringRun.Checked ? 1 : 0);
                s->SetNumVar(jpSession.NumericVar.nvPairwiseMaxPerm, ToInt(edtPairwiseCompMaxPerm.Text));
                s->SetNumVar(jpSession.NumericVar.nvPairwiseOverallSig, ToDouble(edtPairwiseCompOverallSig.Text));
                s->SetNumVar(jpSession.NumericVar.nvJumpLastObsIndex, cmbLastObsOldCode.SelectedIndex);
                s->SetNumVar(jpSession.NumericVar.nvJumpLocation, ToDouble(edtJumpLocation.Text));
                s->SetNumVar(jpSession.NumericVar.nvCompRatio, ToDouble(edtCompRatio.Text));
                s->SetNumVar(jpSession.NumericVar.nvVarianceCompRatio, ToDouble(edtVarianceCR.Text));
                s->SetNumVar(jpSession.NumericVar.nvNumClusters, ToInt(edtNumClusters.Text));
                s->SetNumVar(jpSession.NumericVar.nvCompression, ToInt(edtCompressionNumber.Text));
                s->SetNumVar(jpSession.NumericVar.nvClusterMADWD, chkClusterMADWD.Checked ? 1 : 0);
                s->SetNumVar(jpSession.NumericVar.nvEta, ToDouble(edtEta.Text));
                s->SetNumVar(jpSession.NumericVar.nvCustomGroups, chkCustomGroups.Checked ? 1 : 0);
                // The range controls hold the session's ranges once LoadAAPCControls has filled them.
                if (gvsIndependentValues.Count > 0)
                {
                    StoreAAPCRanges();
                }
                UpdatePermOptions();
                return;
            }
            bool bWasLoading = gbLoadingControls;
            gbLoadingControls = true;
            SetComboSelectedIndex(cmbRunType, s->getNumVar(jpSession.NumericVar.nvRunType));
            OnRunTypeChange();
            switch ((jpSession.VarianceMethod)s->getNumVar(jpSession.NumericVar.nvVarianceMethod))
            {
                case jpSession.VarianceMethod.InputStdError:
                    cmbHetErrors.SelectedIndex = (int)jpSession.Het.StdError;
                    break;
                case jpSession.VarianceMethod.PoissonRate:
                case jpSession.VarianceMethod.PoissonCount:
                    cmbHetErrors.SelectedIndex = (int)jpSession.Het.Poisson;
                    break;
                case jpSession.VarianceMethod.VarCovMatrix:
                    cmbHetErrors.SelectedIndex = (int)jpSession.Het.VarCovMatrix;
                    break;
                default:
                    cmbHetErrors.SelectedIndex = (int)jpSession.Het.NoHetErrors;
                    break;
            }
            edtVarianceCovarianceMatrix.Text = s->GetMatrixFileName();
            double dRatesPerN = s->GetNumVarValue(jpSession.NumericVar.nvRatesPerN);
            ddlRatesPerN.Text = dRatesPerN.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
            rdoModelLog.Checked = s->getNumVar(jpSession.NumericVar.nvLogTransform) != 0;
            rdoModelLinear.Checked = !rdoModelLog.Checked;
            edtMinJP.Text = s->getNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS).ToString();
            edtMaxJP.Text = s->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS).ToString();
            edtNEND.Text = s->getNumVar(jpSession.NumericVar.nvNEnd).ToString();
            edtNBETW.Text = s->getNumVar(jpSession.NumericVar.nvNBetween).ToString();
            edtNMIDPT.Text = s->getNumVar(jpSession.NumericVar.nvNMidPoints).ToString();
            edtNPERM.Text = s->getNumVar(jpSession.NumericVar.nvNumPermutations).ToString();
            ddlAlpha.SelectedIndex = s->GetNumVarValue(jpSession.NumericVar.nvOverallAlpha) > 0.075 ? 1 : 0;
            rdoGridSearch.Checked = s->getNumVar(jpSession.NumericVar.nvMethod) == 0;
            rdoHudsons.Checked = !rdoGridSearch.Checked;
            int iPermType = s->getNumVar(jpSession.NumericVar.nvPermType);
            rdoFixed.Checked = iPermType == 0;
            rdoCurtailed.Checked = iPermType == 1;
            rdoBValue.Checked = iPermType == 2;
            ModelSelectionButtons()[Math.Min(Math.Max(0, s->getNumVar(jpSession.NumericVar.nvModelSelection)), ModelSelectionButtons().Length - 1)].Checked = true;
            edtPHI.Text = FromDouble(s->GetNumVarValue(jpSession.NumericVar.nvPhi));
            int iAutoCorr = s->getNumVar(jpSession.NumericVar.nvAutoCorr);
            rdoUncorrelated.Checked = iAutoCorr == 0;
            rdoAutoCorrErrorData.Checked = iAutoCorr == 1;
            rdoAutoCorrErrorParam.Checked = iAutoCorr == 2;
            edtResample.Text = s->getNumVar(jpSession.NumericVar.nvNumResamples).ToString();
            rdoAAPCResamplingEmpirical.Checked = s->getNumVar(jpSession.NumericVar.nvCIMethod) == 1;
            rdoAAPCOldMethod.Checked = !rdoAAPCResamplingEmpirical.Checked;
            OnCIMethodCheckChanged();
            chkEmpQFSMOnly.Checked = s->getNumVar(jpSession.NumericVar.nvEmpQFSMOnly) != 0;
            chkMADWD.Checked = s->getNumVar(jpSession.NumericVar.nvMADWD) != 0;
            OnMADWDClick();
            edtPSI.Text = FromDouble(s->GetNumVarValue(jpSession.NumericVar.nvPsi));
            edtShiftDataPoints.Text = FromDouble(s->GetNumVarValue(jpSession.NumericVar.nvShift));
            cmbInterval.SelectedIndex = Math.Min(3, Math.Max(0, s->getNumVar(jpSession.NumericVar.nvInterval)));
            edtOtherInterval.Text = s->GetIntervalName();
            List<string> vsEndPoints = s->GetExcludedEndPoints();
            chkExcludeDataPoint.Checked = vsEndPoints.Count > 0;
            OnExcludeDataPointClick();
            if (vsEndPoints.Count > 0)
            {
                cmbNumPoints.SelectedIndex = vsEndPoints.Count - 1;
                SetComboSelectedIndex(cmbExcludeDataPoint, cmbExcludeDataPoint.Items.IndexOf(vsEndPoints[0]));
            }
            edtPairwiseCompMaxPerm.Text = s->getNumVar(jpSession.NumericVar.nvPairwiseMaxPerm).ToString();
            edtPairwiseCompOverallSig.Text = FromDouble(s->GetNumVarValue(jpSession.NumericVar.nvPairwiseOverallSig));
            int iModelType = s->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE);
            chkJump.Checked = iModelType == 1 || iModelType == 3 || iModelType == 4 || iModelType == 6;
            chkComparability.Checked = iModelType == 2 || iModelType == 3 || iModelType == 5 || iModelType == 6;
            chkIncludeStdAnalysis.Checked = iModelType >= 4;
            SetComboSelectedIndex(cmbLastObsOldCode, s->getNumVar(jpSession.NumericVar.nvJumpLastObsIndex));
            edtCompRatio.Text = FromDouble(s->GetNumVarValue(jpSession.NumericVar.nvCompRatio));
            if (edtVarianceCR.Text != "N/A")
            {
                edtVarianceCR.Text = FromDouble(s->GetNumVarValue(jpSession.NumericVar.nvVarianceCompRatio));
            }
            edtNumClusters.Text = s->getNumVar(jpSession.NumericVar.nvNumClusters).ToString();
            edtCompressionNumber.Text = s->getNumVar(jpSession.NumericVar.nvCompression).ToString();
            chkClusterMADWD.Checked = s->getNumVar(jpSession.NumericVar.nvClusterMADWD) != 0;
            edtEta.Text = FromDouble(s->GetNumVarValue(jpSession.NumericVar.nvEta));
            edtEta.Enabled = chkClusterMADWD.Checked;
            chkCustomGroups.Checked = s->getNumVar(jpSession.NumericVar.nvCustomGroups) != 0;
            btnDefineAdjustmentVar.Enabled = chkCustomGroups.Checked && ddlAdjustmentVariable.SelectedIndex >= 0;
            if (gvsIndependentValues.Count > 0)
            {
                LoadAAPCControls();
            }
            rdoStandardRun.Checked = true;
            if (s->getNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON) != 0)
            {
                rdoComparison.Checked = true;
            }
            else if (iModelType != 0)
            {
                rdoJumpCRModel.Checked = true;
            }
            else if (s->getNumVar(jpSession.NumericVar.nvClustering) != 0)
            {
                rdoClusteringRun.Checked = true;
            }
            OnJumpModelChecked();
            RefreshSessionControls();
            gbLoadingControls = bWasLoading;
            GC.KeepAlive(this);
        }

        // ---- verify, run, save, print, close ----

        /// <summary>
        /// Stores the controls in the session and checks that it can run: the variables its
        /// dependent variable type needs, the joinpoint range and each column's single role. The
        /// first problem is shown in the form's message and false returned.
        /// </summary>
        public bool Verify()
        {
            UpdateControls(true);
            jpSession.DepVarType eType = DetermineDepVarType();
            string sError = null;
            if (ddlIndependentVariable.SelectedIndex < 0)
            {
                sError = "Please select your Independent Variable.";
            }
            else if ((eType == jpSession.DepVarType.Count || eType == jpSession.DepVarType.Crude || (eType == jpSession.DepVarType.AgeAdjusted && ddlRatePropVariable.SelectedIndex < 0)) && ddlCountVariable.SelectedIndex < 0)
            {
                sError = "Please select your Count Variable.";
            }
            else if ((eType == jpSession.DepVarType.Crude || (eType == jpSession.DepVarType.AgeAdjusted && ddlRatePropVariable.SelectedIndex < 0)) && ddlPopVariable.SelectedIndex < 0)
            {
                sError = "Please select your Population Variable.";
            }
            else if (eType == jpSession.DepVarType.AgeAdjusted && ddlRatePropVariable.SelectedIndex < 0 && (ddlAdjustmentVariable.SelectedIndex < 0 || ddlStandardPopVariable.SelectedIndex < 0))
            {
                sError = "Please select your Age (Adjustment) Variable and your Standard Population.";
            }
            else if ((eType == jpSession.DepVarType.Proportion || eType == jpSession.DepVarType.Percentage || eType == jpSession.DepVarType.Rate) && ddlRatePropVariable.SelectedIndex < 0)
            {
                sError = "Please select your Rate / Proportion Variable.";
            }
            else if (cmbHetErrors.SelectedIndex == (int)jpSession.Het.StdError && ddlStdErrorVariable.SelectedIndex < 0)
            {
                sError = "Please select your Standard Error Variable.";
            }
            else if (cmbHetErrors.SelectedIndex == (int)jpSession.Het.VarCovMatrix && edtVarianceCovarianceMatrix.Text.Length == 0)
            {
                sError = "Please select your Variance-Covariance Matrix file.";
            }
            else if (ToInt(edtMinJP.Text) > ToInt(edtMaxJP.Text))
            {
                sError = "The Minimum Number of Joinpoints (" + ToInt(edtMinJP.Text) + ") cannot be greater than the Maximum Number of Joinpoints (" + ToInt(edtMaxJP.Text) + ").";
            }
            else
            {
                foreach (VariableHeader header in gvSelectedVariableHeaders)
                {
                    if (sError == null && header.sError.Length > 0)
                    {
                        sError = header.sError;
                    }
                }
            }
            if (sError != null)
            {
                System.Windows.Forms.MessageBox.Show(sError, "Error", System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }
            CheckAndAdjustMaxJP();
            UpdateControls(true);
            gbNeedsToBeVerified = false;
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>Execute / Execute Silent from the Session bar.</summary>
        public void Execute(bool bSilent)
        {
            OnSessionExecuteClick(bSilent);
        }

        /// <summary>
        /// Verifies the session, asks what the empirical quantile method needs, then runs the
        /// session in a new progress window (Execute Silent: its error windows suppressed), which
        /// opens the output when the run ends.
        /// </summary>
        private unsafe void OnSessionExecuteClick(bool bSilent)
        {
            if (!Verify() || !CheckEmpiricalQuantile())
            {
                return;
            }
            giRunNumber++;
            string sLabel = gMainForm.GetOpenFileTitle(giOpenFileIndex);
            frmProgress progress = new frmProgress(gMainForm, this, gpSession, System.IO.Path.GetFileName(sLabel.Length > 0 ? sLabel : gsSessionFilename ?? ""), giRunNumber, giOpenFileIndex, gdFontFactor, bSilent);
            progress.SetSessionFileName(Module1.StringToChars(string.IsNullOrEmpty(gsSessionFilename) ? sLabel : gsSessionFilename));
            progress.SetVerifyData(true);
            giProgressWindowCounter++;
            progress.Show();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The checks of the empirical quantile confidence intervals before a run: the jump and
        /// comparability ratio models cannot use them (dlgEmpQJumpWarning: run with the
        /// parametric method, or not at all); for all models they can take long, so unless the
        /// user said not to ask again, dlgEmpQFSMNag offers the final selected model only. False
        /// when the run is cancelled.
        /// </summary>
        private unsafe bool CheckEmpiricalQuantile()
        {
            jpSession* s = gpSession;
            if (s->getNumVar(jpSession.NumericVar.nvCIMethod) == 0)
            {
                return true;
            }
            int iModelType = s->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE);
            if (iModelType != 0)
            {
                string sSetting = iModelType % 3 == 1 ? "Jump Model" : iModelType % 3 == 2 ? "Comparability Ratio Model" : "Jump Model and Comparability Ratio Model";
                using (dlgEmpQJumpWarning dlg = new dlgEmpQJumpWarning(sSetting))
                {
                    if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return false;
                    }
                }
                rdoAAPCOldMethod.Checked = true;
                s->SetNumVar(jpSession.NumericVar.nvCIMethod, 0);
                return true;
            }
            if (s->getNumVar(jpSession.NumericVar.nvEmpQFSMOnly) != 0 || RegistryValue(EMPQ_FSMO_NAG) == "1")
            {
                return true;
            }
            using (dlgEmpQFSMNag dlg = new dlgEmpQFSMNag())
            {
                dlg.ShowDialog(this);
                EmpQFSMOResult eResult = dlg.GetResult();
                if (eResult == EmpQFSMOResult.Cancel)
                {
                    return false;
                }
                if (eResult == EmpQFSMOResult.UseFSMO)
                {
                    chkEmpQFSMOnly.Checked = true;
                    s->SetNumVar(jpSession.NumericVar.nvEmpQFSMOnly, 1);
                }
                if (dlg.GetNagCheck())
                {
                    SetRegistryValue(EMPQ_FSMO_NAG, "1");
                }
                if (dlg.GetSetDefault())
                {
                    SetRegistryValue(EMPQ_FSMO_DEFAULT, eResult == EmpQFSMOResult.UseFSMO ? "1" : "0");
                }
            }
            return true;
        }

        /// <summary>The stored settings of the empirical quantile question: hide it (dlgNagWarning's name, as for every warning; location 0 is no other warning's), and the default answer (1 final model only).</summary>
        private const string EMPQ_FSMO_NAG = dlgNagWarning.HIDE_NAG_WARNING;
        private const string EMPQ_FSMO_DEFAULT = "EmpQFSMODefault";

        private static unsafe string RegistryValue(string sName)
        {
            jpRegistry theRegistry = default(jpRegistry);
            Module1.JpStringAssign(&theRegistry.sName, Module1.StringToChars(sName));
            string sValue = jpRegistry.ReadValue(&theRegistry, 0);
            Module1.JpRegistryDestroy(&theRegistry);
            return sValue;
        }

        private static unsafe void SetRegistryValue(string sName, string sValue)
        {
            jpRegistry theRegistry = default(jpRegistry);
            Module1.JpStringAssign(&theRegistry.sName, Module1.StringToChars(sName));
            jpRegistry.WriteValue(&theRegistry, 0, sValue);
            Module1.JpRegistryDestroy(&theRegistry);
        }

        /// <summary>
        /// Stores the controls in the session and writes its session file; a session that has
        /// none yet asks for one (Save As). True when the file was written.
        /// </summary>
        public bool Save()
        {
            if (gsSessionFilename.Length == 0)
            {
                return SaveAs(SaveAsType.SaveAsTypeNormal);
            }
            return WriteSessionFile(gsSessionFilename, false);
        }

        /// <summary>
        /// Asks for a file name and writes the session there: a session file, or a template when
        /// the template type is chosen (the session then keeps its own file).
        /// </summary>
        public unsafe bool SaveAs(SaveAsType eType)
        {
            bool bSaved = false;
            using (System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog())
            {
                dlg.Filter = "Session Files (*.jps)|*.jps|Template Files (*.jpt)|*.jpt";
                dlg.FilterIndex = eType == SaveAsType.SaveAsTypeTemplate ? 2 : 1;
                dlg.AddExtension = true;
                dlg.OverwritePrompt = true;
                string sCurrent = System.IO.Path.GetFullPath(gsSessionFilename.Length > 0 ? gsSessionFilename : gpSession->GetDataFileName());
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(sCurrent);
                dlg.FileName = System.IO.Path.GetFileNameWithoutExtension(sCurrent);
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    bSaved = WriteSessionFile(dlg.FileName, System.IO.Path.GetExtension(dlg.FileName).ToLowerInvariant() == ".jpt");
                }
            }
            return bSaved;
        }

        /// <summary>
        /// Stores the controls in the session and writes it to sFile, which goes to the top of
        /// the recent files. A session file becomes the session's own file, and the session is
        /// saved; a template leaves both as they were.
        /// </summary>
        private unsafe bool WriteSessionFile(string sFile, bool bTemplate)
        {
            UpdateControls(true);
            try
            {
                gpSession->WriteSessionFile(sFile, bTemplate);
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show("The session could not be saved to " + sFile + ".\n" + ex.Message, "Save Session", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            if (!bTemplate)
            {
                gsSessionFilename = sFile;
                gMainForm.SetOpenFileTitle(giOpenFileIndex, sFile);
                SetHasChanged(false);
                gMainForm.SaveUnsaveTitle(giOpenFileIndex, false);
                gMainForm.SetStartTitleSaveEnabled(giOpenFileIndex, false);
            }
            gMainForm.UpdateMRUList(Module1.StringToChars(System.IO.Path.GetFullPath(sFile)), -1);
            gMainForm.SaveMRUList();
            return true;
        }

        /// <summary>
        /// The session's settings, as stored from the controls, in the report window.
        /// </summary>
        public unsafe void PrintSession()
        {
            UpdateControls(true);
            using (frmReportCohort frm = new frmReportCohort(gpSession))
            {
                frm.SetSessionPrint(true);
                frm.SetTitle(System.IO.Path.GetFileName(string.IsNullOrEmpty(gsSessionFilename) ? gpSession->GetDataFileName() : gsSessionFilename));
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Asks to save a changed session: true when the session may close (saved or not wanted),
        /// false to stay open.
        /// </summary>
        private bool CheckToSave()
        {
            if (!gbNeedsToBeSaved)
            {
                return true;
            }
            System.Windows.Forms.DialogResult eResult = System.Windows.Forms.MessageBox.Show("Do you want to save the changes to this session?", "Session", System.Windows.Forms.MessageBoxButtons.YesNoCancel);
            if (eResult == System.Windows.Forms.DialogResult.Yes)
            {
                return Save();
            }
            return eResult == System.Windows.Forms.DialogResult.No;
        }

        /// <summary>The window's close button: true means the close is cancelled.</summary>
        public bool CloseAttempt()
        {
            System.Windows.Forms.FormClosingEventArgs e = new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false);
            OnCloseAttempt(e);
            return e.Cancel;
        }
    }
}

namespace joinpoint_MS
{
    public enum Format_Type
    {
        eNone
    }
}
