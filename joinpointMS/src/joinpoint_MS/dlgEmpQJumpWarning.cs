/*
 * A fixed warning dialog saying the empirical quantile confidence interval option cannot be used
 * with the given setting. The user either runs with the parametric method (OK) or cancels
 * (Cancel). It has no control box, and each button carries the dialog result that closes it, which
 * the caller reads.
 */
using System.Windows.Forms;

namespace joinpoint_MS
{
    public class dlgEmpQJumpWarning : Form
    {
        private Button btnCancel;
        private Button btnExecuteParametric;
        private System.ComponentModel.Container components;
        private Label lblWarningMessage;
        private PictureBox pictureBox1;
        private EmpQFSMOResult geResult;

        /// <summary>
        /// The label text loaded from resources is replaced by SetMessage once the controls exist;
        /// on failure the form is disposed and the exception rethrown.
        /// </summary>
        public dlgEmpQJumpWarning(string sSetting)
        {
            try
            {
                InitializeComponent();
                geResult = EmpQFSMOResult.DO_NOT_EXECUTE;
                SetMessage(sSetting);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void SetMessage(string sSetting)
        {
            string sMsg;
            sMsg = null;

            // sSetting appears twice, once in each sentence, and the blank lines between them
            // separate the two paragraphs in the label.
            sMsg = "The Empirical Quantile Confidence Interval option cannot be used with the " + sSetting + " at this time.\n\n\n" +
                "To run this session with the " + sSetting + " you must use the Parametric method for calculating confidence intervals.";

            lblWarningMessage.Text = sMsg;
        }

        private void InitializeComponent()
        {
            var resourceManager1 = new System.ComponentModel.ComponentResourceManager(typeof(dlgEmpQJumpWarning));
            btnCancel = new Button();
            btnExecuteParametric = new Button();
            lblWarningMessage = new Label();
            pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.Location = new System.Drawing.Point(254, 158);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(235, 26);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "&Cancel, Do Not Execute";
            btnCancel.UseVisualStyleBackColor = true;
            // btnExecuteParametric
            btnExecuteParametric.DialogResult = DialogResult.OK;
            btnExecuteParametric.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnExecuteParametric.Location = new System.Drawing.Point(13, 158);
            btnExecuteParametric.Name = "btnExecuteParametric";
            btnExecuteParametric.Size = new System.Drawing.Size(235, 26);
            btnExecuteParametric.TabIndex = 8;
            btnExecuteParametric.Text = "&Execute Using Parametric Method";
            btnExecuteParametric.UseVisualStyleBackColor = true;
            // lblWarningMessage
            lblWarningMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblWarningMessage.Location = new System.Drawing.Point(102, 14);
            lblWarningMessage.Name = "lblWarningMessage";
            lblWarningMessage.Size = new System.Drawing.Size(368, 152);
            lblWarningMessage.TabIndex = 5;
            lblWarningMessage.Text = resourceManager1.GetString("lblWarningMessage.Text");
            // pictureBox1
            pictureBox1.Image = (System.Drawing.Image)resourceManager1.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(8, 16);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(64, 64);
            pictureBox1.TabIndex = 12;
            pictureBox1.TabStop = false;
            // dlgEmpQJumpWarning
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(501, 197);
            ControlBox = false;
            Controls.Add(pictureBox1);
            Controls.Add(btnCancel);
            Controls.Add(btnExecuteParametric);
            Controls.Add(lblWarningMessage);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "dlgEmpQJumpWarning";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Empirical Quantile Method Cannot Be Used";
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }
    }
}
