/*
 * Shows a warning dialog whose caption and message come from native null-terminated byte strings,
 * and reports the user's choice by writing a byte through a bool pointer supplied by the caller.
 * The constructor stores that pointer, the allow-cancel flag, the font factor and the registry
 * option. The first Paint then scales the controls and hides Cancel when it is not allowed. OK
 * writes 1 and Cancel writes 0, and these, like any close of the form, record a ticked "do not
 * show" box under the registry option.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace joinpoint_MS
{
    unsafe public partial class dlgNagWarning : Form
    {
        private Label lblWarningMessage;
        private CheckBox chkNoShowInFuture;
        private PictureBox pictureBox1;
        private Button btnOK;
        private Button btnCancel;
        private LinkLabel llblFAQ;
        private Container components;
        /// <summary>
        /// Selects which extra help control is shown and is the option under which HideNagWarning
        /// is written.
        /// </summary>
        private int giRegistryOption;
        private Label lblPermTestHelp;
        /// <summary>
        /// The caller owns this pointer, and the bool it points to must stay valid until OK or
        /// Cancel is clicked, since those write straight into it.
        /// </summary>
        private bool* gpbReturnValue;
        /// <summary>
        /// Cleared on the first Paint so that scaling runs only once, because a second run would
        /// multiply the positions again.
        /// </summary>
        private bool gbFirstTime;
        private bool gbAllowCancel;
        private double gdFontFactor;

        /// <summary> The address of the FAQ link. </summary>
        internal const string FAQ_URL = "https://stats.example/joinpoint/faq/";

        public dlgNagWarning(sbyte* sCaption, sbyte* sMessage, int iRegistryOption, [MarshalAs(UnmanagedType.U1)] bool bAllowCancel, bool* pbRetVal, double dFontFactor)
        {
            bool constructorSucceeded = false;
            try
            {
                this.InitializeComponent();
                this.gpbReturnValue = (bool*)pbRetVal;
                this.gbFirstTime = true;
                this.gbAllowCancel = bAllowCancel;
                this.gdFontFactor = dFontFactor;
                this.Text = new string(sCaption);
                // Option 2 shows the FAQ link and option 5 shows the permutation-test help label.
                // Only option 6 keeps the window's control box.
                this.llblFAQ.Visible = iRegistryOption == 2;
                this.lblPermTestHelp.Visible = iRegistryOption == 5;
                this.ControlBox = iRegistryOption == 6;
                this.SetMessage(sMessage);
                this.SetRegistryOption(iRegistryOption);
                constructorSucceeded = true;
            }
            finally
            {
                // If any step threw, the half-built form is disposed so its controls are released
                // before the exception leaves the constructor.
                if (!constructorSucceeded)
                {
                    base.Dispose(true);
                }
            }
        }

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

        unsafe private void SetMessage(sbyte* sWarningMsg)
        {
            this.lblWarningMessage.Text = new string(sWarningMsg);
            GC.KeepAlive(this);
        }

        private void SetRegistryOption(int iRegistryOption)
        {
            this.giRegistryOption = iRegistryOption;
        }

        private void SetupButtons([MarshalAs(UnmanagedType.U1)] bool bAllowCancel)
        {
            if (!bAllowCancel)
            {
                this.btnCancel.Visible = false;
                // With no Cancel button, OK moves to a left edge of 184 scaled by the factor, for
                // example 230 at 1.25. This runs after SetControlsLocations, so the value is not
                // scaled twice.
                this.btnOK.Left = (int)(184.0 * this.gdFontFactor);
            }
            GC.KeepAlive(this);
        }

        private void SetControlsLocations()
        {
            // Each result is multiplied and truncated, so OK's left edge of 322 becomes 483 at a
            // factor of 1.5. Widths and tops keep their designer values.
            this.btnOK.Left = (int)(this.btnOK.Left * this.gdFontFactor);
            this.btnOK.Height = (int)(this.btnOK.Height * this.gdFontFactor);
            this.btnCancel.Left = (int)(this.btnCancel.Left * this.gdFontFactor);
            this.btnCancel.Height = (int)(this.btnCancel.Height * this.gdFontFactor);
            this.lblPermTestHelp.Left = (int)(this.lblPermTestHelp.Left * this.gdFontFactor);
            this.lblPermTestHelp.Height = (int)(this.lblPermTestHelp.Height * this.gdFontFactor);
            this.chkNoShowInFuture.Left = (int)(this.chkNoShowInFuture.Left * this.gdFontFactor);
            this.chkNoShowInFuture.Height = (int)(this.chkNoShowInFuture.Height * this.gdFontFactor);
            GC.KeepAlive(this);
        }

        void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(dlgNagWarning));
            this.lblWarningMessage = new Label();
            this.chkNoShowInFuture = new CheckBox();
            this.pictureBox1 = new PictureBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.llblFAQ = new LinkLabel();
            this.lblPermTestHelp = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.lblWarningMessage.Location = new Point(0x4e, 0x10);
            this.lblWarningMessage.Name = "lblWarningMessage";
            this.lblWarningMessage.Size = new Size(0x1c8, 0x98);
            this.lblWarningMessage.TabIndex = 0;
            this.lblWarningMessage.Text = "label1";
            this.chkNoShowInFuture.AutoSize = true;
            this.chkNoShowInFuture.Location = new Point(11, 0xd1);
            this.chkNoShowInFuture.Name = "chkNoShowInFuture";
            this.chkNoShowInFuture.Size = new Size(0xd5, 0x11);
            this.chkNoShowInFuture.TabIndex = 1;
            this.chkNoShowInFuture.Text = "Do not show this message in future.";
            this.chkNoShowInFuture.UseVisualStyleBackColor = true;
            this.pictureBox1.Image = (Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(8, 0x10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x40, 0x40);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(0x142, 0xe0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x66, 0x18);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(430, 0xe0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x66, 0x18);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.llblFAQ.AutoSize = true;
            this.llblFAQ.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.llblFAQ.Location = new Point(0x1db, 0xb3);
            this.llblFAQ.Name = "llblFAQ";
            this.llblFAQ.Size = new Size(0x3b, 13);
            this.llblFAQ.TabIndex = 5;
            this.llblFAQ.TabStop = true;
            this.llblFAQ.Text = "Show FAQ";
            this.llblFAQ.Click += new EventHandler(this.llblFAQ_Click);
            this.lblPermTestHelp.Cursor = Cursors.Hand;
            this.lblPermTestHelp.Font = new Font("Segoe UI", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblPermTestHelp.ForeColor = Color.Blue;
            this.lblPermTestHelp.Location = new Point(8, 0xb3);
            this.lblPermTestHelp.Name = "lblPermTestHelp";
            this.lblPermTestHelp.Size = new Size(0x92, 13);
            this.lblPermTestHelp.TabIndex = 6;
            this.lblPermTestHelp.Text = "Click here for more details";
            this.lblPermTestHelp.Visible = false;
            this.lblPermTestHelp.Click += new EventHandler(this.lblPermTestHelp_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x222, 260);
            base.ControlBox = false;
            base.Controls.Add(this.lblPermTestHelp);
            base.Controls.Add(this.llblFAQ);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.chkNoShowInFuture);
            base.Controls.Add(this.lblWarningMessage);
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "dlgNagWarning";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warning";
            base.TopMost = true;
            base.FormClosing += new FormClosingEventHandler(this.dlgNagWarning_FormClosing);
            base.Shown += new EventHandler(this.dlgNagWarning_Shown);
            this.Paint += new PaintEventHandler(this.dlgNagWarning_Paint);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Writes 1 as a single byte into the caller's bool, and the button's DialogResult then
        /// closes the dialog with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            *((sbyte*)this.gpbReturnValue) = 1;
            this.CheckShowInFuture();
        }

        /// <summary>
        /// Writes 0. Escape also reaches this handler through CancelButton, but closing by the
        /// control box leaves the caller's bool unwritten.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            *((sbyte*)this.gpbReturnValue) = 0;
            this.CheckShowInFuture();
        }

        private void llblFAQ_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(FAQ_URL);
            GC.KeepAlive(this);
        }

        private void lblPermTestHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://stats.example/help/joinpoint/setting-parameters/method-and-parameters-tab/model-selection-method/permutation-tests/joinpoint-p-values");
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The first paint scales the controls by the font factor and arranges the buttons,
        /// once the dialog's layout is final.
        /// </summary>
        private void dlgNagWarning_Paint(object sender, PaintEventArgs e)
        {
            if (this.gbFirstTime)
            {
                this.gbFirstTime = false;
                this.SetControlsLocations();
                this.SetupButtons(this.gbAllowCancel);
            }
        }

        /// <summary> The setting, stored under a warning's registry option, that keeps it hidden. </summary>
        internal const string HIDE_NAG_WARNING = "HideNagWarning";

        /// <summary>
        /// With "do not show" ticked, the warning of this registry option is kept hidden in the
        /// program's settings (HideNagWarning, stored under the option).
        /// </summary>
        private void CheckShowInFuture()
        {
            if (this.chkNoShowInFuture.Checked)
            {
                jpRegistry theRegistry = default(jpRegistry);
                // A default jpRegistry gets its name set, and "1" is written under the option
                // number. JpRegistryDestroy then releases the name assigned here.
                Module1.JpStringAssign(&theRegistry.sName, Module1.StringToChars(HIDE_NAG_WARNING));
                jpRegistry.WriteValue(&theRegistry, this.giRegistryOption, "1");
                Module1.JpRegistryDestroy(&theRegistry);
            }
            GC.KeepAlive(this);
        }

        private void dlgNagWarning_Shown(object sender, EventArgs e)
        {
        }

        private void dlgNagWarning_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, so after OK or Cancel a ticked box is written a second time,
            // and a close by the control box still records it.
            this.CheckShowInFuture();
        }
    }
}
