/*
 * Builds a fixed dialog with a message and Download and Close buttons, then writes the message
 * from the versions passed in. Download opens the download page through Module1 and closes the
 * dialog with OK; Close and Escape close it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
    /// <summary>
    /// Tells the user which version is available and the oldest version still supported; the
    /// download button opens the download page.
    /// </summary>
    public class dlgUpdate : Form
    {
        private Label lblMessage;
        private Button btnDownload;
        private Button btnClose;

        /// <param name="bUpdateRequired">True when this version is older than the minimum, so the
        /// update is required rather than offered.</param>
        public dlgUpdate(string sUpdateVersion, string sMinUpdateVersion, bool bUpdateRequired)
        {
            InitializeComponent();
            // Without an update version there is nothing to download, so the button is disabled
            // and the other two arguments are ignored.
            if (string.IsNullOrEmpty(sUpdateVersion))
            {
                lblMessage.Text = "No update information is available.";
                btnDownload.Enabled = false;
            }
            else
            {
                lblMessage.Text = "Version " + sUpdateVersion + " is available." +
                    (string.IsNullOrEmpty(sMinUpdateVersion) ? "" : "  The oldest version still supported is " + sMinUpdateVersion + ".") +
                    (bUpdateRequired ? "  This version must be updated." : "");
            }
        }

        private void InitializeComponent()
        {
            lblMessage = new Label();
            btnDownload = new Button();
            btnClose = new Button();
            SuspendLayout();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(326, 52);
            lblMessage.Name = "lblMessage";
            btnDownload.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDownload.Location = new Point(128, 72);
            btnDownload.Size = new Size(102, 24);
            btnDownload.Name = "btnDownload";
            btnDownload.Text = "&Download";
            btnDownload.Click += new EventHandler(btnDownload_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.Location = new Point(236, 72);
            btnClose.Size = new Size(102, 24);
            btnClose.Name = "btnClose";
            btnClose.Text = "&Close";
            CancelButton = btnClose;
            ClientSize = new Size(350, 108);
            Controls.Add(lblMessage);
            Controls.Add(btnDownload);
            Controls.Add(btnClose);
            Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "dlgUpdate";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Update Available";
            ResumeLayout(false);
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            Module1.LoadHelpPage(HelpPages.Download);
            DialogResult = DialogResult.OK;
        }
    }
}
