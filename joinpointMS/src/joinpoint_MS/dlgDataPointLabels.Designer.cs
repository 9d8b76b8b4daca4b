using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using static Module1;
using Point = System.Drawing.Point;
using System.Windows.Forms.DataVisualization.Charting;

namespace joinpoint_MS
{
	[DesignerGenerated()]
	public partial class dlgDataPointLabels
		: System.Windows.Forms.Form
	{
		// Form overrides dispose to clean up the component list.
		private List<Label> gvDataPoints;
		private List<TextBox> gvDataPointLabels;
		unsafe private JPTextLabel* gvvDataPointLabels;
		private int giYValsPrec;
		private int giNumSeriesPerModel;
		[DebuggerNonUserCode()]
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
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
		private System.Windows.Forms.ComboBox cmbSeries;
		private System.Windows.Forms.Panel pnlDataPoints;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblLabel;
		private System.Windows.Forms.Label lblDataPoint;
		private System.Windows.Forms.Label lblDataSeries;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.cmbSeries = new System.Windows.Forms.ComboBox();
			this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
			this.pnlDataPoints = new System.Windows.Forms.Panel();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.lblDataPoint = new System.Windows.Forms.Label();
			this.lblLabel = new System.Windows.Forms.Label();
			this.lblDataSeries = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmbSeries
			// 
			this.cmbSeries.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSeries.FormattingEnabled = true;
			this.cmbSeries.Location = new Point(112, 23);
			this.cmbSeries.Name = "cmbSeries";
			this.cmbSeries.Size = new Size(121, 21);
			this.cmbSeries.TabIndex = 0;
			// 
			// pnlDataPoints
			// 
			this.pnlDataPoints.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlDataPoints.AutoScroll = true;
			this.pnlDataPoints.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.pnlDataPoints.Location = new Point(0, 78);
			this.pnlDataPoints.Name = "pnlDataPoints";
			this.pnlDataPoints.Size = new Size(490, 319);
			this.pnlDataPoints.TabIndex = 1;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnHelp.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.btnHelp.Location = new Point(377, 407);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(102, 24);
			this.btnHelp.TabIndex = 11;
			this.btnHelp.Text = "&Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.btnCancel.Location = new Point(269, 407);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(102, 24);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.btnOk.Location = new Point(161, 407);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(102, 24);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// lblDataPoint
			// 
			this.lblDataPoint.AutoSize = true;
			this.lblDataPoint.Location = new Point(109, 62);
			this.lblDataPoint.Name = "lblDataPoint";
			this.lblDataPoint.Size = new Size(85, 13);
			this.lblDataPoint.TabIndex = 12;
			this.lblDataPoint.Text = "Data Point (X/Y)";
			this.lblDataPoint.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblLabel
			// 
			this.lblLabel.AutoSize = true;
			this.lblLabel.Location = new Point(226, 62);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new Size(34, 13);
			this.lblLabel.TabIndex = 13;
			this.lblLabel.Text = "Label";
			// 
			// lblDataSeries
			// 
			this.lblDataSeries.AutoSize = true;
			this.lblDataSeries.Location = new Point(8, 26);
			this.lblDataSeries.Name = "lblDataSeries";
			this.lblDataSeries.Size = new Size(97, 13);
			this.lblDataSeries.TabIndex = 12;
			this.lblDataSeries.Text = "Select Data Series";
			this.lblDataSeries.Visible = false;
			// 
			// dlgDataPointLabels
			// 
			this.ClientSize = new Size(491, 442);
			this.Controls.Add(this.lblLabel);
			this.Controls.Add(this.lblDataPoint);
			this.Controls.Add(this.lblDataSeries);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.pnlDataPoints);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbSeries);
			this.Controls.Add(this.btnOk);
			this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgDataPointLabels";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Label Data Points";
			this.HelpRequested += new HelpEventHandler(this.dlgDataPointLabels_HelpRequested);
			
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)] public unsafe dlgDataPointLabels(System.Windows.Forms.DataVisualization.Charting.Chart jpGraph, int iYValsPrec, JPTextLabel* vvLabels, int iNumSeriesPerModel)
		{
			this.gGraph = jpGraph;
			bool succeeded = false;
			try
			{
				this.InitializeComponent();
				this.giYValsPrec = iYValsPrec;
				this.gvvDataPointLabels = vvLabels;
				this.giNumSeriesPerModel = iNumSeriesPerModel;
				this.Init();
				this.Setup();
				succeeded = true;
			}
			finally
			{
				if (!succeeded)
				{
					base.Dispose(true);
				}
			}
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
		private System.Windows.Forms.DataVisualization.Charting.Chart gGraph;

		private void Init()
		{
			this.gvDataPoints = new List<Label>();
			this.gvDataPointLabels = new List<TextBox>();
		}
		/// <summary>
		/// The graph series whose points can be labelled (the observed series: the first of each
		/// block of giNumSeriesPerModel series), and the one whose points are shown.
		/// </summary>
		private List<int> gviSeriesIndex;
		private string gsCurrentSeries;

		/// <summary>
		/// Lists the labelled series in the series box; the box and its caption show only when
		/// there is more than one. Choosing the first series builds its rows.
		/// </summary>
		private void Setup()
		{
			int iStep = this.giNumSeriesPerModel > 0 ? this.giNumSeriesPerModel : 1;
			this.gviSeriesIndex = new List<int>();
			for (int i = 0; i < this.gGraph.Series.Count; i += iStep)
			{
				if (this.gGraph.Series[i].Points.Count > 0)
				{
					this.gviSeriesIndex.Add(i);
					this.cmbSeries.Items.Add(this.gGraph.Series[i].LegendText.Length > 0 ? this.gGraph.Series[i].LegendText : this.gGraph.Series[i].Name);
				}
			}
			this.cmbSeries.Visible = this.gviSeriesIndex.Count > 1;
			this.lblDataSeries.Visible = this.gviSeriesIndex.Count > 1;
			if (this.gviSeriesIndex.Count > 0)
			{
				this.cmbSeries.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// One row per point of the chosen series: the point's x and y (y to giYValsPrec decimal
		/// places) and a box with its label. The rows of the series shown before are kept first.
		/// </summary>
		private unsafe void CreateDataPointControls()
		{
			this.SaveDataPointLabels();
			this.pnlDataPoints.Controls.Clear();
			this.gvDataPoints.Clear();
			this.gvDataPointLabels.Clear();
			Series series = this.gGraph.Series[this.gviSeriesIndex[this.cmbSeries.SelectedIndex]];
			this.gsCurrentSeries = series.Name;
			string sYFormat = "F" + Math.Max(this.giYValsPrec, 0);
			for (int i = 0; i < series.Points.Count; i++)
			{
				Label lbl = new Label();
				lbl.AutoSize = false;
				lbl.Location = new Point(8, i * 25 + 3);
				lbl.Size = new Size(200, 20);
				lbl.TextAlign = ContentAlignment.MiddleLeft;
				lbl.Text = series.Points[i].XValue + " / " + (series.Points[i].YValues.Length > 0 ? series.Points[i].YValues[0].ToString(sYFormat) : "");
				TextBox txt = new TextBox();
				txt.Location = new Point(212, i * 25 + 3);
				txt.Size = new Size(250, 20);
				txt.Tag = i;
				txt.Text = (*this.gvvDataPointLabels).GetLabel(this.gsCurrentSeries, i);
				txt.Click += new EventHandler(this.dataPointLabel_Click);
				txt.Leave += new EventHandler(this.dataPointLabel_Leave);
				txt.KeyPress += new KeyPressEventHandler(this.dataPointLabel_KeyPress);
				this.gvDataPoints.Add(lbl);
				this.gvDataPointLabels.Add(txt);
				this.pnlDataPoints.Controls.Add(lbl);
				this.pnlDataPoints.Controls.Add(txt);
			}
		}

		/// <summary>
		/// Stores every label box of the series shown into the label set.
		/// </summary>
		private void SaveDataPointLabels()
		{
			foreach (TextBox txt in this.gvDataPointLabels)
			{
				this.DataPointLabelLeave(txt);
			}
		}

		private void DataPointLabelClick(TextBox txt)
		{
			txt.SelectAll();
		}

		private unsafe void DataPointLabelLeave(TextBox txt)
		{
			(*this.gvvDataPointLabels).SetLabel(this.gsCurrentSeries, (int)txt.Tag, txt.Text);
		}

		private void DataPointLabelKeyPress(TextBox txt)
		{
			this.DataPointLabelLeave(txt);
		}

		/// <summary>
		/// The OK button closes the dialog (DialogResult OK); the labels of the series shown are
		/// stored first.
		/// </summary>
		private void OnOkClick()
		{
			this.SaveDataPointLabels();
		}

		private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.CreateDataPointControls();
		}
		private void dataPointLabel_Click(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			this.DataPointLabelClick(txt);
		}
		private void dataPointLabel_Leave(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			this.DataPointLabelLeave(txt);
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoOptimization)] private void btnOk_Click(object sender, EventArgs e)
		{
			this.OnOkClick();
		}
		private void dataPointLabel_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox txt = (TextBox)sender;
			this.DataPointLabelKeyPress(txt);
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoOptimization)] private void btnHelp_Click(object sender, EventArgs e)
		{
			Module1.LoadHelpPage(HelpPages.GraphTab);
			GC.KeepAlive(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoOptimization)] private void dlgDataPointLabels_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Module1.LoadHelpPage(HelpPages.GraphTab);
			GC.KeepAlive(this);
		}
	}
}
