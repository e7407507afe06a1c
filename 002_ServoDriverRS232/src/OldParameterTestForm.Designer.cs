using System;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    partial class OldParameterTestForm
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
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(OldParameterTestForm));
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelMotorModel = new DevComponents.DotNetBar.LabelX();
            this.labelMotorProductNum = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbDriverSeries = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxFeedback = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCtrlMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxDrvVoltage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCapacity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.Open = new System.Windows.Forms.Button();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.txbMessage2 = new System.Windows.Forms.TextBox();
            this.txbFilePath = new System.Windows.Forms.TextBox();
            this.txtMotorCode = new System.Windows.Forms.TextBox();
            this.comboBoxInterface = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.lblReadSN = new DevComponents.DotNetBar.LabelX();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.stopTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblItem3 = new System.Windows.Forms.Label();
            this.lblItem2 = new System.Windows.Forms.Label();
            this.lblItem1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.btnSopTest = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(3, 49);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(124, 24);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "驱动器型号：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelMotorModel
            // 
            this.labelMotorModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMotorModel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMotorModel.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelMotorModel.Location = new System.Drawing.Point(123, 49);
            this.labelMotorModel.Name = "labelMotorModel";
            this.labelMotorModel.Size = new System.Drawing.Size(177, 24);
            this.labelMotorModel.TabIndex = 5;
            this.labelMotorModel.Text = "--";
            // 
            // labelMotorProductNum
            // 
            this.labelMotorProductNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMotorProductNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMotorProductNum.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelMotorProductNum.Location = new System.Drawing.Point(447, 51);
            this.labelMotorProductNum.Name = "labelMotorProductNum";
            this.labelMotorProductNum.Size = new System.Drawing.Size(172, 24);
            this.labelMotorProductNum.TabIndex = 50;
            this.labelMotorProductNum.Text = "--";
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX14.ForeColor = System.Drawing.Color.Black;
            this.labelX14.Location = new System.Drawing.Point(325, 51);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(127, 24);
            this.labelX14.TabIndex = 49;
            this.labelX14.Text = "驱动器生产号：";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 81);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(596, 402);
            this.tabControl1.TabIndex = 61;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.tabPage1.Controls.Add(this.cmbDriverSeries);
            this.tabPage1.Controls.Add(this.labelX11);
            this.tabPage1.Controls.Add(this.comboBoxFeedback);
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.comboBoxCtrlMode);
            this.tabPage1.Controls.Add(this.comboBoxDrvVoltage);
            this.tabPage1.Controls.Add(this.labelX4);
            this.tabPage1.Controls.Add(this.comboBoxCapacity);
            this.tabPage1.Controls.Add(this.Open);
            this.tabPage1.Controls.Add(this.labelX1);
            this.tabPage1.Controls.Add(this.labelX10);
            this.tabPage1.Controls.Add(this.txbMessage2);
            this.tabPage1.Controls.Add(this.txbFilePath);
            this.tabPage1.Controls.Add(this.txtMotorCode);
            this.tabPage1.Controls.Add(this.comboBoxInterface);
            this.tabPage1.Controls.Add(this.labelX5);
            this.tabPage1.Controls.Add(this.labelX16);
            this.tabPage1.Controls.Add(this.labelX15);
            this.tabPage1.Controls.Add(this.labelX13);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(588, 376);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "按供应商提供型号配置";
            // 
            // cmbDriverSeries
            // 
            this.cmbDriverSeries.DisplayMember = "Text";
            this.cmbDriverSeries.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDriverSeries.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbDriverSeries.FormattingEnabled = true;
            this.cmbDriverSeries.ItemHeight = 15;
            this.cmbDriverSeries.Location = new System.Drawing.Point(107, 33);
            this.cmbDriverSeries.Name = "cmbDriverSeries";
            this.cmbDriverSeries.Size = new System.Drawing.Size(177, 21);
            this.cmbDriverSeries.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDriverSeries.TabIndex = 81;
            this.cmbDriverSeries.SelectedIndexChanged += new System.EventHandler(this.cmbDriverSeries_SelectedIndexChanged);
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX11.Location = new System.Drawing.Point(24, 242);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(78, 27);
            this.labelX11.TabIndex = 80;
            this.labelX11.Text = "控制方式：";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxFeedback
            // 
            this.comboBoxFeedback.DisplayMember = "Text";
            this.comboBoxFeedback.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFeedback.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxFeedback.FormattingEnabled = true;
            this.comboBoxFeedback.ItemHeight = 15;
            this.comboBoxFeedback.Location = new System.Drawing.Point(109, 202);
            this.comboBoxFeedback.Name = "comboBoxFeedback";
            this.comboBoxFeedback.Size = new System.Drawing.Size(177, 21);
            this.comboBoxFeedback.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxFeedback.TabIndex = 79;
            this.comboBoxFeedback.SelectedIndexChanged += new System.EventHandler(this.comboBoxFeedback_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX3.Location = new System.Drawing.Point(31, 200);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(71, 27);
            this.labelX3.TabIndex = 78;
            this.labelX3.Text = "反馈元件：";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxCtrlMode
            // 
            this.comboBoxCtrlMode.DisplayMember = "Text";
            this.comboBoxCtrlMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCtrlMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCtrlMode.FormattingEnabled = true;
            this.comboBoxCtrlMode.ItemHeight = 15;
            this.comboBoxCtrlMode.Location = new System.Drawing.Point(109, 243);
            this.comboBoxCtrlMode.Name = "comboBoxCtrlMode";
            this.comboBoxCtrlMode.Size = new System.Drawing.Size(177, 21);
            this.comboBoxCtrlMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxCtrlMode.TabIndex = 77;
            this.comboBoxCtrlMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxCtrlMode_SelectedIndexChanged);
            // 
            // comboBoxDrvVoltage
            // 
            this.comboBoxDrvVoltage.DisplayMember = "Text";
            this.comboBoxDrvVoltage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxDrvVoltage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxDrvVoltage.FormattingEnabled = true;
            this.comboBoxDrvVoltage.ItemHeight = 15;
            this.comboBoxDrvVoltage.Location = new System.Drawing.Point(109, 161);
            this.comboBoxDrvVoltage.Name = "comboBoxDrvVoltage";
            this.comboBoxDrvVoltage.Size = new System.Drawing.Size(177, 21);
            this.comboBoxDrvVoltage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxDrvVoltage.TabIndex = 76;
            this.comboBoxDrvVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrvVoltage_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX4.Location = new System.Drawing.Point(6, 158);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(96, 27);
            this.labelX4.TabIndex = 75;
            this.labelX4.Text = "额定工作电压：";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxCapacity
            // 
            this.comboBoxCapacity.DisplayMember = "Text";
            this.comboBoxCapacity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCapacity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCapacity.FormattingEnabled = true;
            this.comboBoxCapacity.ItemHeight = 15;
            this.comboBoxCapacity.Location = new System.Drawing.Point(109, 72);
            this.comboBoxCapacity.Name = "comboBoxCapacity";
            this.comboBoxCapacity.Size = new System.Drawing.Size(177, 21);
            this.comboBoxCapacity.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxCapacity.TabIndex = 73;
            this.comboBoxCapacity.SelectedIndexChanged += new System.EventHandler(this.comboBoxCapacity_SelectedIndexChanged);
            // 
            // Open
            // 
            this.Open.Location = new System.Drawing.Point(477, 328);
            this.Open.Name = "Open";
            this.Open.Size = new System.Drawing.Size(75, 23);
            this.Open.TabIndex = 72;
            this.Open.Text = "打开";
            this.Open.UseVisualStyleBackColor = true;
            this.Open.Click += new System.EventHandler(this.Open_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX1.Location = new System.Drawing.Point(25, 329);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(77, 25);
            this.labelX1.TabIndex = 71;
            this.labelX1.Text = "导入参数：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX10.Location = new System.Drawing.Point(25, 284);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(77, 25);
            this.labelX10.TabIndex = 71;
            this.labelX10.Text = "生产编号：";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txbMessage2
            // 
            this.txbMessage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.txbMessage2.Location = new System.Drawing.Point(314, 64);
            this.txbMessage2.Multiline = true;
            this.txbMessage2.Name = "txbMessage2";
            this.txbMessage2.Size = new System.Drawing.Size(254, 229);
            this.txbMessage2.TabIndex = 65;
            // 
            // txbFilePath
            // 
            this.txbFilePath.Location = new System.Drawing.Point(109, 330);
            this.txbFilePath.Name = "txbFilePath";
            this.txbFilePath.ReadOnly = true;
            this.txbFilePath.Size = new System.Drawing.Size(356, 21);
            this.txbFilePath.TabIndex = 64;
            // 
            // txtMotorCode
            // 
            this.txtMotorCode.Location = new System.Drawing.Point(109, 284);
            this.txtMotorCode.Name = "txtMotorCode";
            this.txtMotorCode.Size = new System.Drawing.Size(174, 21);
            this.txtMotorCode.TabIndex = 64;
            // 
            // comboBoxInterface
            // 
            this.comboBoxInterface.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxInterface.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxInterface.DisplayMember = "Text";
            this.comboBoxInterface.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInterface.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxInterface.FormattingEnabled = true;
            this.comboBoxInterface.ItemHeight = 15;
            this.comboBoxInterface.Location = new System.Drawing.Point(109, 115);
            this.comboBoxInterface.Name = "comboBoxInterface";
            this.comboBoxInterface.Size = new System.Drawing.Size(175, 21);
            this.comboBoxInterface.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxInterface.TabIndex = 61;
            this.comboBoxInterface.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterface_SelectedIndexChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX5.Location = new System.Drawing.Point(8, 32);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(96, 25);
            this.labelX5.TabIndex = 69;
            this.labelX5.Text = "驱动器系列：";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX16.Location = new System.Drawing.Point(6, 72);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(96, 25);
            this.labelX16.TabIndex = 69;
            this.labelX16.Text = "额定功率：";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX15
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX15.Location = new System.Drawing.Point(25, 112);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(77, 25);
            this.labelX15.TabIndex = 68;
            this.labelX15.Text = "接口类型：";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX13.Location = new System.Drawing.Point(307, 31);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(94, 27);
            this.labelX13.TabIndex = 59;
            this.labelX13.Text = "驱动器信息：";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblReadSN
            // 
            this.lblReadSN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReadSN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReadSN.ForeColor = System.Drawing.Color.Red;
            this.lblReadSN.Location = new System.Drawing.Point(22, 12);
            this.lblReadSN.Name = "lblReadSN";
            this.lblReadSN.Size = new System.Drawing.Size(604, 24);
            this.lblReadSN.TabIndex = 50;
            this.lblReadSN.Text = "--";
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(470, 513);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(75, 23);
            this.btnStartTest.TabIndex = 62;
            this.btnStartTest.Text = "开始";
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblItem3);
            this.groupBox1.Controls.Add(this.lblItem2);
            this.groupBox1.Controls.Add(this.lblItem1);
            this.groupBox1.Location = new System.Drawing.Point(631, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(223, 104);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前进度";
            // 
            // lblItem3
            // 
            this.lblItem3.AutoSize = true;
            this.lblItem3.Location = new System.Drawing.Point(27, 74);
            this.lblItem3.Name = "lblItem3";
            this.lblItem3.Size = new System.Drawing.Size(89, 12);
            this.lblItem3.TabIndex = 0;
            this.lblItem3.Text = "3.导入老化参数";
            // 
            // lblItem2
            // 
            this.lblItem2.AutoSize = true;
            this.lblItem2.Location = new System.Drawing.Point(27, 49);
            this.lblItem2.Name = "lblItem2";
            this.lblItem2.Size = new System.Drawing.Size(53, 12);
            this.lblItem2.TabIndex = 0;
            this.lblItem2.Text = "2.试运行";
            // 
            // lblItem1
            // 
            this.lblItem1.AutoSize = true;
            this.lblItem1.Location = new System.Drawing.Point(27, 24);
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.Size = new System.Drawing.Size(77, 12);
            this.lblItem1.TabIndex = 0;
            this.lblItem1.Text = "1.驱动器写号";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelX20);
            this.groupBox2.Location = new System.Drawing.Point(877, 102);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(334, 102);
            this.groupBox2.TabIndex = 63;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "测试结果";
            // 
            // labelX20
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX20.ForeColor = System.Drawing.Color.Red;
            this.labelX20.Location = new System.Drawing.Point(6, 39);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(232, 24);
            this.labelX20.TabIndex = 64;
            this.labelX20.Text = "--";
            // 
            // btnSopTest
            // 
            this.btnSopTest.Location = new System.Drawing.Point(590, 513);
            this.btnSopTest.Name = "btnSopTest";
            this.btnSopTest.Size = new System.Drawing.Size(75, 23);
            this.btnSopTest.TabIndex = 62;
            this.btnSopTest.Text = "停止";
            this.btnSopTest.UseVisualStyleBackColor = true;
            this.btnSopTest.Click += new System.EventHandler(this.btnSopTest_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(631, 228);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 66;
            this.label1.Text = "详细信息：";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.textBox1.Location = new System.Drawing.Point(633, 258);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(578, 225);
            this.textBox1.TabIndex = 51;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(713, 513);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 67;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // OldParameterTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(1228, 560);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSopTest);
            this.Controls.Add(this.btnStartTest);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelMotorModel);
            this.Controls.Add(this.lblReadSN);
            this.Controls.Add(this.labelMotorProductNum);
            this.Controls.Add(this.labelX14);
            this.Controls.Add(this.labelX2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldParameterTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "老化测试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OldParameterTestForm_FormClosing);
            this.Load += new System.EventHandler(this.OldParameterTestForm_Load);
            this.Shown += new System.EventHandler(this.OldParameterTestForm_Shown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// 驱动器型号
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelMotorModel;
        /// <summary>
        /// 驱动器生产号
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelMotorProductNum;
        private DevComponents.DotNetBar.LabelX labelX14;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.LabelX lblReadSN;
        private System.Windows.Forms.Button btnStartTest;
        private System.Windows.Forms.Timer stopTimer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.LabelX labelX20;
        private System.Windows.Forms.Button btnSopTest;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblItem3;
        private System.Windows.Forms.Label lblItem2;
        private System.Windows.Forms.Label lblItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private DevComponents.DotNetBar.LabelX labelX10;
        private System.Windows.Forms.TextBox txbMessage2;
        private System.Windows.Forms.TextBox txtMotorCode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxInterface;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.TextBox txbFilePath;
        private System.Windows.Forms.Button Open;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxFeedback;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxCtrlMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxDrvVoltage;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxCapacity;
        private DevComponents.DotNetBar.LabelX labelX11;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDriverSeries;
    }
}
