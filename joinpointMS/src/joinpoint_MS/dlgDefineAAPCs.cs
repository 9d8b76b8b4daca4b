/*
 * Shows and edits the spans of x values over which an AAPC is reported: the entire range, up to
 * two "Last" spans picked from combo boxes, and up to seven custom start/end rows. The constructor
 * copies the x values out of a native vector, then Constructor fills the controls from the
 * session's range struct, reached through gpRanges. The custom rows are seven fixed sets of
 * designer controls, reached by index through four parallel lists, with giNumCustomAAPCRanges
 * counting the visible rows. OK validates the rows, writes every choice back through gpRanges and
 * closes the dialog. The default buttons save or restore only the check boxes and combo indexes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace joinpoint_MS
{
	public partial class dlgDefineAAPCs : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblDefineAAPCTitle1;

        private System.Windows.Forms.Label lblDefineAAPCsTitle2;

        private System.Windows.Forms.CheckBox chkFullRange;

        private System.Windows.Forms.CheckBox chkEndRanges1;

        private System.Windows.Forms.CheckBox chkEndRanges2;

        private System.Windows.Forms.ComboBox cmbEndRanges1;

        private System.Windows.Forms.ComboBox cmbEndRanges2;

        private System.Windows.Forms.TextBox txtEntireRangeLowerBound;

        private System.Windows.Forms.TextBox txtEndRanges2Lower;

        private System.Windows.Forms.TextBox txtEndRanges1Lower;

        private System.Windows.Forms.TextBox txtEntireRangeUpperBound;

        private System.Windows.Forms.TextBox txtEndRanges1Upper;

        private System.Windows.Forms.TextBox txtEndRanges2Upper;

        private System.Windows.Forms.Button btnLoadDefaults;

        private System.Windows.Forms.Button btnSetDefaults;

        private System.Windows.Forms.Button btnOK;

        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Button btnHelp;

        /// <summary>
        /// Hidden by the designer and made visible only when the dialog is locked to viewing.
        /// </summary>
        private System.Windows.Forms.Label lblCantDefine;
        
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Range struct owned by the session; OK writes back through this pointer, and nothing else
		/// in the dialog writes to it.
		/// </summary>
		private unsafe jpAAPCRanges* gpRanges;

		private unsafe jpSession* gpSession;

		/// <summary>
		/// Confidence-interval method read from the session; the value 1 together with
		/// gbCreatedFromOutput locks the dialog.
		/// </summary>
		private int giMethod;

		private double gdJumpLocation;

		private bool gbCreatedFromOutput;

		private Button btnCDel6;

		private Button btnCDel7;

		private Button btnCDel5;

		private Button btnCDel4;

		private Button btnCDel3;

		private Button btnCDel2;

		private Button btnCDel1;
	
		private Button btnAddCustomAAPCRange;

		private Label label15;

		private TextBox txtCREnd7;

		private TextBox txtCRStart7;

		private Label lblCustomRange7;

		private TextBox txtCREnd6;

		private TextBox txtCRStart6;

		private Label lblCustomRange6;

		private TextBox txtCREnd5;

		private TextBox txtCRStart5;

		private Label lblCustomRange5;

		private TextBox txtCREnd4;

		private TextBox txtCRStart4;

		private Label lblCustomRange4;

		private TextBox txtCREnd3;

		private TextBox txtCRStart3;

		private Label lblCustomRange3;

		private TextBox txtCREnd2;

		private TextBox txtCRStart2;

		private Label lblCustomRange2;

		private TextBox txtCREnd1;

		private TextBox txtCRStart1;
      
		private Panel panel2;

		/// <summary>
		/// The four lists are parallel: index i in each holds a control of custom row i + 1.
		/// </summary>
		private List<TextBox> gvAAPCStartRange;

		private List<TextBox> gvAAPCEndRange;

		private List<Label> gvAAPCRangeLabel;

		private List<Button> gvAAPCDeleteButton;

		/// <summary>
		/// Each x value formatted with ToString; IsXValue parses these strings back to compare with
		/// typed input.
		/// </summary>
		private List<string> gvsXAxisValues;

		/// <summary>
		/// Kept so the end-range combo handlers can read bounds by index after construction.
		/// </summary>
		private unsafe ii* gvdXAxisValues;

		/// <summary>
		/// The first and last x values as text; they fill the entire-range boxes and appear in the
		/// OK error message.
		/// </summary>
		private string gsFirstXValue;

		private string gsLastXValue;

		private Label lblCustomRange1;

		/// <summary>
		/// Starts at 0 and is changed only by the add, delete and clear methods, so it always lies
		/// between 0 and the number of rows.
		/// </summary>
		private int giNumCustomAAPCRanges;


		/// <summary>
		/// If any step after the field assignments throws, constructorSucceeded stays false and the finally block
		/// disposes the partly built form before the exception leaves the constructor.
		/// </summary>
		public unsafe dlgDefineAAPCs(jpSession* pSession, ii* vValues, [MarshalAs(UnmanagedType.U1)] bool bCreatedFromOutput, double dJumpLocation)
		{
			this.gpSession = pSession;
			bool constructorSucceeded = false;
			try
			{
				this.InitializeComponent();
				this.gbCreatedFromOutput = bCreatedFromOutput;
				this.gdJumpLocation = dJumpLocation;
				this.gsFirstXValue = (*Module1.DoubleVecAt(vValues, 0U)).ToString();
				// The last x value is read at index DoubleVecCount(...) - 1, with DoubleVecCount reading the vector inside
				// vValues. The end-range handlers rebuild the same index from gvdXAxisValues.
				this.gsLastXValue = (*Module1.DoubleVecAt(vValues, Module1.DoubleVecCount(&vValues->_Vec) - 1U)).ToString();
				// Must follow InitializeComponent, because Constructor sets the text, checks and
				// items of the designer controls.
				this.Constructor(vValues);
				constructorSucceeded = true;
			}
			finally
			{
				if (!constructorSucceeded)
				{
					base.Dispose(true);
				}
			}
		}


		/// <summary>
		/// Section name passed to every HasDefaults, SetDefault and GetDefault call in the dialog.
		/// </summary>
		private const string DEFAULTS_AAPC = "AAPCRanges";

		/// <summary>
		/// Second half of construction: the session's ranges on the controls. The end-range
		/// lists count intervals back from the last x value (entry k spans k + 1 intervals).
		/// From an output whose confidence intervals were computed by the empirical quantile
		/// method the ranges can only be looked at.
		/// </summary>
		private unsafe void Constructor(ii* vValues)
		{
			uint nValues = Module1.DoubleVecCount(&vValues->_Vec);

			this.gvdXAxisValues = vValues;
			this.gpRanges = this.gpSession->GetAAPCRanges();
			this.giMethod = this.gpSession->getNumVar(jpSession.NumericVar.nvCIMethod);
			this.gvAAPCStartRange = new List<TextBox>();
			this.gvAAPCEndRange = new List<TextBox>();
			this.gvAAPCRangeLabel = new List<Label>();
			this.gvAAPCDeleteButton = new List<Button>();
			this.gvsXAxisValues = new List<string>();
			for (uint i = 0; i < nValues; i++)
			{
				this.gvsXAxisValues.Add((*Module1.DoubleVecAt(vValues, i)).ToString());
			}
			// Fills the lists that the custom-range loop further down indexes, so it must come
			// before that loop.
			this.LoadAAPCRangeControls();

			// Setting Text fires Something_TextChanged on these read-only boxes, which enables the
			// default buttons; the disable at the end of the method undoes this.
			this.txtEntireRangeLowerBound.Text = this.gsFirstXValue;
			this.txtEntireRangeUpperBound.Text = this.gsLastXValue;
			// Entries "1" to Count - 1, so entry index j has text j + 1. With 20 x values there
			// are 19 entries; the last, index 18, puts the lower bound at index 19 - 19 = 0, the
			// first x value.
			for (int k = 1; k < this.gvsXAxisValues.Count; k++)
			{
				this.cmbEndRanges1.Items.Add(k.ToString());
				this.cmbEndRanges2.Items.Add(k.ToString());
			}
			// Assigning Checked fires the CheckedChanged handlers only when the value actually
			// changes.
			this.chkFullRange.Checked = this.gpRanges->bUseFullRange;
			this.chkEndRanges1.Checked = this.gpRanges->bEndRange1;
			this.chkEndRanges2.Checked = this.gpRanges->bEndRange2;
			// Selecting an index fires SelectedIndexChanged, which fills the matching lower and
			// upper bound boxes.
			this.SelectEndRange(this.cmbEndRanges1, this.gpRanges->iEndRange1);
			this.SelectEndRange(this.cmbEndRanges2, this.gpRanges->iEndRange2);
			// Set directly because chkEndRanges1_CheckedChanged does not run when the stored flag
			// is false and the box was already unchecked.
			this.cmbEndRanges1.Enabled = this.chkEndRanges1.Checked;
			this.cmbEndRanges2.Enabled = this.chkEndRanges2.Checked;
			// For each stored range the text goes into the next hidden row first;
			// AddCustomRangeControl then shows that row and advances the counter to the next one.
			for (int i = 0; i < this.gpRanges->iNumCustomRanges && i < jpAAPCRanges.MAX_CUSTOM_RANGES; i++)
			{
				this.gvAAPCStartRange[this.giNumCustomAAPCRanges].Text = this.gpRanges->adCustomStart[i].ToString();
				this.gvAAPCEndRange[this.giNumCustomAAPCRanges].Text = this.gpRanges->adCustomEnd[i].ToString();
				this.AddCustomRangeControl();
			}

			if (this.gbCreatedFromOutput && this.giMethod == 1)
			{
				this.lblCantDefine.Visible = true;
				foreach (Control ctrl in this.Controls)
				{
					// Walks only the form's direct children, which is where the designer puts
					// every control. Labels, Cancel and Help stay enabled, and so does OK's state
					// check below.
					if (ctrl != this.lblCantDefine && ctrl != this.btnCancel && ctrl != this.btnHelp && !(ctrl is Label))
					{
						ctrl.Enabled = false;
					}
				}
			}
			// The event handlers fired above have enabled this button; it starts disabled so that
			// it reflects only changes made by the user.
			this.btnSetDefaults.Enabled = false;
			// OK is disabled when the dialog is locked, so Load Defaults is enabled only in an
			// editable dialog that has stored defaults.
			this.btnLoadDefaults.Enabled = jpInterface.HasDefaults(DEFAULTS_AAPC) && this.btnOK.Enabled;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Clamps iIndex into 0..Count - 1 (with 19 entries, 25 becomes 18 and -3 becomes 0); an
		/// empty combo keeps no selection.
		/// </summary>
		private void SelectEndRange(ComboBox cmb, int iIndex)
		{
			if (cmb.Items.Count > 0)
			{
				cmb.SelectedIndex = Math.Max(0, Math.Min(iIndex, cmb.Items.Count - 1));
			}
		}

		/// <summary>
		/// Each custom range needs a start and an end that are x values of the data, the start
		/// before the end. The first bad row is reported and the dialog stays open; otherwise
		/// the ranges become the session's.
		/// </summary>
		private unsafe void OnOKClick()
		{
			double dStart, dEnd;
			// Checks only the visible rows, in order, and returns at the first failure with
			// nothing written back.
			for (int i = 0; i < this.giNumCustomAAPCRanges; i++)
			{
				// The || chain short-circuits, so a text that does not parse never reaches
				// IsXValue. Equal bounds fail dStart >= dEnd: with x values 2000 to 2019, the
				// range 2005 to 2005 is rejected.
				if (!double.TryParse(this.gvAAPCStartRange[i].Text, out dStart) || !double.TryParse(this.gvAAPCEndRange[i].Text, out dEnd)
					|| !this.IsXValue(dStart) || !this.IsXValue(dEnd) || dStart >= dEnd)
				{
					MessageBox.Show("Custom Range " + (i + 1) + " must start and end at values of the independent variable (from " + this.gsFirstXValue + " to " + this.gsLastXValue + "), and its start must come before its end.", "Specify AAPC Ranges", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.gvAAPCStartRange[i].Focus();
					return;
				}
			}
			this.gpRanges->bUseFullRange = this.chkFullRange.Checked;
			// An end range is stored as on only if its box is checked and its combo has a
			// selection.
			this.gpRanges->bEndRange1 = this.chkEndRanges1.Checked && this.cmbEndRanges1.SelectedIndex >= 0;
			this.gpRanges->bEndRange2 = this.chkEndRanges2.Checked && this.cmbEndRanges2.SelectedIndex >= 0;
			// SelectedIndex is -1 when nothing is selected, so the stored index falls back to 0.
			this.gpRanges->iEndRange1 = Math.Max(this.cmbEndRanges1.SelectedIndex, 0);
			this.gpRanges->iEndRange2 = Math.Max(this.cmbEndRanges2.SelectedIndex, 0);
			this.gpRanges->iNumCustomRanges = this.giNumCustomAAPCRanges;
			for (int i = 0; i < this.giNumCustomAAPCRanges; i++)
			{
				// Cannot fail to parse, because the validation loop above parsed these same texts.
				this.gpRanges->adCustomStart[i] = double.Parse(this.gvAAPCStartRange[i].Text);
				this.gpRanges->adCustomEnd[i] = double.Parse(this.gvAAPCEndRange[i].Text);
			}
			// Assigning DialogResult closes the dialog when it is shown modally; it is not set
			// when validation fails.
			this.DialogResult = DialogResult.OK;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Linear scan with exact double equality. For example, a typed "2005.0" parses to 2005 and
		/// matches the stored string "2005".
		/// </summary>
		private bool IsXValue(double dValue)
		{
			foreach (string sValue in this.gvsXAxisValues)
			{
				if (double.Parse(sValue) == dValue)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The defaults are the choice of the entire range and of the two end ranges; custom
		/// ranges belong to one data set and are not kept.
		/// </summary>
		private void OnSetAsDefaultClick()
		{
			jpInterface.SetDefault(DEFAULTS_AAPC, "FullRange", this.chkFullRange.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_AAPC, "EndRange1", this.chkEndRanges1.Checked ? 1 : 0);
			jpInterface.SetDefault(DEFAULTS_AAPC, "EndRange2", this.chkEndRanges2.Checked ? 1 : 0);
			// A combo with no selection is saved as index 0.
			jpInterface.SetDefault(DEFAULTS_AAPC, "EndRange1Index", Math.Max(this.cmbEndRanges1.SelectedIndex, 0));
			jpInterface.SetDefault(DEFAULTS_AAPC, "EndRange2Index", Math.Max(this.cmbEndRanges2.SelectedIndex, 0));
		}

		private void OnLoadDefaultsClick()
		{
			// The current control state is passed as the third argument of each GetDefault call.
			// Assigning Checked runs the CheckedChanged handlers, which update the enabled state
			// of the matching controls.
			this.chkFullRange.Checked = jpInterface.GetDefault(DEFAULTS_AAPC, "FullRange", this.chkFullRange.Checked ? 1 : 0) != 0;
			this.chkEndRanges1.Checked = jpInterface.GetDefault(DEFAULTS_AAPC, "EndRange1", this.chkEndRanges1.Checked ? 1 : 0) != 0;
			this.chkEndRanges2.Checked = jpInterface.GetDefault(DEFAULTS_AAPC, "EndRange2", this.chkEndRanges2.Checked ? 1 : 0) != 0;
			// A stored index may exceed this data set's combo entries; SelectEndRange clamps it.
			this.SelectEndRange(this.cmbEndRanges1, jpInterface.GetDefault(DEFAULTS_AAPC, "EndRange1Index", Math.Max(this.cmbEndRanges1.SelectedIndex, 0)));
			this.SelectEndRange(this.cmbEndRanges2, jpInterface.GetDefault(DEFAULTS_AAPC, "EndRange2Index", Math.Max(this.cmbEndRanges2.SelectedIndex, 0)));
		}

		/// <summary>
		/// Removes custom range iRow (1-based): the rows below move up one and the last visible
		/// row is hidden, emptied, and gives its place back to the add button.
		/// </summary>
		private void DeleteAAPCRangeControl(int iRow)
		{
			int i;
			// With three rows, deleting row 1 copies row 2 into row 1 and row 3 into row 2, then
			// hides index 2. The button goes to row 3's top 300 - 1 = 299, the same as row 2's 273
			// + 26.
			for (i = iRow - 1; i < this.giNumCustomAAPCRanges - 1; i++)
			{
				this.gvAAPCStartRange[i].Text = this.gvAAPCStartRange[i + 1].Text;
				this.gvAAPCEndRange[i].Text = this.gvAAPCEndRange[i + 1].Text;
			}
			// With no visible rows the shift loop does not run and this block is skipped, so the
			// call changes nothing.
			if (this.giNumCustomAAPCRanges > 0)
			{
				this.giNumCustomAAPCRanges--;
				i = this.giNumCustomAAPCRanges;
				this.gvAAPCStartRange[i].Text = "";
				this.gvAAPCEndRange[i].Text = "";
				this.gvAAPCRangeLabel[i].Visible = false;
				this.gvAAPCStartRange[i].Visible = false;
				this.gvAAPCEndRange[i].Visible = false;
				this.gvAAPCDeleteButton[i].Visible = false;
				this.btnAddCustomAAPCRange.Top = this.gvAAPCStartRange[i].Top - 1;
				this.btnAddCustomAAPCRange.Enabled = true;
			}
			GC.KeepAlive(this);
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			// KeepAlive holds the form reachable until the end of the method. This and the other
			// methods end with the same call.
			GC.KeepAlive(this);
		}


		private void AddCustomRangeControl()
		{
			// There are only seven rows of custom range controls, so this is also the list size.
			// giNumCustomAAPCRanges is the index of the next hidden row and the count of visible
			// ones.
			if (this.giNumCustomAAPCRanges < jpAAPCRanges.MAX_CUSTOM_RANGES)
			{
				this.gvAAPCRangeLabel[this.giNumCustomAAPCRanges].Visible = true;
				this.gvAAPCStartRange[this.giNumCustomAAPCRanges].Visible = true;
				this.gvAAPCEndRange[this.giNumCustomAAPCRanges].Visible = true;
				this.gvAAPCDeleteButton[this.giNumCustomAAPCRanges].Visible = true;
				// The add button moves 26 pixels below the row just shown. For example, row 1's
				// start box is at top 246, so the button goes to 272, just above row 2 at 273.
				this.btnAddCustomAAPCRange.Top = this.gvAAPCStartRange[this.giNumCustomAAPCRanges].Top + 26;
				// An overflow here would throw instead of wrapping.
				checked
				{
					this.giNumCustomAAPCRanges++;
				}
			}
			bool enabled;
			// The add button is disabled once all seven rows are visible, so this method is never
			// asked to go past the list.
			if (this.giNumCustomAAPCRanges < jpAAPCRanges.MAX_CUSTOM_RANGES)
			{
				enabled = true;
			}
			else
			{
				enabled = false;
			}
			this.btnAddCustomAAPCRange.Enabled = enabled;
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Rows are hidden from the last visible one down to the first, and their text is emptied
		/// so hidden rows keep no stale bounds.
		/// </summary>
		private void ClearCustomRangeControls()
		{
			while (this.giNumCustomAAPCRanges > 0)
			{
				checked
				{
					this.giNumCustomAAPCRanges--;
				}
				this.gvAAPCStartRange[this.giNumCustomAAPCRanges].Text = "";
				this.gvAAPCEndRange[this.giNumCustomAAPCRanges].Text = "";
				this.gvAAPCRangeLabel[this.giNumCustomAAPCRanges].Visible = false;
				this.gvAAPCStartRange[this.giNumCustomAAPCRanges].Visible = false;
				this.gvAAPCEndRange[this.giNumCustomAAPCRanges].Visible = false;
				this.gvAAPCDeleteButton[this.giNumCustomAAPCRanges].Visible = false;
				// Each pass puts the add button 1 pixel above the row just hidden. After the loop
				// it sits at 246 - 1 = 245, its designer position.
				this.btnAddCustomAAPCRange.Top = this.gvAAPCStartRange[this.giNumCustomAAPCRanges].Top - 1;
				bool enabled;
				if (this.giNumCustomAAPCRanges < jpAAPCRanges.MAX_CUSTOM_RANGES)
				{
					enabled = true;
				}
				else
				{
					enabled = false;
				}
				this.btnAddCustomAAPCRange.Enabled = enabled;
			}
			GC.KeepAlive(this);
		}


		/// <summary>
		/// The lists must be filled in row order 1 to 7. The add, clear and delete code reach the
		/// controls of one row through a shared index.
		/// </summary>
		private void LoadAAPCRangeControls()
		{
			this.gvAAPCRangeLabel.Add(this.lblCustomRange1);
			this.gvAAPCRangeLabel.Add(this.lblCustomRange2);
			this.gvAAPCRangeLabel.Add(this.lblCustomRange3);
			this.gvAAPCRangeLabel.Add(this.lblCustomRange4);
			this.gvAAPCRangeLabel.Add(this.lblCustomRange5);
			this.gvAAPCRangeLabel.Add(this.lblCustomRange6);
			this.gvAAPCRangeLabel.Add(this.lblCustomRange7);
			this.gvAAPCStartRange.Add(this.txtCRStart1);
			this.gvAAPCStartRange.Add(this.txtCRStart2);
			this.gvAAPCStartRange.Add(this.txtCRStart3);
			this.gvAAPCStartRange.Add(this.txtCRStart4);
			this.gvAAPCStartRange.Add(this.txtCRStart5);
			this.gvAAPCStartRange.Add(this.txtCRStart6);
			this.gvAAPCStartRange.Add(this.txtCRStart7);
			this.gvAAPCEndRange.Add(this.txtCREnd1);
			this.gvAAPCEndRange.Add(this.txtCREnd2);
			this.gvAAPCEndRange.Add(this.txtCREnd3);
			this.gvAAPCEndRange.Add(this.txtCREnd4);
			this.gvAAPCEndRange.Add(this.txtCREnd5);
			this.gvAAPCEndRange.Add(this.txtCREnd6);
			this.gvAAPCEndRange.Add(this.txtCREnd7);
			this.gvAAPCDeleteButton.Add(this.btnCDel1);
			this.gvAAPCDeleteButton.Add(this.btnCDel2);
			this.gvAAPCDeleteButton.Add(this.btnCDel3);
			this.gvAAPCDeleteButton.Add(this.btnCDel4);
			this.gvAAPCDeleteButton.Add(this.btnCDel5);
			this.gvAAPCDeleteButton.Add(this.btnCDel6);
			this.gvAAPCDeleteButton.Add(this.btnCDel7);
			GC.KeepAlive(this);
		}


		private void OnHelpClick()
		{
			// Opens the help page for this dialog; the form state is not touched.
			Module1.LoadHelpPage(HelpPages.AapcRanges);
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Any change to a range re-enables both default buttons. Loading or saving defaults
		/// disables them again until the next change.
		/// </summary>
		private void EnableDefaultButtons()
		{
			this.btnLoadDefaults.Enabled = true;
			this.btnSetDefaults.Enabled = true;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Designer layout. The custom rows are hidden and placed 27 pixels apart, starting at 246,
		/// with the delete buttons on the right. The bound boxes are read-only, the combos are
		/// drop-down lists, and Cancel closes the dialog through its DialogResult without a
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(joinpoint_MS.dlgDefineAAPCs));
			this.lblDefineAAPCTitle1 = new System.Windows.Forms.Label();
			this.lblDefineAAPCsTitle2 = new System.Windows.Forms.Label();
			this.chkFullRange = new System.Windows.Forms.CheckBox();
			this.chkEndRanges1 = new System.Windows.Forms.CheckBox();
			this.chkEndRanges2 = new System.Windows.Forms.CheckBox();
			this.cmbEndRanges1 = new System.Windows.Forms.ComboBox();
			this.cmbEndRanges2 = new System.Windows.Forms.ComboBox();
			this.txtEntireRangeLowerBound = new System.Windows.Forms.TextBox();
			this.txtEndRanges2Lower = new System.Windows.Forms.TextBox();
			this.txtEndRanges1Lower = new System.Windows.Forms.TextBox();
			this.txtEntireRangeUpperBound = new System.Windows.Forms.TextBox();
			this.txtEndRanges1Upper = new System.Windows.Forms.TextBox();
			this.txtEndRanges2Upper = new System.Windows.Forms.TextBox();
			this.btnLoadDefaults = new System.Windows.Forms.Button();
			this.btnSetDefaults = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.lblCantDefine = new System.Windows.Forms.Label();
			this.btnCDel6 = new System.Windows.Forms.Button();
			this.btnCDel7 = new System.Windows.Forms.Button();
			this.btnCDel5 = new System.Windows.Forms.Button();
			this.btnCDel4 = new System.Windows.Forms.Button();
			this.btnCDel3 = new System.Windows.Forms.Button();
			this.btnCDel2 = new System.Windows.Forms.Button();
			this.btnCDel1 = new System.Windows.Forms.Button();
			this.btnAddCustomAAPCRange = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.txtCREnd7 = new System.Windows.Forms.TextBox();
			this.txtCRStart7 = new System.Windows.Forms.TextBox();
			this.lblCustomRange7 = new System.Windows.Forms.Label();
			this.txtCREnd6 = new System.Windows.Forms.TextBox();
			this.txtCRStart6 = new System.Windows.Forms.TextBox();
			this.lblCustomRange6 = new System.Windows.Forms.Label();
			this.txtCREnd5 = new System.Windows.Forms.TextBox();
			this.txtCRStart5 = new System.Windows.Forms.TextBox();
			this.lblCustomRange5 = new System.Windows.Forms.Label();
			this.txtCREnd4 = new System.Windows.Forms.TextBox();
			this.txtCRStart4 = new System.Windows.Forms.TextBox();
			this.lblCustomRange4 = new System.Windows.Forms.Label();
			this.txtCREnd3 = new System.Windows.Forms.TextBox();
			this.txtCRStart3 = new System.Windows.Forms.TextBox();
			this.lblCustomRange3 = new System.Windows.Forms.Label();
			this.txtCREnd2 = new System.Windows.Forms.TextBox();
			this.txtCRStart2 = new System.Windows.Forms.TextBox();
			this.lblCustomRange2 = new System.Windows.Forms.Label();
			this.txtCREnd1 = new System.Windows.Forms.TextBox();
			this.txtCRStart1 = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblCustomRange1 = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.lblDefineAAPCTitle1.Location = new System.Drawing.Point(8, 16);
			this.lblDefineAAPCTitle1.Name = "lblDefineAAPCTitle1";
			this.lblDefineAAPCTitle1.Size = new System.Drawing.Size(323, 26);
			this.lblDefineAAPCTitle1.TabIndex = 0;
			this.lblDefineAAPCTitle1.Text = "The Average Annual Percent Change can be calculated across any range of consecutive observations.";
			this.lblDefineAAPCsTitle2.AutoSize = true;
			this.lblDefineAAPCsTitle2.Location = new System.Drawing.Point(8, 110);
			this.lblDefineAAPCsTitle2.Name = "lblDefineAAPCsTitle2";
			this.lblDefineAAPCsTitle2.Size = new System.Drawing.Size(270, 13);
			this.lblDefineAAPCsTitle2.TabIndex = 2;
			this.lblDefineAAPCsTitle2.Text = "Display the Average Annual Percent Change across:";
			this.chkFullRange.AutoSize = true;
			this.chkFullRange.Location = new System.Drawing.Point(13, 137);
			this.chkFullRange.Name = "chkFullRange";
			this.chkFullRange.Size = new System.Drawing.Size(89, 17);
			this.chkFullRange.TabIndex = 3;
			this.chkFullRange.Text = "Entire range";
			this.chkFullRange.UseVisualStyleBackColor = true;
			this.chkFullRange.CheckedChanged += new System.EventHandler(this.chkFullRange_CheckedChanged);
			this.chkEndRanges1.AutoSize = true;
			this.chkEndRanges1.Location = new System.Drawing.Point(13, 162);
			this.chkEndRanges1.Name = "chkEndRanges1";
			this.chkEndRanges1.Size = new System.Drawing.Size(46, 17);
			this.chkEndRanges1.TabIndex = 6;
			this.chkEndRanges1.Text = "Last";
			this.chkEndRanges1.UseVisualStyleBackColor = true;
			this.chkEndRanges1.CheckedChanged += new System.EventHandler(this.chkEndRanges1_CheckedChanged);
			this.chkEndRanges2.AutoSize = true;
			this.chkEndRanges2.Location = new System.Drawing.Point(13, 187);
			this.chkEndRanges2.Name = "chkEndRanges2";
			this.chkEndRanges2.Size = new System.Drawing.Size(46, 17);
			this.chkEndRanges2.TabIndex = 11;
			this.chkEndRanges2.Text = "Last";
			this.chkEndRanges2.UseVisualStyleBackColor = true;
			this.chkEndRanges2.CheckedChanged += new System.EventHandler(this.chkEndRanges2_CheckedChanged);
			this.cmbEndRanges1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEndRanges1.FormattingEnabled = true;
			this.cmbEndRanges1.Location = new System.Drawing.Point(76, 158);
			this.cmbEndRanges1.Name = "cmbEndRanges1";
			this.cmbEndRanges1.Size = new System.Drawing.Size(49, 21);
			this.cmbEndRanges1.TabIndex = 7;
			this.cmbEndRanges1.SelectedIndexChanged += new System.EventHandler(this.cmbEndRanges1_SelectedIndexChanged);
			this.cmbEndRanges2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEndRanges2.FormattingEnabled = true;
			this.cmbEndRanges2.Location = new System.Drawing.Point(76, 185);
			this.cmbEndRanges2.Name = "cmbEndRanges2";
			this.cmbEndRanges2.Size = new System.Drawing.Size(49, 21);
			this.cmbEndRanges2.TabIndex = 12;
			this.cmbEndRanges2.SelectedIndexChanged += new System.EventHandler(this.cmbEndRanges2_SelectedIndexChanged);
			this.txtEntireRangeLowerBound.Location = new System.Drawing.Point(155, 131);
			this.txtEntireRangeLowerBound.Name = "txtEntireRangeLowerBound";
			this.txtEntireRangeLowerBound.ReadOnly = true;
			this.txtEntireRangeLowerBound.Size = new System.Drawing.Size(73, 22);
			this.txtEntireRangeLowerBound.TabIndex = 4;
			this.txtEntireRangeLowerBound.TextChanged += new System.EventHandler(this.Something_TextChanged);
			this.txtEndRanges2Lower.Location = new System.Drawing.Point(155, 185);
			this.txtEndRanges2Lower.Name = "txtEndRanges2Lower";
			this.txtEndRanges2Lower.ReadOnly = true;
			this.txtEndRanges2Lower.Size = new System.Drawing.Size(73, 22);
			this.txtEndRanges2Lower.TabIndex = 14;
			this.txtEndRanges2Lower.TextChanged += new System.EventHandler(this.Something_TextChanged);
			this.txtEndRanges1Lower.Location = new System.Drawing.Point(155, 158);
			this.txtEndRanges1Lower.Name = "txtEndRanges1Lower";
			this.txtEndRanges1Lower.ReadOnly = true;
			this.txtEndRanges1Lower.Size = new System.Drawing.Size(73, 22);
			this.txtEndRanges1Lower.TabIndex = 9;
			this.txtEndRanges1Lower.TextChanged += new System.EventHandler(this.Something_TextChanged);
			this.txtEntireRangeUpperBound.Location = new System.Drawing.Point(243, 131);
			this.txtEntireRangeUpperBound.Name = "txtEntireRangeUpperBound";
			this.txtEntireRangeUpperBound.ReadOnly = true;
			this.txtEntireRangeUpperBound.Size = new System.Drawing.Size(73, 22);
			this.txtEntireRangeUpperBound.TabIndex = 5;
			this.txtEntireRangeUpperBound.TextChanged += new System.EventHandler(this.Something_TextChanged);
			this.txtEndRanges1Upper.Location = new System.Drawing.Point(243, 158);
			this.txtEndRanges1Upper.Name = "txtEndRanges1Upper";
			this.txtEndRanges1Upper.ReadOnly = true;
			this.txtEndRanges1Upper.Size = new System.Drawing.Size(73, 22);
			this.txtEndRanges1Upper.TabIndex = 10;
			this.txtEndRanges1Upper.TextChanged += new System.EventHandler(this.Something_TextChanged);
			this.txtEndRanges2Upper.Location = new System.Drawing.Point(243, 185);
			this.txtEndRanges2Upper.Name = "txtEndRanges2Upper";
			this.txtEndRanges2Upper.ReadOnly = true;
			this.txtEndRanges2Upper.Size = new System.Drawing.Size(73, 22);
			this.txtEndRanges2Upper.TabIndex = 15;
			this.txtEndRanges2Upper.TextChanged += new System.EventHandler(this.Something_TextChanged);
			this.btnLoadDefaults.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnLoadDefaults.Location = new System.Drawing.Point(11, 452);
			this.btnLoadDefaults.Name = "btnLoadDefaults";
			this.btnLoadDefaults.Size = new System.Drawing.Size(102, 24);
			this.btnLoadDefaults.TabIndex = 25;
			this.btnLoadDefaults.Text = "&Load Defaults";
			this.btnLoadDefaults.UseVisualStyleBackColor = true;
			this.btnLoadDefaults.Click += new System.EventHandler(this.btnLoadDefaults_Click);
			this.btnSetDefaults.Enabled = false;
			this.btnSetDefaults.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnSetDefaults.Location = new System.Drawing.Point(119, 452);
			this.btnSetDefaults.Name = "btnSetDefaults";
			this.btnSetDefaults.Size = new System.Drawing.Size(102, 24);
			this.btnSetDefaults.TabIndex = 26;
			this.btnSetDefaults.Text = "&Set As Default";
			this.btnSetDefaults.UseVisualStyleBackColor = true;
			this.btnSetDefaults.Click += new System.EventHandler(this.btnSetDefaults_Click);
			this.btnOK.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnOK.Location = new System.Drawing.Point(11, 492);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(102, 24);
			this.btnOK.TabIndex = 27;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnCancel.Location = new System.Drawing.Point(119, 492);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(102, 24);
			this.btnCancel.TabIndex = 28;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnHelp.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnHelp.Location = new System.Drawing.Point(237, 492);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(102, 24);
			this.btnHelp.TabIndex = 29;
			this.btnHelp.Text = "&Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			this.lblCantDefine.Location = new System.Drawing.Point(8, 66);
			this.lblCantDefine.Name = "lblCantDefine";
			this.lblCantDefine.Size = new System.Drawing.Size(351, 27);
			this.lblCantDefine.TabIndex = 1;
			this.lblCantDefine.Text = "You cannot redefine the AAPC ranges when using the Empirical Quantile method for calculating Confidence Intervals.";
			this.lblCantDefine.Visible = false;
			this.btnCDel6.FlatAppearance.BorderSize = 0;
			this.btnCDel6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCDel6.Image = (System.Drawing.Image)resources.GetObject("btnCDel6.Image");
			this.btnCDel6.Location = new System.Drawing.Point(323, 384);
			this.btnCDel6.Name = "btnCDel6";
			this.btnCDel6.Size = new System.Drawing.Size(16, 17);
			this.btnCDel6.TabIndex = 512;
			this.btnCDel6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCDel6.UseVisualStyleBackColor = true;
			this.btnCDel6.Visible = false;
			this.btnCDel6.Click += new System.EventHandler(this.btnCDel6_Click);
			this.btnCDel7.FlatAppearance.BorderSize = 0;
			this.btnCDel7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCDel7.Image = (System.Drawing.Image)resources.GetObject("btnCDel7.Image");
			this.btnCDel7.Location = new System.Drawing.Point(323, 411);
			this.btnCDel7.Name = "btnCDel7";
			this.btnCDel7.Size = new System.Drawing.Size(16, 17);
			this.btnCDel7.TabIndex = 515;
			this.btnCDel7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCDel7.UseVisualStyleBackColor = true;
			this.btnCDel7.Visible = false;
			this.btnCDel7.Click += new System.EventHandler(this.btnCDel7_Click);
			this.btnCDel5.FlatAppearance.BorderSize = 0;
			this.btnCDel5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCDel5.Image = (System.Drawing.Image)resources.GetObject("btnCDel5.Image");
			this.btnCDel5.Location = new System.Drawing.Point(323, 357);
			this.btnCDel5.Name = "btnCDel5";
			this.btnCDel5.Size = new System.Drawing.Size(16, 17);
			this.btnCDel5.TabIndex = 508;
			this.btnCDel5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCDel5.UseVisualStyleBackColor = true;
			this.btnCDel5.Visible = false;
			this.btnCDel5.Click += new System.EventHandler(this.btnCDel5_Click);
			this.btnCDel4.FlatAppearance.BorderSize = 0;
			this.btnCDel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCDel4.Image = (System.Drawing.Image)resources.GetObject("btnCDel4.Image");
			this.btnCDel4.Location = new System.Drawing.Point(323, 330);
			this.btnCDel4.Name = "btnCDel4";
			this.btnCDel4.Size = new System.Drawing.Size(16, 17);
			this.btnCDel4.TabIndex = 504;
			this.btnCDel4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCDel4.UseVisualStyleBackColor = true;
			this.btnCDel4.Visible = false;
			this.btnCDel4.Click += new System.EventHandler(this.btnCDel4_Click);
			this.btnCDel3.FlatAppearance.BorderSize = 0;
			this.btnCDel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCDel3.Image = (System.Drawing.Image)resources.GetObject("btnCDel3.Image");
			this.btnCDel3.Location = new System.Drawing.Point(323, 303);
			this.btnCDel3.Name = "btnCDel3";
			this.btnCDel3.Size = new System.Drawing.Size(16, 17);
			this.btnCDel3.TabIndex = 499;
			this.btnCDel3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCDel3.UseVisualStyleBackColor = true;
			this.btnCDel3.Visible = false;
			this.btnCDel3.Click += new System.EventHandler(this.btnCDel3_Click);
			this.btnCDel2.FlatAppearance.BorderSize = 0;
			this.btnCDel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCDel2.Image = (System.Drawing.Image)resources.GetObject("btnCDel2.Image");
			this.btnCDel2.Location = new System.Drawing.Point(323, 276);
			this.btnCDel2.Name = "btnCDel2";
			this.btnCDel2.Size = new System.Drawing.Size(16, 17);
			this.btnCDel2.TabIndex = 496;
			this.btnCDel2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCDel2.UseVisualStyleBackColor = true;
			this.btnCDel2.Visible = false;
			this.btnCDel2.Click += new System.EventHandler(this.btnCDel2_Click);
			this.btnCDel1.FlatAppearance.BorderSize = 0;
			this.btnCDel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCDel1.Image = (System.Drawing.Image)resources.GetObject("btnCDel1.Image");
			this.btnCDel1.Location = new System.Drawing.Point(323, 249);
			this.btnCDel1.Name = "btnCDel1";
			this.btnCDel1.Size = new System.Drawing.Size(16, 17);
			this.btnCDel1.TabIndex = 492;
			this.btnCDel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCDel1.UseVisualStyleBackColor = true;
			this.btnCDel1.Visible = false;
			this.btnCDel1.Click += new System.EventHandler(this.btnCDel1_Click);
			this.btnAddCustomAAPCRange.FlatAppearance.BorderSize = 0;
			this.btnAddCustomAAPCRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddCustomAAPCRange.Location = new System.Drawing.Point(15, 245);
			this.btnAddCustomAAPCRange.Name = "btnAddCustomAAPCRange";
			this.btnAddCustomAAPCRange.Size = new System.Drawing.Size(93, 26);
			this.btnAddCustomAAPCRange.TabIndex = 488;
			this.btnAddCustomAAPCRange.Text = "+ Add Range";
			this.btnAddCustomAAPCRange.UseVisualStyleBackColor = true;
			this.btnAddCustomAAPCRange.Click += new System.EventHandler(this.btnAddCustomAAPCRange_Click);
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(12, 230);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(87, 13);
			this.label15.TabIndex = 516;
			this.label15.Text = "Custom Ranges";
			this.txtCREnd7.Location = new System.Drawing.Point(243, 408);
			this.txtCREnd7.Name = "txtCREnd7";
			this.txtCREnd7.Size = new System.Drawing.Size(73, 22);
			this.txtCREnd7.TabIndex = 514;
			this.txtCREnd7.Visible = false;
			this.txtCRStart7.Location = new System.Drawing.Point(155, 408);
			this.txtCRStart7.Name = "txtCRStart7";
			this.txtCRStart7.Size = new System.Drawing.Size(73, 22);
			this.txtCRStart7.TabIndex = 513;
			this.txtCRStart7.Visible = false;
			this.lblCustomRange7.AutoSize = true;
			this.lblCustomRange7.Location = new System.Drawing.Point(11, 413);
			this.lblCustomRange7.Name = "lblCustomRange7";
			this.lblCustomRange7.Size = new System.Drawing.Size(91, 13);
			this.lblCustomRange7.TabIndex = 511;
			this.lblCustomRange7.Text = "Custom Range 7";
			this.lblCustomRange7.Visible = false;
			this.txtCREnd6.Location = new System.Drawing.Point(243, 381);
			this.txtCREnd6.Name = "txtCREnd6";
			this.txtCREnd6.Size = new System.Drawing.Size(73, 22);
			this.txtCREnd6.TabIndex = 510;
			this.txtCREnd6.Visible = false;
			this.txtCRStart6.Location = new System.Drawing.Point(155, 381);
			this.txtCRStart6.Name = "txtCRStart6";
			this.txtCRStart6.Size = new System.Drawing.Size(73, 22);
			this.txtCRStart6.TabIndex = 509;
			this.txtCRStart6.Visible = false;
			this.lblCustomRange6.AutoSize = true;
			this.lblCustomRange6.Location = new System.Drawing.Point(11, 386);
			this.lblCustomRange6.Name = "lblCustomRange6";
			this.lblCustomRange6.Size = new System.Drawing.Size(91, 13);
			this.lblCustomRange6.TabIndex = 507;
			this.lblCustomRange6.Text = "Custom Range 6";
			this.lblCustomRange6.Visible = false;
			this.txtCREnd5.Location = new System.Drawing.Point(243, 354);
			this.txtCREnd5.Name = "txtCREnd5";
			this.txtCREnd5.Size = new System.Drawing.Size(73, 22);
			this.txtCREnd5.TabIndex = 506;
			this.txtCREnd5.Visible = false;
			this.txtCRStart5.Location = new System.Drawing.Point(155, 354);
			this.txtCRStart5.Name = "txtCRStart5";
			this.txtCRStart5.Size = new System.Drawing.Size(73, 22);
			this.txtCRStart5.TabIndex = 505;
			this.txtCRStart5.Visible = false;
			this.lblCustomRange5.AutoSize = true;
			this.lblCustomRange5.Location = new System.Drawing.Point(11, 359);
			this.lblCustomRange5.Name = "lblCustomRange5";
			this.lblCustomRange5.Size = new System.Drawing.Size(91, 13);
			this.lblCustomRange5.TabIndex = 503;
			this.lblCustomRange5.Text = "Custom Range 5";
			this.lblCustomRange5.Visible = false;
			this.txtCREnd4.Location = new System.Drawing.Point(243, 327);
			this.txtCREnd4.Name = "txtCREnd4";
			this.txtCREnd4.Size = new System.Drawing.Size(73, 22);
			this.txtCREnd4.TabIndex = 502;
			this.txtCREnd4.Visible = false;
			this.txtCRStart4.Location = new System.Drawing.Point(155, 327);
			this.txtCRStart4.Name = "txtCRStart4";
			this.txtCRStart4.Size = new System.Drawing.Size(73, 22);
			this.txtCRStart4.TabIndex = 501;
			this.txtCRStart4.Visible = false;
			this.lblCustomRange4.AutoSize = true;
			this.lblCustomRange4.Location = new System.Drawing.Point(11, 332);
			this.lblCustomRange4.Name = "lblCustomRange4";
			this.lblCustomRange4.Size = new System.Drawing.Size(91, 13);
			this.lblCustomRange4.TabIndex = 500;
			this.lblCustomRange4.Text = "Custom Range 4";
			this.lblCustomRange4.Visible = false;
			this.txtCREnd3.Location = new System.Drawing.Point(243, 300);
			this.txtCREnd3.Name = "txtCREnd3";
			this.txtCREnd3.Size = new System.Drawing.Size(73, 22);
			this.txtCREnd3.TabIndex = 498;
			this.txtCREnd3.Visible = false;
			this.txtCRStart3.Location = new System.Drawing.Point(155, 300);
			this.txtCRStart3.Name = "txtCRStart3";
			this.txtCRStart3.Size = new System.Drawing.Size(73, 22);
			this.txtCRStart3.TabIndex = 497;
			this.txtCRStart3.Visible = false;
			this.lblCustomRange3.AutoSize = true;
			this.lblCustomRange3.Location = new System.Drawing.Point(11, 305);
			this.lblCustomRange3.Name = "lblCustomRange3";
			this.lblCustomRange3.Size = new System.Drawing.Size(91, 13);
			this.lblCustomRange3.TabIndex = 495;
			this.lblCustomRange3.Text = "Custom Range 3";
			this.lblCustomRange3.Visible = false;
			this.txtCREnd2.Location = new System.Drawing.Point(243, 273);
			this.txtCREnd2.Name = "txtCREnd2";
			this.txtCREnd2.Size = new System.Drawing.Size(73, 22);
			this.txtCREnd2.TabIndex = 494;
			this.txtCREnd2.Visible = false;
			this.txtCRStart2.Location = new System.Drawing.Point(155, 273);
			this.txtCRStart2.Name = "txtCRStart2";
			this.txtCRStart2.Size = new System.Drawing.Size(73, 22);
			this.txtCRStart2.TabIndex = 493;
			this.txtCRStart2.Visible = false;
			this.lblCustomRange2.AutoSize = true;
			this.lblCustomRange2.Location = new System.Drawing.Point(11, 278);
			this.lblCustomRange2.Name = "lblCustomRange2";
			this.lblCustomRange2.Size = new System.Drawing.Size(91, 13);
			this.lblCustomRange2.TabIndex = 491;
			this.lblCustomRange2.Text = "Custom Range 2";
			this.lblCustomRange2.Visible = false;
			this.txtCREnd1.Location = new System.Drawing.Point(243, 246);
			this.txtCREnd1.Name = "txtCREnd1";
			this.txtCREnd1.Size = new System.Drawing.Size(73, 22);
			this.txtCREnd1.TabIndex = 490;
			this.txtCREnd1.Visible = false;
			this.txtCRStart1.Location = new System.Drawing.Point(155, 246);
			this.txtCRStart1.Name = "txtCRStart1";
			this.txtCRStart1.Size = new System.Drawing.Size(73, 22);
			this.txtCRStart1.TabIndex = 489;
			this.txtCRStart1.TabStop = false;
			this.txtCRStart1.Visible = false;
			this.panel2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(2, 219);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(345, 2);
			this.panel2.TabIndex = 517;
			this.lblCustomRange1.AutoSize = true;
			this.lblCustomRange1.Location = new System.Drawing.Point(11, 251);
			this.lblCustomRange1.Name = "lblCustomRange1";
			this.lblCustomRange1.Size = new System.Drawing.Size(91, 13);
			this.lblCustomRange1.TabIndex = 518;
			this.lblCustomRange1.Text = "Custom Range 1";
			this.lblCustomRange1.Visible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(351, 525);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.btnCDel6);
			base.Controls.Add(this.btnCDel7);
			base.Controls.Add(this.btnCDel5);
			base.Controls.Add(this.btnCDel4);
			base.Controls.Add(this.btnCDel3);
			base.Controls.Add(this.btnCDel2);
			base.Controls.Add(this.btnCDel1);
			base.Controls.Add(this.btnAddCustomAAPCRange);
			base.Controls.Add(this.label15);
			base.Controls.Add(this.txtCREnd7);
			base.Controls.Add(this.txtCRStart7);
			base.Controls.Add(this.lblCustomRange7);
			base.Controls.Add(this.txtCREnd6);
			base.Controls.Add(this.txtCRStart6);
			base.Controls.Add(this.lblCustomRange6);
			base.Controls.Add(this.txtCREnd5);
			base.Controls.Add(this.txtCRStart5);
			base.Controls.Add(this.lblCustomRange5);
			base.Controls.Add(this.txtCREnd4);
			base.Controls.Add(this.txtCRStart4);
			base.Controls.Add(this.lblCustomRange4);
			base.Controls.Add(this.txtCREnd3);
			base.Controls.Add(this.txtCRStart3);
			base.Controls.Add(this.lblCustomRange3);
			base.Controls.Add(this.txtCREnd2);
			base.Controls.Add(this.txtCRStart2);
			base.Controls.Add(this.lblCustomRange2);
			base.Controls.Add(this.txtCREnd1);
			base.Controls.Add(this.txtCRStart1);
			base.Controls.Add(this.lblCantDefine);
			base.Controls.Add(this.btnHelp);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnSetDefaults);
			base.Controls.Add(this.btnLoadDefaults);
			base.Controls.Add(this.txtEndRanges2Upper);
			base.Controls.Add(this.txtEndRanges1Upper);
			base.Controls.Add(this.txtEntireRangeUpperBound);
			base.Controls.Add(this.txtEndRanges1Lower);
			base.Controls.Add(this.txtEndRanges2Lower);
			base.Controls.Add(this.txtEntireRangeLowerBound);
			base.Controls.Add(this.cmbEndRanges2);
			base.Controls.Add(this.cmbEndRanges1);
			base.Controls.Add(this.chkEndRanges2);
			base.Controls.Add(this.chkEndRanges1);
			base.Controls.Add(this.chkFullRange);
			base.Controls.Add(this.lblDefineAAPCsTitle2);
			base.Controls.Add(this.lblDefineAAPCTitle1);
			base.Controls.Add(this.lblCustomRange1);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "dlgDefineAAPCs";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Specify AAPC Ranges";
			base.ResumeLayout(false);
			base.PerformLayout();
		}


		/// <summary>
		/// Runs when the check state changes, whether the user clicks or the constructor or Load
		/// Defaults sets it.
		/// </summary>
		private void chkEndRanges1_CheckedChanged(object sender, EventArgs e)
		{
			this.cmbEndRanges1.Enabled = this.chkEndRanges1.Checked;
			this.EnableDefaultButtons();
		}


		private void chkEndRanges2_CheckedChanged(object sender, EventArgs e)
		{
			this.cmbEndRanges2.Enabled = this.chkEndRanges2.Checked;
			this.EnableDefaultButtons();
		}


		/// <summary>
		/// The two entire-range bound boxes are enabled together with the check box; their values
		/// are fixed at construction.
		/// </summary>
		private void chkFullRange_CheckedChanged(object sender, EventArgs e)
		{
			this.txtEntireRangeLowerBound.Enabled = this.chkFullRange.Checked;
			this.txtEntireRangeUpperBound.Enabled = this.chkFullRange.Checked;
			this.EnableDefaultButtons();
		}


		/// <summary>
		/// Also runs when SelectEndRange sets an index during construction or Load Defaults, not
		/// only on user choice.
		/// </summary>
		private unsafe void cmbEndRanges1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The upper bound index is DoubleVecCount(...) - 1, the same expression the constructor uses for
			// the last x value. The lower index is that minus (SelectedIndex + 1). For example, if
			// DoubleVecCount gives 20, the upper index is 19 and the first combo entry (index 0) gives 18.
			// All of this is unsigned arithmetic.
			this.txtEndRanges1Lower.Text = (*Module1.DoubleVecAt(this.gvdXAxisValues, Module1.DoubleVecCount(&this.gvdXAxisValues->_Vec) - 1U - (uint)(checked(this.cmbEndRanges1.SelectedIndex + 1)))).ToString();
			this.txtEndRanges1Upper.Text = (*Module1.DoubleVecAt(this.gvdXAxisValues, Module1.DoubleVecCount(&this.gvdXAxisValues->_Vec) - 1U)).ToString();
			this.EnableDefaultButtons();
		}


		private unsafe void cmbEndRanges2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The second "Last" span uses the same index rule as the first: the upper index is
			// DoubleVecCount(...) - 1 and the lower one is (SelectedIndex + 1) below it.
			this.txtEndRanges2Lower.Text = (*Module1.DoubleVecAt(this.gvdXAxisValues, Module1.DoubleVecCount(&this.gvdXAxisValues->_Vec) - 1U - (uint)(checked(this.cmbEndRanges2.SelectedIndex + 1)))).ToString();
			this.txtEndRanges2Upper.Text = (*Module1.DoubleVecAt(this.gvdXAxisValues, Module1.DoubleVecCount(&this.gvdXAxisValues->_Vec) - 1U)).ToString();
			this.EnableDefaultButtons();
		}

		/// <summary>
		/// All validation and writing back happen in OnOKClick.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.OnOKClick();
		}


		private void btnLoadDefaults_Click(object sender, EventArgs e)
		{
			// Both buttons are disabled after loading, since the shown state now matches the
			// defaults.
			this.OnLoadDefaultsClick();
			// These disables must come after the call, because the Checked and SelectedIndex
			// changes inside it run handlers that enable both buttons.
			this.btnSetDefaults.Enabled = false;
			this.btnLoadDefaults.Enabled = false;
			GC.KeepAlive(this);
		}


		private void btnSetDefaults_Click(object sender, EventArgs e)
		{
			// Both buttons are disabled after saving, for the same reason as after loading.
			this.OnSetAsDefaultClick();
			this.btnSetDefaults.Enabled = false;
			this.btnLoadDefaults.Enabled = false;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Help stays enabled even when the dialog is locked.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
			this.OnHelpClick();
		}

		private void rdoOldMethod_CheckedChanged(object sender, EventArgs e)
		{
		}


		private void cmbOthRange1Lower_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


		private void cmbOthRange1Upper_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


		private void cmbOthRange2Lower_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


		private void cmbOthRange2Upper_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


		private void cmbOthRange3Lower_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


		private void cmbOthRange3Upper_SelectedIndexChanged(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Every read-only bound box shares this handler, so filling a bound from a combo also
		/// re-enables the default buttons.
		/// </summary>
		private void Something_TextChanged(object sender, EventArgs e)
		{
			// Fires on any Text assignment, including those made in code.
			this.EnableDefaultButtons();
		}


		/// <summary>
		/// AddCustomRangeControl disables this button once the seventh row is shown.
		/// </summary>
		private void btnAddCustomAAPCRange_Click(object sender, EventArgs e)
		{
			this.AddCustomRangeControl();
		}


		/// <summary>
		/// The delete handlers pass the 1-based row number, not the list index.
		/// </summary>
		private void btnCDel1_Click(object sender, EventArgs e)
		{
			// DeleteAAPCRangeControl turns the row number into index row - 1, so row 1 removes
			// list entry 0.
			this.DeleteAAPCRangeControl(1);
		}


		private void btnCDel2_Click(object sender, EventArgs e)
		{
			this.DeleteAAPCRangeControl(2);
		}


		private void btnCDel3_Click(object sender, EventArgs e)
		{
			this.DeleteAAPCRangeControl(3);
		}


		private void btnCDel4_Click(object sender, EventArgs e)
		{
			this.DeleteAAPCRangeControl(4);
		}


		private void btnCDel5_Click(object sender, EventArgs e)
		{
			this.DeleteAAPCRangeControl(5);
		}


		private void btnCDel6_Click(object sender, EventArgs e)
		{
			this.DeleteAAPCRangeControl(6);
		}


		private void btnCDel7_Click(object sender, EventArgs e)
		{
			this.DeleteAAPCRangeControl(7);
		}


		/// <summary>
		/// With A_0 true, the components are released first. The finally block still disposes the
		/// base form if that throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// When A_0 is false, only the base form runs its dispose, and the components container
			// is left alone.
			if (A_0)
			{
				try
				{
					this.DisposeComponents();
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
	}
}
