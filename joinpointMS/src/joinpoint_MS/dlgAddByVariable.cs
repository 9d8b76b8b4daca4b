/*
 * A modal dialog that lists the column names passed to its constructor and lets the user pick a
 * variable from them. The OK button and a double-click on the list both run OnOkClick. With
 * nothing selected, OnOkClick shows a note and keeps the dialog open; otherwise it copies the
 * selection into gvsColumns and closes with DialogResult.OK. Cancel closes through the button's
 * own DialogResult and touches nothing. After the dialog closes, the caller reads the choice with
 * GetSelectedVariables.
 */
using System;
using System.Collections.Generic;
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
    public partial class dlgAddByVariable : Form
    {
        private ListBox lvwVariables;
        private Label lblAvailableVars;
        private Button btnCancel;
        private Button btnOK;
        private unsafe jpSession* gpSession;
        private Container components;
        /// <summary>
        /// Stays null until OnOkClick finds a selection, and is replaced with a new list each time
        /// that happens.
        /// </summary>
        private List<string> gvsColumns;

        /// <summary>
        /// Adds the column names to the list in the given order, and an empty list leaves it empty.
        /// If any step throws, including a null list, the form is disposed before the exception
        /// escapes, so no half-built dialog reaches the caller.
        /// </summary>
        public dlgAddByVariable(List<string> vColumns)
        {
            bool constructorSucceeded = false;
            try
            {
                this.InitializeComponent();
                for (int index = 0; index < vColumns.Count; ++index)
                    this.lvwVariables.Items.Add(vColumns[index]);
                GC.KeepAlive(this);
                constructorSucceeded = true;
            }
            finally
            {
                if (!constructorSucceeded) { base.Dispose(true); }
            }
        }

        /// <summary>The variables chosen with OK (kept in gvsColumns by OnOkClick).</summary>
        public List<string> GetSelectedVariables()
        {
            // Before any successful OK, for example after Cancel, this returns a new empty list on
            // each call rather than null.
            return this.gvsColumns ?? new List<string>();
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                ((IDisposable)this.components).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void InitializeComponent()
        {
            this.lvwVariables = new ListBox();
            this.lblAvailableVars = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lvwVariables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwVariables.FormattingEnabled = true;
            this.lvwVariables.Location = new Point(15, 24);
            this.lvwVariables.Name = "lvwVariables";
            this.lvwVariables.Size = new Size(313, 251);
            this.lvwVariables.TabIndex = 1;
            this.lvwVariables.DoubleClick += new EventHandler(this.lvwVariables_DoubleClick);
            this.lblAvailableVars.AutoSize = true;
            this.lblAvailableVars.Location = new Point(15, 8);
            this.lblAvailableVars.Name = "lblAvailableVars";
            this.lblAvailableVars.Size = new Size(104, 13);
            this.lblAvailableVars.TabIndex = 0;
            this.lblAvailableVars.Text = "Available variables:";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnCancel.Location = new Point(174, 285);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(102, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnOK.Location = new Point(66, 285);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(102, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 316);
            this.Controls.Add((Control)this.btnOK);
            this.Controls.Add((Control)this.btnCancel);
            this.Controls.Add((Control)this.lblAvailableVars);
            this.Controls.Add((Control)this.lvwVariables);
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAddByVariable";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add By Variable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Keeps the chosen variables in gvsColumns and closes with OK; with nothing chosen the
        /// dialog stays open.
        /// </summary>
        private void OnOkClick()
        {
            if (this.lvwVariables.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select a variable.", "Note", MessageBoxButtons.OK);
                // btnOK carries DialogResult.OK, so a click would close the form after this
                // handler; resetting to None cancels that close and keeps the dialog up.
                this.DialogResult = DialogResult.None;
                return;
            }
            this.gvsColumns = new List<string>();
            // The list box keeps its default single-selection mode, so this loop adds at most one
            // name.
            foreach (object item in this.lvwVariables.SelectedItems)
                this.gvsColumns.Add(item.ToString());
            // A double-click has no button result behind it, so setting this is what closes a
            // modal form on that path.
            this.DialogResult = DialogResult.OK;
            GC.KeepAlive(this);
        }

        private void btnOK_Click(object sender, EventArgs e) => this.OnOkClick();

        /// <summary>
        /// A double-click confirms the choice the same way the OK button does.
        /// </summary>
        private void lvwVariables_DoubleClick(object sender, EventArgs e) => this.OnOkClick();

        /// <summary>
        /// When disposing, owned components go first, and the finally makes sure the base form is
        /// still disposed if that throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, only the base form is disposed and DisposeComponents is not
            // called.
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
