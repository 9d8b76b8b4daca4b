/*
 * A borderless, non-top-level form holding a strip of New, Open and Options buttons that pass each
 * click to the main form. The constructor keeps references to the main form, the start form and
 * the title label, which the handlers use. New and Open read the start form's position and type,
 * then may close the start form. Every handler ends by putting focus back on the button panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace joinpoint_MS
{
	public partial class frmStartMenu : Form
	{
		
		/// <summary>
		/// Same embedding rules as the session bar: not top-level, hidden, and disposed if
		/// construction throws.
		/// </summary>
		public frmStartMenu(global::joinpoint_MS.frmMain formMain, Panel pnlFile, double dFontFactor, Label lblMainTitle, global::joinpoint_MS.frmStart startForm)
		{
			// Set true only after every field is assigned, so an exception earlier leaves it false
			// and the finally disposes the half-built form.
			bool bOk = false;
			try
			{
				this.InitializeComponent();
				base.TopLevel = false;
				base.Visible = false;
				this.gdFontFactor = dFontFactor;
				this.gMainForm = formMain;
				this.gStart = startForm;
				this.gpnlFile = pnlFile;
				this.glblTitle = lblMainTitle;
				bOk = true;
			}
			finally
			{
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
					// Base disposal runs even if releasing components throws.
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}

		
		/// <summary>
		/// The three 68-pixel-wide buttons sit at X 0, 68 and 136, giving New, Open, Options from
		/// left to right, and their TabIndex values 470 to 472 follow that order.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmStartMenu));
			this.pnlSessionMenu = new Panel();
			this.btnNew = new Button();
			this.btnOptions = new Button();
			this.btnOpen = new Button();
			this.dlgOpenFile = new OpenFileDialog();
			this.pnlSessionMenu.SuspendLayout();
			base.SuspendLayout();
			this.pnlSessionMenu.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlSessionMenu.BackColor = SystemColors.Window;
			this.pnlSessionMenu.BorderStyle = BorderStyle.FixedSingle;
			this.pnlSessionMenu.Controls.Add(this.btnNew);
			this.pnlSessionMenu.Controls.Add(this.btnOptions);
			this.pnlSessionMenu.Controls.Add(this.btnOpen);
			this.pnlSessionMenu.Location = new Point(0, 0);
			this.pnlSessionMenu.Name = "pnlSessionMenu";
			this.pnlSessionMenu.Size = new Size(947, 49);
			this.pnlSessionMenu.TabIndex = 465;
			this.pnlSessionMenu.TabStop = true;
			this.btnNew.FlatAppearance.BorderSize = 0;
			this.btnNew.FlatStyle = FlatStyle.Flat;
			this.btnNew.Font = new Font("Segoe UI", 8.25f);
			this.btnNew.Image = (Image)resources.GetObject("btnNew.Image");
			this.btnNew.ImageAlign = ContentAlignment.TopCenter;
			this.btnNew.Location = new Point(0, 0);
			this.btnNew.Margin = new Padding(0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new Size(68, 48);
			this.btnNew.TabIndex = 470;
			this.btnNew.Text = "New";
			this.btnNew.TextAlign = ContentAlignment.BottomCenter;
			this.btnNew.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnNew.UseVisualStyleBackColor = false;
			this.btnNew.Click += new EventHandler(this.btnSessionNew_Click);
			this.btnOptions.FlatAppearance.BorderSize = 0;
			this.btnOptions.FlatStyle = FlatStyle.Flat;
			this.btnOptions.Font = new Font("Segoe UI", 8.25f);
			this.btnOptions.Image = (Image)resources.GetObject("btnOptions.Image");
			this.btnOptions.ImageAlign = ContentAlignment.TopCenter;
			this.btnOptions.Location = new Point(136, 0);
			this.btnOptions.Margin = new Padding(0);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new Size(68, 48);
			this.btnOptions.TabIndex = 472;
			this.btnOptions.Text = "Options";
			this.btnOptions.TextAlign = ContentAlignment.BottomCenter;
			this.btnOptions.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnOptions.UseVisualStyleBackColor = false;
			this.btnOptions.Click += new EventHandler(this.btnStartOptions_Click);
			this.btnOpen.FlatAppearance.BorderSize = 0;
			this.btnOpen.FlatStyle = FlatStyle.Flat;
			this.btnOpen.Font = new Font("Segoe UI", 8.25f);
			this.btnOpen.Image = (Image)resources.GetObject("btnOpen.Image");
			this.btnOpen.ImageAlign = ContentAlignment.TopCenter;
			this.btnOpen.Location = new Point(68, 0);
			this.btnOpen.Margin = new Padding(0);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new Size(68, 48);
			this.btnOpen.TabIndex = 471;
			this.btnOpen.Text = "Open";
			this.btnOpen.TextAlign = ContentAlignment.BottomCenter;
			this.btnOpen.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnOpen.UseVisualStyleBackColor = false;
			this.btnOpen.Click += new EventHandler(this.btnSessionOpen_Click);
			this.dlgOpenFile.FileName = "openFileDialog1";
			this.dlgOpenFile.Multiselect = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(947, 49);
			base.Controls.Add(this.pnlSessionMenu);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "frmStartMenu";
			base.ShowInTaskbar = false;
			this.Text = "frmStartMenu";
			this.pnlSessionMenu.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		
		private void btnSessionNew_Click(object sender, EventArgs e)
		{
			// For example, a start form at (300, 200) passes (300 - LEFT_OFFSET, 200 - TOP_OFFSET)
			// when its type is eStart.
			Point start = new Point(this.gStart.Left, this.gStart.Top);
			// Only a START-type start form shifts the position by the module offsets before it is
			// passed on.
			if (this.gStart.GetStartType() == global::joinpoint_MS.StartType.eStart)
			{
				start.X -= Module1.LEFT_OFFSET;
				start.Y -= Module1.TOP_OFFSET;
			}
			// The start form closes only when the call reports success; otherwise it stays open.
			if (this.gMainForm.OnNewSessionClickFromStart(this.glblTitle, start))
			{
				this.gStart.CloseStartForm();
			}
			this.pnlSessionMenu.Focus();
		}

		
		/// <summary>
		/// Open, as the session bar's Open: the main form lets the user pick the files. Like New,
		/// a START-type start form closes once a file opened.
		/// </summary>
		private void btnSessionOpen_Click(object sender, EventArgs e)
		{
			Point start = new Point(this.gStart.Left, this.gStart.Top);
			// Unlike New, the position is never shifted, and the && means the type is checked only
			// after OpenFileClick returns true.
			if (this.gMainForm.OnOpenFileClick(this.glblTitle, start) && this.gStart.GetStartType() == global::joinpoint_MS.StartType.eStart)
			{
				this.gStart.CloseStartForm();
			}
			this.pnlSessionMenu.Focus();
		}

		/// <summary>
		/// Opens the main form's preferences, not a session's.
		/// </summary>
		private void btnStartOptions_Click(object sender, EventArgs e)
		{
			this.gMainForm.OnPreferencesClick();
			this.pnlSessionMenu.Focus();
		}

		
		private Panel pnlSessionMenu;

		
		private Container components = null;

		private global::joinpoint_MS.frmMain gMainForm;

		private global::joinpoint_MS.frmStart gStart;

		private Panel gpnlFile;

		private Label glblTitle;

		private OpenFileDialog dlgOpenFile;

		private Button btnNew;

		private Button btnOptions;

		private Button btnOpen;

		
		private double gdFontFactor;
	}
}
