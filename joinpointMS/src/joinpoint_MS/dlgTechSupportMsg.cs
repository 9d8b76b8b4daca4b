/*
 * A modal notice shown by dlgException after the error details have been put on the clipboard. It
 * tells the user to paste them into the tech support form and to include the session and data
 * file. The OK or Cancel result decides whether dlgException opens the support page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace joinpoint_MS
{
    /// <summary>
    /// Has no click handlers of its own. The caller reads only DialogResult, which is OK or Cancel,
    /// from the two buttons.
    /// </summary>
    public class dlgTechSupportMsg : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnOK;
        private Button btnCancel;
        private Container components;

        /// <summary>
        /// If InitializeComponent throws, the form is disposed before the exception escapes.
        /// </summary>
        public dlgTechSupportMsg()
        {
            bool constructorSucceeded = false;
            try
            {
                this.InitializeComponent();
                constructorSucceeded = true;
            }
            finally
            {
                // Disposes the partly built form through the base Form, so the override's
                // DisposeComponents step is not part of this path.
                if (!constructorSucceeded) { base.Dispose(true); }
            }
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
        /// Neither AcceptButton nor CancelButton is set, so Enter and Esc are not tied to the
        /// buttons. The user clicks them or uses the Alt+O and Alt+C mnemonics.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(28, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(336, 71);
            this.label1.TabIndex = 0;
            this.label1.Text = "The error information has been copied to your clipboard.  You can paste it into the body of the Tech Support form.";
            this.label2.Location = new Point(28, 57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(322, 29);
            this.label2.TabIndex = 1;
            this.label2.Text = "Errors that occur prior or during execution will require your data file and Joinpoint Session (.jps) in order to troubleshoot them.";
            this.label3.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label3.Location = new Point(28, 97);
            this.label3.Name = "label3";
            this.label3.Size = new Size(322, 41);
            this.label3.TabIndex = 2;
            this.label3.Text = "Please include your Joinpoint Session (.jps) and associated data file if your error occurred during the execution of Joinpoint Session!";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnOK.Location = new Point(154, 157);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(102, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnCancel.Location = new Point(262, 157);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(102, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 187);
            this.Controls.Add((Control)this.btnCancel);
            this.Controls.Add((Control)this.btnOK);
            this.Controls.Add((Control)this.label3);
            this.Controls.Add((Control)this.label2);
            this.Controls.Add((Control)this.label1);
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(dlgTechSupportMsg);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Joinpoint Tech Support Notice!";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Components are disposed first, and the base form is still disposed if that step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the false path only the base form is disposed; owned components are left to their
            // own cleanup.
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
