/*
 * Shows a fixed About dialog for the program. The title combines the program name taken from the
 * form's caption with the assembly version. Two read-only rich text boxes load their text from the
 * form's resources. Three link labels open the address they display: each handler passes its
 * label's Text to Process.Start, so the shell opens it with the default handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
    public partial class frmAbout : Form
    {
        private Label label1;
        private Label label2;
        private Label lblTitle;
        private Label label4;
        private LinkLabel lblHelp;
        private LinkLabel llblWebsite;
        private RichTextBox rteInfo;
        private RichTextBox rteCitation;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Panel panel2;
        private Label label3;
        private LinkLabel llblReferences;
        private Container components;

        /// <summary> The addresses of the website and technical support links. </summary>
        internal const string WEBSITE_URL = "https://stats.example/joinpoint";
        internal const string TECH_SUPPORT_URL = "https://stats.example/joinpoint/help";

        /// <summary>
        /// The title shows the program's name, as the caption "About ..." names it, and its
        /// version. The form scales itself with its font (AutoScaleMode.Font), so the font factor
        /// needs no further sizing here.
        /// </summary>
        public frmAbout(double dFontFactor)
        {
            bool constructorSucceeded = false;
            try
            {
                this.InitializeComponent();
                // InitializeComponent must run first because it sets Text to "About Joinpoint".
                // Skipping six characters leaves "Joinpoint", and the version follows after one
                // space. A caption shorter than six characters would make Substring throw, and the
                // finally block below would then dispose the half-built form.
                this.lblTitle.Text = this.Text.Substring("About ".Length) + " " + typeof(frmAbout).Assembly.GetName().Version.ToString();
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
        /// On explicit disposal, the designer components are released first. The base Dispose still
        /// runs in finally if that throws. The finalizer path touches no managed objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // InitializeComponent never creates components, so it stays null here and only
                    // the base class releases the controls.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    GC.KeepAlive(this);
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

        void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(joinpoint_MS.frmAbout));
            this.label1 = new Label();
            this.label2 = new Label();
            this.lblTitle = new Label();
            this.label4 = new Label();
            this.lblHelp = new LinkLabel();
            this.llblWebsite = new LinkLabel();
            this.rteInfo = new RichTextBox();
            this.rteCitation = new RichTextBox();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.llblReferences = new LinkLabel();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x2c, 0x19f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Technical Support:";
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x2c, 0x190);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x68, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Joinpoint Website:";
            this.lblTitle.Anchor = AnchorStyles.Top;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Segoe UI", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(0x5f, 0x18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0x55, 30);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "lblTitle";
            this.label4.Anchor = AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x19, 0x182);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x62, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "More Information";
            this.lblHelp.Anchor = AnchorStyles.Top;
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new Point(0x8f, 0x19f);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new Size(0xf2, 13);
            this.lblHelp.TabIndex = 4;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = TECH_SUPPORT_URL;
            this.lblHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.llblWebsite.Anchor = AnchorStyles.Top;
            this.llblWebsite.AutoSize = true;
            this.llblWebsite.Location = new Point(0x8f, 400);
            this.llblWebsite.Name = "llblWebsite";
            this.llblWebsite.Size = new Size(0xd7, 13);
            this.llblWebsite.TabIndex = 5;
            this.llblWebsite.TabStop = true;
            this.llblWebsite.Text = WEBSITE_URL;
            this.llblWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llblWebsite_LinkClicked);
            this.rteInfo.Anchor = AnchorStyles.Top;
            this.rteInfo.BackColor = SystemColors.Window;
            this.rteInfo.BorderStyle = BorderStyle.None;
            this.rteInfo.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rteInfo.Location = new Point(0x18, 0x59);
            this.rteInfo.Name = "rteInfo";
            this.rteInfo.ReadOnly = true;
            this.rteInfo.ScrollBars = RichTextBoxScrollBars.None;
            this.rteInfo.Size = new Size(0x1b2, 0x7a);
            this.rteInfo.TabIndex = 6;
            this.rteInfo.Text = manager.GetString("rteInfo.Text");
            this.rteInfo.TextChanged += new EventHandler(this.rteInfo_TextChanged);
            this.rteCitation.Anchor = AnchorStyles.Top;
            this.rteCitation.BackColor = SystemColors.Window;
            this.rteCitation.BorderStyle = BorderStyle.None;
            this.rteCitation.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rteCitation.Location = new Point(0x18, 0xc7);
            this.rteCitation.Name = "rteCitation";
            this.rteCitation.ReadOnly = true;
            this.rteCitation.ScrollBars = RichTextBoxScrollBars.None;
            this.rteCitation.Size = new Size(0x1c4, 0xb8);
            this.rteCitation.TabIndex = 7;
            this.rteCitation.Text = manager.GetString("rteCitation.Text");
            this.pictureBox1.Anchor = AnchorStyles.Top;
            this.pictureBox1.Image = (Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x10, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x40, 0x40);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.panel1.Anchor = AnchorStyles.Top;
            this.panel1.BackColor = Color.Gainsboro;
            this.panel1.Location = new Point(11, 0x51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1ca, 2);
            this.panel1.TabIndex = 10;
            this.panel2.Anchor = AnchorStyles.Top;
            this.panel2.BackColor = Color.Gainsboro;
            this.panel2.Location = new Point(11, 450);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x1ca, 2);
            this.panel2.TabIndex = 11;
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(80, 430);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x42, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "References:";
            this.llblReferences.Anchor = AnchorStyles.Top;
            this.llblReferences.AutoSize = true;
            this.llblReferences.Location = new Point(0x8f, 430);
            this.llblReferences.Name = "llblReferences";
            this.llblReferences.Size = new Size(0x12b, 13);
            this.llblReferences.TabIndex = 13;
            this.llblReferences.TabStop = true;
            this.llblReferences.Text = "https://stats.example/help/joinpoint/references";
            this.llblReferences.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llblReferences_LinkClicked);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(0x1e1, 0x1cf);
            base.Controls.Add(this.llblReferences);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.rteCitation);
            base.Controls.Add(this.rteInfo);
            base.Controls.Add(this.llblWebsite);
            base.Controls.Add(this.lblHelp);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAbout";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Joinpoint";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The shell opens the label's own Text, so editing the displayed text also changes where
        /// the click goes.
        /// </summary>
        private void llblWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(this.llblWebsite.Text);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Despite its name, this handler is wired to lblHelp and opens the technical support
        /// address shown in that label.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(this.lblHelp.Text);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Opens the references address that InitializeComponent writes straight into the label's
        /// Text.
        /// </summary>
        private void llblReferences_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(this.llblReferences.Text);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Bound to rteInfo's TextChanged; the box is read-only and filled once from resources, and
        /// this handler does nothing.
        /// </summary>
        private void rteInfo_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No control in this form is bound to this handler.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
        }
    }
}
