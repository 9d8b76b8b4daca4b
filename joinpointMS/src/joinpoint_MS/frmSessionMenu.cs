/*
 * A borderless form, hosted inside another window, that holds one panel of flat icon buttons
 * forming a session toolbar. Each click handler forwards to the session, main or start form passed
 * to the constructor, and most then return focus to the panel. Save and Save & Close act further
 * only when the session form's Save reports success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace joinpoint_MS
{
	public class frmSessionMenu : Form
	{
		
		public frmSessionMenu(double dFontFactor, global::joinpoint_MS.frmSession theSessionForm, global::joinpoint_MS.frmMain mainform, Label lblTitle, global::joinpoint_MS.frmStart startForm)
		{
			// bOk turns true only after every field is assigned, so if any step throws, the
			// finally block disposes the half-built form.
			bool bOk = false;
			try
			{
				this.InitializeComponent();
				// With TopLevel off, the form can be added as a child control of another
				// container; it stays hidden until that host shows it.
				base.TopLevel = false;
				base.Visible = false;
				this.gdFontFactor = dFontFactor;
				this.gSessionForm = theSessionForm;
				this.glblTitle = lblTitle;
				this.gMainForm = mainform;
				this.gStart = startForm;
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
				// base.Dispose sits in finally so the form is still released even if disposing the
				// components throws.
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
		/// Buttons sit on one row at y 0, each starting where the previous ends: New 0, Open 68,
		/// Save 136, Close 204, Save &amp; Close 272, Print 356, Execute 424, Execute Silent 492,
		/// Options 580.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSessionMenu));
			this.pnlSessionMenu = new Panel();
			this.btnOpen = new Button();
			this.btnNew = new Button();
			this.btnOptions = new Button();
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.btnSaveAndClose = new Button();
			this.btnPrint = new Button();
			this.btnExecute = new Button();
			this.btnExecuteSilent = new Button();
			this.pnlSessionMenu.SuspendLayout();
			base.SuspendLayout();
			this.pnlSessionMenu.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlSessionMenu.BackColor = SystemColors.Window;
			this.pnlSessionMenu.BorderStyle = BorderStyle.FixedSingle;
			this.pnlSessionMenu.Controls.Add(this.btnExecuteSilent);
			this.pnlSessionMenu.Controls.Add(this.btnExecute);
			this.pnlSessionMenu.Controls.Add(this.btnPrint);
			this.pnlSessionMenu.Controls.Add(this.btnSaveAndClose);
			this.pnlSessionMenu.Controls.Add(this.btnClose);
			this.pnlSessionMenu.Controls.Add(this.btnSave);
			this.pnlSessionMenu.Controls.Add(this.btnOptions);
			this.pnlSessionMenu.Controls.Add(this.btnNew);
			this.pnlSessionMenu.Controls.Add(this.btnOpen);
			this.pnlSessionMenu.Location = new Point(0, 0);
			this.pnlSessionMenu.Name = "pnlSessionMenu";
			this.pnlSessionMenu.Size = new Size(945, 49);
			this.pnlSessionMenu.TabIndex = 461;
			this.pnlSessionMenu.TabStop = true;
			this.btnOpen.FlatAppearance.BorderSize = 0;
			this.btnOpen.FlatStyle = FlatStyle.Flat;
			this.btnOpen.Font = new Font("Segoe UI", 8.25f);
			this.btnOpen.Image = (Image)resources.GetObject("btnOpen.Image");
			this.btnOpen.ImageAlign = ContentAlignment.TopCenter;
			this.btnOpen.Location = new Point(68, 0);
			this.btnOpen.Margin = new Padding(0);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new Size(68, 48);
			this.btnOpen.TabIndex = 472;
			this.btnOpen.Text = "Open";
			this.btnOpen.TextAlign = ContentAlignment.BottomCenter;
			this.btnOpen.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnOpen.UseVisualStyleBackColor = false;
			this.btnOpen.Click += new EventHandler(this.btnSessionOpen_Click);
			this.btnNew.FlatAppearance.BorderSize = 0;
			this.btnNew.FlatStyle = FlatStyle.Flat;
			this.btnNew.Font = new Font("Segoe UI", 8.25f);
			this.btnNew.Image = (Image)resources.GetObject("btnNew.Image");
			this.btnNew.ImageAlign = ContentAlignment.TopCenter;
			this.btnNew.Location = new Point(0, 0);
			this.btnNew.Margin = new Padding(0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new Size(68, 48);
			this.btnNew.TabIndex = 473;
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
			this.btnOptions.Location = new Point(580, 0);
			this.btnOptions.Margin = new Padding(0);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new Size(68, 48);
			this.btnOptions.TabIndex = 474;
			this.btnOptions.Text = "Options";
			this.btnOptions.TextAlign = ContentAlignment.BottomCenter;
			this.btnOptions.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnOptions.UseVisualStyleBackColor = false;
			this.btnOptions.Click += new EventHandler(this.btnSessionOptions_Click);
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatStyle = FlatStyle.Flat;
			this.btnSave.Font = new Font("Segoe UI", 8.25f);
			this.btnSave.Image = (Image)resources.GetObject("btnSave.Image");
			this.btnSave.ImageAlign = ContentAlignment.TopCenter;
			this.btnSave.Location = new Point(136, 0);
			this.btnSave.Margin = new Padding(0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(68, 48);
			this.btnSave.TabIndex = 475;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = ContentAlignment.BottomCenter;
			this.btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new EventHandler(this.btnSessionSave_Click);
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = FlatStyle.Flat;
			this.btnClose.Font = new Font("Segoe UI", 8.25f);
			this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
			this.btnClose.ImageAlign = ContentAlignment.TopCenter;
			this.btnClose.Location = new Point(204, 0);
			this.btnClose.Margin = new Padding(0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(68, 48);
			this.btnClose.TabIndex = 476;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = ContentAlignment.BottomCenter;
			this.btnClose.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.btnSessionClose_Click);
			this.btnSaveAndClose.FlatAppearance.BorderSize = 0;
			this.btnSaveAndClose.FlatStyle = FlatStyle.Flat;
			this.btnSaveAndClose.Font = new Font("Segoe UI", 8.25f);
			this.btnSaveAndClose.Image = (Image)resources.GetObject("btnSaveAndClose.Image");
			this.btnSaveAndClose.ImageAlign = ContentAlignment.TopCenter;
			this.btnSaveAndClose.Location = new Point(272, 0);
			this.btnSaveAndClose.Margin = new Padding(0);
			this.btnSaveAndClose.Name = "btnSaveAndClose";
			this.btnSaveAndClose.Size = new Size(84, 48);
			this.btnSaveAndClose.TabIndex = 477;
			this.btnSaveAndClose.Text = "Save && Close";
			this.btnSaveAndClose.TextAlign = ContentAlignment.BottomCenter;
			this.btnSaveAndClose.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSaveAndClose.UseVisualStyleBackColor = false;
			this.btnSaveAndClose.Click += new EventHandler(this.toolStripButton1_Click);
			this.btnPrint.FlatAppearance.BorderSize = 0;
			this.btnPrint.FlatStyle = FlatStyle.Flat;
			this.btnPrint.Font = new Font("Segoe UI", 8.25f);
			this.btnPrint.Image = (Image)resources.GetObject("btnPrint.Image");
			this.btnPrint.ImageAlign = ContentAlignment.TopCenter;
			this.btnPrint.Location = new Point(356, 0);
			this.btnPrint.Margin = new Padding(0);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(68, 48);
			this.btnPrint.TabIndex = 478;
			this.btnPrint.Text = "Print";
			this.btnPrint.TextAlign = ContentAlignment.BottomCenter;
			this.btnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new EventHandler(this.btnSessionPrint_Click);
			this.btnExecute.FlatAppearance.BorderSize = 0;
			this.btnExecute.FlatStyle = FlatStyle.Flat;
			this.btnExecute.Font = new Font("Segoe UI", 8.25f);
			this.btnExecute.Image = (Image)resources.GetObject("btnExecute.Image");
			this.btnExecute.ImageAlign = ContentAlignment.TopCenter;
			this.btnExecute.Location = new Point(424, 0);
			this.btnExecute.Margin = new Padding(0);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new Size(68, 48);
			this.btnExecute.TabIndex = 479;
			this.btnExecute.Text = "Execute";
			this.btnExecute.TextAlign = ContentAlignment.BottomCenter;
			this.btnExecute.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnExecute.UseVisualStyleBackColor = false;
			this.btnExecute.Click += new EventHandler(this.btnSessionExecute_Click);
			this.btnExecuteSilent.FlatAppearance.BorderSize = 0;
			this.btnExecuteSilent.FlatStyle = FlatStyle.Flat;
			this.btnExecuteSilent.Font = new Font("Segoe UI", 8.25f);
			this.btnExecuteSilent.Image = (Image)resources.GetObject("btnExecuteSilent.Image");
			this.btnExecuteSilent.ImageAlign = ContentAlignment.TopCenter;
			this.btnExecuteSilent.Location = new Point(492, 0);
			this.btnExecuteSilent.Margin = new Padding(0);
			this.btnExecuteSilent.Name = "btnExecuteSilent";
			this.btnExecuteSilent.Size = new Size(88, 48);
			this.btnExecuteSilent.TabIndex = 480;
			this.btnExecuteSilent.Text = "Execute Silent";
			this.btnExecuteSilent.TextAlign = ContentAlignment.BottomCenter;
			this.btnExecuteSilent.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnExecuteSilent.UseVisualStyleBackColor = false;
			this.btnExecuteSilent.Click += new EventHandler(this.btnSessionExecuteSilent_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(945, 49);
			base.Controls.Add(this.pnlSessionMenu);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "frmSessionMenu";
			this.pnlSessionMenu.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		
		private void btnSessionNew_Click(object sender, EventArgs e)
		{
			// The start form's top-left corner is passed so the main form can place what it opens
			// relative to it.
			Point start = new Point(this.gStart.Left, this.gStart.Top);
			this.gMainForm.OnNewSessionClickFromStart(this.glblTitle, start);
			this.pnlSessionMenu.Focus();
		}

		
		private void btnSessionSave_Click(object sender, EventArgs e)
		{
			if (this.gSessionForm.Save())
			{
				// The title is rebuilt only after a successful save, from the file title at the
				// start form's open-file index.
				this.gStart.SetTitle("Joinpoint Session - " + this.gMainForm.GetOpenFileTitle(this.gStart.GetOpenFileIndex()));
			}
			this.pnlSessionMenu.Focus();
		}

		
		private void btnSessionExecute_Click(object sender, EventArgs e)
		{
			// This handler reaches the session form through the start form, not through
			// gSessionForm; the silent button passes true instead of false.
			this.gStart.GetFrmSession().Execute(false);
		}

		
		private void btnSessionExecuteSilent_Click(object sender, EventArgs e)
		{
			this.gStart.GetFrmSession().Execute(true);
		}

		
		private void btnSessionOpen_Click(object sender, EventArgs e)
		{
			Point start = new Point(this.gStart.Left, this.gStart.Top);
			this.gMainForm.OnOpenFileClick(this.glblTitle, start);
			this.pnlSessionMenu.Focus();
		}

		
		private void btnSessionOptions_Click(object sender, EventArgs e)
		{
			this.gSessionForm.SessionPreferencesClick();
			this.pnlSessionMenu.Focus();
		}

		
		private void btnSessionClose_Click(object sender, EventArgs e)
		{
			this.gStart.CloseStartForm();
			this.pnlSessionMenu.Focus();
		}

		
		private void btnSessionPrint_Click(object sender, EventArgs e)
		{
			this.gSessionForm.PrintSession();
			this.pnlSessionMenu.Focus();
		}

		
		/// <summary>
		/// Wired to btnSaveAndClose; a failed save leaves the start form open.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (this.gSessionForm.Save())
			{
				this.gStart.CloseStartForm();
			}
			this.pnlSessionMenu.Focus();
		}

		
		public frmSession gSessionForm;

		
		public frmMain gMainForm;

		private Button btnOpen;

		private Button btnNew;

		private Button btnExecuteSilent;

		private Button btnExecute;

		private Button btnPrint;

		private Button btnSaveAndClose;

		private Button btnClose;

		private Button btnSave;

		private Button btnOptions;

		private global::joinpoint_MS.frmStart gStart;

		private Panel pnlSessionMenu;

		
		private Container components = null;

		private Label glblTitle;

		
		private double gdFontFactor;
	}
}
