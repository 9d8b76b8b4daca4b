using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System;

namespace joinpoint_MS
{
	public partial class frmTextImport : System.Windows.Forms.Form
	{
		private void InitializeVarLocations()
		{
			this.giCountLocation = -1;
			this.giAgeAdjRateLocation = -1;
			this.giPopLocation = -1;
			this.giSELocation = -1;
			this.giAdjustVarLocation = -1;
			this.giStdPopLocation = -1;
			this.giNumerLocation = -1;
			this.giDenomLocation = -1;
			this.giPercentLocation = -1;
			this.giCrudeRateLocation = -1;
			this.giProportionLocation = -1;
		}
		private unsafe void UpdateRemainingVariableLabels()
		{
			List<string> vRemainingVarNames;
			vRemainingVarNames = new List<string>();
			for (int i = 0; i < this.gvsColumns.Count; i++) {
				bool bRemainingVar = true;
				if (i == this.ddlIndependentVariable.SelectedIndex) {
					bRemainingVar = false;
				}
				if (bRemainingVar) {
					for (int n = 0; n < gpSession->GetNumByVars(); n++) {
						if (i == Module1.GetVariableIndex(Module1.SessionGetByVar(gpSession, (short)n)) - 1) {
							bRemainingVar = false;
							n = gpSession->GetNumByVars();
						}
					}
				}
				if (bRemainingVar) {
					vRemainingVarNames.Add(this.gvsColumns[i]);
				}
			}
			for (int j = 0; j < this.gvRemainingVarLabels.GetLength(0); j++) {
				this.gvRemainingVarLabels[j].Text = vRemainingVarNames[j];
			}
		}
		private void RefreshByVarDisplay()
		{
			this.lvwByVars.Items.Clear();
			for (int i = 0; i < this.gvByVarOrder.Count; i++) {
				this.lvwByVars.Items.Add(this.gvsColumns[this.gvByVarOrder[i]]);
			}
		}
		private void SetDelimiter(Delimiters eDel)
		{
			geDel = eDel;
		}
		private void SetMissingChar(MissingStrings eMissingStrings)
		{
			geMissingStrings = eMissingStrings;
		}
		private void SetupByVarArray()
		{
			//redim array
			for (int i = 0; i < this.gvsColumns.Count; i++) {
				Array.Resize(ref this.gvByVars, i + 1);
				this.gvByVars[i] = false;
			}
		}
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.gbxDelimiters = new System.Windows.Forms.GroupBox();
			this.rdoSpace = new System.Windows.Forms.RadioButton();
			this.rdoSemiColon = new System.Windows.Forms.RadioButton();
			this.rdoComma = new System.Windows.Forms.RadioButton();
			this.rdoTab = new System.Windows.Forms.RadioButton();
			this.gbxMissingChars = new System.Windows.Forms.GroupBox();
			this.rdoNA = new System.Windows.Forms.RadioButton();
			this.rdoPeriod = new System.Windows.Forms.RadioButton();
			this.rdoMCSpace = new System.Windows.Forms.RadioButton();
			this.chkHasColumnHeaders = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lvwPreview = new System.Windows.Forms.ListView();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbxDepVar = new System.Windows.Forms.GroupBox();
			this.rdoReadRate = new System.Windows.Forms.RadioButton();
			this.rdoCalculateRate = new System.Windows.Forms.RadioButton();
			this.grpBxType = new System.Windows.Forms.GroupBox();
			this.rdoTypePercent = new System.Windows.Forms.RadioButton();
			this.rdoTypeOther = new System.Windows.Forms.RadioButton();
			this.rdoTypeProp = new System.Windows.Forms.RadioButton();
			this.rdoTypeAgeAdjRate = new System.Windows.Forms.RadioButton();
			this.rdoTypeCrudeRate = new System.Windows.Forms.RadioButton();
			this.rdoTypeCount = new System.Windows.Forms.RadioButton();
			this.gbxWizardIndepVar = new System.Windows.Forms.GroupBox();
			this.pnlIndepVar = new System.Windows.Forms.Panel();
			this.lblIndependentVariable = new System.Windows.Forms.Label();
			this.ddlIndependentVariable = new System.Windows.Forms.ComboBox();
			this.btnWizard1Prev = new System.Windows.Forms.Button();
			this.btnWizard1Next = new System.Windows.Forms.Button();
			this.gbxWizardRemainingVar = new System.Windows.Forms.GroupBox();
			this.pnlRemVars = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlRemainingVars = new System.Windows.Forms.Panel();
			this.btnWizard3Prev = new System.Windows.Forms.Button();
			this.gbxWizard3Finished = new System.Windows.Forms.Button();
			this.gbxWizardByVar = new System.Windows.Forms.GroupBox();
			this.pnlByVar = new System.Windows.Forms.Panel();
			this.btnWizard2Next = new System.Windows.Forms.Button();
			this.rdoByVarNo = new System.Windows.Forms.RadioButton();
			this.btnRemoveByVar = new System.Windows.Forms.Button();
			this.rdoByVarYes = new System.Windows.Forms.RadioButton();
			this.btnWizard2Prev = new System.Windows.Forms.Button();
			this.lblByVars = new System.Windows.Forms.Label();
			this.btnAddByVar = new System.Windows.Forms.Button();
			this.lvwByVars = new System.Windows.Forms.ListView();
			this.colVarName = new System.Windows.Forms.ColumnHeader();
			this.txtFilename = new System.Windows.Forms.TextBox();
			this.lblFilename = new System.Windows.Forms.Label();
			this.gbxVariables = new System.Windows.Forms.GroupBox();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.lblByVariables = new System.Windows.Forms.Label();
			this.gbxDelimiters.SuspendLayout();
			this.gbxMissingChars.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.gbxDepVar.SuspendLayout();
			this.grpBxType.SuspendLayout();
			this.gbxWizardIndepVar.SuspendLayout();
			this.pnlIndepVar.SuspendLayout();
			this.gbxWizardRemainingVar.SuspendLayout();
			this.pnlRemVars.SuspendLayout();
			this.gbxWizardByVar.SuspendLayout();
			this.pnlByVar.SuspendLayout();
			this.gbxVariables.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(238, 39);
			this.label1.TabIndex = 0;
			this.label1.Text = "This screen lets you set the delimiters your data contains. You can see how your text is affected in the preview below.";
			// 
			// gbxDelimiters
			// 
			this.gbxDelimiters.Controls.Add(this.rdoSpace);
			this.gbxDelimiters.Controls.Add(this.rdoSemiColon);
			this.gbxDelimiters.Controls.Add(this.rdoComma);
			this.gbxDelimiters.Controls.Add(this.rdoTab);
			this.gbxDelimiters.Location = new System.Drawing.Point(258, 1);
			this.gbxDelimiters.Name = "gbxDelimiters";
			this.gbxDelimiters.Size = new System.Drawing.Size(164, 62);
			this.gbxDelimiters.TabIndex = 1;
			this.gbxDelimiters.TabStop = false;
			this.gbxDelimiters.Text = "Delimiters";
			// 
			// rdoSpace
			// 
			this.rdoSpace.AutoSize = true;
			this.rdoSpace.Location = new System.Drawing.Point(80, 37);
			this.rdoSpace.Name = "rdoSpace";
			this.rdoSpace.Size = new System.Drawing.Size(56, 17);
			this.rdoSpace.TabIndex = 3;
			this.rdoSpace.Text = "Space";
			this.rdoSpace.UseVisualStyleBackColor = true;
			this.rdoSpace.CheckedChanged += new System.EventHandler(this.rdoSpace_CheckedChanged);
			// 
			// rdoSemiColon
			// 
			this.rdoSemiColon.AutoSize = true;
			this.rdoSemiColon.Location = new System.Drawing.Point(80, 15);
			this.rdoSemiColon.Name = "rdoSemiColon";
			this.rdoSemiColon.Size = new System.Drawing.Size(77, 17);
			this.rdoSemiColon.TabIndex = 2;
			this.rdoSemiColon.Text = "Semi-colon";
			this.rdoSemiColon.UseVisualStyleBackColor = true;
			this.rdoSemiColon.CheckedChanged += new System.EventHandler(this.rdoSemiColon_CheckedChanged);
			// 
			// rdoComma
			// 
			this.rdoComma.AutoSize = true;
			this.rdoComma.Location = new System.Drawing.Point(11, 37);
			this.rdoComma.Name = "rdoComma";
			this.rdoComma.Size = new System.Drawing.Size(60, 17);
			this.rdoComma.TabIndex = 1;
			this.rdoComma.Text = "Comma";
			this.rdoComma.UseVisualStyleBackColor = true;
			this.rdoComma.CheckedChanged += new System.EventHandler(this.rdoComma_CheckedChanged);
			// 
			// rdoTab
			// 
			this.rdoTab.AutoSize = true;
			this.rdoTab.Checked = true;
			this.rdoTab.Location = new System.Drawing.Point(11, 15);
			this.rdoTab.Name = "rdoTab";
			this.rdoTab.Size = new System.Drawing.Size(44, 17);
			this.rdoTab.TabIndex = 0;
			this.rdoTab.TabStop = true;
			this.rdoTab.Text = "Tab";
			this.rdoTab.UseVisualStyleBackColor = true;
			this.rdoTab.CheckedChanged += new System.EventHandler(this.rdoTab_CheckedChanged);
			// 
			// gbxMissingChars
			// 
			this.gbxMissingChars.Controls.Add(this.rdoNA);
			this.gbxMissingChars.Controls.Add(this.rdoPeriod);
			this.gbxMissingChars.Controls.Add(this.rdoMCSpace);
			this.gbxMissingChars.Location = new System.Drawing.Point(428, 1);
			this.gbxMissingChars.Name = "gbxMissingChars";
			this.gbxMissingChars.Size = new System.Drawing.Size(118, 62);
			this.gbxMissingChars.TabIndex = 2;
			this.gbxMissingChars.TabStop = false;
			this.gbxMissingChars.Text = "Missing Characters";
			// 
			// rdoNA
			// 
			this.rdoNA.AutoSize = true;
			this.rdoNA.Location = new System.Drawing.Point(73, 15);
			this.rdoNA.Name = "rdoNA";
			this.rdoNA.Size = new System.Drawing.Size(40, 17);
			this.rdoNA.TabIndex = 57;
			this.rdoNA.Text = "NA";
			this.rdoNA.UseVisualStyleBackColor = true;
			this.rdoNA.CheckedChanged += new System.EventHandler(this.rdoNA_CheckedChanged);
			// 
			// rdoPeriod
			// 
			this.rdoPeriod.AutoSize = true;
			this.rdoPeriod.Location = new System.Drawing.Point(11, 37);
			this.rdoPeriod.Name = "rdoPeriod";
			this.rdoPeriod.Size = new System.Drawing.Size(55, 17);
			this.rdoPeriod.TabIndex = 1;
			this.rdoPeriod.Text = "Period";
			this.rdoPeriod.UseVisualStyleBackColor = true;
			this.rdoPeriod.CheckedChanged += new System.EventHandler(this.rdoPeriod_CheckedChanged);
			// 
			// rdoMCSpace
			// 
			this.rdoMCSpace.AutoSize = true;
			this.rdoMCSpace.Location = new System.Drawing.Point(11, 15);
			this.rdoMCSpace.Name = "rdoMCSpace";
			this.rdoMCSpace.Size = new System.Drawing.Size(56, 17);
			this.rdoMCSpace.TabIndex = 0;
			this.rdoMCSpace.Text = "Space";
			this.rdoMCSpace.UseVisualStyleBackColor = true;
			this.rdoMCSpace.CheckedChanged += new System.EventHandler(this.rdoMCSpace_CheckedChanged);
			// 
			// chkHasColumnHeaders
			// 
			this.chkHasColumnHeaders.AutoSize = true;
			this.chkHasColumnHeaders.Checked = true;
			this.chkHasColumnHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHasColumnHeaders.Location = new System.Drawing.Point(431, 69);
			this.chkHasColumnHeaders.Name = "chkHasColumnHeaders";
			this.chkHasColumnHeaders.Size = new System.Drawing.Size(163, 17);
			this.chkHasColumnHeaders.TabIndex = 3;
			this.chkHasColumnHeaders.Text = "File contains column headers";
			this.chkHasColumnHeaders.UseVisualStyleBackColor = true;
			this.chkHasColumnHeaders.CheckedChanged += new System.EventHandler(this.chkHasColumnHeaders_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.lvwPreview);
			this.groupBox3.Location = new System.Drawing.Point(10, 89);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(584, 202);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Data Preview";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 180);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(342, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "NOTE: This preview screen only shows the first 20 lines of the data file.";
			// 
			// lvwPreview
			// 
			this.lvwPreview.GridLines = true;
			this.lvwPreview.Location = new System.Drawing.Point(12, 21);
			this.lvwPreview.Name = "lvwPreview";
			this.lvwPreview.Size = new System.Drawing.Size(564, 150);
			this.lvwPreview.TabIndex = 0;
			this.lvwPreview.UseCompatibleStateImageBehavior = false;
			this.lvwPreview.View = System.Windows.Forms.View.Details;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(517, 537);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(10, 537);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// gbxDepVar
			// 
			this.gbxDepVar.Controls.Add(this.rdoReadRate);
			this.gbxDepVar.Controls.Add(this.rdoCalculateRate);
			this.gbxDepVar.Controls.Add(this.grpBxType);
			this.gbxDepVar.Location = new System.Drawing.Point(51, 680);
			this.gbxDepVar.Name = "gbxDepVar";
			this.gbxDepVar.Size = new System.Drawing.Size(543, 129);
			this.gbxDepVar.TabIndex = 50;
			this.gbxDepVar.TabStop = false;
			this.gbxDepVar.Text = "Dependent Variable Information";
			this.gbxDepVar.Visible = false;
			// 
			// rdoReadRate
			// 
			this.rdoReadRate.AutoSize = true;
			this.rdoReadRate.Location = new System.Drawing.Point(37, 59);
			this.rdoReadRate.Name = "rdoReadRate";
			this.rdoReadRate.Size = new System.Drawing.Size(67, 17);
			this.rdoReadRate.TabIndex = 50;
			this.rdoReadRate.Text = "Provided";
			this.rdoReadRate.UseVisualStyleBackColor = true;
			this.rdoReadRate.CheckedChanged += new System.EventHandler(this.rdoReadRate_CheckedChanged);
			// 
			// rdoCalculateRate
			// 
			this.rdoCalculateRate.AutoSize = true;
			this.rdoCalculateRate.Location = new System.Drawing.Point(37, 27);
			this.rdoCalculateRate.Name = "rdoCalculateRate";
			this.rdoCalculateRate.Size = new System.Drawing.Size(75, 17);
			this.rdoCalculateRate.TabIndex = 49;
			this.rdoCalculateRate.Text = "Calculated";
			this.rdoCalculateRate.UseVisualStyleBackColor = true;
			this.rdoCalculateRate.CheckedChanged += new System.EventHandler(this.rdoCalculateRate_CheckedChanged);
			// 
			// grpBxType
			// 
			this.grpBxType.Controls.Add(this.rdoTypePercent);
			this.grpBxType.Controls.Add(this.rdoTypeOther);
			this.grpBxType.Controls.Add(this.rdoTypeProp);
			this.grpBxType.Controls.Add(this.rdoTypeAgeAdjRate);
			this.grpBxType.Controls.Add(this.rdoTypeCrudeRate);
			this.grpBxType.Controls.Add(this.rdoTypeCount);
			this.grpBxType.Location = new System.Drawing.Point(154, 19);
			this.grpBxType.Name = "grpBxType";
			this.grpBxType.Size = new System.Drawing.Size(374, 91);
			this.grpBxType.TabIndex = 51;
			this.grpBxType.TabStop = false;
			this.grpBxType.Text = "Type";
			// 
			// rdoTypePercent
			// 
			this.rdoTypePercent.AutoSize = true;
			this.rdoTypePercent.Location = new System.Drawing.Point(131, 39);
			this.rdoTypePercent.Name = "rdoTypePercent";
			this.rdoTypePercent.Size = new System.Drawing.Size(62, 17);
			this.rdoTypePercent.TabIndex = 49;
			this.rdoTypePercent.Text = "Percent";
			this.rdoTypePercent.UseVisualStyleBackColor = true;
			this.rdoTypePercent.CheckedChanged += new System.EventHandler(this.rdoTypePercent_CheckedChanged);
			// 
			// rdoTypeOther
			// 
			this.rdoTypeOther.AutoSize = true;
			this.rdoTypeOther.Location = new System.Drawing.Point(131, 61);
			this.rdoTypeOther.Name = "rdoTypeOther";
			this.rdoTypeOther.Size = new System.Drawing.Size(51, 17);
			this.rdoTypeOther.TabIndex = 4;
			this.rdoTypeOther.Text = "Other";
			this.rdoTypeOther.UseVisualStyleBackColor = true;
			this.rdoTypeOther.CheckedChanged += new System.EventHandler(this.rdoTypeOther_CheckedChanged);
			// 
			// rdoTypeProp
			// 
			this.rdoTypeProp.AutoSize = true;
			this.rdoTypeProp.Location = new System.Drawing.Point(131, 16);
			this.rdoTypeProp.Name = "rdoTypeProp";
			this.rdoTypeProp.Size = new System.Drawing.Size(73, 17);
			this.rdoTypeProp.TabIndex = 3;
			this.rdoTypeProp.Text = "Proportion";
			this.rdoTypeProp.UseVisualStyleBackColor = true;
			this.rdoTypeProp.CheckedChanged += new System.EventHandler(this.rdoTypeProp_CheckedChanged);
			// 
			// rdoTypeAgeAdjRate
			// 
			this.rdoTypeAgeAdjRate.AutoSize = true;
			this.rdoTypeAgeAdjRate.Location = new System.Drawing.Point(11, 59);
			this.rdoTypeAgeAdjRate.Name = "rdoTypeAgeAdjRate";
			this.rdoTypeAgeAdjRate.Size = new System.Drawing.Size(114, 17);
			this.rdoTypeAgeAdjRate.TabIndex = 2;
			this.rdoTypeAgeAdjRate.Text = "Age-Adjusted Rate";
			this.rdoTypeAgeAdjRate.UseVisualStyleBackColor = true;
			this.rdoTypeAgeAdjRate.CheckedChanged += new System.EventHandler(this.rdoTypeAgeAdjRate_CheckedChanged);
			// 
			// rdoTypeCrudeRate
			// 
			this.rdoTypeCrudeRate.AutoSize = true;
			this.rdoTypeCrudeRate.Location = new System.Drawing.Point(11, 37);
			this.rdoTypeCrudeRate.Name = "rdoTypeCrudeRate";
			this.rdoTypeCrudeRate.Size = new System.Drawing.Size(79, 17);
			this.rdoTypeCrudeRate.TabIndex = 1;
			this.rdoTypeCrudeRate.Text = "Crude Rate";
			this.rdoTypeCrudeRate.UseVisualStyleBackColor = true;
			this.rdoTypeCrudeRate.CheckedChanged += new System.EventHandler(this.rdoTypeCrudeRate_CheckedChanged);
			// 
			// rdoTypeCount
			// 
			this.rdoTypeCount.AutoSize = true;
			this.rdoTypeCount.Location = new System.Drawing.Point(11, 16);
			this.rdoTypeCount.Name = "rdoTypeCount";
			this.rdoTypeCount.Size = new System.Drawing.Size(53, 17);
			this.rdoTypeCount.TabIndex = 0;
			this.rdoTypeCount.Text = "Count";
			this.rdoTypeCount.UseVisualStyleBackColor = true;
			this.rdoTypeCount.CheckedChanged += new System.EventHandler(this.rdoTypeCount_CheckedChanged);
			// 
			// gbxWizardIndepVar
			// 
			this.gbxWizardIndepVar.Controls.Add(this.pnlIndepVar);
			this.gbxWizardIndepVar.Controls.Add(this.btnWizard1Prev);
			this.gbxWizardIndepVar.Controls.Add(this.btnWizard1Next);
			this.gbxWizardIndepVar.Location = new System.Drawing.Point(12, 290);
			this.gbxWizardIndepVar.Name = "gbxWizardIndepVar";
			this.gbxWizardIndepVar.Size = new System.Drawing.Size(289, 95);
			this.gbxWizardIndepVar.TabIndex = 52;
			this.gbxWizardIndepVar.TabStop = false;
			this.gbxWizardIndepVar.Text = "Step 1: Independent Variable";
			this.gbxWizardIndepVar.MouseHover += new System.EventHandler(this.gbxWizardIndepVar_MouseHover);
			// 
			// pnlIndepVar
			// 
			this.pnlIndepVar.Controls.Add(this.lblIndependentVariable);
			this.pnlIndepVar.Controls.Add(this.ddlIndependentVariable);
			this.pnlIndepVar.Location = new System.Drawing.Point(6, 12);
			this.pnlIndepVar.Name = "pnlIndepVar";
			this.pnlIndepVar.Size = new System.Drawing.Size(280, 79);
			this.pnlIndepVar.TabIndex = 4;
			this.pnlIndepVar.Click += new System.EventHandler(this.pnlIndepVar_Click);
			// 
			// lblIndependentVariable
			// 
			this.lblIndependentVariable.BackColor = System.Drawing.Color.Transparent;
			this.lblIndependentVariable.Location = new System.Drawing.Point(8, 10);
			this.lblIndependentVariable.Name = "lblIndependentVariable";
			this.lblIndependentVariable.Size = new System.Drawing.Size(92, 26);
			this.lblIndependentVariable.TabIndex = 1;
			this.lblIndependentVariable.Text = "Independent Variable Location:";
			// 
			// ddlIndependentVariable
			// 
			this.ddlIndependentVariable.FormattingEnabled = true;
			this.ddlIndependentVariable.Location = new System.Drawing.Point(105, 15);
			this.ddlIndependentVariable.Name = "ddlIndependentVariable";
			this.ddlIndependentVariable.Size = new System.Drawing.Size(172, 21);
			this.ddlIndependentVariable.TabIndex = 0;
			this.ddlIndependentVariable.SelectedIndexChanged += new System.EventHandler(this.ddlIndependentVariable_SelectedIndexChanged);
			// 
			// btnWizard1Prev
			// 
			this.btnWizard1Prev.Enabled = false;
			this.btnWizard1Prev.Location = new System.Drawing.Point(193, 66);
			this.btnWizard1Prev.Name = "btnWizard1Prev";
			this.btnWizard1Prev.Size = new System.Drawing.Size(75, 23);
			this.btnWizard1Prev.TabIndex = 3;
			this.btnWizard1Prev.Text = "Previous";
			this.btnWizard1Prev.UseVisualStyleBackColor = true;
			// 
			// btnWizard1Next
			// 
			this.btnWizard1Next.Location = new System.Drawing.Point(204, 55);
			this.btnWizard1Next.Name = "btnWizard1Next";
			this.btnWizard1Next.Size = new System.Drawing.Size(75, 23);
			this.btnWizard1Next.TabIndex = 2;
			this.btnWizard1Next.Text = "Next";
			this.btnWizard1Next.UseVisualStyleBackColor = true;
			this.btnWizard1Next.Click += new System.EventHandler(this.btnWizard1Next_Click);
			// 
			// gbxWizardRemainingVar
			// 
			this.gbxWizardRemainingVar.Controls.Add(this.pnlRemVars);
			this.gbxWizardRemainingVar.Location = new System.Drawing.Point(10, 475);
			this.gbxWizardRemainingVar.Name = "gbxWizardRemainingVar";
			this.gbxWizardRemainingVar.Size = new System.Drawing.Size(584, 172);
			this.gbxWizardRemainingVar.TabIndex = 8;
			this.gbxWizardRemainingVar.TabStop = false;
			this.gbxWizardRemainingVar.Text = "Define Remaining Variables";
			this.gbxWizardRemainingVar.Visible = false;
			// 
			// pnlRemVars
			// 
			this.pnlRemVars.Controls.Add(this.label4);
			this.pnlRemVars.Location = new System.Drawing.Point(6, 13);
			this.pnlRemVars.Name = "pnlRemVars";
			this.pnlRemVars.Size = new System.Drawing.Size(574, 153);
			this.pnlRemVars.TabIndex = 7;
			this.pnlRemVars.Visible = false;
			this.pnlRemVars.Click += new System.EventHandler(this.pnlRemVars_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(187, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Define Any Remaing Variables to Use:";
			// 
			// pnlRemainingVars
			// 
			this.pnlRemainingVars.AutoScroll = true;
			this.pnlRemainingVars.Location = new System.Drawing.Point(6, 12);
			this.pnlRemainingVars.Name = "pnlRemainingVars";
			this.pnlRemainingVars.Size = new System.Drawing.Size(311, 224);
			this.pnlRemainingVars.TabIndex = 6;
			// 
			// btnWizard3Prev
			// 
			this.btnWizard3Prev.Location = new System.Drawing.Point(165, 650);
			this.btnWizard3Prev.Name = "btnWizard3Prev";
			this.btnWizard3Prev.Size = new System.Drawing.Size(75, 23);
			this.btnWizard3Prev.TabIndex = 1;
			this.btnWizard3Prev.Text = "Previous";
			this.btnWizard3Prev.UseVisualStyleBackColor = true;
			this.btnWizard3Prev.Click += new System.EventHandler(this.btnWizard3Prev_Click);
			// 
			// gbxWizard3Finished
			// 
			this.gbxWizard3Finished.Location = new System.Drawing.Point(307, 650);
			this.gbxWizard3Finished.Name = "gbxWizard3Finished";
			this.gbxWizard3Finished.Size = new System.Drawing.Size(75, 23);
			this.gbxWizard3Finished.TabIndex = 0;
			this.gbxWizard3Finished.Text = "Finished";
			this.gbxWizard3Finished.UseVisualStyleBackColor = true;
			// 
			// gbxWizardByVar
			// 
			this.gbxWizardByVar.Controls.Add(this.pnlByVar);
			this.gbxWizardByVar.Location = new System.Drawing.Point(307, 290);
			this.gbxWizardByVar.Name = "gbxWizardByVar";
			this.gbxWizardByVar.Size = new System.Drawing.Size(287, 180);
			this.gbxWizardByVar.TabIndex = 53;
			this.gbxWizardByVar.TabStop = false;
			this.gbxWizardByVar.Text = "Step 2: By-Variables";
			// 
			// pnlByVar
			// 
			this.pnlByVar.Controls.Add(this.btnWizard2Next);
			this.pnlByVar.Controls.Add(this.rdoByVarNo);
			this.pnlByVar.Controls.Add(this.btnRemoveByVar);
			this.pnlByVar.Controls.Add(this.rdoByVarYes);
			this.pnlByVar.Controls.Add(this.btnWizard2Prev);
			this.pnlByVar.Controls.Add(this.lblByVars);
			this.pnlByVar.Controls.Add(this.btnAddByVar);
			this.pnlByVar.Location = new System.Drawing.Point(7, 12);
			this.pnlByVar.Name = "pnlByVar";
			this.pnlByVar.Size = new System.Drawing.Size(275, 162);
			this.pnlByVar.TabIndex = 8;
			this.pnlByVar.Click += new System.EventHandler(this.panel1_Click);
			// 
			// btnWizard2Next
			// 
			this.btnWizard2Next.Location = new System.Drawing.Point(200, 22);
			this.btnWizard2Next.Name = "btnWizard2Next";
			this.btnWizard2Next.Size = new System.Drawing.Size(75, 23);
			this.btnWizard2Next.TabIndex = 4;
			this.btnWizard2Next.Text = "Next";
			this.btnWizard2Next.UseVisualStyleBackColor = true;
			this.btnWizard2Next.Click += new System.EventHandler(this.btnWizard2Next_Click_1);
			// 
			// rdoByVarNo
			// 
			this.rdoByVarNo.AutoSize = true;
			this.rdoByVarNo.Checked = true;
			this.rdoByVarNo.Location = new System.Drawing.Point(99, 21);
			this.rdoByVarNo.Name = "rdoByVarNo";
			this.rdoByVarNo.Size = new System.Drawing.Size(39, 17);
			this.rdoByVarNo.TabIndex = 2;
			this.rdoByVarNo.TabStop = true;
			this.rdoByVarNo.Text = "No";
			this.rdoByVarNo.UseVisualStyleBackColor = true;
			this.rdoByVarNo.CheckedChanged += new System.EventHandler(this.rdoByVarNo_CheckedChanged_1);
			// 
			// btnRemoveByVar
			// 
			this.btnRemoveByVar.Location = new System.Drawing.Point(3, 135);
			this.btnRemoveByVar.Name = "btnRemoveByVar";
			this.btnRemoveByVar.Size = new System.Drawing.Size(55, 21);
			this.btnRemoveByVar.TabIndex = 7;
			this.btnRemoveByVar.Text = "Remove";
			this.btnRemoveByVar.UseVisualStyleBackColor = true;
			// 
			// rdoByVarYes
			// 
			this.rdoByVarYes.AutoSize = true;
			this.rdoByVarYes.Location = new System.Drawing.Point(41, 21);
			this.rdoByVarYes.Name = "rdoByVarYes";
			this.rdoByVarYes.Size = new System.Drawing.Size(43, 17);
			this.rdoByVarYes.TabIndex = 1;
			this.rdoByVarYes.TabStop = true;
			this.rdoByVarYes.Text = "Yes";
			this.rdoByVarYes.UseVisualStyleBackColor = true;
			this.rdoByVarYes.CheckedChanged += new System.EventHandler(this.rdoByVarYes_CheckedChanged_1);
			// 
			// btnWizard2Prev
			// 
			this.btnWizard2Prev.Location = new System.Drawing.Point(197, 4);
			this.btnWizard2Prev.Name = "btnWizard2Prev";
			this.btnWizard2Prev.Size = new System.Drawing.Size(75, 23);
			this.btnWizard2Prev.TabIndex = 5;
			this.btnWizard2Prev.Text = "Previous";
			this.btnWizard2Prev.UseVisualStyleBackColor = true;
			// 
			// lblByVars
			// 
			this.lblByVars.AutoSize = true;
			this.lblByVars.Location = new System.Drawing.Point(19, 4);
			this.lblByVars.Name = "lblByVars";
			this.lblByVars.Size = new System.Drawing.Size(155, 13);
			this.lblByVars.TabIndex = 0;
			this.lblByVars.Text = "Do you have any By-Variables?";
			// 
			// btnAddByVar
			// 
			this.btnAddByVar.Location = new System.Drawing.Point(3, 108);
			this.btnAddByVar.Name = "btnAddByVar";
			this.btnAddByVar.Size = new System.Drawing.Size(55, 21);
			this.btnAddByVar.TabIndex = 6;
			this.btnAddByVar.Text = "Add";
			this.btnAddByVar.UseVisualStyleBackColor = true;
			this.btnAddByVar.Click += new System.EventHandler(this.btnAddByVar_Click_1);
			// 
			// lvwByVars
			// 
			this.lvwByVars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colVarName });
			this.lvwByVars.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwByVars.Location = new System.Drawing.Point(368, 34);
			this.lvwByVars.MultiSelect = false;
			this.lvwByVars.Name = "lvwByVars";
			this.lvwByVars.Size = new System.Drawing.Size(202, 102);
			this.lvwByVars.TabIndex = 3;
			this.lvwByVars.UseCompatibleStateImageBehavior = false;
			this.lvwByVars.View = System.Windows.Forms.View.List;
			this.lvwByVars.SelectedIndexChanged += new System.EventHandler(this.lvwByVars_SelectedIndexChanged);
			// 
			// colVarName
			// 
			this.colVarName.Text = "Variable Name";
			this.colVarName.Width = 240;
			// 
			// txtFilename
			// 
			this.txtFilename.Location = new System.Drawing.Point(62, 66);
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.ReadOnly = true;
			this.txtFilename.Size = new System.Drawing.Size(363, 20);
			this.txtFilename.TabIndex = 54;
			// 
			// lblFilename
			// 
			this.lblFilename.AutoSize = true;
			this.lblFilename.Location = new System.Drawing.Point(9, 69);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(52, 13);
			this.lblFilename.TabIndex = 55;
			this.lblFilename.Text = "Filename:";
			// 
			// gbxVariables
			// 
			this.gbxVariables.Controls.Add(this.btnUp);
			this.gbxVariables.Controls.Add(this.pnlRemainingVars);
			this.gbxVariables.Controls.Add(this.btnDown);
			this.gbxVariables.Controls.Add(this.lblByVariables);
			this.gbxVariables.Controls.Add(this.lvwByVars);
			this.gbxVariables.Location = new System.Drawing.Point(10, 290);
			this.gbxVariables.Name = "gbxVariables";
			this.gbxVariables.Size = new System.Drawing.Size(584, 242);
			this.gbxVariables.TabIndex = 56;
			this.gbxVariables.TabStop = false;
			this.gbxVariables.Text = "Variables";
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(322, 83);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(43, 23);
			this.btnUp.TabIndex = 6;
			this.btnUp.Text = "Up";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(322, 112);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(43, 23);
			this.btnDown.TabIndex = 5;
			this.btnDown.Text = "Down";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// lblByVariables
			// 
			this.lblByVariables.AutoSize = true;
			this.lblByVariables.Location = new System.Drawing.Point(365, 18);
			this.lblByVariables.Name = "lblByVariables";
			this.lblByVariables.Size = new System.Drawing.Size(65, 13);
			this.lblByVariables.TabIndex = 4;
			this.lblByVariables.Text = "By-Variables";
			// 
			// frmTextImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(601, 566);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gbxVariables);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblFilename);
			this.Controls.Add(this.txtFilename);
			this.Controls.Add(this.gbxWizardRemainingVar);
			this.Controls.Add(this.gbxWizard3Finished);
			this.Controls.Add(this.btnWizard3Prev);
			this.Controls.Add(this.gbxWizardByVar);
			this.Controls.Add(this.gbxWizardIndepVar);
			this.Controls.Add(this.gbxDepVar);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.chkHasColumnHeaders);
			this.Controls.Add(this.gbxMissingChars);
			this.Controls.Add(this.gbxDelimiters);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTextImport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data File Import Wizard";
			this.gbxDelimiters.ResumeLayout(false);
			this.gbxDelimiters.PerformLayout();
			this.gbxMissingChars.ResumeLayout(false);
			this.gbxMissingChars.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.gbxDepVar.ResumeLayout(false);
			this.gbxDepVar.PerformLayout();
			this.grpBxType.ResumeLayout(false);
			this.grpBxType.PerformLayout();
			this.gbxWizardIndepVar.ResumeLayout(false);
			this.pnlIndepVar.ResumeLayout(false);
			this.gbxWizardRemainingVar.ResumeLayout(false);
			this.pnlRemVars.ResumeLayout(false);
			this.pnlRemVars.PerformLayout();
			this.gbxWizardByVar.ResumeLayout(false);
			this.pnlByVar.ResumeLayout(false);
			this.pnlByVar.PerformLayout();
			this.gbxVariables.ResumeLayout(false);
			this.gbxVariables.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		private Label label1;
		private GroupBox gbxDelimiters;
		private RadioButton rdoSpace;
		private RadioButton rdoSemiColon;
		private RadioButton rdoComma;
		private RadioButton rdoTab;
		private GroupBox gbxMissingChars;
		private RadioButton rdoPeriod;
		private RadioButton rdoMCSpace;
		private CheckBox chkHasColumnHeaders;
		private GroupBox groupBox3;
		private Label label2;
		private ListView lvwPreview;
		private Button btnOk;
		private Button btnCancel;
		private System.ComponentModel.Container components;
		private Delimiters geDel;
		private bool gbFirstTimeSetup;
		private bool gbIndepVarSelected;
		private int giIndepVarPosition;
		private int giCountLocation;
		private int giAgeAdjRateLocation;
		private int giPopLocation;
		private int giSELocation;
		private int giAdjustVarLocation;
		private int giStdPopLocation;
		private int giNumerLocation;
		private int giDenomLocation;
		private int giCrudeRateLocation;
		private int giPercentLocation;
		private int giProportionLocation;
		private List<string> gvsColumns;
		private List<int> gvByVarOrder;
		private Label[] gvRemainingVarLabels;
		private ComboBox[] gvRemainingVarBoxes;
		private bool[] gvByVars;
		private MissingStrings geMissingStrings;
		private unsafe JpString* gsInputFileName;
		private unsafe jpSession* gpSession;
		private GroupBox gbxDepVar;
		private GroupBox grpBxType;
		private RadioButton rdoTypePercent;
		private RadioButton rdoTypeOther;
		private RadioButton rdoTypeProp;
		private RadioButton rdoTypeAgeAdjRate;
		private RadioButton rdoTypeCrudeRate;
		private RadioButton rdoTypeCount;
		private RadioButton rdoReadRate;
		private RadioButton rdoCalculateRate;
		private GroupBox gbxWizardIndepVar;
		private Button btnWizard1Prev;
		private Button btnWizard1Next;
		private Label lblIndependentVariable;
		private ComboBox ddlIndependentVariable;
		private GroupBox gbxWizardRemainingVar;
		private Button btnWizard3Prev;
		private Button gbxWizard3Finished;
		private Label label4;
		private Panel pnlRemainingVars;
		private GroupBox gbxWizardByVar;
		private Button btnRemoveByVar;
		private Button btnAddByVar;
		private Button btnWizard2Prev;
		private Button btnWizard2Next;
		private ListView lvwByVars;
		private ColumnHeader colVarName;
		private RadioButton rdoByVarNo;
		private RadioButton rdoByVarYes;
		private Label lblByVars;
		private Panel pnlIndepVar;
		private Panel pnlByVar;
		private Panel pnlRemVars;
		private TextBox txtFilename;
		private Label lblFilename;
		private GroupBox gbxVariables;
		private Button btnUp;
		private Button btnDown;
		private Label lblByVariables;
		private RadioButton rdoNA;
	}
}

	namespace joinpoint_MS
{
	partial class frmTextImport
	{
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					DisposeManagedResources();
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

		
		private unsafe void rdoTab_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdoTab.Checked == true)
			{
				SetDelimiter(Delimiters.Tab);
				Module1.SessionSetReadOption(gpSession, 0, 0);
				Module1.SessionReadVariables(gpSession);
			}

