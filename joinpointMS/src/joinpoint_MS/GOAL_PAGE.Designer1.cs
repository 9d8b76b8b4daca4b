/*
 * A dialog form whose visible checked list box gets one name per entry of a native combos object,
 * read through the gCombos and gpSession pointers. Dispose releases the component container before
 * the base form.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Module1;

namespace joinpoint_MS
{
	[DesignerGenerated()]
	public class dlgOpenSelectCohorts
		: System.Windows.Forms.Form
	{
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// When A_0 is true, owned components are released first, and the finally block still
			// disposes the base form if that throws.
			if (A_0)
			{
				try
				{
					this.DisposeComponents();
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

		// Required by the Windows Form Designer

		private System.ComponentModel.Container components;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.CheckedListBox checkedListBox2;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(120, 96);
			this.checkedListBox1.TabIndex = 0;
			// 
			// checkedListBox2
			// 
			this.checkedListBox2.FormattingEnabled = true;
			this.checkedListBox2.Location = new System.Drawing.Point(0, -1);
			this.checkedListBox2.Name = "checkedListBox2";
			this.checkedListBox2.Size = new System.Drawing.Size(320, 259);
			this.checkedListBox2.TabIndex = 0;
			// 
			// dlgOpenSelectCohorts
			// 
			this.ClientSize = new System.Drawing.Size(471, 455);
			this.Controls.Add(this.checkedListBox2);
			this.Name = "dlgOpenSelectCohorts";
			this.ShowIcon = false;
			this.ResumeLayout(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoOptimization)] private void DisposeComponents()
		{
			if (this.components != null)
			{
				IContainer obj = this.components;
				int result;
				if (obj != null)
				{
					obj.Dispose();
					result = 0;
				}
				else
				{
					result = 0;
				}
			}
			GC.KeepAlive(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoOptimization)] private unsafe void Setup()
		{
			int iCombo = 0;
			// The count is re-read from the native object on each pass, and zero entries leave the
			// list empty.
			while (iCombo < DS_IOMainCaObjectSize(this.gCombos))
			{
				// Each name is copied into a managed string; both pointers must refer to live
				// native data.
				this.checkedListBox2.Items.Add(new string(DS_GetCohortNamePtr(this.gCombos, iCombo, this.gpSession, false)));
				iCombo = iCombo + 1;
			}
			GC.KeepAlive(this);
		}
		private unsafe jpCombos* gCombos;
		private unsafe jpSession* gpSession;
	}
}
