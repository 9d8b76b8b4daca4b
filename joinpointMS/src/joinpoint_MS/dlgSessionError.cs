/*
 * A modal dialog that shows session error text, passed as a native null-terminated sbyte string,
 * in a read-only rich text box. The constructor builds the controls, then Setup copies the text
 * in. The Close button carries DialogResult.OK, which closes the dialog, so its click handler
 * needs no code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;

namespace joinpoint_MS
{
	/// <summary>
	/// Summary description for dlgSessionError.
	/// </summary>
	public class dlgSessionError : Form
	{
		private System.Windows.Forms.RichTextBox rteInfo;
		private System.Windows.Forms.Button btnClose;

		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public unsafe dlgSessionError(sbyte* sErrorText)
		{
			//
			// Required for Windows Form Designer support
			//
			//NOTE: must call InitializeComponent BEFORE using any of it's uncreated or un-handled resources.
			try
			{
				InitializeComponent();
                Setup(sErrorText);
			}
			catch
			{
				// The half-built form is disposed and the original exception is rethrown.
				base.Dispose(true);
				throw;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( Boolean disposing )
		{
			if ( disposing )
			{
				try
				{
					if ( this.components != null )
					{
						this.components.Dispose();
					}
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		/// <summary>
		/// Show the given session error text.
		/// </summary>
		private unsafe void Setup(sbyte *sErrorText)
		{
			// new string(sbyte*) copies bytes up to the first zero byte, so the pointer must
			// address a terminated string.
			this.rteInfo.Text = new string(sErrorText);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rteInfo = new System.Windows.Forms.RichTextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rteInfo
			// 
			this.rteInfo.BackColor = System.Drawing.SystemColors.Control;
			this.rteInfo.Location = new System.Drawing.Point(12, 25);
			this.rteInfo.Name = "rteInfo";
			this.rteInfo.ReadOnly = true;
			this.rteInfo.Size = new System.Drawing.Size(555, 255);
			this.rteInfo.TabIndex = 3;
			this.rteInfo.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(250, 286);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(102, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(278, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "The following errors were found in the session data:";
			// 
			// dlgSessionError
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(579, 316);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.rteInfo);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgSessionError";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Session Error";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Empty; closing comes from the button's DialogResult.OK.
		/// </summary>
		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
		}
	}
}
