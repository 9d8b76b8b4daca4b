namespace joinpoint_MS
{
    partial class dlgStandardPops
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStdPopFile = new System.Windows.Forms.Label();
            this.lstStandardPopFiles = new System.Windows.Forms.ListBox();
            this.dgvStdPop = new System.Windows.Forms.DataGridView();
            this.colAgeGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStdPop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblStdPopColumn = new System.Windows.Forms.Label();
            this.cmbStandardPops = new System.Windows.Forms.ComboBox();
            this.lblStdPopsPreview = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStdPop)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStdPopFile
            // 
            this.lblStdPopFile.AutoSize = true;
            this.lblStdPopFile.Location = new System.Drawing.Point(206, 34);
            this.lblStdPopFile.Name = "lblStdPopFile";
            this.lblStdPopFile.Size = new System.Drawing.Size(172, 13);
            this.lblStdPopFile.TabIndex = 0;
            this.lblStdPopFile.Text = "Choose a Standard Populations file";
            // 
            // lstStandardPopFiles
            // 
            this.lstStandardPopFiles.FormattingEnabled = true;
            this.lstStandardPopFiles.Location = new System.Drawing.Point(209, 50);
            this.lstStandardPopFiles.Name = "lstStandardPopFiles";
            this.lstStandardPopFiles.Size = new System.Drawing.Size(323, 160);
            this.lstStandardPopFiles.TabIndex = 1;
            this.lstStandardPopFiles.SelectedIndexChanged += new System.EventHandler(this.lstStandardPopFiles_SelectedIndexChanged);
            // 
            // dgvStdPop
            // 
            this.dgvStdPop.AllowUserToAddRows = false;
            this.dgvStdPop.AllowUserToDeleteRows = false;
            this.dgvStdPop.AllowUserToResizeRows = false;
            this.dgvStdPop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStdPop.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAgeGroup,
            this.colStdPop});
            this.dgvStdPop.Location = new System.Drawing.Point(538, 50);
            this.dgvStdPop.Name = "dgvStdPop";
            this.dgvStdPop.ReadOnly = true;
            this.dgvStdPop.RowHeadersVisible = false;
            this.dgvStdPop.Size = new System.Drawing.Size(257, 403);
            this.dgvStdPop.TabIndex = 2;
            // 
            // colAgeGroup
            // 
            this.colAgeGroup.HeaderText = "Age Group";
            this.colAgeGroup.Name = "colAgeGroup";
            this.colAgeGroup.ReadOnly = true;
            this.colAgeGroup.Width = 126;
            // 
            // colStdPop
            // 
            this.colStdPop.HeaderText = "Standard Population";
            this.colStdPop.Name = "colStdPop";
            this.colStdPop.ReadOnly = true;
            this.colStdPop.Width = 126;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(720, 468);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(639, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            // Ok closes the dialog with OK: the caller then reads the chosen file or column.
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(558, 468);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblStdPopColumn
            // 
            this.lblStdPopColumn.AutoSize = true;
            this.lblStdPopColumn.Location = new System.Drawing.Point(206, 221);
            this.lblStdPopColumn.Name = "lblStdPopColumn";
            this.lblStdPopColumn.Size = new System.Drawing.Size(181, 13);
            this.lblStdPopColumn.TabIndex = 6;
            this.lblStdPopColumn.Text = "Or select a column from your data file";
            // 
            // cmbStandardPops
            // 
            this.cmbStandardPops.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandardPops.FormattingEnabled = true;
            this.cmbStandardPops.Location = new System.Drawing.Point(209, 237);
            this.cmbStandardPops.Name = "cmbStandardPops";
            this.cmbStandardPops.Size = new System.Drawing.Size(242, 21);
            this.cmbStandardPops.TabIndex = 7;
            this.cmbStandardPops.SelectedIndexChanged += new System.EventHandler(this.cmbStandardPops_SelectedIndexChanged);
            // 
            // lblStdPopsPreview
            // 
            this.lblStdPopsPreview.AutoSize = true;
            this.lblStdPopsPreview.Location = new System.Drawing.Point(538, 34);
            this.lblStdPopsPreview.Name = "lblStdPopsPreview";
            this.lblStdPopsPreview.Size = new System.Drawing.Size(149, 13);
            this.lblStdPopsPreview.TabIndex = 8;
            this.lblStdPopsPreview.Text = "Standard Populations Preview";
            // 
            // dlgStandardPops
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(807, 503);
            this.Controls.Add(this.lblStdPopsPreview);
            this.Controls.Add(this.cmbStandardPops);
            this.Controls.Add(this.lblStdPopColumn);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.dgvStdPop);
            this.Controls.Add(this.lstStandardPopFiles);
            this.Controls.Add(this.lblStdPopFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgStandardPops";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Standard Populations";
            ((System.ComponentModel.ISupportInitialize)(this.dgvStdPop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStdPopFile;
        private System.Windows.Forms.ListBox lstStandardPopFiles;
        private System.Windows.Forms.DataGridView dgvStdPop;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAgeGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStdPop;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblStdPopColumn;
        private System.Windows.Forms.ComboBox cmbStandardPops;
        private System.Windows.Forms.Label lblStdPopsPreview;
    }
}
