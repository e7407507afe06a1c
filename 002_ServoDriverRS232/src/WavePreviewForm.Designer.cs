namespace ServoDriverRS232
{
    partial class WavePreviewForm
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavePreviewForm));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.trackBarRatioX = new System.Windows.Forms.TrackBar();
            this.trackBarPosX = new System.Windows.Forms.TrackBar();
            this.chartWave = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.trackBarPosY = new System.Windows.Forms.TrackBar();
            this.trackBarRatioY = new System.Windows.Forms.TrackBar();
            this.labelPosY = new System.Windows.Forms.Label();
            this.labelRatioY = new System.Windows.Forms.Label();
            this.labelPosX = new System.Windows.Forms.Label();
            this.labelRatioX = new System.Windows.Forms.Label();
            this.rbmcOperateWave = new DevComponents.DotNetBar.RibbonBarMergeContainer();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.btnMaxWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoomIn = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoomOut = new DevComponents.DotNetBar.ButtonItem();
            this.labelCycle = new DevComponents.DotNetBar.LabelX();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartWave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioY)).BeginInit();
            this.rbmcOperateWave.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslPos});
            this.statusStrip1.Location = new System.Drawing.Point(0, 463);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(739, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslPos
            // 
            this.tsslPos.Name = "tsslPos";
            this.tsslPos.Size = new System.Drawing.Size(33, 17);
            this.tsslPos.Text = "(0,0)";
            // 
            // trackBarRatioX
            // 
            this.trackBarRatioX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.trackBarRatioX.AutoSize = false;
            this.trackBarRatioX.Location = new System.Drawing.Point(49, 433);
            this.trackBarRatioX.Maximum = 50;
            this.trackBarRatioX.Minimum = 1;
            this.trackBarRatioX.Name = "trackBarRatioX";
            this.trackBarRatioX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarRatioX.Size = new System.Drawing.Size(357, 22);
            this.trackBarRatioX.TabIndex = 18;
            this.trackBarRatioX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRatioX.Value = 1;
            this.trackBarRatioX.Scroll += new System.EventHandler(this.trackBarRatioX_Scroll);
            // 
            // trackBarPosX
            // 
            this.trackBarPosX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.trackBarPosX.AutoSize = false;
            this.trackBarPosX.Location = new System.Drawing.Point(412, 433);
            this.trackBarPosX.Maximum = 100;
            this.trackBarPosX.Name = "trackBarPosX";
            this.trackBarPosX.Size = new System.Drawing.Size(327, 22);
            this.trackBarPosX.TabIndex = 19;
            this.trackBarPosX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPosX.Value = 50;
            this.trackBarPosX.Scroll += new System.EventHandler(this.trackBarPosX_Scroll);
            // 
            // chartWave
            // 
            this.chartWave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chartWave.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.ScrollBar.Enabled = false;
            chartArea1.AxisX2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX2.ScaleView.Zoomable = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.ScrollBar.Enabled = false;
            chartArea1.AxisY2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.ScaleView.Zoomable = false;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.Gray;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.SelectionColor = System.Drawing.Color.Gray;
            chartArea1.Name = "ChartArea1";
            this.chartWave.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chartWave.Legends.Add(legend1);
            this.chartWave.Location = new System.Drawing.Point(36, 0);
            this.chartWave.MinimumSize = new System.Drawing.Size(10, 10);
            this.chartWave.Name = "chartWave";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Legend1";
            series1.Name = "WaveSeries1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Legend = "Legend1";
            series2.Name = "WaveSeries2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Legend = "Legend1";
            series3.Name = "WaveSeries3";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.Legend = "Legend1";
            series4.Name = "WaveSeries4";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Legend = "Legend1";
            series5.Name = "WaveSeries5";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Legend = "Legend1";
            series6.Name = "WaveSeries6";
            series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series6.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Legend = "Legend1";
            series7.Name = "WaveSeries7";
            series7.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series7.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Legend = "Legend1";
            series8.Name = "WaveSeries8";
            series8.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series8.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.chartWave.Series.Add(series1);
            this.chartWave.Series.Add(series2);
            this.chartWave.Series.Add(series3);
            this.chartWave.Series.Add(series4);
            this.chartWave.Series.Add(series5);
            this.chartWave.Series.Add(series6);
            this.chartWave.Series.Add(series7);
            this.chartWave.Series.Add(series8);
            this.chartWave.Size = new System.Drawing.Size(703, 446);
            this.chartWave.TabIndex = 17;
            this.chartWave.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chartWave_GetToolTipText);
            this.chartWave.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartWave_CursorPositionChanged);
            this.chartWave.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartWave_SelectionRangeChanged);
            this.chartWave.DoubleClick += new System.EventHandler(this.chartWave_DoubleClick);
            // 
            // trackBarPosY
            // 
            this.trackBarPosY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.trackBarPosY.AutoSize = false;
            this.trackBarPosY.Location = new System.Drawing.Point(12, 19);
            this.trackBarPosY.Maximum = 100;
            this.trackBarPosY.Minimum = 1;
            this.trackBarPosY.Name = "trackBarPosY";
            this.trackBarPosY.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarPosY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarPosY.Size = new System.Drawing.Size(22, 187);
            this.trackBarPosY.TabIndex = 21;
            this.trackBarPosY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPosY.Value = 50;
            this.trackBarPosY.Scroll += new System.EventHandler(this.trackBarPosY_Scroll);
            // 
            // trackBarRatioY
            // 
            this.trackBarRatioY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.trackBarRatioY.AutoSize = false;
            this.trackBarRatioY.Location = new System.Drawing.Point(12, 212);
            this.trackBarRatioY.Maximum = 50;
            this.trackBarRatioY.Minimum = 1;
            this.trackBarRatioY.Name = "trackBarRatioY";
            this.trackBarRatioY.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarRatioY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarRatioY.Size = new System.Drawing.Size(22, 225);
            this.trackBarRatioY.TabIndex = 20;
            this.trackBarRatioY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRatioY.Value = 1;
            this.trackBarRatioY.Scroll += new System.EventHandler(this.trackBarRatioY_Scroll);
            // 
            // labelPosY
            // 
            this.labelPosY.BackColor = System.Drawing.Color.Transparent;
            this.labelPosY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPosY.Location = new System.Drawing.Point(1, 196);
            this.labelPosY.Margin = new System.Windows.Forms.Padding(0);
            this.labelPosY.Name = "labelPosY";
            this.labelPosY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelPosY.Size = new System.Drawing.Size(47, 26);
            this.labelPosY.TabIndex = 22;
            this.labelPosY.Text = "位置";
            this.labelPosY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRatioY
            // 
            this.labelRatioY.BackColor = System.Drawing.Color.Transparent;
            this.labelRatioY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRatioY.Location = new System.Drawing.Point(1, 432);
            this.labelRatioY.Name = "labelRatioY";
            this.labelRatioY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelRatioY.Size = new System.Drawing.Size(42, 23);
            this.labelRatioY.TabIndex = 23;
            this.labelRatioY.Text = "倍率";
            this.labelRatioY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPosX
            // 
            this.labelPosX.BackColor = System.Drawing.Color.Transparent;
            this.labelPosX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPosX.Location = new System.Drawing.Point(582, 501);
            this.labelPosX.Name = "labelPosX";
            this.labelPosX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelPosX.Size = new System.Drawing.Size(37, 16);
            this.labelPosX.TabIndex = 25;
            this.labelPosX.Text = "位置";
            this.labelPosX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRatioX
            // 
            this.labelRatioX.BackColor = System.Drawing.Color.Transparent;
            this.labelRatioX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRatioX.Location = new System.Drawing.Point(242, 501);
            this.labelRatioX.Name = "labelRatioX";
            this.labelRatioX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelRatioX.Size = new System.Drawing.Size(37, 16);
            this.labelRatioX.TabIndex = 24;
            this.labelRatioX.Text = "倍率";
            this.labelRatioX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbmcOperateWave
            // 
            this.rbmcOperateWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbmcOperateWave.Controls.Add(this.ribbonBar9);
            this.rbmcOperateWave.Location = new System.Drawing.Point(385, 133);
            this.rbmcOperateWave.Name = "rbmcOperateWave";
            this.rbmcOperateWave.RibbonTabText = "操作参数";
            this.rbmcOperateWave.Size = new System.Drawing.Size(560, 42);
            // 
            // 
            // 
            this.rbmcOperateWave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.rbmcOperateWave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.rbmcOperateWave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.rbmcOperateWave.TabIndex = 26;
            this.rbmcOperateWave.Visible = false;
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            // 
            // 
            // 
            this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.ribbonBar9.ContainerControlProcessDialogKey = true;
            this.ribbonBar9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMaxWave,
            this.btnZoomIn,
            this.btnZoomOut});
            this.ribbonBar9.Location = new System.Drawing.Point(0, 0);
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Size = new System.Drawing.Size(265, 42);
            this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.ribbonBar9.TabIndex = 1;
            this.ribbonBar9.Text = "操作波形";
            // 
            // 
            // 
            this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            // 
            // 
            // 
            this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.ribbonBar9.TitleVisible = false;
            // 
            // btnMaxWave
            // 
            this.btnMaxWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMaxWave.Image = global::ServoDriverRS232.Properties.Resources.shape_handles;
            this.btnMaxWave.Name = "btnMaxWave";
            this.btnMaxWave.Text = "原始视图";
            this.btnMaxWave.Click += new System.EventHandler(this.btnMaxWave_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnZoomIn.Image = global::ServoDriverRS232.Properties.Resources.zoom_in;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Text = "放大";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnZoomOut.Image = global::ServoDriverRS232.Properties.Resources.zoom_out;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Text = "缩小";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // labelCycle
            // 
            this.labelCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCycle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelCycle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelCycle.Location = new System.Drawing.Point(564, 41);
            this.labelCycle.Name = "labelCycle";
            this.labelCycle.Size = new System.Drawing.Size(138, 20);
            this.labelCycle.TabIndex = 27;
            this.labelCycle.Text = "采样周期: 1 ms";
            this.labelCycle.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // WavePreviewForm
            // 
            this.ClientSize = new System.Drawing.Size(739, 485);
            this.Controls.Add(this.labelCycle);
            this.Controls.Add(this.rbmcOperateWave);
            this.Controls.Add(this.labelPosX);
            this.Controls.Add(this.labelRatioX);
            this.Controls.Add(this.labelPosY);
            this.Controls.Add(this.labelRatioY);
            this.Controls.Add(this.trackBarRatioX);
            this.Controls.Add(this.trackBarPosX);
            this.Controls.Add(this.chartWave);
            this.Controls.Add(this.trackBarPosY);
            this.Controls.Add(this.trackBarRatioY);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WavePreviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "波形预览";
            this.Load += new System.EventHandler(this.WavePreviewForm_Load);
            this.Resize += new System.EventHandler(this.WavePreviewForm_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartWave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioY)).EndInit();
            this.rbmcOperateWave.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TrackBar trackBarRatioX;
        private System.Windows.Forms.TrackBar trackBarPosX;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartWave;
        private System.Windows.Forms.TrackBar trackBarPosY;
        private System.Windows.Forms.TrackBar trackBarRatioY;
        private System.Windows.Forms.Label labelPosY;
        private System.Windows.Forms.Label labelRatioY;
        private System.Windows.Forms.Label labelPosX;
        private System.Windows.Forms.Label labelRatioX;
        private DevComponents.DotNetBar.RibbonBarMergeContainer rbmcOperateWave;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.ButtonItem btnMaxWave;
        private DevComponents.DotNetBar.ButtonItem btnZoomIn;
        private DevComponents.DotNetBar.ButtonItem btnZoomOut;
        private DevComponents.DotNetBar.LabelX labelCycle;
        private System.Windows.Forms.ToolStripStatusLabel tsslPos;
    }
}
