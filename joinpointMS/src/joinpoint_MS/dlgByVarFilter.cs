/*
 * A modal dialog for choosing which values of each by-variable are shown. Init reads the
 * by-variables from the native session into three parallel lists (name, display label, checked).
 * The left list shows each by-variable once, and the checklist on the right shows the values of
 * the one selected. When the selection changes, the visible check marks are saved back to the
 * pairs before the other by-variable's values are loaded. OK passes only if every by-variable has
 * at least one value checked. A caller can preset the checks with SetListOfByVarsToDisplay and
 * read the result with GetListOfByVarsToDisplay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace joinpoint_MS
{
    public partial class dlgByVarFilter : Form
    {
        /// <summary>
        /// Native session pointer passed in by the caller; Init and GetNumByVars read settings and
        /// by-variables from it, and this class never frees it.
        /// </summary>
        private unsafe jpSession* mpSession;
        private bool gbComparison;
        private bool gbDelay;
        private bool gbJCR;
        private IContainer components;
        /// <summary>
        /// First of three parallel lists with one entry per by-variable value. Init adds each
        /// by-variable's values as one contiguous run, and SelectItems relies on that.
        /// </summary>
        private List<string> mlstByVarName;
        private List<string> mlstByVarValue;
        private List<bool> mlstValueChecked;
        private Button btnOk;
        private Button btnCancel;
        private Button btnHelp;
        private Button btnSelectAll;
        private Button btnSelectNone;
        private CheckedListBox chklstValues;
        private Label label1;
        private Label label2;
        private ListBox lstByVars;
        /// <summary>
        /// Set while LoadByVars repopulates the by-variable list, so the selection events this
        /// causes do not run RowClicked.
        /// </summary>
        private bool mbDisableRowClicked;
        /// <summary>
        /// Name of the by-variable whose values the checklist now shows; SaveValueSelections writes
        /// back to this name's pairs.
        /// </summary>
        private string msLastByVarSelected;

        /// <summary>
        /// InitializeComponent must run before Init, which fills the controls; if any step fails,
        /// the form is disposed and the exception rethrown.
        /// </summary>
        public unsafe dlgByVarFilter(jpSession* pSession)
        {
            mpSession = pSession;
            try
            {
                InitializeComponent();
                mbDisableRowClicked = false;
                msLastByVarSelected = "";
                Init();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Clears the caller's lists, then adds the checked pairs in stored order. It reads the
        /// saved pairs, not the checklist on screen; ValidateData saves the checklist before OK
        /// closes the dialog.
        /// </summary>
        public void GetListOfByVarsToDisplay(List<string> lstByVarNames, List<string> lstByVarValues)
        {
            lstByVarNames.Clear();
            lstByVarValues.Clear();

            for (int i = 0; i < mlstByVarName.Count; i++)
            {
                if (mlstValueChecked[i])
                {
                    lstByVarNames.Add(mlstByVarName[i]);
                    lstByVarValues.Add(mlstByVarValue[i]);
                }
            }
        }

        /// <summary>
        /// An empty name list leaves the current checks unchanged. Otherwise every pair is
        /// unchecked, and then each given pair that matches a stored one is checked. Values are
        /// matched against the stored display labels, and pairs with no match are ignored.
        /// </summary>
        public void SetListOfByVarsToDisplay(List<string> lstByVarNames, List<string> lstByVarValues)
        {
            int j;
            int i;
            string sValue;
            string sByVarName = null;
            sValue = null;

            if (lstByVarNames.Count > 0)
            {
                for (j = 0; j < mlstByVarName.Count; j++)
                {
                    mlstValueChecked[j] = false;
                }

                sByVarName = "";
                sValue = "";

                for (j = 0; j < lstByVarNames.Count; j++)
                {
                    sByVarName = lstByVarNames[j];
                    sValue = lstByVarValues[j];

                    for (i = 0; i < mlstByVarName.Count; i++)
                    {
                        if ((mlstByVarName[i] == sByVarName) && (mlstByVarValue[i] == sValue))
                        {
                            mlstValueChecked[i] = true;
                        }
                    }
                }

                // Redraws both lists so the checklist shows the new checks, without saving the old
                // on-screen state over them.
                LoadByVars();
            }
        }

        /// <summary>
        /// Checks or unchecks every value of the by-variable shown. The first pair with that name
        /// is the start, and checklist item i maps to pair start+i. Example: with names A,A,B,B,B
        /// and B shown, the start is 2 and pairs 2 to 4 change.
        /// </summary>
        private void SelectItems(bool bSelectAll)
        {
            if (msLastByVarSelected.Length > 0)
            {
                int i;
                int iStartOfByVarSelectionList = -99;

                // The loop stops as soon as the start is no longer negative, so it keeps the first
                // match.
                for (i = 0; i < mlstByVarName.Count && (iStartOfByVarSelectionList < 0); i++)
                {
                    if (mlstByVarName[i] == msLastByVarSelected)
                    {
                        iStartOfByVarSelectionList = i;
                    }
                }

                for (i = 0; i < chklstValues.Items.Count; i++)
                {
                    mlstValueChecked[i + iStartOfByVarSelectionList] = bSelectAll;
                }

                LoadValuesForByVar();
            }
        }

        /// <summary>
        /// Saves the visible checks first, then counts the distinct by-variables that have at least
        /// one checked value. The check passes only when that count equals GetNumByVars; otherwise
        /// a message is shown and the dialog stays open.
        /// </summary>
        private bool ValidateData()
        {
            int i;
            int j;
            List<string> lstSelectedByVar;
            bool retVal;

            lstSelectedByVar = null;
            retVal = true;

            lstSelectedByVar = new List<string>();

            SaveValueSelections();

            j = 0;

            for (i = 0; i < mlstByVarName.Count; i++)
            {
                if ((mlstValueChecked[i]) && (lstSelectedByVar.IndexOf(mlstByVarName[i]) < 0))
                {
                    j++;
                    lstSelectedByVar.Add(mlstByVarName[i]);
                }
            }

            if (j != GetNumByVars())
            {
                MessageBox.Show("At least 1 value must be selected for each By-Variable.", "Invalid Selection", MessageBoxButtons.OK);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The session's filter by-variable count, less one for JCR and one for delay. Example: a
        /// count of 4 with both flags set gives 2. The result depends on gbJCR and gbDelay, which
        /// Init sets before first calling this.
        /// </summary>
        private unsafe int GetNumByVars()
        {
            int iNum = 0;

            iNum = Module1.GetFilterByVarCount(mpSession);

            if (gbJCR && gbDelay)
            {
                iNum -= 2;
            }
            else if (gbJCR)
            {
                iNum -= 1;
            }
            else if (gbDelay)
            {
                iNum -= 1;
            }

            return iNum;
        }

        private void OnHelpClick()
        {
            Module1.LoadHelpPage(HelpPages.CohortTreeFilter);
        }

        /// <summary>
        /// One name/value pair for every value of every by-variable the run split cohorts by, all
        /// checked; values are shown by their display labels.
        /// </summary>
        private unsafe void Init()
        {
            mlstByVarName = new List<string>();
            mlstByVarValue = new List<string>();
            mlstValueChecked = new List<bool>();

            // These flags must be set before the loop below, because its bound, GetNumByVars, is
            // worked out from them on each pass.
            gbComparison = mpSession->getNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON) == 1;
            gbDelay = mpSession->getNumVar(jpSession.NumericVar.VAR_DELAY) == 1 && mpSession->getNumVar(jpSession.NumericVar.VAR_DELAY_TYPE) == 2;
            gbJCR = mpSession->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) != 0;

            for (int iByVar = 0; iByVar < GetNumByVars(); iByVar++)
            {
                jpVariable* pByVar = mpSession->GetByVar(iByVar);
                string sName = pByVar->GetNameString();
                foreach (string sValue in pByVar->GetValues())
                {
                    mlstByVarName.Add(sName);
                    mlstByVarValue.Add(pByVar->GetLabelOfValue(sValue));
                    mlstValueChecked.Add(true);
                }
            }

            LoadByVars();
        }

        /// <summary>
        /// Lists each by-variable once, keeps the one chosen before (else the first) selected, and
        /// shows its values. The list's own selection event is held off meanwhile, so the value
        /// list on screen is not saved over the pairs.
        /// </summary>
        private void LoadByVars()
        {
            int iSelect = 0;

            mbDisableRowClicked = true;
            lstByVars.Items.Clear();
            for (int i = 0; i < mlstByVarName.Count; i++)
            {
                if (!lstByVars.Items.Contains(mlstByVarName[i]))
                {
                    lstByVars.Items.Add(mlstByVarName[i]);
                }
            }
            if (lstByVars.Items.Contains(msLastByVarSelected))
            {
                iSelect = lstByVars.Items.IndexOf(msLastByVarSelected);
            }
            if (lstByVars.Items.Count > 0)
            {
                lstByVars.SelectedIndex = iSelect;
                msLastByVarSelected = (string)lstByVars.Items[iSelect];
            }
            mbDisableRowClicked = false;

            LoadValuesForByVar();
        }

        /// <summary>
        /// Shows the values of the by-variable last selected, checked as the pairs hold them.
        /// </summary>
        private void LoadValuesForByVar()
        {
            chklstValues.Items.Clear();
            for (int i = 0; i < mlstByVarName.Count; i++)
            {
                if (mlstByVarName[i] == msLastByVarSelected)
                {
                    chklstValues.Items.Add(mlstByVarValue[i], mlstValueChecked[i]);
                }
            }
        }

        /// <summary>
        /// Copies the value list's check marks back to the pairs of the by-variable it shows.
        /// </summary>
        private void SaveValueSelections()
        {
            int iItem = 0;
            for (int i = 0; i < mlstByVarName.Count && iItem < chklstValues.Items.Count; i++)
            {
                if (mlstByVarName[i] == msLastByVarSelected)
                {
                    mlstValueChecked[i] = chklstValues.GetItemChecked(iItem);
                    iItem++;
                }
            }
        }

        /// <summary>
        /// The save must come before the name changes: it writes the checklist back to the
        /// by-variable being left, while msLastByVarSelected still names it.
        /// </summary>
        private void RowClicked()
        {
            if (!mbDisableRowClicked && lstByVars.SelectedIndex >= 0)
            {
                SaveValueSelections();
                msLastByVarSelected = (string)lstByVars.SelectedItem;
                LoadValuesForByVar();
            }
        }

        /// <summary>
        /// Wires OK, Help, Select All, Select None and the by-variable list's selection change to
        /// the handlers below. Cancel has the Cancel dialog result and no handler, so it closes
        /// without validating or saving.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            btnCancel = new Button();
            btnHelp = new Button();
            btnSelectAll = new Button();
            btnSelectNone = new Button();
            label1 = new Label();
            label2 = new Label();
            chklstValues = new CheckedListBox();
            lstByVars = new ListBox();
            SuspendLayout();
            // btnOk
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(331, 327);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 6;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // btnCancel
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(412, 327);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // btnHelp
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(493, 327);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 8;
            btnHelp.Text = "Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            // btnSelectAll
            btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSelectAll.Location = new System.Drawing.Point(12, 327);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Size = new System.Drawing.Size(75, 23);
            btnSelectAll.TabIndex = 4;
            btnSelectAll.Text = "Select &All";
            btnSelectAll.UseVisualStyleBackColor = true;
            btnSelectAll.Click += btnSelectAll_Click;
            // btnSelectNone
            btnSelectNone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSelectNone.Location = new System.Drawing.Point(93, 327);
            btnSelectNone.Name = "btnSelectNone";
            btnSelectNone.Size = new System.Drawing.Size(75, 23);
            btnSelectNone.TabIndex = 5;
            btnSelectNone.Text = "Select &None";
            btnSelectNone.UseVisualStyleBackColor = true;
            btnSelectNone.Click += btnSelectNone_Click;
            // label1
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 13);
            label1.TabIndex = 0;
            label1.Text = "By-Var";
            // label2
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(273, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(87, 13);
            label2.TabIndex = 1;
            label2.Text = "Value To Display";
            // chklstValues
            chklstValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chklstValues.CheckOnClick = true;
            chklstValues.FormattingEnabled = true;
            chklstValues.Location = new System.Drawing.Point(274, 25);
            chklstValues.Name = "chklstValues";
            chklstValues.Size = new System.Drawing.Size(294, 289);
            chklstValues.TabIndex = 3;
            // lstByVars
            lstByVars.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lstByVars.FormattingEnabled = true;
            lstByVars.Location = new System.Drawing.Point(12, 25);
            lstByVars.Name = "lstByVars";
            lstByVars.Size = new System.Drawing.Size(256, 290);
            lstByVars.TabIndex = 2;
            lstByVars.SelectedIndexChanged += lstByVars_SelectedIndexChanged;
            // dlgByVarFilter
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(580, 359);
            Controls.Add(lstByVars);
            Controls.Add(chklstValues);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btnSelectNone);
            Controls.Add(btnSelectAll);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(btnHelp);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(596, 397);
            Name = "dlgByVarFilter";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select By-Var Values To Show";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectItems(true);
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            SelectItems(false);
        }

        /// <summary>
        /// btnOk has no dialog result of its own, so the form closes only here, after validation
        /// passes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void lstByVars_SelectedIndexChanged(object sender, EventArgs e)
        {
            RowClicked();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OnHelpClick();
        }

        /// <summary>
        /// Disposes the designer container if one exists, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
