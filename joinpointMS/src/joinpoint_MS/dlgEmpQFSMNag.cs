/*
 * Shows a fixed-size modal prompt with three buttons and two checkboxes. Each button's click
 * handler stores an EmpQFSMOResult in geResult and closes the form. The caller then reads that
 * choice and both checkbox states through the getters. Disposal releases the components container
 * before the base form.
 */
namespace joinpoint_MS
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Modal prompt choosing whether the Empirical Quantile method runs on the final selected model
    /// only or on all models. After it closes, the caller reads GetResult, GetNagCheck and
    /// GetSetDefault.
    /// </summary>
    public class dlgEmpQFSMNag : Form
    {
        // Fields
        private Button btnCancel;
        private Button btnExecuteFSMO;
        private CheckBox chkNoShowInFuture;
        private Label lblWarningMessage;
        private Button btnExecuteWithoutFSMO;
        private CheckBox chkSetAsDefault;
        private PictureBox pictureBox1;
        private Container components;
        /// <summary>
        /// Holds the choice that GetResult returns. The constructor and each click handler write
        /// it, and the last write before the form closes wins.
        /// </summary>
        private EmpQFSMOResult geResult;

        // Methods
        public dlgEmpQFSMNag()
        {
            // If InitializeComponent throws, the partly built form is disposed and the exception
            // still propagates.
            bool constructorSucceeded = false;
            try
            {
                this.InitializeComponent();
                // Cancel stays the result unless one of the execute buttons runs.
                this.geResult = EmpQFSMOResult.Cancel;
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

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetNagCheck()
        {
            // Checkbox values can be read after Close, because a modal form is hidden rather than
            // disposed. Read them before calling Dispose.
            bool @checked = this.chkNoShowInFuture.Checked;
            // GC.KeepAlive keeps the form reachable until the checkbox state has been read.
            GC.KeepAlive(this);
            return @checked;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetSetDefault()
        {
            bool @checked = this.chkSetAsDefault.Checked;
            GC.KeepAlive(this);
            return @checked;
        }

        public EmpQFSMOResult GetResult()
        {
            // If no click handler ran, this still returns the Cancel value set in the constructor.
            return this.geResult;
        }

        private void DisposeManagedResources()
        {
            // InitializeComponent never assigns components, so this check is what keeps the call
            // from failing on null.
            if (this.components != null)
            {
                this.components.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the layout, taking the label text and icon from the form's resources. BeginInit
        /// and SuspendLayout are paired with EndInit and ResumeLayout at the end. The three buttons
        /// sit in one row at y=158 (0x9e), each 235 (0xeb) wide, at x=13, 254 (0xfe) and 495.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(dlgEmpQFSMNag));
            this.btnCancel = new Button();
            this.btnExecuteFSMO = new Button();
            this.chkNoShowInFuture = new CheckBox();
            this.lblWarningMessage = new Label();
            this.btnExecuteWithoutFSMO = new Button();
            this.chkSetAsDefault = new CheckBox();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Point point = new Point(495, 158);
            this.btnCancel.Location = point;
            this.btnCancel.Name = "btnCancel";
            Size size = new Size(235, 0x1a);
            this.btnCancel.Size = size;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel, Do Not Execute";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnExecuteFSMO.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            point = new Point(13, 0x9e);
            this.btnExecuteFSMO.Location = point;
            this.btnExecuteFSMO.Name = "btnExecuteFSMO";
            size = new Size(0xeb, 0x1a);
            this.btnExecuteFSMO.Size = size;
            this.btnExecuteFSMO.TabIndex = 8;
            this.btnExecuteFSMO.Text = "&Execute Using EmpQ For FSM Only";
            this.btnExecuteFSMO.UseVisualStyleBackColor = true;
            this.btnExecuteFSMO.Click += new EventHandler(this.btnExecuteFSMO_Click);
            this.chkNoShowInFuture.AutoSize = true;
            point = new Point(13, 230);
            this.chkNoShowInFuture.Location = point;
            this.chkNoShowInFuture.Name = "chkNoShowInFuture";
            size = new Size(194, 0x11);
            this.chkNoShowInFuture.Size = size;
            this.chkNoShowInFuture.TabIndex = 6;
            this.chkNoShowInFuture.Text = "Do not show this message in future.";
            this.chkNoShowInFuture.UseVisualStyleBackColor = true;
            this.lblWarningMessage.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            point = new Point(0x7b, 14);
            this.lblWarningMessage.Location = point;
            this.lblWarningMessage.Name = "lblWarningMessage";
            size = new Size(0x21e, 0x98);
            this.lblWarningMessage.Size = size;
            this.lblWarningMessage.TabIndex = 5;
            this.lblWarningMessage.Text = manager.GetString("lblWarningMessage.Text");
            this.btnExecuteWithoutFSMO.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            point = new Point(0xfe, 0x9e);
            this.btnExecuteWithoutFSMO.Location = point;
            this.btnExecuteWithoutFSMO.Name = "btnExecuteWithoutFSMO";
            size = new Size(0xeb, 0x1a);
            this.btnExecuteWithoutFSMO.Size = size;
            this.btnExecuteWithoutFSMO.TabIndex = 10;
            this.btnExecuteWithoutFSMO.Text = "E&xecute Using EmpQ For All Models";
            this.btnExecuteWithoutFSMO.UseVisualStyleBackColor = true;
            this.btnExecuteWithoutFSMO.Click += new EventHandler(this.btnExecuteWithoutFSMO_Click);
            this.chkSetAsDefault.AutoSize = true;
            point = new Point(13, 0xcf);
            this.chkSetAsDefault.Location = point;
            this.chkSetAsDefault.Name = "chkSetAsDefault";
            size = new Size(0x1a3, 0x11);
            this.chkSetAsDefault.Size = size;
            this.chkSetAsDefault.TabIndex = 11;
            this.chkSetAsDefault.Text = "Always use Final Selected Model Only option when using Empirical Quantile method";
            this.chkSetAsDefault.UseVisualStyleBackColor = true;
            this.pictureBox1.Image = (Image)manager.GetObject("pictureBox1.Image");
            point = new Point(8, 0x10);
            this.pictureBox1.Location = point;
            this.pictureBox1.Name = "pictureBox1";
            size = new Size(0x40, 0x40);
            this.pictureBox1.Size = size;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            SizeF ef = new SizeF(6F, 13F);
            this.AutoScaleDimensions = ef;
            this.AutoScaleMode = AutoScaleMode.Font;
            size = new Size(0x2e5, 260);
            this.ClientSize = size;
            this.ControlBox = false;
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.chkSetAsDefault);
            base.Controls.Add(this.btnExecuteWithoutFSMO);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnExecuteFSMO);
            base.Controls.Add(this.chkNoShowInFuture);
            base.Controls.Add(this.lblWarningMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "dlgEmpQFSMNag";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Empirical Quantile Method -  Final Selected Model Only";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnExecuteFSMO_Click(object sender, EventArgs e)
        {
            // Close on a modal form makes ShowDialog return Cancel for every button. The real
            // choice is available only through GetResult.
            this.geResult = EmpQFSMOResult.UseFSMO;
            this.Close();
        }

        private void btnExecuteWithoutFSMO_Click(object sender, EventArgs e)
        {
            // Records the choice to run on all models.
            this.geResult = EmpQFSMOResult.UseAllModels;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly, so an earlier write cannot carry over.
            this.geResult = EmpQFSMOResult.Cancel;
            this.Close();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // A_0 is true when disposing from code, which releases managed components. When it is
            // false, only the base cleanup runs.
            if (A_0)
            {
                // The finally block ensures base.Dispose(true) runs even if releasing components
                // fails.
                try
                {
                    this.DisposeManagedResources();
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
    }
}

namespace joinpoint_MS
{
    /// <summary>
    /// These are the values GetResult can return.
    /// </summary>
    public enum EmpQFSMOResult
    {
        UseFSMO,
        UseAllModels,
        Cancel,
        DO_NOT_EXECUTE
    }
}
