/*
 * Shows a borderless strip of four flat buttons, each of which opens a sample session of one
 * SampleType. The host passes the main form, the start form and layout values to the constructor,
 * which stores them and leaves the form hidden and non-top-level so it can be embedded. A click
 * goes through its handler to LoadSampleClick. That method asks the main form to load the sample
 * at the start form's position, and closes the start form only after a successful load in the
 * start mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
	/// <summary>
	/// Displays the sample menu that shows different sample session types
	/// </summary>
	public partial class frmSampleSessionMenu : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel gpnlFile;
		private System.Windows.Forms.Label glblTitle;
		/// <summary>
		/// Receives every sample-load request from LoadSampleClick, which dereferences it, so it
		/// must be set before the first click.
		/// </summary>
		private frmMain gMainForm;
		/// <summary>
		/// Read for its position and start type on each click, and closed after a successful load,
		/// so it must not be null when a button is clicked.
		/// </summary>
		private frmStart gStart;
		private System.Windows.Forms.Panel pnlSampleSessionMenu;
		private System.Windows.Forms.Button btnJumpModel;
		private System.Windows.Forms.ImageList imgListSamples;
		private System.Windows.Forms.Button btnStandard;
		private System.Windows.Forms.Button btnAgeAdjRate;
		private System.Windows.Forms.Button btnCrudeRate;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel pnlSplitter;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private double gdFontFactor;
		/// <summary>
		/// The font factor, panel, title label and start form are only stored here.
		/// </summary>
		public frmSampleSessionMenu(frmMain mainform, Panel pnlFile, double dFontFactor, Label lblTitle, frmStart startForm)
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				// A form must have TopLevel off before it can be added as a child control of the
				// host panel; it stays hidden until the host shows it.
				TopLevel = false;
				Visible = false;

				gMainForm = mainform;
				gStart = startForm;
				gdFontFactor = dFontFactor;
				gpnlFile = pnlFile;
				glblTitle = lblTitle;

			}
			catch
			{
				// If designer setup throws, release whatever controls were already created before
				// rethrowing, so the half-built form does not leak handles.
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The components container owns the image list, so disposing it frees the
					// button images.
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base class cleans up; managed children are left
				// alone.
				base.Dispose(false);
			}
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSampleSessionMenu));
            this.pnlSampleSessionMenu = new System.Windows.Forms.Panel();
            this.btnJumpModel = new System.Windows.Forms.Button();
            this.imgListSamples = new System.Windows.Forms.ImageList(this.components);
            this.pnlSplitter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCrudeRate = new System.Windows.Forms.Button();
            this.btnAgeAdjRate = new System.Windows.Forms.Button();
            this.btnStandard = new System.Windows.Forms.Button();
            this.pnlSampleSessionMenu.SuspendLayout();
            this.pnlSplitter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSampleSessionMenu
            // 
            this.pnlSampleSessionMenu.BackColor = System.Drawing.SystemColors.Window;
            this.pnlSampleSessionMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSampleSessionMenu.Controls.Add(this.btnStandard);
            this.pnlSampleSessionMenu.Controls.Add(this.btnAgeAdjRate);
            this.pnlSampleSessionMenu.Controls.Add(this.btnCrudeRate);
            this.pnlSampleSessionMenu.Controls.Add(this.panel4);
            this.pnlSampleSessionMenu.Controls.Add(this.panel3);
            this.pnlSampleSessionMenu.Controls.Add(this.pnlSplitter);
            this.pnlSampleSessionMenu.Controls.Add(this.btnJumpModel);
            this.pnlSampleSessionMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSampleSessionMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlSampleSessionMenu.Name = "pnlSampleSessionMenu";
            this.pnlSampleSessionMenu.Size = new System.Drawing.Size(945, 49);
            this.pnlSampleSessionMenu.TabIndex = 1;
            this.pnlSampleSessionMenu.TabStop = true;
            // 
            // btnJumpModel
            // 
            this.btnJumpModel.FlatAppearance.BorderSize = 0;
            this.btnJumpModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJumpModel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnJumpModel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJumpModel.ImageIndex = 0;
            this.btnJumpModel.ImageList = this.imgListSamples;
            this.btnJumpModel.Location = new System.Drawing.Point(280, 0);
            this.btnJumpModel.Margin = new System.Windows.Forms.Padding(0);
            this.btnJumpModel.Name = "btnJumpModel";
            this.btnJumpModel.Size = new System.Drawing.Size(78, 48);
            this.btnJumpModel.TabIndex = 476;
            this.btnJumpModel.Text = "Jump Model";
            this.btnJumpModel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJumpModel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnJumpModel.UseVisualStyleBackColor = false;
            this.btnJumpModel.Click += new System.EventHandler(this.btnJumpModel_Click);
            // 
            // imgListSamples
            // 
            this.imgListSamples.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSamples.ImageStream")));
            this.imgListSamples.TransparentColor = System.Drawing.Color.Transparent;
            // Without the form's resources the stream is empty: a blank image stands in for the icon.
            if (this.imgListSamples.Images.Count == 0) this.imgListSamples.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imgListSamples.Images.SetKeyName(0, "jp-session_5.ico");
            // 
            // pnlSplitter
            // 
            this.pnlSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSplitter.Controls.Add(this.panel1);
            this.pnlSplitter.Location = new System.Drawing.Point(198, 2);
            this.pnlSplitter.Name = "pnlSplitter";
            this.pnlSplitter.Size = new System.Drawing.Size(2, 42);
            this.pnlSplitter.TabIndex = 487;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2, 42);
            this.panel1.TabIndex = 487;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(-1, -1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 42);
            this.panel2.TabIndex = 487;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(108, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 42);
            this.panel3.TabIndex = 487;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(278, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(2, 42);
            this.panel4.TabIndex = 488;
            // 
            // btnCrudeRate
            // 
            this.btnCrudeRate.FlatAppearance.BorderSize = 0;
            this.btnCrudeRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCrudeRate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCrudeRate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCrudeRate.ImageIndex = 0;
            this.btnCrudeRate.ImageList = this.imgListSamples;
            this.btnCrudeRate.Location = new System.Drawing.Point(200, 0);
            this.btnCrudeRate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCrudeRate.Name = "btnCrudeRate";
            this.btnCrudeRate.Size = new System.Drawing.Size(78, 48);
            this.btnCrudeRate.TabIndex = 490;
            this.btnCrudeRate.Text = "Crude Rate";
            this.btnCrudeRate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCrudeRate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCrudeRate.UseVisualStyleBackColor = false;
            this.btnCrudeRate.Click += new System.EventHandler(this.btnCrudeRate_Click);
            // 
            // btnAgeAdjRate
            // 
            this.btnAgeAdjRate.FlatAppearance.BorderSize = 0;
            this.btnAgeAdjRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgeAdjRate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnAgeAdjRate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAgeAdjRate.ImageIndex = 0;
            this.btnAgeAdjRate.ImageList = this.imgListSamples;
            this.btnAgeAdjRate.Location = new System.Drawing.Point(110, 0);
            this.btnAgeAdjRate.Margin = new System.Windows.Forms.Padding(0);
            this.btnAgeAdjRate.Name = "btnAgeAdjRate";
            this.btnAgeAdjRate.Size = new System.Drawing.Size(88, 48);
            this.btnAgeAdjRate.TabIndex = 491;
            this.btnAgeAdjRate.Text = "Age Adj. Rate";
            this.btnAgeAdjRate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAgeAdjRate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAgeAdjRate.UseVisualStyleBackColor = false;
            this.btnAgeAdjRate.Click += new System.EventHandler(this.btnAgeAdjRate_Click);
            // 
            // btnStandard
            // 
            this.btnStandard.FlatAppearance.BorderSize = 0;
            this.btnStandard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStandard.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStandard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStandard.ImageIndex = 0;
            this.btnStandard.ImageList = this.imgListSamples;
            this.btnStandard.Location = new System.Drawing.Point(0, 0);
            this.btnStandard.Margin = new System.Windows.Forms.Padding(0);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(108, 48);
            this.btnStandard.TabIndex = 492;
            this.btnStandard.Text = "Standard Analysis";
            this.btnStandard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStandard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStandard.UseVisualStyleBackColor = false;
            this.btnStandard.Click += new System.EventHandler(this.btnRegAnalysis_Click);
            // 
            // frmSampleSessionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 49);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSampleSessionMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSampleSessionMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmSampleSessionMenu";
            this.pnlSampleSessionMenu.ResumeLayout(false);
            this.pnlSplitter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The Standard Analysis button is wired to this handler.
		/// </summary>
		private void btnRegAnalysis_Click(object sender, System.EventArgs e)
		{
			LoadSampleClick(SampleType.stStandard);
		}

		/// <summary>
		/// Each button handler only maps its button to one SampleType; all shared work happens in
		/// LoadSampleClick.
		/// </summary>
		private void btnAgeAdjRate_Click(object sender, System.EventArgs e)
		{
			LoadSampleClick(SampleType.stAgeAdjRate);
		}

		private void btnCrudeRate_Click(object sender, System.EventArgs e)
		{
			LoadSampleClick(SampleType.stCrudeRate);
		}

		private void btnJumpModel_Click(object sender, System.EventArgs e)
		{
            LoadSampleClick(SampleType.stJumpModel);
		}

		/// <summary>
		/// Opens the sample session of this type (frmMain.OnLoadSampleClick: a session file in the
		/// Samples folder beside the program). Like New, a START-type start form closes once it
		/// opened.
		/// </summary>
		private void LoadSampleClick(SampleType eSample)
		{
			Point start = new Point(gStart.Left, gStart.Top);
			// The && short-circuits: the start type is checked only when the load reported
			// success, so a failed load leaves the start form open in every mode.
			if (gMainForm.OnLoadSampleClick(eSample, start) && gStart.GetStartType() == StartType.eStart)
			{
				gStart.CloseStartForm();
			}
			// Focus returns to the menu panel whether or not the load succeeded, so the clicked
			// flat button does not keep focus.
			pnlSampleSessionMenu.Focus();
		}
	}
}

namespace joinpoint_MS
{
	/// <summary>
	/// Members take the default values 0 to 3 in declared order, so stStandard is 0 and stJumpModel
	/// is 3; inserting a member shifts the values of those after it.
	/// </summary>
	public enum SampleType
	{
		stStandard,
		stAgeAdjRate,
		stCrudeRate,
		stJumpModel
	}
}
