/*
 * An error dialog that shows a JpException read through native pointers, split into three boxes:
 * the alarm level text, the message for the user, and a details box that can be hidden. Either
 * constructor runs InitializeComponent and then Setup. Setup reads the level and message, fills
 * the boxes, picks buttons for the level and starts the dialog collapsed. The session overload
 * runs the basic Setup first, then adds the session and run to two of the boxes. More/Less
 * switches between Abridge and Amplify through gbIsAmplified. Tech Support copies the text to the
 * clipboard, then asks dlgTechSupportMsg whether to open the support web page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace joinpoint_MS
{
    public partial class dlgException : Form
    {
        /// <summary>
        /// True only while the details box is shown; Setup ends in Abridge, so it starts out false.
        /// </summary>
        protected bool gbIsAmplified;
        /// <summary>
        /// Read once in Setup; it decides which buttons ArrangeButtons shows and is written into
        /// the details text.
        /// </summary>
        protected JpException.Level geLevel;
        protected string gsErrorMessage;
        private RichTextBox rteAlarmLevelInfo;
        private RichTextBox rteUserInfo;
        private RichTextBox rteExtendedInfo;
        /// <summary>
        /// Its Top marks the height the client area is cut to when the dialog is collapsed.
        /// </summary>
        private Panel pnlBevel;
        private Button btnOK;
        private Button btnEmail;
        private Button btnMoreLess;
        private Container components;

        /// <summary>
        /// The form is disposed if InitializeComponent or Setup throws, so no half-built dialog
        /// reaches the caller.
        /// </summary>
        public unsafe dlgException(
          JpException* theException,
          string sSessionName,
          int iJobNumber,
          sbyte* sAlarmLevelString)
        {
            bool constructorSucceeded = false;
            try
            {
                // This is a static setting, so it turns off the cross-thread check for every
                // control in the process, not only for this dialog.
                Control.CheckForIllegalCrossThreadCalls = false;
                this.InitializeComponent();
                // Setup takes the alarm level string before the session name and job number, which
                // is not the order of this constructor's parameters.
                this.Setup(theException, sAlarmLevelString, sSessionName, iJobNumber);
                constructorSucceeded = true;
            }
            finally
            {
                if (!constructorSucceeded) { base.Dispose(true); }
            }
        }

        /// <summary>
        /// Without session and job, the user box holds the bare message and the details have no
        /// Session or Run lines.
        /// </summary>
        public unsafe dlgException(JpException* theException, sbyte* sAlarmLevelString)
        {
            bool constructorSucceeded = false;
            try
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                this.InitializeComponent();
                this.Setup(theException, sAlarmLevelString);
                constructorSucceeded = true;
            }
            finally
            {
                if (!constructorSucceeded) { base.Dispose(true); }
            }
        }

        /// <summary>
        /// Fills the three boxes: the alarm level, what the user is told (with the session and
        /// job it came from), and the details a tech support request needs.
        /// </summary>
        private unsafe void Setup(JpException* theException, sbyte* sAlarmLevelString, string sSessionName, int iJobNumber)
        {
            this.Setup(theException, sAlarmLevelString);
            // Overwrites what the basic Setup wrote; session "A" and job 3 give "Session: A, Run
            // 3", then a new line and the message.
            this.rteUserInfo.Text = "Session: " + sSessionName + ", Run " + iJobNumber + Environment.NewLine + this.gsErrorMessage;
            // Prepends to the details already built, so the Session and Run lines come before the
            // Level line.
            this.rteExtendedInfo.Text = "Session: " + sSessionName + Environment.NewLine + "Run: " + iJobNumber + Environment.NewLine + this.rteExtendedInfo.Text;
            GC.KeepAlive(this);
        }

        private unsafe void Setup(JpException* theException, sbyte* sAlarmLevelString)
        {
            this.geLevel = JpException.GetLevel(theException);
            // The char pointer is read up to its terminating zero byte and decoded with the
            // system's default code page.
            this.gsErrorMessage = new string(JpException.GetMessage(theException));
            this.rteAlarmLevelInfo.Text = new string(sAlarmLevelString);
            this.rteUserInfo.Text = this.gsErrorMessage;
            this.rteExtendedInfo.Text = "Level: " + this.geLevel + Environment.NewLine +
                "Message: " + this.gsErrorMessage + Environment.NewLine +
                "Program version: " + Application.ProductVersion + Environment.NewLine +
                "Operating system: " + Environment.OSVersion + (Environment.Is64BitProcess ? " (64-bit process)" : "");
            this.ArrangeButtons(this.geLevel);
            // Runs after ArrangeButtons for every level, so even Message and Skippable levels,
            // which hide More/Less, stay collapsed for good.
            this.Abridge();
            GC.KeepAlive(this);
        }

        /// <summary>Hides the details below the bevel.</summary>
        private void Abridge()
        {
            this.gbIsAmplified = false;
            this.rteExtendedInfo.Visible = false;
            // At design sizes the bevel's Top is 206, so the client height drops from 375 to 206
            // and hides both the bevel and the details box at 216.
            this.ClientSize = new Size(this.ClientSize.Width, this.pnlBevel.Top);
            this.btnMoreLess.Text = "&More-->>";
            GC.KeepAlive(this);
        }

        /// <summary>Shows the details below the bevel.</summary>
        private void Amplify()
        {
            this.gbIsAmplified = true;
            this.rteExtendedInfo.Visible = true;
            // At design sizes the box's bottom is 216 + 145 = 361, and adding 14 gives 375, the
            // designer's full height.
            this.ClientSize = new Size(this.ClientSize.Width, this.rteExtendedInfo.Bottom + 14);
            this.btnMoreLess.Text = "<<--&Less";
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies the details to the clipboard (on a single-threaded apartment, which the
        /// clipboard needs) and, once dlgTechSupportMsg is confirmed, opens the tech support page.
        /// </summary>
        private void OnTechSupportClick()
        {
            string sInfo = this.rteUserInfo.Text + Environment.NewLine + Environment.NewLine + this.rteExtendedInfo.Text;
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                Clipboard.SetText(sInfo);
            }
            else
            {
                // The lambda captures sInfo, so the helper thread copies the same text the STA
                // branch would.
                Thread clipboardThread = new Thread(() => Clipboard.SetText(sInfo));
                clipboardThread.SetApartmentState(ApartmentState.STA);
                clipboardThread.Start();
                // Join blocks until the text is on the clipboard, so the notice that says it was
                // copied appears only afterwards.
                clipboardThread.Join();
            }
            // Only OK on the notice opens the page; Cancel still leaves the text on the clipboard.
            if (new dlgTechSupportMsg().ShowDialog() == DialogResult.OK)
            {
                Module1.LoadWebPage(WebPages.TechSupport);
            }
            GC.KeepAlive(this);
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                ((IDisposable)this.components).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Message and Skippable levels hide both the tech support and the more/less buttons. Every
        /// other level shows and enables them.
        /// </summary>
        private void ArrangeButtons(JpException.Level eLevel)
        {
            switch (eLevel)
            {
                case JpException.Level.Message:
                case JpException.Level.Skippable:
                    this.btnEmail.Visible = false;
                    this.btnMoreLess.Visible = false;
                    break;
                default:
                    this.btnEmail.Visible = true;
                    this.btnEmail.Enabled = true;
                    this.btnMoreLess.Visible = true;
                    this.btnMoreLess.Enabled = true;
                    break;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This method only reads gbIsAmplified. Abridge and Amplify have to keep it matched to
        /// what is on screen, or the button will toggle the wrong way.
        /// </summary>
        private void OnMoreLessClick()
        {
            if (this.gbIsAmplified)
                this.Abridge();
            else
                this.Amplify();
        }

        /// <summary>
        /// The OK button both sets DialogResult.OK and closes through its Click handler. The
        /// details box sits below the bevel, which is why changing ClientSize hides or shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.rteAlarmLevelInfo = new RichTextBox();
            this.rteUserInfo = new RichTextBox();
            this.rteExtendedInfo = new RichTextBox();
            this.pnlBevel = new Panel();
            this.btnOK = new Button();
            this.btnEmail = new Button();
            this.btnMoreLess = new Button();
            this.SuspendLayout();
            this.rteAlarmLevelInfo.BackColor = SystemColors.Control;
            this.rteAlarmLevelInfo.BorderStyle = BorderStyle.None;
            this.rteAlarmLevelInfo.Location = new Point(72, 8);
            this.rteAlarmLevelInfo.Name = "rteAlarmLevelInfo";
            this.rteAlarmLevelInfo.ReadOnly = true;
            this.rteAlarmLevelInfo.Size = new Size(393, 41);
            this.rteAlarmLevelInfo.TabIndex = 0;
            this.rteAlarmLevelInfo.Text = "";
            this.rteUserInfo.BackColor = SystemColors.Control;
            this.rteUserInfo.Location = new Point(8, 56);
            this.rteUserInfo.Name = "rteUserInfo";
            this.rteUserInfo.Size = new Size(369, 145);
            this.rteUserInfo.TabIndex = 1;
            this.rteUserInfo.Text = "";
            this.rteExtendedInfo.BackColor = SystemColors.Control;
            this.rteExtendedInfo.Location = new Point(8, 216);
            this.rteExtendedInfo.Name = "rteExtendedInfo";
            this.rteExtendedInfo.Size = new Size(369, 145);
            this.rteExtendedInfo.TabIndex = 2;
            this.rteExtendedInfo.Text = "";
            this.pnlBevel.Location = new Point(0, 206);
            this.pnlBevel.Name = "pnlBevel";
            this.pnlBevel.Size = new Size(495, 10);
            this.pnlBevel.TabIndex = 3;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnOK.Location = new Point(390, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(102, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnEmail.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnEmail.Location = new Point(388, 92);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new Size(102, 24);
            this.btnEmail.TabIndex = 6;
            this.btnEmail.Text = "&Tech Support";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new EventHandler(this.btnEmail_Click);
            this.btnMoreLess.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnMoreLess.Location = new Point(388, 174);
            this.btnMoreLess.Name = "btnMoreLess";
            this.btnMoreLess.Size = new Size(102, 24);
            this.btnMoreLess.TabIndex = 7;
            this.btnMoreLess.Text = "&More-->>";
            this.btnMoreLess.UseVisualStyleBackColor = true;
            this.btnMoreLess.Click += new EventHandler(this.btnMoreLess_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(499, 375);
            this.Controls.Add((Control)this.btnMoreLess);
            this.Controls.Add((Control)this.btnEmail);
            this.Controls.Add((Control)this.btnOK);
            this.Controls.Add((Control)this.pnlBevel);
            this.Controls.Add((Control)this.rteExtendedInfo);
            this.Controls.Add((Control)this.rteUserInfo);
            this.Controls.Add((Control)this.rteAlarmLevelInfo);
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(dlgException);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Exception!";
            this.ResumeLayout(false);
        }

        private void btnMoreLess_Click(object sender, EventArgs e) => this.OnMoreLessClick();

        private void btnEmail_Click(object sender, EventArgs e) => this.OnTechSupportClick();

        /// <summary>
        /// btnOK also sets DialogResult.OK, so a modal caller gets OK whether the dialog closes
        /// through this call or through the button's result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// When disposing is false, only the base form is disposed and DisposeComponents is
        /// skipped.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try { this.DisposeComponents(); }
                finally { base.Dispose(true); }
            }
            else
                base.Dispose(false);
        }
    }
}