			DrawPreview();
			SetupVariableControls();
			SetupByVarArray();
			DrawPreview();
		}

		private unsafe void rdoSpace_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdoSpace.Checked == true)
			{
				SetDelimiter(Delimiters.Space);
				Module1.SessionSetReadOption(gpSession, 0, 1);
				Module1.SessionReadVariables(gpSession);
			}

			DrawPreview();
			SetupVariableControls();
			SetupByVarArray();
			DrawPreview();
		}

		private unsafe void rdoComma_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdoComma.Checked == true)
			{
				SetDelimiter(Delimiters.Comma);
				Module1.SessionSetReadOption(gpSession, 0, 2);
				Module1.SessionReadVariables(gpSession);
			}

			DrawPreview();
			SetupVariableControls();
			SetupByVarArray();
			DrawPreview();
		}

		private unsafe void rdoSemiColon_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdoSemiColon.Checked == true)
			{
				SetDelimiter(Delimiters.SemiColon);
				Module1.SessionSetReadOption(gpSession, 0, 3);
				Module1.SessionReadVariables(gpSession);
			}

			DrawPreview();
			SetupVariableControls();
			SetupByVarArray();
			DrawPreview();
		}

		private void rdoMCSpace_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdoMCSpace.Checked == true)
			{
				SetMissingChar(MissingStrings.Space);
			}

			DrawPreview();
		}

		private void rdoPeriod_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdoPeriod.Checked == true)
			{
				SetMissingChar(MissingStrings.Period);
			}

			DrawPreview();
		}

		private void rdoNA_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdoNA.Checked == true)
			{
				SetMissingChar(MissingStrings.NA);
			}

			DrawPreview();
		}

		private void btnOk_Click(System.Object sender, System.EventArgs e)
		{
			OnOkClick();
		}

		private unsafe void chkHasColumnHeaders_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			DrawPreview();
			for (short i = 0; i < this.gvsColumns.Count; i++) {
				Module1.SetVariableName(Module1.SessionGetVariable(this.gpSession, i), Module1.StringToChars(this.gvsColumns[i]));
			}
			this.UpdateRemainingVariableLabels();
		}
		

		
		private void rdoCheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoCalculateRate_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoReadRate_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoTypeCount_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoTypeCrudeRate_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoTypeAgeAdjRate_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoTypeProp_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoTypePercent_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rdoTypeOther_CheckedChanged(object sender, EventArgs e)
		{
		}
		

		private void btnWizard3Prev_Click(Object sender, EventArgs e)
		{
			gbxWizardRemainingVar.Visible = false;
			gbxWizardByVar.Visible = true;
		}

		private void btnWizard1Next_Click(Object sender, EventArgs e)
		{
			gbxWizardIndepVar.Visible = false;
			gbxWizardByVar.Visible = true;
		}
		private void btnWizard2Next_Click(Object sender, EventArgs e)
		{
			gbxWizardByVar.Visible = false;
			gbxWizardRemainingVar.Visible = true;
		}
		private void btnWizard2Prev_Click(Object sender, EventArgs e)
		{
			gbxWizardByVar.Visible = false;
			gbxWizardIndepVar.Visible = true;
		}
		private void btnAddByVar_Click(Object sender, EventArgs e)
		{
		}

		private void rdoByVarNo_CheckedChanged(Object sender, EventArgs e)
		{
		}

		private void rdoByVarYes_CheckedChanged(Object sender, EventArgs e)
		{
		}

		private unsafe void ddlVarBoxIndexChange(object sender, EventArgs e)
		{
			ComboBox vddlBox;
			int viVarNum;
			vddlBox = ((ComboBox)sender);
			viVarNum = Module1.atoi(Module1.StringToChars(vddlBox.Name));
			if (vddlBox.SelectedIndex == 2)
			{
				// This variable is now a By-Var
				this.gvByVars[viVarNum] = true;
				this.gvByVarOrder.Add(viVarNum);
			}
			else
			{
				for (int i = 0; i < this.gvByVarOrder.Count; i++) {
					if (this.gvByVarOrder[i] == viVarNum) {
						this.gvByVarOrder.Remove(viVarNum);
						i = this.gvByVarOrder.Count;
					}
				}
				this.gvByVars[viVarNum] = false;
			}
			this.RefreshByVarDisplay();
		}

		private void ddlIndependentVariable_SelectedIndexChanged(object sender, EventArgs e)
		{

		}




		private void gbxWizardIndepVar_MouseHover(object sender, EventArgs e)
		{

		}

		private void pnlIndepVar_Click(object sender, EventArgs e)
		{

		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void btnWizard2Next_Click_1(object sender, EventArgs e)
		{

		}

		private void rdoByVarYes_CheckedChanged_1(object sender, EventArgs e)
		{
			lvwByVars.Visible = true;
			btnAddByVar.Visible = true;
			btnRemoveByVar.Visible = true;
		}

		private void rdoByVarNo_CheckedChanged_1(object sender, EventArgs e)
		{
			lvwByVars.Visible = false;
			btnAddByVar.Visible = false;
			btnRemoveByVar.Visible = false;
		}

		private void btnAddByVar_Click_1(object sender, EventArgs e)
		{

		}

		private void panel1_Click(object sender, EventArgs e)
		{

		}

		private void pnlRemVars_Click(object sender, EventArgs e)
		{

		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			if (this.lvwByVars.SelectedIndices.Count > 0)
			{
				int selIndex = this.lvwByVars.SelectedIndices[0];
				int tempIndex = this.gvByVarOrder[selIndex - 1];
				this.gvByVarOrder[selIndex - 1] = this.gvByVarOrder[selIndex];
				this.gvByVarOrder[selIndex] = tempIndex;
				this.RefreshByVarDisplay();
			}
		}

		private void lvwByVars_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.lvwByVars.SelectedIndices.Count > 0)
			{
				if (this.lvwByVars.SelectedIndices[0] > 0)
				{
					this.btnUp.Enabled = true;
				}
				else
				{
					this.btnUp.Enabled = false;
				}
				if (this.lvwByVars.SelectedIndices[0] < this.lvwByVars.Items.Count - 1)
				{
					this.btnDown.Enabled = true;
				}
				else
				{
					this.btnDown.Enabled = false;
				}
			}
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			if (this.lvwByVars.SelectedIndices.Count > 0)
			{
				int selIndex = this.lvwByVars.SelectedIndices[0];
				int tempIndex = this.gvByVarOrder[selIndex + 1];
				this.gvByVarOrder[selIndex + 1] = this.gvByVarOrder[selIndex];
				this.gvByVarOrder[selIndex] = tempIndex;
				this.RefreshByVarDisplay();
			}
		}

		private void DisposeManagedResources()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		private string GetMissingString()
		{
			switch (geMissingStrings)
			{
				case MissingStrings.Period: return ".";
				case MissingStrings.Space: return "";
				default: return "NA";
			}
		}

		private string[] SplitLine(string sLine)
		{
			string[] vsFields;
			switch (geDel)
			{
				case Delimiters.Space: vsFields = sLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); break;
				case Delimiters.Comma: vsFields = sLine.Split(','); break;
				case Delimiters.SemiColon: vsFields = sLine.Split(';'); break;
				default: vsFields = sLine.Split('\t'); break;
			}
			for (int i = 0; i < vsFields.Length; i++) vsFields[i] = vsFields[i].Trim().Trim('"');
			return vsFields;
		}

		/// <summary>
		/// Shows the first 20 lines of the data file split at the chosen delimiter, missing values
		/// blank; the column names come from the header line when the file has one.
		/// </summary>
		private unsafe void DrawPreview()
		{
			if (this.gsInputFileName == null)
			{
				return;
			}
			string sFileName = new string(Module1.JpStringData(this.gsInputFileName));
			this.txtFilename.Text = sFileName;
			List<string[]> vvsLines = new List<string[]>();
			if (File.Exists(sFileName))
			{
				using (StreamReader reader = new StreamReader(sFileName))
				{
					string sLine;
					while (vvsLines.Count < 20 && (sLine = reader.ReadLine()) != null)
					{
						if (sLine.Trim().Length > 0) vvsLines.Add(SplitLine(sLine));
					}
				}
			}
			int nColumns = 0;
			foreach (string[] vsFields in vvsLines) nColumns = Math.Max(nColumns, vsFields.Length);
			this.gvsColumns = new List<string>();
			for (int i = 0; i < nColumns; i++)
			{
				this.gvsColumns.Add(this.chkHasColumnHeaders.Checked && vvsLines.Count > 0 && i < vvsLines[0].Length ? vvsLines[0][i] : "Column " + (i + 1));
			}
			string sMissing = GetMissingString();
			this.lvwPreview.BeginUpdate();
			this.lvwPreview.Clear();
			foreach (string sColumn in this.gvsColumns) this.lvwPreview.Columns.Add(sColumn, 80);
			for (int r = this.chkHasColumnHeaders.Checked ? 1 : 0; r < vvsLines.Count; r++)
			{
				string[] vsRow = new string[nColumns];
				for (int c = 0; c < nColumns; c++)
				{
					string sCell = c < vvsLines[r].Length ? vvsLines[r][c] : "";
					vsRow[c] = sCell == sMissing ? "" : sCell;
				}
				if (nColumns > 0) this.lvwPreview.Items.Add(new ListViewItem(vsRow));
			}
			this.lvwPreview.EndUpdate();
		}

		/// <summary>
		/// Fills the independent variable list with the columns and gives every remaining column
		/// (not the independent variable, not a by-variable of the session) a label and a role box;
		/// the box's name is its column index, and role 2 makes it a by-variable.
		/// </summary>
		private unsafe void SetupVariableControls()
		{
			if (this.gvsColumns == null)
			{
				return;
			}
			int iIndependent = this.ddlIndependentVariable.SelectedIndex;
			this.ddlIndependentVariable.Items.Clear();
			foreach (string sColumn in this.gvsColumns) this.ddlIndependentVariable.Items.Add(sColumn);
			if (iIndependent < this.gvsColumns.Count) this.ddlIndependentVariable.SelectedIndex = iIndependent;
			this.gvByVarOrder = new List<int>();
			this.RefreshByVarDisplay();
			this.pnlRemainingVars.Controls.Clear();
			List<Label> vLabels = new List<Label>();
			List<ComboBox> vBoxes = new List<ComboBox>();
			for (int i = 0; i < this.gvsColumns.Count; i++)
			{
				bool bRemainingVar = i != this.ddlIndependentVariable.SelectedIndex;
				for (int n = 0; bRemainingVar && this.gpSession != null && n < gpSession->GetNumByVars(); n++)
				{
					if (i == Module1.GetVariableIndex(Module1.SessionGetByVar(gpSession, (short)n)) - 1) bRemainingVar = false;
				}
				if (!bRemainingVar) continue;
				Label label = new Label();
				label.Location = new System.Drawing.Point(3, 6 + vLabels.Count * 27);
				label.Size = new System.Drawing.Size(150, 21);
				label.Text = this.gvsColumns[i];
				ComboBox box = new ComboBox();
				box.DropDownStyle = ComboBoxStyle.DropDownList;
				box.Location = new System.Drawing.Point(156, 3 + vBoxes.Count * 27);
				box.Size = new System.Drawing.Size(130, 21);
				box.Name = i.ToString();
				box.Items.AddRange(new object[] { "Not Used", "Dependent Variable", "By-Variable", "Population", "Standard Error", "Age Adjustment Variable", "Standard Population" });
				box.SelectedIndex = 0;
				box.SelectedIndexChanged += new EventHandler(this.ddlVarBoxIndexChange);
				this.pnlRemainingVars.Controls.Add(label);
				this.pnlRemainingVars.Controls.Add(box);
				vLabels.Add(label);
				vBoxes.Add(box);
			}
			this.gvRemainingVarLabels = vLabels.ToArray();
			this.gvRemainingVarBoxes = vBoxes.ToArray();
		}

		/// <summary>
		/// Takes each column's role from its box (the dependent variable by the type chosen) and
		/// writes the variables' columns to the session.
		/// </summary>
		private unsafe void OnOkClick()
		{
			if (this.ddlIndependentVariable.SelectedIndex < 0)
			{
				MessageBox.Show("Please select the independent variable.", "Note", MessageBoxButtons.OK);
				return;
			}
			InitializeVarLocations();
			this.giIndepVarPosition = this.ddlIndependentVariable.SelectedIndex;
			this.gbIndepVarSelected = true;
			bool bDependent = false;
			foreach (ComboBox box in this.gvRemainingVarBoxes ?? new ComboBox[0])
			{
				int iColumn = Module1.atoi(Module1.StringToChars(box.Name));
				switch (box.SelectedIndex)
				{
					case 1:
						bDependent = true;
						if (this.rdoTypeCount.Checked) this.giCountLocation = iColumn;
						else if (this.rdoTypeAgeAdjRate.Checked) this.giAgeAdjRateLocation = iColumn;
						else if (this.rdoTypeCrudeRate.Checked) this.giCrudeRateLocation = iColumn;
						else if (this.rdoTypeProp.Checked) this.giProportionLocation = iColumn;
						else if (this.rdoTypePercent.Checked) this.giPercentLocation = iColumn;
						else this.giNumerLocation = iColumn;
						break;
					case 3: this.giPopLocation = iColumn; this.giDenomLocation = iColumn; break;
					case 4: this.giSELocation = iColumn; break;
					case 5: this.giAdjustVarLocation = iColumn; break;
					case 6: this.giStdPopLocation = iColumn; break;
				}
			}
			if (!bDependent)
			{
				MessageBox.Show("Please define the dependent variable.", "Note", MessageBoxButtons.OK);
				return;
			}
			DLL_Wraps.jpSession_SetNumericVar(this.gpSession, jpSession.jpVars.IndepIndex, this.giIndepVarPosition + 1);
			if (this.giCountLocation >= 0) DLL_Wraps.jpSession_SetNumericVar(this.gpSession, jpSession.jpVars.CountIndex, this.giCountLocation + 1);
			int iRateLocation = Math.Max(Math.Max(this.giAgeAdjRateLocation, this.giCrudeRateLocation), Math.Max(Math.Max(this.giProportionLocation, this.giPercentLocation), this.giNumerLocation));
			if (iRateLocation >= 0) DLL_Wraps.jpSession_SetNumericVar(this.gpSession, jpSession.jpVars.RateIndex, iRateLocation + 1);
			if (this.giPopLocation >= 0) DLL_Wraps.jpSession_SetNumericVar(this.gpSession, jpSession.jpVars.PopIndex, this.giPopLocation + 1);
			if (this.giSELocation >= 0) DLL_Wraps.jpSession_SetNumericVar(this.gpSession, jpSession.jpVars.StdErrIndex, this.giSELocation + 1);
			if (this.giAdjustVarLocation >= 0) DLL_Wraps.jpSession_SetNumericVar(this.gpSession, jpSession.jpVars.AdjustIndex, this.giAdjustVarLocation + 1);
			if (this.giStdPopLocation >= 0) DLL_Wraps.jpSession_SetNumericVar(this.gpSession, jpSession.jpVars.StdPopIndex, this.giStdPopLocation + 1);
			this.DialogResult = DialogResult.OK;
		}

	}
}

namespace joinpoint_MS
{
    public enum MissingStrings
    {
        NA,
        Period,
        Space
    }

    public enum Delimiters
    {
        Tab,
        Space,
        Comma,
        SemiColon
    }
}
