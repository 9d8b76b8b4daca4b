using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace joinpoint_MS
{
	/// <summary>
	/// Toolbar for an open output, embedded in a host window. The output form is looked up on the
	/// host at each click, because the host creates this bar before it has an output form.
	/// </summary>
	public class frmOutputMenu : Form
	{
		public frmOutputMenu(global::joinpoint_MS.frmOutput theOutputForm, global::joinpoint_MS.frmMain mainform, Label lblTitle, global::joinpoint_MS.frmStart startForm)
		{
			bool bOk = false;
			try
			{
				this.InitializeComponent();
				// Child control, not a window; it stays hidden until the host shows it.
				base.TopLevel = false;
				base.Visible = false;
				this.gOutputForm = theOutputForm;
				this.glblTitle = lblTitle;
				this.gMainForm = mainform;
				this.gStart = startForm;
				bOk = true;
			}
			finally
			{
				// A throw before bOk is set disposes the half-built form.
				if (!bOk)
				{
					base.Dispose(true);
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// One flat 48-pixel button, text only (the bar has no image resources), on a tab bar's
		/// panel. The View bar uses it too.
		/// </summary>
		internal static Button AddMenuButton(Panel pnlMenu, string sText, int iLeft, int iWidth, EventHandler onClick)
		{
			Button btn = new Button();
			btn.FlatAppearance.BorderSize = 0;
			btn.FlatStyle = FlatStyle.Flat;
			btn.Font = new Font("Segoe UI", 8.25f);
			btn.Location = new Point(iLeft, 0);
			btn.Margin = new Padding(0);
			btn.Name = "btn" + sText.Replace(" ", "").Replace("&", "");
			btn.Size = new Size(iWidth, 48);
			btn.Text = sText;
			btn.TextAlign = ContentAlignment.MiddleCenter;
			btn.UseVisualStyleBackColor = false;
			btn.Click += onClick;
			pnlMenu.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			this.pnlOutputMenu = new Panel();
			this.pnlOutputMenu.SuspendLayout();
			base.SuspendLayout();
			this.pnlOutputMenu.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlOutputMenu.BackColor = SystemColors.Window;
			this.pnlOutputMenu.BorderStyle = BorderStyle.FixedSingle;
			this.pnlOutputMenu.Location = new Point(0, 0);
			this.pnlOutputMenu.Name = "pnlOutputMenu";
			this.pnlOutputMenu.Size = new Size(945, 49);
			this.pnlOutputMenu.TabStop = true;
			this.btnNew = AddMenuButton(this.pnlOutputMenu, "New", 0, 68, this.btnOutputNew_Click);
			this.btnOpen = AddMenuButton(this.pnlOutputMenu, "Open", 68, 68, this.btnOutputOpen_Click);
			this.btnSave = AddMenuButton(this.pnlOutputMenu, "Save", 136, 68, this.btnOutputSave_Click);
			this.btnSaveAs = AddMenuButton(this.pnlOutputMenu, "Save As", 204, 68, this.btnOutputSaveAs_Click);
			this.btnClose = AddMenuButton(this.pnlOutputMenu, "Close", 272, 68, this.btnOutputClose_Click);
			this.btnSaveAndClose = AddMenuButton(this.pnlOutputMenu, "Save && Close", 340, 84, this.btnOutputSaveAndClose_Click);
			this.btnPrint = AddMenuButton(this.pnlOutputMenu, "Print", 424, 68, this.btnOutputPrint_Click);
			this.btnExport = AddMenuButton(this.pnlOutputMenu, "Export", 492, 68, this.btnOutputExport_Click);
			this.btnOptions = AddMenuButton(this.pnlOutputMenu, "Options", 560, 68, this.btnOutputOptions_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(945, 49);
			base.Controls.Add(this.pnlOutputMenu);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "frmOutputMenu";
			this.pnlOutputMenu.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The output shown by the host window, or the one given at construction.
		/// </summary>
		private frmOutput GetOutputForm()
		{
			frmOutput output = this.gStart.GetFrmOutput();
			if (output == null)
			{
				output = this.gOutputForm;
			}
			return output;
		}

		private void btnOutputNew_Click(object sender, EventArgs e)
		{
			Point start = new Point(this.gStart.Left, this.gStart.Top);
			this.gMainForm.OnNewSessionClickFromStart(this.glblTitle, start);
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputOpen_Click(object sender, EventArgs e)
		{
			Point start = new Point(this.gStart.Left, this.gStart.Top);
			this.gMainForm.OnOpenFileClick(this.glblTitle, start);
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputSave_Click(object sender, EventArgs e)
		{
			// The title changes only after a successful save.
			if (this.GetOutputForm() != null && this.GetOutputForm().Save())
			{
				this.gStart.SetTitle(this.gMainForm.GetOpenFileTitle(this.gStart.GetOpenFileIndex()));
			}
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputSaveAs_Click(object sender, EventArgs e)
		{
			if (this.GetOutputForm() != null && this.GetOutputForm().SaveAs())
			{
				this.gStart.SetTitle(this.gMainForm.GetOpenFileTitle(this.gStart.GetOpenFileIndex()));
			}
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputClose_Click(object sender, EventArgs e)
		{
			this.gStart.CloseStartForm();
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputSaveAndClose_Click(object sender, EventArgs e)
		{
			// A failed save leaves the output open.
			if (this.GetOutputForm() != null && this.GetOutputForm().Save())
			{
				this.gStart.CloseStartForm();
			}
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputPrint_Click(object sender, EventArgs e)
		{
			if (this.GetOutputForm() != null)
			{
				this.GetOutputForm().PrintOutput();
			}
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputExport_Click(object sender, EventArgs e)
		{
			if (this.GetOutputForm() != null)
			{
				this.GetOutputForm().OnExportClick();
			}
			this.pnlOutputMenu.Focus();
		}

		private void btnOutputOptions_Click(object sender, EventArgs e)
		{
			if (this.GetOutputForm() != null)
			{
				this.GetOutputForm().OnDisplayOptionsClick();
			}
			this.pnlOutputMenu.Focus();
		}

		public frmOutput gOutputForm;

		public frmMain gMainForm;

		private Button btnNew;

		private Button btnOpen;

		private Button btnSave;

		private Button btnSaveAs;

		private Button btnClose;

		private Button btnSaveAndClose;

		private Button btnPrint;

		private Button btnExport;

		private Button btnOptions;

		private global::joinpoint_MS.frmStart gStart;

		private Panel pnlOutputMenu;

		private Container components = null;

		private Label glblTitle;
	}
}
