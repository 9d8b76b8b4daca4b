/*
 * Builds a borderless, non-top-level toolbar of six image-above-text buttons inside a panel that
 * fills the form. The constructor stores the main form, start form, font factor, file panel and
 * title label it is given. Each click handler either opens a web or help page through Module1 or
 * shows the modal About dialog, then moves focus back to the panel. Disposal releases the designer
 * components before disposing the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
	/// <summary>
	/// Help toolbar hosted as a child control (not top-level) inside the main window; each button
	/// opens a page or dialog and then returns focus to the panel.
	/// </summary>
	public class frmHelpMenu : Form
	{
		private Container components;

		private Panel gpnlFile;

		private Label glblTitle;

		private frmMain gMainForm;

		private frmStart gStart;

		private Panel pnlHelpMenu;

		private Button btnAbout;

		private Button btnHelp;

		private Button btnWebsite;

		private Button btnTechSupport;

		private Button btnFAQ;

		private Button btnVideoTutorials;

		/// <summary>
		/// Font factor from construction, handed to the About dialog when it is created.
		/// </summary>
		private double gdFontFactor;

		public frmHelpMenu(frmMain mainform, Panel pnlFile, double dFontFactor, Label lblTitle, frmStart startForm)
		{
			// Stays false if anything below throws, so the finally block disposes the partly built
			// form instead of leaking its controls and handles.
			bool initialized = false;
			try
			{
				InitializeComponent();
				// Must be non-top-level before it can be added to another control's Controls
				// collection.
				TopLevel = false;
				base.Visible = false;
				gMainForm = mainform;
				gStart = startForm;
				gdFontFactor = dFontFactor;
				gpnlFile = pnlFile;
				glblTitle = lblTitle;
				initialized = true;
			}
			finally
			{
				// Only runs on failure; a successful construction leaves disposal to the owner.
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					// In finally so the base form is still disposed when disposing components
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DisposeComponents()
		{
			// Read once into a local so the null check and the Dispose call act on the same
			// reference.
			Container container = components;
			if (container != null)
			{
				container.Dispose();
			}
			// Keeps this form reachable until this point, so it cannot be finalized while the
			// method is still running.
			GC.KeepAlive(this);
		}

		private void OnAboutClick()
		{
			frmAbout frmAbout = default(frmAbout);
			frmAbout = new frmAbout(gdFontFactor);
			// Modal: this handler blocks until the About dialog closes, then focus returns to the
			// panel.
			frmAbout.ShowDialog();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Buttons sit edge to edge at x = 0, 78, 146, 230, 298 and 392; each x is the previous x
		/// plus the previous width, e.g. 146 + 84 = 230. Their images are loaded from this form's
		/// resources by control name.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmHelpMenu));
			pnlHelpMenu = new Panel();
			btnVideoTutorials = new Button();
			btnHelp = new Button();
			btnWebsite = new Button();
			btnTechSupport = new Button();
			btnFAQ = new Button();
			btnAbout = new Button();
			pnlHelpMenu.SuspendLayout();
			SuspendLayout();
			pnlHelpMenu.BackColor = SystemColors.Window;
			pnlHelpMenu.BorderStyle = BorderStyle.FixedSingle;
			pnlHelpMenu.Controls.Add(btnVideoTutorials);
			pnlHelpMenu.Controls.Add(btnHelp);
			pnlHelpMenu.Controls.Add(btnWebsite);
			pnlHelpMenu.Controls.Add(btnTechSupport);
			pnlHelpMenu.Controls.Add(btnFAQ);
			pnlHelpMenu.Controls.Add(btnAbout);
			pnlHelpMenu.Dock = DockStyle.Fill;
			pnlHelpMenu.Location = new System.Drawing.Point(0, 0);
			pnlHelpMenu.Name = "pnlHelpMenu";
			pnlHelpMenu.Size = new System.Drawing.Size(945, 49);
			pnlHelpMenu.TabIndex = 2;
			pnlHelpMenu.TabStop = true;
			btnVideoTutorials.FlatAppearance.BorderSize = 0;
			btnVideoTutorials.FlatStyle = FlatStyle.Flat;
			btnVideoTutorials.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			btnVideoTutorials.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnVideoTutorials.Image");
			btnVideoTutorials.ImageAlign = ContentAlignment.TopCenter;
			btnVideoTutorials.Location = new System.Drawing.Point(298, 0);
			btnVideoTutorials.Margin = new Padding(0);
			btnVideoTutorials.Name = "btnVideoTutorials";
			btnVideoTutorials.Size = new System.Drawing.Size(94, 48);
			btnVideoTutorials.TabIndex = 480;
			btnVideoTutorials.Text = "Video Tutorials";
			btnVideoTutorials.TextAlign = ContentAlignment.BottomCenter;
			btnVideoTutorials.TextImageRelation = TextImageRelation.ImageAboveText;
			btnVideoTutorials.UseVisualStyleBackColor = false;
			btnVideoTutorials.Click += btnVideoTutorials_Click;
			btnHelp.FlatAppearance.BorderSize = 0;
			btnHelp.FlatStyle = FlatStyle.Flat;
			btnHelp.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			btnHelp.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnHelp.Image");
			btnHelp.ImageAlign = ContentAlignment.TopCenter;
			btnHelp.Location = new System.Drawing.Point(0, 0);
			btnHelp.Margin = new Padding(0);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new System.Drawing.Size(78, 48);
			btnHelp.TabIndex = 479;
			btnHelp.Text = "Online Help";
			btnHelp.TextAlign = ContentAlignment.BottomCenter;
			btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
			btnHelp.UseVisualStyleBackColor = false;
			btnHelp.Click += btnHelpMenuHelp_Click;
			btnWebsite.FlatAppearance.BorderSize = 0;
			btnWebsite.FlatStyle = FlatStyle.Flat;
			btnWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			btnWebsite.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnWebsite.Image");
			btnWebsite.ImageAlign = ContentAlignment.TopCenter;
			btnWebsite.Location = new System.Drawing.Point(78, 0);
			btnWebsite.Margin = new Padding(0);
			btnWebsite.Name = "btnWebsite";
			btnWebsite.Size = new System.Drawing.Size(68, 48);
			btnWebsite.TabIndex = 478;
			btnWebsite.Text = "Website";
			btnWebsite.TextAlign = ContentAlignment.BottomCenter;
			btnWebsite.TextImageRelation = TextImageRelation.ImageAboveText;
			btnWebsite.UseVisualStyleBackColor = false;
			btnWebsite.Click += btnJoinpointWebsite_Click;
			btnTechSupport.FlatAppearance.BorderSize = 0;
			btnTechSupport.FlatStyle = FlatStyle.Flat;
			btnTechSupport.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			btnTechSupport.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnTechSupport.Image");
			btnTechSupport.ImageAlign = ContentAlignment.TopCenter;
			btnTechSupport.Location = new System.Drawing.Point(146, 0);
			btnTechSupport.Margin = new Padding(0);
			btnTechSupport.Name = "btnTechSupport";
			btnTechSupport.Size = new System.Drawing.Size(84, 48);
			btnTechSupport.TabIndex = 477;
			btnTechSupport.Text = "Tech Support";
			btnTechSupport.TextAlign = ContentAlignment.BottomCenter;
			btnTechSupport.TextImageRelation = TextImageRelation.ImageAboveText;
			btnTechSupport.UseVisualStyleBackColor = false;
			btnTechSupport.Click += btnHelpTechSupport_Click;
			btnFAQ.FlatAppearance.BorderSize = 0;
			btnFAQ.FlatStyle = FlatStyle.Flat;
			btnFAQ.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			btnFAQ.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnFAQ.Image");
			btnFAQ.ImageAlign = ContentAlignment.TopCenter;
			btnFAQ.Location = new System.Drawing.Point(230, 0);
			btnFAQ.Margin = new Padding(0);
			btnFAQ.Name = "btnFAQ";
			btnFAQ.Size = new System.Drawing.Size(68, 48);
			btnFAQ.TabIndex = 476;
			btnFAQ.Text = "FAQ";
			btnFAQ.TextAlign = ContentAlignment.BottomCenter;
			btnFAQ.TextImageRelation = TextImageRelation.ImageAboveText;
			btnFAQ.UseVisualStyleBackColor = false;
			btnFAQ.Click += btnHelpMenuFAQ_Click;
			btnAbout.FlatAppearance.BorderSize = 0;
			btnAbout.FlatStyle = FlatStyle.Flat;
			btnAbout.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			btnAbout.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAbout.Image");
			btnAbout.ImageAlign = ContentAlignment.TopCenter;
			btnAbout.Location = new System.Drawing.Point(392, 0);
			btnAbout.Margin = new Padding(0);
			btnAbout.Name = "btnAbout";
			btnAbout.Size = new System.Drawing.Size(68, 48);
			btnAbout.TabIndex = 475;
			btnAbout.Text = "About";
			btnAbout.TextAlign = ContentAlignment.BottomCenter;
			btnAbout.TextImageRelation = TextImageRelation.ImageAboveText;
			btnAbout.UseVisualStyleBackColor = false;
			btnAbout.Click += btnAbout_Click;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(945, 49);
			Controls.Add(pnlHelpMenu);
			FormBorderStyle = FormBorderStyle.None;
			Name = "frmHelpMenu";
			StartPosition = FormStartPosition.Manual;
			Text = "frmHelpMenu";
			pnlHelpMenu.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void btnHelpTechSupport_Click(object sender, EventArgs e)
		{
			Module1.LoadWebPage(WebPages.TechSupport);
			pnlHelpMenu.Focus();
			GC.KeepAlive(this);
		}

		private void btnHelpMenuFAQ_Click(object sender, EventArgs e)
		{
			Module1.LoadWebPage(WebPages.FAQ);
			pnlHelpMenu.Focus();
			GC.KeepAlive(this);
		}

		private void btnHelpMenuHelp_Click(object sender, EventArgs e)
		{
			// Unlike the other buttons, this one opens the help contents page rather than a web
			// page.
			Module1.LoadHelpPage(HelpPages.Contents);
			pnlHelpMenu.Focus();
			GC.KeepAlive(this);
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			OnAboutClick();
			pnlHelpMenu.Focus();
			GC.KeepAlive(this);
		}

		private void btnJoinpointWebsite_Click(object sender, EventArgs e)
		{
			Module1.LoadWebPage(WebPages.JoinpointHome);
			pnlHelpMenu.Focus();
			GC.KeepAlive(this);
		}

		private void btnLANVELINWebsite_Click(object sender, EventArgs e)
		{
			Module1.LoadWebPage(WebPages.LANVELINHome);
			pnlHelpMenu.Focus();
			GC.KeepAlive(this);
		}

		private void btnVideoTutorials_Click(object sender, EventArgs e)
		{
			Module1.LoadWebPage(WebPages.VideoTutorials);
			pnlHelpMenu.Focus();
			GC.KeepAlive(this);
		}
	}
}
