/*
 * Collects free text in a fixed dialog. Send copies the text unchanged to the clipboard, opens the
 * tech support web page and closes with OK; Close and Escape close with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
    /// <summary>
    /// Feedback to the development team: the text is copied to the clipboard and the tech support
    /// page opens, where it can be pasted.
    /// </summary>
    public class frmFeedback : Form
    {
        private Label lblInfo;
        private TextBox edtFeedback;
        private Button btnSend;
        private Button btnClose;

        public frmFeedback()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblInfo = new Label();
            edtFeedback = new TextBox();
            btnSend = new Button();
            btnClose = new Button();
            SuspendLayout();
            lblInfo.Location = new Point(12, 9);
            lblInfo.Size = new Size(426, 30);
            lblInfo.Name = "lblInfo";
            lblInfo.Text = "Type your comments below. Send copies them to the clipboard and opens the tech support page, where you can paste them.";
            edtFeedback.Location = new Point(12, 42);
            edtFeedback.Multiline = true;
            edtFeedback.ScrollBars = ScrollBars.Vertical;
            edtFeedback.Size = new Size(426, 180);
            edtFeedback.Name = "edtFeedback";
            btnSend.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSend.Location = new Point(228, 232);
            btnSend.Size = new Size(102, 24);
            btnSend.Name = "btnSend";
            btnSend.Text = "&Send";
            btnSend.Click += new EventHandler(btnSend_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.Location = new Point(336, 232);
            btnClose.Size = new Size(102, 24);
            btnClose.Name = "btnClose";
            btnClose.Text = "&Close";
            CancelButton = btnClose;
            ClientSize = new Size(450, 268);
            Controls.Add(lblInfo);
            Controls.Add(edtFeedback);
            Controls.Add(btnSend);
            Controls.Add(btnClose);
            Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFeedback";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Contact the Development Team";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty: a note is shown and the dialog stays open.
            if (edtFeedback.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please type your comments first.", "Note", MessageBoxButtons.OK);
                return;
            }
            Clipboard.SetText(edtFeedback.Text);
            Module1.LoadWebPage(WebPages.TechSupport);
            DialogResult = DialogResult.OK;
        }
    }
}
