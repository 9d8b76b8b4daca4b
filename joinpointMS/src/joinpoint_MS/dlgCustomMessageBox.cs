/*
 * Builds a fixed-size dialog, centred on its parent, with a message label and two buttons, then
 * puts the caller's caption, message and button texts on them; Enter presses the first button and
 * Escape the second.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
    /// <summary>
    /// A message box whose two buttons carry the caller's texts. The first button returns OK, the
    /// second Cancel.
    /// </summary>
    public class dlgCustomMessageBox : Form
    {
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;

        public dlgCustomMessageBox(string sMessage, string sCaption, string sOKText, string sCancelText)
        {
            InitializeComponent();
            lblMessage.Text = sMessage;
            Text = sCaption;
            btnOK.Text = sOKText;
            btnCancel.Text = sCancelText;
        }

        private void InitializeComponent()
        {
            lblMessage = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(326, 52);
            lblMessage.Name = "lblMessage";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(128, 72);
            btnOK.Size = new Size(102, 24);
            btnOK.Name = "btnOK";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(236, 72);
            btnCancel.Size = new Size(102, 24);
            btnCancel.Name = "btnCancel";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(350, 108);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "dlgCustomMessageBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
