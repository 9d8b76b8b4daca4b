/*
 * A dialog for choosing which cohorts a session run uses, or, when opened from an output, which
 * cohorts that output shows. Each cohort is a combination of by-variable values, shown as a path
 * in a checkbox tree. The constructor calls Init, then SetupForJPO (output only), then
 * LoadAvailableCohortsAndByVarListBoxes, then UpdateSelectedCohortsList. Each step needs the lists
 * the step before it filled. lstLstAllNodes, glstActualCohortsInData and gvbUseCohort are parallel
 * lists indexed by cohort, and each leaf's Tag holds that index. On OK the checked leaves become
 * the use flags; for a run these are also written back to the session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;

namespace joinpoint_MS
{
	/// <summary>
	/// Summary description for dlgSelectCohorts.
	/// </summary>
	public partial class dlgSelectCohorts : Form
	{
		/// <summary>
		/// The session is read in Init and written by OnOkClick; Dispose never releases it.
		/// </summary>
		private unsafe jpSession* gpSession;
		/// <summary>
		/// True for a run; SetupForJPO clears it so that OK leaves the session's use flags
		/// unchanged.
		/// </summary>
		private Boolean gbExecuteClick;
		/// <summary>
		/// True while code itself sets check marks, so that the AfterCheck events raised by those
		/// changes are ignored in OnNodeClick.
		/// </summary>
		private Boolean gbLoading;
		private Boolean gbJPOOPen;
		private Boolean gbAtLeastOneCohort;
		private Boolean gbCohortsHaveBeenExcluded;
		/// <summary>
		/// One flag per cohort, in step with lstLstAllNodes; rewritten from the tree's check marks
		/// on every update.
		/// </summary>
		List<Boolean> gvbUseCohort;
		List<int> gviSelectedCohortsIndex;
		/// <summary>
		/// Label paths of the checked cohorts, in tree order; rebuilt on each update and handed to
		/// the caller.
		/// </summary>
		List<List<String>> lstLstSelectedNodes;
		List<List<String>> lstLstAllNodes;
		/// <summary>
		/// The caller's earlier choice, as label paths; when non-empty it decides the initial check
		/// marks instead of the session's use flags.
		/// </summary>
		List<List<String>> glstLstPreviouslySelectedNodes;
		List<String> glstSearchStrings;
		/// <summary>
		/// Display name per cohort: its labels joined by " - ", or "All Data" for a cohort with no
		/// by-variable values.
		/// </summary>
		List<string> glstActualCohortsInData;
		Label[] gvByVarNameLabels;
		private List<String> mlstAvailableByGroupValueLabel;
		private List<String> mlstAvailableByGroupByVarName;
		private TreeView tvCohorts;

		private List<int> mlstAvailableByGroupByVarIndex;
		private ListBox lstSelectedCohorts;
		private Label lblNumSelectedCohorts;
		private Button btnOk;
		private Button btnCancel;
		private Button btnHelp;
		private ListBox lbAvailableCohorts;
		private ListBox lbAvailableByGroups;
		private Label lblByVarsSelect;
		private Label label2;
		private Label lblCohortsSelected;
		private Label lblTotalCohorts;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public unsafe dlgSelectCohorts(jpSession* pSession, Boolean bJPOOpen, Boolean bCohortsHaveBeenExcluded, List<List<String>> lstLstPreviousSelectedNodes)
		{
			//
			// Required for Windows Form Designer support
			//
			gpSession = pSession;
			gbExecuteClick = true;
			gbLoading = false;
			gbAtLeastOneCohort = true;
			try
			{
				//NOTE: must call InitializeComponent BEFORE using any of it's uncreated or un-handled resources.
				InitializeComponent();
				gvbUseCohort = new List<bool>();
				gviSelectedCohortsIndex = new List<int>();
				gbJPOOPen = bJPOOpen;
				gbCohortsHaveBeenExcluded = bCohortsHaveBeenExcluded;
				glstLstPreviouslySelectedNodes = lstLstPreviousSelectedNodes;
				mlstAvailableByGroupValueLabel = new List<string>();
				mlstAvailableByGroupByVarName = new List<string>();
				glstActualCohortsInData = new List<string>();
				mlstAvailableByGroupByVarIndex = new List<int>();
				// Init must fill the parallel lists before SetupForJPO prunes them and before the
				// tree is built from them.
				Init();
				if (bJPOOpen == true)
				{
					SetupForJPO();
				}
				LoadAvailableCohortsAndByVarListBoxes();
				UpdateSelectedCohortsList();
				BringToFront();
			}
			catch
			{
				// The half-built form is disposed and the original exception is rethrown to the
				// caller.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Returns the live list; when opened from an output, its indexes refer to the cohorts left
		/// after pruning.
		/// </summary>
		public List<Boolean> GetUserCohortsVector()
		{
			return(gvbUseCohort);
		}

		/// <summary>
		/// Never null after construction, because Init and each update assign a fresh list.
		/// </summary>
		public List<List<String>> GetSelectedNodesList()
		{
			return (lstLstSelectedNodes);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( Boolean disposing )
		{
			if ( disposing )
			{
				try
				{
					if ( this.components != null )
					{
						this.components.Dispose();
					}
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstSelectedCohorts = new ListBox();
			this.lblNumSelectedCohorts = new Label();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.btnHelp = new Button();
			this.lbAvailableCohorts = new ListBox();
			this.lbAvailableByGroups = new ListBox();
			this.lblByVarsSelect = new Label();
			this.label2 = new Label();
			this.lblCohortsSelected = new Label();
			this.lblTotalCohorts = new Label();
			this.tvCohorts = new TreeView();
			this.SuspendLayout();
			//
			// lstSelectedCohorts
			//
			this.lstSelectedCohorts.Anchor = ( AnchorStyles )( AnchorStyles.Top | AnchorStyles.Right );
			this.lstSelectedCohorts.FormattingEnabled = true;
			this.lstSelectedCohorts.HorizontalScrollbar = true;
			this.lstSelectedCohorts.Location = new Point( 341, 31 );
			this.lstSelectedCohorts.Name = "lstSelectedCohorts";
			this.lstSelectedCohorts.SelectionMode = SelectionMode.MultiExtended;
			this.lstSelectedCohorts.Size = new Size( 330, 537 );
			this.lstSelectedCohorts.TabIndex = 12;
			//
			// lblNumSelectedCohorts
			//
			this.lblNumSelectedCohorts.Anchor = ( AnchorStyles )( AnchorStyles.Top | AnchorStyles.Right );
			this.lblNumSelectedCohorts.Location = new Point( 343, 570 );
			this.lblNumSelectedCohorts.Name = "lblNumSelectedCohorts";
			this.lblNumSelectedCohorts.Size = new Size( 328, 21 );
			this.lblNumSelectedCohorts.TabIndex = 13;
			this.lblNumSelectedCohorts.Text = "0 of 0 cohorts selected.";
			this.lblNumSelectedCohorts.TextAlign = ContentAlignment.TopRight;
			//
			// btnOk
			//
			this.btnOk.Anchor = ( AnchorStyles )( AnchorStyles.Bottom | AnchorStyles.Left );
			this.btnOk.Font = new Font( "Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ( Byte )0 );
			this.btnOk.Location = new Point( 12, 601 );
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size( 102, 24 );
			this.btnOk.TabIndex = 14;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new EventHandler( this.btnOk_Click );
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ( AnchorStyles )( AnchorStyles.Bottom | AnchorStyles.Left );
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new Font( "Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ( Byte )0 );
			this.btnCancel.Location = new Point( 120, 601 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size( 102, 24 );
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// btnHelp
			//
			this.btnHelp.Anchor = ( AnchorStyles )( AnchorStyles.Bottom | AnchorStyles.Right );
			this.btnHelp.Font = new Font( "Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ( Byte )0 );
			this.btnHelp.Location = new Point( 557, 601 );
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size( 102, 24 );
			this.btnHelp.TabIndex = 16;
			this.btnHelp.Text = "Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new EventHandler( this.btnHelp_Click );
			//
			// lbAvailableCohorts
			//
			this.lbAvailableCohorts.FormattingEnabled = true;
			this.lbAvailableCohorts.HorizontalScrollbar = true;
			this.lbAvailableCohorts.Location = new Point( 2, 185 );
			this.lbAvailableCohorts.Name = "lbAvailableCohorts";
			this.lbAvailableCohorts.SelectionMode = SelectionMode.MultiExtended;
			this.lbAvailableCohorts.Size = new Size( 292, 381 );
			this.lbAvailableCohorts.TabIndex = 5;
			//
			// lbAvailableByGroups
			//
			this.lbAvailableByGroups.FormattingEnabled = true;
			this.lbAvailableByGroups.Location = new Point( 2, 31 );
			this.lbAvailableByGroups.Name = "lbAvailableByGroups";
			this.lbAvailableByGroups.Size = new Size( 292, 95 );
			this.lbAvailableByGroups.TabIndex = 1;
			//
			// lblByVarsSelect
			//
			this.lblByVarsSelect.AutoSize = true;
			this.lblByVarsSelect.Location = new Point( 0, 16 );
			this.lblByVarsSelect.Name = "lblByVarsSelect";
			this.lblByVarsSelect.Size = new Size( 165, 13 );
			this.lblByVarsSelect.TabIndex = 0;
			this.lblByVarsSelect.Text = "Choose By-Variables to Include";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point( 0, 170 );
			this.label2.Name = "label2";
			this.label2.Size = new Size( 199, 13 );
			this.label2.TabIndex = 4;
			this.label2.Text = "Choose Individual Cohorts to Include";
			//
			// lblCohortsSelected
			//
			this.lblCohortsSelected.AutoSize = true;
			this.lblCohortsSelected.Location = new Point( 340, 16 );
			this.lblCohortsSelected.Name = "lblCohortsSelected";
			this.lblCohortsSelected.Size = new Size( 125, 13 );
			this.lblCohortsSelected.TabIndex = 11;
			this.lblCohortsSelected.Text = "Cohorts to Be Included";
			//
			// lblTotalCohorts
			//
			this.lblTotalCohorts.Anchor = ( AnchorStyles )( AnchorStyles.Top | AnchorStyles.Right );
			this.lblTotalCohorts.Location = new Point( 0, 570 );
			this.lblTotalCohorts.Name = "lblTotalCohorts";
			this.lblTotalCohorts.Size = new Size( 323, 19 );
			this.lblTotalCohorts.TabIndex = 6;
			this.lblTotalCohorts.Text = "Total cohorts:";
			//
			// tvCohorts
			//
			this.tvCohorts.CheckBoxes = true;
			this.tvCohorts.Location = new Point( 3, 31 );
			this.tvCohorts.Name = "tvCohorts";
			this.tvCohorts.Size = new Size( 320, 537 );
			this.tvCohorts.TabIndex = 17;
			this.tvCohorts.AfterCheck += new TreeViewEventHandler( this.tvCohorts_AfterCheck );
			//
			// dlgSelectCohorts
			//
			this.AutoScaleDimensions = new SizeF( 6f, 13f );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 671, 630 );
			this.Controls.Add( tvCohorts );
			this.Controls.Add( this.lblTotalCohorts );
			this.Controls.Add( this.lblCohortsSelected );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.lblByVarsSelect );
			this.Controls.Add( this.lbAvailableCohorts );
			this.Controls.Add( this.lbAvailableByGroups );
			this.Controls.Add( this.btnHelp );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnOk );
			this.Controls.Add( this.lblNumSelectedCohorts );
			this.Controls.Add( this.lstSelectedCohorts );
			this.Font = new Font( "Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( Byte )0 );
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgSelectCohorts";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Select Cohorts To Run";
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		/// <summary>
		/// The session's cohorts, each named by its by-variable values (display labels), and
		/// which of them the run uses (all when the session holds no choice).
		/// </summary>
		private unsafe void Init()
		{
			List<string[]> vCohorts = gpSession->GetCohorts();
			List<bool> vbUse = gpSession->GetUseCohorts();

			lstLstSelectedNodes = new List<List<string>>();
			lstLstAllNodes = new List<List<string>>();
			glstSearchStrings = new List<string>();
			gvByVarNameLabels = new Label[gpSession->GetNumByVars()];
			for (int iByVar = 0; iByVar < gpSession->GetNumByVars(); iByVar++)
			{
				gvByVarNameLabels[iByVar] = new Label();
				gvByVarNameLabels[iByVar].Text = gpSession->GetByVar(iByVar)->GetNameString();
				mlstAvailableByGroupByVarName.Add(gvByVarNameLabels[iByVar].Text);
				mlstAvailableByGroupByVarIndex.Add(iByVar);
			}
			for (int i = 0; i < vCohorts.Count; i++)
			{
				List<string> lstNode = new List<string>();
				// The label for position iByVar comes from the by-variable at that same position.
				for (int iByVar = 0; iByVar < vCohorts[i].Length; iByVar++)
				{
					lstNode.Add(gpSession->GetByVar(iByVar)->GetLabelOfValue(vCohorts[i][iByVar]));
				}
				lstLstAllNodes.Add(lstNode);
				glstActualCohortsInData.Add(lstNode.Count == 0 ? "All Data" : string.Join(" - ", lstNode.ToArray()));
				// An empty session list means every cohort is used; otherwise a cohort past its
				// end is unused, e.g. 3 cohorts with {true, false} give true, false, false.
				gvbUseCohort.Add(vbUse.Count == 0 || (i < vbUse.Count && vbUse[i]));
			}
			lblTotalCohorts.Text = "Total cohorts: " + vCohorts.Count;
		}

		/// <summary>
		/// Opened from an output: only the cohorts the run used can be chosen, and the choice
		/// is what the output shows, not what a run uses.
		/// </summary>
		private void SetupForJPO()
		{
			gbExecuteClick = false;
			this.Text = "Select Cohorts To View";
			lblCohortsSelected.Text = "Cohorts to Be Shown";
			// Walking backwards means removing an entry never shifts an index not yet visited; all
			// three lists drop the same entry so they stay parallel.
			for (int i = lstLstAllNodes.Count - 1; i >= 0; i--)
			{
				if (!gvbUseCohort[i])
				{
					lstLstAllNodes.RemoveAt(i);
					glstActualCohortsInData.RemoveAt(i);
					gvbUseCohort.RemoveAt(i);
				}
			}
			lblTotalCohorts.Text = "Total cohorts: " + lstLstAllNodes.Count;
		}

		/// <summary>
		/// Fills the by-variable and cohort lists and the cohort tree: one level per by-variable,
		/// a leaf per cohort (its Tag is the cohort's index). The previous choice, when there is
		/// one, sets the check marks; otherwise the cohorts in use are checked.
		/// </summary>
		private void LoadAvailableCohortsAndByVarListBoxes()
		{
			// Keeps the Checked assignments below from triggering OnNodeClick and its
			// recomputation.
			gbLoading = true;
			lbAvailableByGroups.Items.Clear();
			foreach (string sByVar in mlstAvailableByGroupByVarName)
			{
				lbAvailableByGroups.Items.Add(sByVar);
			}
			lbAvailableCohorts.Items.Clear();
			tvCohorts.Nodes.Clear();
			for (int i = 0; i < lstLstAllNodes.Count; i++)
			{
				lbAvailableCohorts.Items.Add(glstActualCohortsInData[i]);
				TreeNodeCollection nodes = tvCohorts.Nodes;
				TreeNode leaf = null;
				// A cohort with no values still needs one node, so its path is the single name
				// "All Data".
				List<string> lstPath = lstLstAllNodes[i].Count == 0 ? new List<string> { glstActualCohortsInData[i] } : lstLstAllNodes[i];
				foreach (string sLabel in lstPath)
				{
					leaf = null;
					// Siblings are matched by text, so "Male - White" and "Male - Black" share one
					// "Male" branch with two leaves.
					foreach (TreeNode node in nodes)
					{
						if (node.Text == sLabel)
						{
							leaf = node;
						}
					}
					if (leaf == null)
					{
						leaf = nodes.Add(sLabel);
					}
					nodes = leaf.Nodes;
				}
				// Only the last node of a path gets a Tag; CollectLeaves relies on that int to
				// tell cohorts from branches.
				leaf.Tag = i;
				leaf.Checked = glstLstPreviouslySelectedNodes != null && glstLstPreviouslySelectedNodes.Count > 0 ? IsPreviouslySelected(lstLstAllNodes[i]) : gvbUseCohort[i];
			}
			// Leaves are set first; each branch's mark is then derived from the leaves beneath it.
			foreach (TreeNode node in tvCohorts.Nodes)
			{
				SetParentChecks(node);
			}
			gbLoading = false;
		}

		private bool IsPreviouslySelected(List<string> lstNode)
		{
			foreach (List<string> lstPrevious in glstLstPreviouslySelectedNodes)
			{
				// Joining with a separator compares the two paths label by label, e.g.
				// {"Male","White"} matches only {"Male","White"}.
				if (string.Join("\u0001", lstPrevious.ToArray()) == string.Join("\u0001", lstNode.ToArray()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A branch is checked when all cohorts under it are.
		/// </summary>
		private bool SetParentChecks(TreeNode node)
		{
			// Post-order: children are settled first, and a leaf simply reports its own mark. A
			// branch over checked, unchecked leaves becomes unchecked.
			if (node.Nodes.Count > 0)
			{
				bool bAll = true;
				foreach (TreeNode child in node.Nodes)
				{
					// Uses &= rather than && so that every child subtree is visited and updated,
					// even after one is found unchecked.
					bAll &= SetParentChecks(child);
				}
				node.Checked = bAll;
			}
			return node.Checked;
		}

		private void SetChildChecks(TreeNode node, bool bChecked)
		{
			foreach (TreeNode child in node.Nodes)
			{
				// Each assignment raises AfterCheck, which OnNodeClick ignores because its caller
				// has set gbLoading.
				child.Checked = bChecked;
				SetChildChecks(child, bChecked);
			}
		}

		/// <summary>
		/// Checking a branch checks every cohort under it; the branches above follow.
		/// </summary>
		private void OnNodeClick(TreeNode node)
		{
			if (!gbLoading)
			{
				gbLoading = true;
				// Pushing the click's mark down first and then recomputing every root means
				// unchecking one leaf also unchecks each branch above it.
				SetChildChecks(node, node.Checked);
				foreach (TreeNode root in tvCohorts.Nodes)
				{
					SetParentChecks(root);
				}
				gbLoading = false;
				UpdateSelectedCohortsList();
			}
		}

		private void CollectLeaves(TreeNodeCollection nodes, List<TreeNode> lstLeaves)
		{
			foreach (TreeNode node in nodes)
			{
				// Branch nodes have a null Tag; the recursion continues anyway, since a tagged
				// node may also have children.
				if (node.Tag is int)
				{
					lstLeaves.Add(node);
				}
				CollectLeaves(node.Nodes, lstLeaves);
			}
		}

		/// <summary>
		/// Reads the checked cohorts from the tree into the use flags, the selected-node list and
		/// the list of cohorts to be included, and counts them.
		/// </summary>
		private void UpdateSelectedCohortsList()
		{
			List<TreeNode> lstLeaves = new List<TreeNode>();
			CollectLeaves(tvCohorts.Nodes, lstLeaves);
			lstLstSelectedNodes = new List<List<string>>();
			gviSelectedCohortsIndex.Clear();
			lstSelectedCohorts.Items.Clear();
			foreach (TreeNode leaf in lstLeaves)
			{
				int i = (int)leaf.Tag;
				// Every leaf writes its flag, so unchecked cohorts become false and are not left
				// at an old value.
				gvbUseCohort[i] = leaf.Checked;
				if (leaf.Checked)
				{
					gviSelectedCohortsIndex.Add(i);
					// A copy, so the caller's list does not share inner lists with lstLstAllNodes.
					lstLstSelectedNodes.Add(new List<string>(lstLstAllNodes[i]));
					lstSelectedCohorts.Items.Add(glstActualCohortsInData[i]);
				}
			}
			gbAtLeastOneCohort = gviSelectedCohortsIndex.Count > 0;
			// E.g. two of five leaves checked gives "2 of 5 cohorts selected.".
			lblNumSelectedCohorts.Text = gviSelectedCohortsIndex.Count + " of " + lstLeaves.Count + " cohorts selected.";
		}

		/// <summary>
		/// At least one cohort must be chosen. For a run the choice becomes the session's.
		/// </summary>
		private unsafe void OnOkClick()
		{
			// Re-reads the tree so validation and the session update use the current check marks.
			UpdateSelectedCohortsList();
			if (!gbAtLeastOneCohort)
			{
				MessageBox.Show("At least one cohort must be selected.", "Select Cohorts", MessageBoxButtons.OK);
			}
			else
			{
				if (gbExecuteClick)
				{
					gpSession->SetUseCohorts(gvbUseCohort);
				}
				// Setting DialogResult closes the modal dialog; on the error path it stays open.
				DialogResult = DialogResult.OK;
			}
		}

		private void ByVarCheckChanged( System.Object sender, System.EventArgs e )
		{
			UpdateSelectedCohortsList();
		}

		private void btnOk_Click(System.Object sender, System.EventArgs e)
		{
			OnOkClick();
		}
		private void btnHelp_Click(System.Object sender, System.EventArgs e)
		{
			Module1.LoadHelpPage(HelpPages.SelectCohorts);
		}

		/// <summary>
		/// Fires for both user clicks and code changes to Checked; OnNodeClick filters out the code
		/// changes.
		/// </summary>
		private void tvCohorts_AfterCheck(object sender, TreeViewEventArgs e)
		{
			//This fires when a checkbox is uncheck or checked.
			OnNodeClick(e.Node);
		}
	}
}
