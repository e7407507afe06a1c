/*
 * Windows Forms dialog that builds servo motor and drive model codes and production numbers, then
 * writes them. On load it fills each combo box from an option list in modelConfig, a
 * MotorFormatManager, and finds each list by a Chinese substring of its Description. Choosing an
 * option stores its index in the matching FormatItem and rebuilds the model label from
 * GetMotorSerialNumber or GetDriverSerialNumber. Typing a full-length model string works the other
 * way: SetIndexFromMotorSn or SetIndexFromDriverSn sets the indices, and the combos are then set
 * to match. Digit-only text boxes and the year and month combos fill the production number objects
 * in modelConfig, and the two write buttons check the inputs before calling WriteMotorSn or
 * WriteDriverSn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ServoDriverRS232
{
    /// <summary>
    /// 电机，驱动器型号配置
    /// </summary>
    public class MotorModelConfigForm : Office2007Form
    {
        private IContainer components;
        /// <summary>
        /// Shared state for every handler on the form. It holds the FormatItem lists, whose
        /// SelectIndex values mirror the combo boxes, and the motor and drive production number
        /// objects. It is public, so code outside the form can read the same selections.
        /// </summary>
        public MotorFormatManager modelConfig = new MotorFormatManager();
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxInertia;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelMotorModel;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPower;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxCoder;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxDesign;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxStructrue;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxFeedback;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxCtrlMode;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxInterface;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxDrvVoltage;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelDriverModel;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxCapacity;
        private Panel panel1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxMotorVoltage;
        private Button buttonWriteMotor;
        private Button buttonWriteDriver;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxMotorYear;
        private DevComponents.DotNetBar.LabelX labelX17;
        /// <summary>
        /// Despite its name this is a TextBox, not a combo. It holds the motor production serial
        /// digits, which comboBoxMotorNum_TextChanged keeps to at most four.
        /// </summary>
        private TextBox comboBoxMotorNum;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxMotorMonth;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelMotorProductNum;
        private DevComponents.DotNetBar.LabelX labelDrvProductNum;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX23;
        /// <summary>
        /// Drive production serial of up to four digits. Together with txtBoxDrvMakeNum (five
        /// digits) and textBoxDrvDate (four digits, month then day) it makes up the drive
        /// production number.
        /// </summary>
        private TextBox txtBoxDrvNum;
        private TextBox tbInputMottorSn;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private TextBox tbInputDriverSn;
        private TextBox txtBoxDrvMakeNum;
        private TextBox textBoxDrvDate;
        private DevComponents.DotNetBar.LabelX labelX2;
        private Label label1;
        private DevComponents.DotNetBar.LabelX labelX20;
        private ComboBoxEx cmbDriverSeries;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the Dispose(true) path, because on the finalizer path
            // the managed objects it holds may already have been collected.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorModelConfigForm));
            this.comboBoxInertia = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelMotorModel = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxPower = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCoder = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxDesign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxStructrue = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxFeedback = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCtrlMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxInterface = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxDrvVoltage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelDriverModel = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCapacity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxMotorVoltage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonWriteMotor = new System.Windows.Forms.Button();
            this.buttonWriteDriver = new System.Windows.Forms.Button();
            this.comboBoxMotorYear = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxMotorNum = new System.Windows.Forms.TextBox();
            this.comboBoxMotorMonth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelMotorProductNum = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelDrvProductNum = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.txtBoxDrvNum = new System.Windows.Forms.TextBox();
            this.tbInputMottorSn = new System.Windows.Forms.TextBox();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.tbInputDriverSn = new System.Windows.Forms.TextBox();
            this.txtBoxDrvMakeNum = new System.Windows.Forms.TextBox();
            this.textBoxDrvDate = new System.Windows.Forms.TextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.cmbDriverSeries = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // comboBoxInertia
            // 
            this.comboBoxInertia.DisplayMember = "Text";
            this.comboBoxInertia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInertia.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxInertia.FormattingEnabled = true;
            this.comboBoxInertia.ItemHeight = 15;
            this.comboBoxInertia.Location = new System.Drawing.Point(109, 104);
            this.comboBoxInertia.Name = "comboBoxInertia";
            this.comboBoxInertia.Size = new System.Drawing.Size(177, 21);
            this.comboBoxInertia.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxInertia.TabIndex = 0;
            this.comboBoxInertia.SelectedIndexChanged += new System.EventHandler(this.comboBoxInertia_SelectedIndexChanged);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX1.Location = new System.Drawing.Point(30, 102);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(71, 27);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "电机系列";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelMotorModel
            // 
            // 
            // 
            // 
            this.labelMotorModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMotorModel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMotorModel.ForeColor = System.Drawing.Color.Red;
            this.labelMotorModel.Location = new System.Drawing.Point(113, 21);
            this.labelMotorModel.Name = "labelMotorModel";
            this.labelMotorModel.Size = new System.Drawing.Size(177, 24);
            this.labelMotorModel.TabIndex = 5;
            this.labelMotorModel.Text = "--";
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX4.Location = new System.Drawing.Point(31, 142);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(71, 27);
            this.labelX4.TabIndex = 6;
            this.labelX4.Text = "功率类型";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxPower
            // 
            this.comboBoxPower.DisplayMember = "Text";
            this.comboBoxPower.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPower.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxPower.FormattingEnabled = true;
            this.comboBoxPower.ItemHeight = 15;
            this.comboBoxPower.Location = new System.Drawing.Point(109, 143);
            this.comboBoxPower.Name = "comboBoxPower";
            this.comboBoxPower.Size = new System.Drawing.Size(177, 21);
            this.comboBoxPower.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxPower.TabIndex = 7;
            this.comboBoxPower.SelectedIndexChanged += new System.EventHandler(this.comboBoxPower_SelectedIndexChanged);
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX5.Location = new System.Drawing.Point(310, 103);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(79, 27);
            this.labelX5.TabIndex = 9;
            this.labelX5.Text = "编码器规格";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxCoder
            // 
            this.comboBoxCoder.DisplayMember = "Text";
            this.comboBoxCoder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCoder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCoder.FormattingEnabled = true;
            this.comboBoxCoder.ItemHeight = 15;
            this.comboBoxCoder.Location = new System.Drawing.Point(395, 104);
            this.comboBoxCoder.Name = "comboBoxCoder";
            this.comboBoxCoder.Size = new System.Drawing.Size(177, 21);
            this.comboBoxCoder.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxCoder.TabIndex = 8;
            this.comboBoxCoder.SelectedIndexChanged += new System.EventHandler(this.comboBoxCoder_SelectedIndexChanged);
            // 
            // comboBoxDesign
            // 
            this.comboBoxDesign.DisplayMember = "Text";
            this.comboBoxDesign.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxDesign.Enabled = false;
            this.comboBoxDesign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxDesign.FormattingEnabled = true;
            this.comboBoxDesign.ItemHeight = 15;
            this.comboBoxDesign.Location = new System.Drawing.Point(395, 143);
            this.comboBoxDesign.Name = "comboBoxDesign";
            this.comboBoxDesign.Size = new System.Drawing.Size(177, 21);
            this.comboBoxDesign.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxDesign.TabIndex = 11;
            this.comboBoxDesign.SelectedIndexChanged += new System.EventHandler(this.comboBoxDesign_SelectedIndexChanged);
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX6.Location = new System.Drawing.Point(318, 141);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(71, 27);
            this.labelX6.TabIndex = 10;
            this.labelX6.Text = "设计顺序";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxStructrue
            // 
            this.comboBoxStructrue.DisplayMember = "Text";
            this.comboBoxStructrue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxStructrue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxStructrue.FormattingEnabled = true;
            this.comboBoxStructrue.ItemHeight = 15;
            this.comboBoxStructrue.Location = new System.Drawing.Point(395, 184);
            this.comboBoxStructrue.Name = "comboBoxStructrue";
            this.comboBoxStructrue.Size = new System.Drawing.Size(177, 21);
            this.comboBoxStructrue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxStructrue.TabIndex = 13;
            this.comboBoxStructrue.SelectedIndexChanged += new System.EventHandler(this.comboBoxStructrue_SelectedIndexChanged);
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX7.Location = new System.Drawing.Point(321, 182);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(67, 27);
            this.labelX7.TabIndex = 12;
            this.labelX7.Text = "电机结构";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxFeedback
            // 
            this.comboBoxFeedback.DisplayMember = "Text";
            this.comboBoxFeedback.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFeedback.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxFeedback.FormattingEnabled = true;
            this.comboBoxFeedback.ItemHeight = 15;
            this.comboBoxFeedback.Location = new System.Drawing.Point(394, 390);
            this.comboBoxFeedback.Name = "comboBoxFeedback";
            this.comboBoxFeedback.Size = new System.Drawing.Size(177, 21);
            this.comboBoxFeedback.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxFeedback.TabIndex = 28;
            this.comboBoxFeedback.SelectedIndexChanged += new System.EventHandler(this.comboBoxFeedback_SelectedIndexChanged);
            // 
            // labelX10
            // 
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX10.Location = new System.Drawing.Point(317, 389);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(71, 27);
            this.labelX10.TabIndex = 27;
            this.labelX10.Text = "反馈元件";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxCtrlMode
            // 
            this.comboBoxCtrlMode.DisplayMember = "Text";
            this.comboBoxCtrlMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCtrlMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCtrlMode.FormattingEnabled = true;
            this.comboBoxCtrlMode.ItemHeight = 15;
            this.comboBoxCtrlMode.Location = new System.Drawing.Point(395, 435);
            this.comboBoxCtrlMode.Name = "comboBoxCtrlMode";
            this.comboBoxCtrlMode.Size = new System.Drawing.Size(177, 21);
            this.comboBoxCtrlMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxCtrlMode.TabIndex = 26;
            this.comboBoxCtrlMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxCtrlMode_SelectedIndexChanged);
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX11.Location = new System.Drawing.Point(310, 433);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(78, 27);
            this.labelX11.TabIndex = 25;
            this.labelX11.Text = "控制方式";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX12
            // 
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX12.Location = new System.Drawing.Point(308, 346);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(79, 27);
            this.labelX12.TabIndex = 24;
            this.labelX12.Text = "接口类型";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxInterface
            // 
            this.comboBoxInterface.DisplayMember = "Text";
            this.comboBoxInterface.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInterface.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxInterface.FormattingEnabled = true;
            this.comboBoxInterface.ItemHeight = 15;
            this.comboBoxInterface.Location = new System.Drawing.Point(394, 348);
            this.comboBoxInterface.Name = "comboBoxInterface";
            this.comboBoxInterface.Size = new System.Drawing.Size(177, 21);
            this.comboBoxInterface.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxInterface.TabIndex = 23;
            this.comboBoxInterface.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterface_SelectedIndexChanged);
            // 
            // comboBoxDrvVoltage
            // 
            this.comboBoxDrvVoltage.DisplayMember = "Text";
            this.comboBoxDrvVoltage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxDrvVoltage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxDrvVoltage.FormattingEnabled = true;
            this.comboBoxDrvVoltage.ItemHeight = 15;
            this.comboBoxDrvVoltage.Location = new System.Drawing.Point(109, 435);
            this.comboBoxDrvVoltage.Name = "comboBoxDrvVoltage";
            this.comboBoxDrvVoltage.Size = new System.Drawing.Size(177, 21);
            this.comboBoxDrvVoltage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxDrvVoltage.TabIndex = 22;
            this.comboBoxDrvVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrvVoltage_SelectedIndexChanged);
            // 
            // labelX13
            // 
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX13.Location = new System.Drawing.Point(17, 434);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(84, 27);
            this.labelX13.TabIndex = 21;
            this.labelX13.Text = "额定工作电压";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelDriverModel
            // 
            // 
            // 
            // 
            this.labelDriverModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDriverModel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDriverModel.ForeColor = System.Drawing.Color.Red;
            this.labelDriverModel.Location = new System.Drawing.Point(120, 261);
            this.labelDriverModel.Name = "labelDriverModel";
            this.labelDriverModel.Size = new System.Drawing.Size(195, 24);
            this.labelDriverModel.TabIndex = 20;
            this.labelDriverModel.Text = "--";
            // 
            // labelX15
            // 
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX15.ForeColor = System.Drawing.Color.Black;
            this.labelX15.Location = new System.Drawing.Point(0, 261);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(113, 24);
            this.labelX15.TabIndex = 19;
            this.labelX15.Text = "驱动器型号:";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX16
            // 
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX16.Location = new System.Drawing.Point(0, 389);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(102, 27);
            this.labelX16.TabIndex = 18;
            this.labelX16.Text = "适用电机容量";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxCapacity
            // 
            this.comboBoxCapacity.DisplayMember = "Text";
            this.comboBoxCapacity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCapacity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCapacity.FormattingEnabled = true;
            this.comboBoxCapacity.ItemHeight = 15;
            this.comboBoxCapacity.Location = new System.Drawing.Point(109, 390);
            this.comboBoxCapacity.Name = "comboBoxCapacity";
            this.comboBoxCapacity.Size = new System.Drawing.Size(177, 21);
            this.comboBoxCapacity.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxCapacity.TabIndex = 17;
            this.comboBoxCapacity.SelectedIndexChanged += new System.EventHandler(this.comboBoxCapacity_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Location = new System.Drawing.Point(0, 227);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(812, 5);
            this.panel1.TabIndex = 32;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX3.Location = new System.Drawing.Point(33, 182);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(67, 27);
            this.labelX3.TabIndex = 33;
            this.labelX3.Text = "电压规格";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxMotorVoltage
            // 
            this.comboBoxMotorVoltage.DisplayMember = "Text";
            this.comboBoxMotorVoltage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMotorVoltage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxMotorVoltage.FormattingEnabled = true;
            this.comboBoxMotorVoltage.ItemHeight = 15;
            this.comboBoxMotorVoltage.Location = new System.Drawing.Point(109, 184);
            this.comboBoxMotorVoltage.Name = "comboBoxMotorVoltage";
            this.comboBoxMotorVoltage.Size = new System.Drawing.Size(177, 21);
            this.comboBoxMotorVoltage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxMotorVoltage.TabIndex = 34;
            this.comboBoxMotorVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBoxMotorVoltage_SelectedIndexChanged);
            // 
            // buttonWriteMotor
            // 
            this.buttonWriteMotor.Location = new System.Drawing.Point(654, 12);
            this.buttonWriteMotor.Name = "buttonWriteMotor";
            this.buttonWriteMotor.Size = new System.Drawing.Size(127, 35);
            this.buttonWriteMotor.TabIndex = 35;
            this.buttonWriteMotor.Text = "写入电机型号";
            this.buttonWriteMotor.UseVisualStyleBackColor = true;
            this.buttonWriteMotor.Click += new System.EventHandler(this.buttonWriteMotor_Click);
            // 
            // buttonWriteDriver
            // 
            this.buttonWriteDriver.Location = new System.Drawing.Point(651, 250);
            this.buttonWriteDriver.Name = "buttonWriteDriver";
            this.buttonWriteDriver.Size = new System.Drawing.Size(127, 35);
            this.buttonWriteDriver.TabIndex = 36;
            this.buttonWriteDriver.Text = "写入驱动器型号";
            this.buttonWriteDriver.UseVisualStyleBackColor = true;
            this.buttonWriteDriver.Click += new System.EventHandler(this.buttonWriteDriver_Click);
            // 
            // comboBoxMotorYear
            // 
            this.comboBoxMotorYear.DisplayMember = "Text";
            this.comboBoxMotorYear.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMotorYear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxMotorYear.FormattingEnabled = true;
            this.comboBoxMotorYear.ItemHeight = 15;
            this.comboBoxMotorYear.Location = new System.Drawing.Point(653, 104);
            this.comboBoxMotorYear.Name = "comboBoxMotorYear";
            this.comboBoxMotorYear.Size = new System.Drawing.Size(128, 21);
            this.comboBoxMotorYear.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxMotorYear.TabIndex = 40;
            this.comboBoxMotorYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxMotorYear_SelectedIndexChanged);
            // 
            // labelX17
            // 
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX17.Location = new System.Drawing.Point(589, 104);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(58, 25);
            this.labelX17.TabIndex = 39;
            this.labelX17.Text = "年份";
            this.labelX17.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxMotorNum
            // 
            this.comboBoxMotorNum.Location = new System.Drawing.Point(653, 184);
            this.comboBoxMotorNum.Name = "comboBoxMotorNum";
            this.comboBoxMotorNum.Size = new System.Drawing.Size(128, 21);
            this.comboBoxMotorNum.TabIndex = 45;
            this.comboBoxMotorNum.TextChanged += new System.EventHandler(this.comboBoxMotorNum_TextChanged);
            // 
            // comboBoxMotorMonth
            // 
            this.comboBoxMotorMonth.DisplayMember = "Text";
            this.comboBoxMotorMonth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMotorMonth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxMotorMonth.FormattingEnabled = true;
            this.comboBoxMotorMonth.ItemHeight = 15;
            this.comboBoxMotorMonth.Location = new System.Drawing.Point(653, 143);
            this.comboBoxMotorMonth.Name = "comboBoxMotorMonth";
            this.comboBoxMotorMonth.Size = new System.Drawing.Size(128, 21);
            this.comboBoxMotorMonth.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxMotorMonth.TabIndex = 46;
            this.comboBoxMotorMonth.SelectedIndexChanged += new System.EventHandler(this.comboBoxMotorMonth_SelectedIndexChanged);
            // 
            // labelX18
            // 
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX18.Location = new System.Drawing.Point(589, 141);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(58, 25);
            this.labelX18.TabIndex = 47;
            this.labelX18.Text = "月份";
            this.labelX18.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX19
            // 
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX19.Location = new System.Drawing.Point(589, 184);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(58, 25);
            this.labelX19.TabIndex = 48;
            this.labelX19.Text = "编号";
            this.labelX19.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelMotorProductNum
            // 
            // 
            // 
            // 
            this.labelMotorProductNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMotorProductNum.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMotorProductNum.ForeColor = System.Drawing.Color.Red;
            this.labelMotorProductNum.Location = new System.Drawing.Point(489, 23);
            this.labelMotorProductNum.Name = "labelMotorProductNum";
            this.labelMotorProductNum.Size = new System.Drawing.Size(123, 24);
            this.labelMotorProductNum.TabIndex = 50;
            this.labelMotorProductNum.Text = "--";
            // 
            // labelX14
            // 
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX14.ForeColor = System.Drawing.Color.Black;
            this.labelX14.Location = new System.Drawing.Point(342, 23);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(127, 24);
            this.labelX14.TabIndex = 49;
            this.labelX14.Text = "电机生产号：";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelDrvProductNum
            // 
            // 
            // 
            // 
            this.labelDrvProductNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDrvProductNum.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDrvProductNum.ForeColor = System.Drawing.Color.Red;
            this.labelDrvProductNum.Location = new System.Drawing.Point(479, 261);
            this.labelDrvProductNum.Name = "labelDrvProductNum";
            this.labelDrvProductNum.Size = new System.Drawing.Size(134, 24);
            this.labelDrvProductNum.TabIndex = 52;
            this.labelDrvProductNum.Text = "--";
            // 
            // labelX21
            // 
            // 
            // 
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX21.ForeColor = System.Drawing.Color.Black;
            this.labelX21.Location = new System.Drawing.Point(348, 261);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(127, 24);
            this.labelX21.TabIndex = 51;
            this.labelX21.Text = "驱动器生产号：";
            this.labelX21.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX22
            // 
            // 
            // 
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX22.Location = new System.Drawing.Point(589, 433);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(56, 25);
            this.labelX22.TabIndex = 58;
            this.labelX22.Text = "编号";
            this.labelX22.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX23
            // 
            // 
            // 
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX23.Location = new System.Drawing.Point(589, 390);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(56, 25);
            this.labelX23.TabIndex = 57;
            this.labelX23.Text = "月/日";
            this.labelX23.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtBoxDrvNum
            // 
            this.txtBoxDrvNum.Location = new System.Drawing.Point(651, 435);
            this.txtBoxDrvNum.Name = "txtBoxDrvNum";
            this.txtBoxDrvNum.Size = new System.Drawing.Size(128, 21);
            this.txtBoxDrvNum.TabIndex = 55;
            this.txtBoxDrvNum.TextChanged += new System.EventHandler(this.txtBoxDrvNum_TextChanged);
            // 
            // tbInputMottorSn
            // 
            this.tbInputMottorSn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbInputMottorSn.Location = new System.Drawing.Point(109, 65);
            this.tbInputMottorSn.MaxLength = 20;
            this.tbInputMottorSn.Name = "tbInputMottorSn";
            this.tbInputMottorSn.Size = new System.Drawing.Size(177, 21);
            this.tbInputMottorSn.TabIndex = 59;
            this.tbInputMottorSn.TextChanged += new System.EventHandler(this.tbInputMottorSn_TextChanged);
            // 
            // labelX8
            // 
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX8.Location = new System.Drawing.Point(30, 65);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(71, 27);
            this.labelX8.TabIndex = 60;
            this.labelX8.Text = "输入型号";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX9.Location = new System.Drawing.Point(30, 302);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(71, 27);
            this.labelX9.TabIndex = 62;
            this.labelX9.Text = "输入型号";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbInputDriverSn
            // 
            this.tbInputDriverSn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbInputDriverSn.Location = new System.Drawing.Point(109, 303);
            this.tbInputDriverSn.MaxLength = 20;
            this.tbInputDriverSn.Name = "tbInputDriverSn";
            this.tbInputDriverSn.Size = new System.Drawing.Size(177, 21);
            this.tbInputDriverSn.TabIndex = 61;
            this.tbInputDriverSn.TextChanged += new System.EventHandler(this.tbInputDriverSn_TextChanged);
            // 
            // txtBoxDrvMakeNum
            // 
            this.txtBoxDrvMakeNum.Location = new System.Drawing.Point(651, 348);
            this.txtBoxDrvMakeNum.Name = "txtBoxDrvMakeNum";
            this.txtBoxDrvMakeNum.Size = new System.Drawing.Size(128, 21);
            this.txtBoxDrvMakeNum.TabIndex = 63;
            this.txtBoxDrvMakeNum.TextChanged += new System.EventHandler(this.txtBoxDrvMakeNum_TextChanged);
            // 
            // textBoxDrvDate
            // 
            this.textBoxDrvDate.Location = new System.Drawing.Point(651, 390);
            this.textBoxDrvDate.Name = "textBoxDrvDate";
            this.textBoxDrvDate.Size = new System.Drawing.Size(128, 21);
            this.textBoxDrvDate.TabIndex = 64;
            this.textBoxDrvDate.TextChanged += new System.EventHandler(this.textBoxDrvDate_TextChanged);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(0, 21);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(109, 24);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "电机型号：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(577, 350);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 37);
            this.label1.TabIndex = 65;
            this.label1.Text = "生产令号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelX20
            // 
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX20.Location = new System.Drawing.Point(6, 343);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(96, 25);
            this.labelX20.TabIndex = 83;
            this.labelX20.Text = "驱动器系列";
            this.labelX20.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmbDriverSeries
            // 
            this.cmbDriverSeries.DisplayMember = "Text";
            this.cmbDriverSeries.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDriverSeries.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbDriverSeries.FormattingEnabled = true;
            this.cmbDriverSeries.ItemHeight = 15;
            this.cmbDriverSeries.Location = new System.Drawing.Point(109, 347);
            this.cmbDriverSeries.Name = "cmbDriverSeries";
            this.cmbDriverSeries.Size = new System.Drawing.Size(177, 21);
            this.cmbDriverSeries.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDriverSeries.TabIndex = 17;
            this.cmbDriverSeries.SelectedIndexChanged += new System.EventHandler(this.cmbDriverSeries_SelectedIndexChanged);
            // 
            // MotorModelConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(813, 473);
            this.Controls.Add(this.labelX20);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxDrvDate);
            this.Controls.Add(this.txtBoxDrvMakeNum);
            this.Controls.Add(this.labelDrvProductNum);
            this.Controls.Add(this.labelMotorModel);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.tbInputDriverSn);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.tbInputMottorSn);
            this.Controls.Add(this.labelX22);
            this.Controls.Add(this.labelX23);
            this.Controls.Add(this.txtBoxDrvNum);
            this.Controls.Add(this.labelX21);
            this.Controls.Add(this.labelMotorProductNum);
            this.Controls.Add(this.labelX14);
            this.Controls.Add(this.labelX19);
            this.Controls.Add(this.labelX18);
            this.Controls.Add(this.comboBoxMotorMonth);
            this.Controls.Add(this.comboBoxMotorNum);
            this.Controls.Add(this.comboBoxMotorYear);
            this.Controls.Add(this.labelX17);
            this.Controls.Add(this.buttonWriteDriver);
            this.Controls.Add(this.buttonWriteMotor);
            this.Controls.Add(this.comboBoxMotorVoltage);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxFeedback);
            this.Controls.Add(this.labelX10);
            this.Controls.Add(this.comboBoxCtrlMode);
            this.Controls.Add(this.labelX11);
            this.Controls.Add(this.labelX12);
            this.Controls.Add(this.comboBoxInterface);
            this.Controls.Add(this.comboBoxDrvVoltage);
            this.Controls.Add(this.labelX13);
            this.Controls.Add(this.labelDriverModel);
            this.Controls.Add(this.labelX15);
            this.Controls.Add(this.labelX16);
            this.Controls.Add(this.cmbDriverSeries);
            this.Controls.Add(this.comboBoxCapacity);
            this.Controls.Add(this.comboBoxStructrue);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.comboBoxDesign);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.comboBoxCoder);
            this.Controls.Add(this.comboBoxPower);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.comboBoxInertia);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MotorModelConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电机、驱动器型号配置";
            this.Load += new System.EventHandler(this.MotorModelConfigForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public MotorModelConfigForm()
        {
            // InitializeComponent must run first. It creates the labels and gives them the
            // designer texts, and the resource lookups below then replace those texts with
            // localized strings.
            InitializeComponent();

            this.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_MotorOrDriveTypeConfig;
            labelX1.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_MotorSeries;
            labelX4.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_PowerType;
            labelX5.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_CoderType;
            labelX6.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_DesignOrder;
            labelX7.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_DriverStruct;
            labelX10.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_FeedbackDevice;
            labelX11.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_ControlMode;
            labelX12.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_InterfaceType;
            labelX13.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_RatedVoltage;
            // The drive model caption borrows a resource string from another form and adds the
            // colon here.
            labelX15.Text = ServoDriverRS232.Properties.Resources.AboutForm_DriveModel + ":";
            labelX16.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_DriverCapacity;
            labelX3.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_VoltageSpec;
            buttonWriteMotor.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_WriteMotorModel;
            buttonWriteDriver.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_WriteDriveModel;
            labelX17.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_Year;
            labelX18.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_Month;
            // labelX19 (motor section) and labelX22 (drive section) share one number caption.
            labelX19.Text = ServoDriverRS232.Properties.Resources.MonitorForm_Number;
            labelX14.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_MotorProductionNo;
            labelX21.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_DriveProductionNo;
            labelX22.Text = ServoDriverRS232.Properties.Resources.MonitorForm_Number;
            labelX23.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_MonthOrDay;
            label1.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_ProductionOrderNo;
            labelX8.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_InputNo;
            labelX9.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_InputNo;
            labelX2.Text = ServoDriverRS232.Properties.Resources.MotorModelConfigForm_MotorModel;
        }

        private void MotorModelConfigForm_Load(object sender, EventArgs e)
        {
            // The option tables must be loaded before any combo is filled, because every lookup
            // below reads MotorFormatDetails or DriverFormatDetails.
            modelConfig.LoadDefaultModel();

            // Each block finds its FormatItem by substring match on Description and adds each
            // option's Value in order, so combo index i stands for Options[i]. It then selects the
            // stored SelectIndex. If any item is missing, Load returns at once and skips every
            // later combo, the year/month lists and the Resiging loop.
            FormatItem motorFormat = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("惯量类型"));
            if (motorFormat == null)
                return;
            comboBoxInertia.Items.Clear();
            foreach (var record in motorFormat.Options)
            {
                comboBoxInertia.Items.Add(record.Value);
            }
            // When the index changes, setting SelectedIndex raises
            // comboBoxInertia_SelectedIndexChanged. That handler writes the same index back and
            // rebuilds labelMotorModel, so the motor model label is refreshed as each motor combo
            // is filled.
            comboBoxInertia.SelectedIndex = motorFormat.SelectIndex;

            motorFormat = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("额定输出功率"));
            if (motorFormat == null)
                return;
            comboBoxPower.Items.Clear();
            foreach (var record in motorFormat.Options)
            {
                comboBoxPower.Items.Add(record.Value);
            }
            comboBoxPower.SelectedIndex = motorFormat.SelectIndex;

            motorFormat = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电压规格"));
            if (motorFormat == null)
                return;
            comboBoxMotorVoltage.Items.Clear();
            foreach (var record in motorFormat.Options)
            {
                comboBoxMotorVoltage.Items.Add(record.Value);
            }
            comboBoxMotorVoltage.SelectedIndex = motorFormat.SelectIndex;

            motorFormat = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("编码器规格"));
            if (motorFormat == null)
                return;
            comboBoxCoder.Items.Clear();
            foreach (var record in motorFormat.Options)
            {
                comboBoxCoder.Items.Add(record.Value);
            }
            comboBoxCoder.SelectedIndex = motorFormat.SelectIndex;

            motorFormat = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("设计顺序"));
            if (motorFormat == null)
                return;
            comboBoxDesign.Items.Clear();
            foreach (var record in motorFormat.Options)
            {
                comboBoxDesign.Items.Add(record.Value);
            }
            // comboBoxDesign is disabled in the designer, so its selection changes only here or
            // when a typed model string is applied through UpdateMotorSnSelection.
            comboBoxDesign.SelectedIndex = motorFormat.SelectIndex;

            motorFormat = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电机结构"));
            if (motorFormat == null)
                return;
            comboBoxStructrue.Items.Clear();
            foreach (var record in motorFormat.Options)
            {
                // A structure option needs at least three Info entries. Info[0] is the
                // description, and Info[1] and Info[2] are checked for '有' (present) to add brake
                // and oil-seal notes. For example, Sign 'A' with Info ['X', '有', '-'] is shown as
                // 'A-X,制动器'.
                if (record.Info.Count >= 3)
                {
                    string readableStr = record.Sign + "-" + record.Info[0];

                    if (record.Info[1].Contains("有"))
                        readableStr += ",制动器";

                    if (record.Info[2].Contains("有"))
                        readableStr += ",油封";

                    comboBoxStructrue.Items.Add(readableStr);
                }
                else
                {
                    // An option with too few Info entries still gets a '--' entry, so combo
                    // positions stay aligned with Options and with SelectIndex.
                    comboBoxStructrue.Items.Add("--");
                }
            }
            comboBoxStructrue.SelectedIndex = motorFormat.SelectIndex;

            #region 电机生产号

            comboBoxMotorYear.Items.Clear();
            // Years 2014 to 2049 are listed, and year 2014 + k sits at index k, which is how the
            // current year is preselected. If the current year falls outside this range, nothing
            // is preselected.
            for (int i = 2014; i < 2050; i++)
            {
                comboBoxMotorYear.Items.Add(i.ToString());
                if (i == DateTime.Now.Year)
                {
                    // This selection raises comboBoxMotorYear_SelectedIndexChanged, which stores
                    // the year in MotorProductionNum. The number box is still empty at this point,
                    // so the label shows '--'.
                    comboBoxMotorYear.SelectedIndex = i - 2014;
                }
            }
            comboBoxMotorMonth.Items.Clear();
            for (int i = 1; i <= 12; i++)
            {
                comboBoxMotorMonth.Items.Add(i.ToString());
                // Month m sits at index m - 1. Selecting it stores the month in MotorProductionNum
                // through the month handler.
                if (i == DateTime.Now.Month)
                    comboBoxMotorMonth.SelectedIndex = i - 1;
            }
            #endregion

            // Drive lists are filled the same way from DriverFormatDetails. Each selection
            // refreshes labelDriverModel through its handler.
            FormatItem drvFormat = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("适用电机容量"));
            if (drvFormat == null)
                return;
            comboBoxCapacity.Items.Clear();
            foreach (var record in drvFormat.Options)
            {
                comboBoxCapacity.Items.Add(record.Value);
            }
            comboBoxCapacity.SelectedIndex = drvFormat.SelectIndex;

            drvFormat = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("额定工作电压"));
            if (drvFormat == null)
                return;
            comboBoxDrvVoltage.Items.Clear();
            foreach (var record in drvFormat.Options)
            {
                comboBoxDrvVoltage.Items.Add(record.Value);
            }
            comboBoxDrvVoltage.SelectedIndex = drvFormat.SelectIndex;

            drvFormat = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("接口类型"));
            if (drvFormat == null)
                return;
            comboBoxInterface.Items.Clear();
            foreach (var record in drvFormat.Options)
            {
                comboBoxInterface.Items.Add(record.Value);
            }
            comboBoxInterface.SelectedIndex = drvFormat.SelectIndex;

            drvFormat = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("反馈元件"));
            if (drvFormat == null)
                return;
            comboBoxFeedback.Items.Clear();
            foreach (var record in drvFormat.Options)
            {
                comboBoxFeedback.Items.Add(record.Value);
            }
            comboBoxFeedback.SelectedIndex = drvFormat.SelectIndex;

            drvFormat = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("控制方式"));
            if (drvFormat == null)
                return;
            comboBoxCtrlMode.Items.Clear();
            foreach (var record in drvFormat.Options)
            {
                comboBoxCtrlMode.Items.Add(record.Value);
            }
            comboBoxCtrlMode.SelectedIndex = drvFormat.SelectIndex;

            #region 驱动器生产号

            // The drive series list is filled last. If it is missing, the Resiging step below is
            // skipped.
            drvFormat = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("驱动器系列"));
            if (drvFormat == null)
                return;
            cmbDriverSeries.Items.Clear();
            foreach (var record in drvFormat.Options)
            {
                cmbDriverSeries.Items.Add(record.Value);
            }
            cmbDriverSeries.SelectedIndex = drvFormat.SelectIndex;
            #endregion

            // Only controls placed directly on the form are visited. Every ComboBoxEx here is a
            // direct child, because panel1 has no children.
            foreach (var item in Controls)
            {
                if (item is ComboBoxEx)
                    Resiging.SetComBox(item as ComboBoxEx);
            }

        }

        /// <summary>
        /// Every motor combo handler has this shape: find the FormatItem with the same key Load
        /// used, store the chosen index, then rebuild the motor model text from all stored indices.
        /// A missing item leaves both the model and the label unchanged.
        /// </summary>
        private void comboBoxInertia_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("惯量类型"));

            if (elem == null)
                return;

            // SelectIndex is the only link from the UI to the model builder. GetMotorSerialNumber
            // runs after it so the label includes this change.
            elem.SelectIndex = comboBoxInertia.SelectedIndex;

            labelMotorModel.Text = modelConfig.GetMotorSerialNumber();
        }

        private void comboBoxPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("额定输出功率"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxPower.SelectedIndex;

            labelMotorModel.Text = modelConfig.GetMotorSerialNumber();
        }

        private void comboBoxMotorVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电压规格"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxMotorVoltage.SelectedIndex;

            labelMotorModel.Text = modelConfig.GetMotorSerialNumber();
        }

        private void comboBoxCoder_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("编码器规格"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxCoder.SelectedIndex;

            labelMotorModel.Text = modelConfig.GetMotorSerialNumber();
        }

        private void comboBoxDesign_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("设计顺序"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxDesign.SelectedIndex;

            labelMotorModel.Text = modelConfig.GetMotorSerialNumber();
        }

        private void comboBoxStructrue_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电机结构"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxStructrue.SelectedIndex;

            labelMotorModel.Text = modelConfig.GetMotorSerialNumber();
        }

        /// <summary>
        /// Drive combo handlers follow the same pattern as the motor handlers, but read
        /// DriverFormatDetails and rebuild labelDriverModel.
        /// </summary>
        private void comboBoxCapacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("适用电机容量"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxCapacity.SelectedIndex;

            labelDriverModel.Text = modelConfig.GetDriverSerialNumber();
        }

        private void comboBoxDrvVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("额定工作电压"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxDrvVoltage.SelectedIndex;

            labelDriverModel.Text = modelConfig.GetDriverSerialNumber();
        }

        private void comboBoxInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("接口类型"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxInterface.SelectedIndex;

            labelDriverModel.Text = modelConfig.GetDriverSerialNumber();
        }

        private void comboBoxCtrlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("控制方式"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxCtrlMode.SelectedIndex;

            labelDriverModel.Text = modelConfig.GetDriverSerialNumber();
        }

        private void comboBoxFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("反馈元件"));

            if (elem == null)
                return;

            elem.SelectIndex = comboBoxFeedback.SelectedIndex;

            labelDriverModel.Text = modelConfig.GetDriverSerialNumber();
        }

        private void comboBoxMotorYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo holds the year strings added in Load, so parsing them gives the year
            // directly. The number box is read again so the label is rebuilt with the current
            // serial; an empty box shows '--' rather than a partial number.
            modelConfig.MotorProductionNum.Year = int.Parse(comboBoxMotorYear.SelectedItem.ToString());

            if (comboBoxMotorNum.Text.Length > 0)
            {
                modelConfig.MotorProductionNum.Number = int.Parse(comboBoxMotorNum.Text);
                labelMotorProductNum.Text = modelConfig.MotorProductionNum.ProductionSn;
            }
            else
            {
                labelMotorProductNum.Text = "--";
            }
        }

        private void comboBoxMotorMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the year handler, but stores the month (1 to 12) taken from the combo text.
            modelConfig.MotorProductionNum.Month = int.Parse(comboBoxMotorMonth.SelectedItem.ToString());

            if (comboBoxMotorNum.Text.Length > 0)
            {
                modelConfig.MotorProductionNum.Number = int.Parse(comboBoxMotorNum.Text);
                labelMotorProductNum.Text = modelConfig.MotorProductionNum.ProductionSn;
            }
            else
            {
                labelMotorProductNum.Text = "--";
            }
        }

        private void comboBoxMotorNum_TextChanged(object sender, EventArgs e)
        {
            // Every non-digit is removed, whether typed or pasted. Setting Text again raises this
            // handler a second time, which then sees the digits-only text, so only digits reach
            // int.Parse below.
            char[] sqs = comboBoxMotorNum.Text.ToCharArray();
            if (sqs.Length > 0)
            {
                if (sqs.Any(c => c < '0' || c > '9'))
                {
                    comboBoxMotorNum.Text = new string(sqs.Where(c => c >= '0' && c <= '9').ToArray());
                }
            }

            // The serial is capped at four digits, so int.Parse below never sees more than 9999.
            // Trimming also raises this handler again, with the shortened text.
            if (comboBoxMotorNum.Text.Length > 4)
            {
                comboBoxMotorNum.Text = comboBoxMotorNum.Text.Substring(0, 4);
            }

            // Assigning Text moves the caret to the start, so it is put back at the end to let
            // typing continue in order.
            comboBoxMotorNum.SelectionStart = comboBoxMotorNum.Text.Length;
            // Each change updates MotorProductionNum.Number and the label at once. Clearing the
            // box shows '--' but leaves the last Number stored.
            if (comboBoxMotorNum.Text.Length > 0)
            {
                modelConfig.MotorProductionNum.Number = int.Parse(comboBoxMotorNum.Text);
                labelMotorProductNum.Text = modelConfig.MotorProductionNum.ProductionSn;
            }
            else
            {
                labelMotorProductNum.Text = "--";
            }
        }

        private void txtBoxDrvMakeNum_TextChanged(object sender, EventArgs e)
        {
            // Same digit filter as the motor serial, but limited to five digits. Reassigning Text
            // raises this handler again with the filtered text.
            char[] sqs = txtBoxDrvMakeNum.Text.ToCharArray();
            if (sqs.Length > 0)
            {
                if (sqs.Any(c => c < '0' || c > '9'))
                {
                    txtBoxDrvMakeNum.Text = new string(sqs.Where(c => c >= '0' && c <= '9').ToArray());
                }
            }

            if (txtBoxDrvMakeNum.Text.Length > 5)
            {
                txtBoxDrvMakeNum.Text = txtBoxDrvMakeNum.Text.Substring(0, 5);
            }

            txtBoxDrvMakeNum.SelectionStart = txtBoxDrvMakeNum.Text.Length;

            // The drive production number is built only when all three boxes are complete: exactly
            // five make digits, exactly four date digits and a non-empty serial. The same block
            // sits in all three drive TextChanged handlers, so whichever box is finished last
            // fills DriverProductionNum. Until then the label shows '--' and DriverProductionNum
            // keeps its earlier values.
            if (txtBoxDrvMakeNum.Text.Length == 5 && textBoxDrvDate.Text.Length == 4 && txtBoxDrvNum.Text.Length > 0)
            {
                modelConfig.DriverProductionNum.MakerNum = int.Parse(txtBoxDrvMakeNum.Text);
                modelConfig.DriverProductionNum.Date = int.Parse(textBoxDrvDate.Text);
                modelConfig.DriverProductionNum.Number = int.Parse(txtBoxDrvNum.Text);
                labelDrvProductNum.Text = modelConfig.DriverProductionNum.ProductionSn;
            }
            else
            {
                labelDrvProductNum.Text = "--";
            }
        }

        private void textBoxDrvDate_TextChanged(object sender, EventArgs e)
        {
            char[] sqs = textBoxDrvDate.Text.ToCharArray();
            if (sqs.Length > 0)
            {
                if (sqs.Any(c => c < '0' || c > '9'))
                {
                    textBoxDrvDate.Text = new string(sqs.Where(c => c >= '0' && c <= '9').ToArray());
                }
            }

            // The four date digits are read as MMDD. Only their count is checked here; the
            // calendar check happens in buttonWriteDriver_Click.
            if (textBoxDrvDate.Text.Length > 4)
            {
                textBoxDrvDate.Text = textBoxDrvDate.Text.Substring(0, 4);
            }

            textBoxDrvDate.SelectionStart = textBoxDrvDate.Text.Length;

            if (txtBoxDrvMakeNum.Text.Length == 5 && textBoxDrvDate.Text.Length == 4 && txtBoxDrvNum.Text.Length > 0)
            {
                modelConfig.DriverProductionNum.MakerNum = int.Parse(txtBoxDrvMakeNum.Text);
                modelConfig.DriverProductionNum.Date = int.Parse(textBoxDrvDate.Text);
                modelConfig.DriverProductionNum.Number = int.Parse(txtBoxDrvNum.Text);
                labelDrvProductNum.Text = modelConfig.DriverProductionNum.ProductionSn;
            }
            else
            {
                labelDrvProductNum.Text = "--";
            }
        }

        private void txtBoxDrvNum_TextChanged(object sender, EventArgs e)
        {
            char[] sqs = txtBoxDrvNum.Text.ToCharArray();
            if (sqs.Length > 0)
            {
                if (sqs.Any(c => c < '0' || c > '9'))
                {
                    txtBoxDrvNum.Text = new string(sqs.Where(c => c >= '0' && c <= '9').ToArray());
                }
            }

            // The drive serial is capped at four digits, like the motor serial.
            if (txtBoxDrvNum.Text.Length > 4)
            {
                txtBoxDrvNum.Text = txtBoxDrvNum.Text.Substring(0, 4);
            }

            txtBoxDrvNum.SelectionStart = txtBoxDrvNum.Text.Length;
            if (txtBoxDrvMakeNum.Text.Length == 5 && textBoxDrvDate.Text.Length == 4 && txtBoxDrvNum.Text.Length > 0)
            {
                modelConfig.DriverProductionNum.MakerNum = int.Parse(txtBoxDrvMakeNum.Text);
                modelConfig.DriverProductionNum.Date = int.Parse(textBoxDrvDate.Text);
                modelConfig.DriverProductionNum.Number = int.Parse(txtBoxDrvNum.Text);
                labelDrvProductNum.Text = modelConfig.DriverProductionNum.ProductionSn;
            }
            else
            {
                labelDrvProductNum.Text = "--";
            }
        }

        private void buttonWriteMotor_Click(object sender, EventArgs e)
        {
            // If GetMotorInitPr returns null for the current selections, a notice asks the user to
            // check the motor configuration table and nothing is written.
            MotorSeriesPr pr = modelConfig.GetMotorInitPr();

            if (pr == null)
            {
                MessageBoxEx.Show(this,
                    ServoDriverRS232.Properties.Resources.MotorModelConfigForm_ModelNoCorrInitPara +
                    Environment.NewLine + ServoDriverRS232.Properties.Resources.MotorModelConfigForm_CheckMotorConfigTable,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The serial box must not be empty. Its value, with year and month, is already in
            // MotorProductionNum, stored there by the TextChanged and combo handlers.
            if (comboBoxMotorNum.Text.Length == 0)
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_CheckProOfMotorNo,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The boolean from WriteMotorSn only decides which message is shown; the write is not
            // retried.
            if (modelConfig.WriteMotorSn())
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_MotorModelWriteSuccess,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_MotorModelWriteFailed,
                    ServoDriverRS232.Properties.Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonWriteDriver_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure: make-number length,
            // make-number range, date length, calendar validity, serial presence, then servo
            // state.
            if (txtBoxDrvMakeNum.Text.Length != 5)
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_ProNoIncorrect,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int valMakeNum = int.Parse(txtBoxDrvMakeNum.Text);
            // Five digits can reach 99999, but only values up to 0xFFFF (65535, the largest 16-bit
            // unsigned value) are accepted, so 65536 to 99999 are refused.
            if (valMakeNum > 0xffff)
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_ProNumberNoMore,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (textBoxDrvDate.Text.Length != 4)
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_EntryDateIncorrect,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            bool dateIsOk = true;
            // The date digits are split as MMDD. For example, '0315' parses to 315, which gives
            // month 3 and day 15.
            int valDrvDate = int.Parse(textBoxDrvDate.Text);
            int valDrvMonth = valDrvDate / 100;
            int valDrvDay = valDrvDate % 100;

            // The table allows 29 days for February. The check below cuts this to 28 when the
            // current year is not a multiple of 4.
            int[] moDays = new int[12] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            // The month range is checked first so that moDays is only indexed with 0 to 11.
            if (valDrvMonth < 1 || valDrvMonth > 12)
            {
                dateIsOk = false;
            }
            else if (valDrvDay < 1 || valDrvDay > moDays[valDrvMonth - 1])
            {
                dateIsOk = false;
            }

            // For example, '0229' passes the table check but is rejected here if the current year
            // is not a multiple of 4, while '0230' already failed above.
            if (valDrvMonth == 2)
            {
                if ((DateTime.Now.Year % 4) != 0 && valDrvDay > 28)
                {
                    dateIsOk = false;
                }
            }

            if (!dateIsOk)
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_EntryDateIncorrect,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The serial length was limited to four digits by its handler; this only requires that
            // it is not empty.
            if (txtBoxDrvNum.Text.Length == 0)
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_SetDriverProNo,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            #region Check motor disable

            // A new TrialRunManager reads the servo status. A true result stops the write with the
            // warning to turn off servo enable.
            TrialRunManager handle = new TrialRunManager();
            if (handle.GetServoStatus())
            {
                // MessageBoxEx.UseSystemLocalizedString is static, so setting it here affects
                // every later MessageBoxEx in the program.
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_CloseServoEnable,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            #endregion

            // By this point DriverProductionNum holds the three checked values, because the
            // TextChanged handlers store them whenever the same length conditions tested above are
            // met.
            if (modelConfig.WriteDriverSn())
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_DriveNoWriteSuccess,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.MotorModelConfigForm_DriveNoWriteFailed,
                    ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Copies the SelectIndex values set by SetIndexFromMotorSn back into the motor combos, in
        /// the same order as Load. Each change raises that combo's handler, which writes the same
        /// index back; a combo whose index does not change raises nothing. For that reason the
        /// caller rebuilds the label itself afterwards.
        /// </summary>
        private void UpdateMotorSnSelection()
        {
            FormatItem elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("惯量类型"));
            if (elem == null)
                return;
            comboBoxInertia.SelectedIndex = elem.SelectIndex;

            // '输出功率' is shorter than Load's key '额定输出功率'. Contains still finds that entry as long
            // as no earlier description also contains the shorter text.
            elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("输出功率"));
            if (elem == null)
                return;
            comboBoxPower.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电压规格"));
            if (elem == null)
                return;
            comboBoxMotorVoltage.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("编码器规格"));
            if (elem == null)
                return;
            comboBoxCoder.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("设计顺序"));
            if (elem == null)
                return;
            comboBoxDesign.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电机结构"));
            if (elem == null)
                return;
            comboBoxStructrue.SelectedIndex = elem.SelectIndex;
        }

        private void tbInputMottorSn_TextChanged(object sender, EventArgs e)
        {
            // Text longer than MotorSnLength is cut back, and the reassignment raises this handler
            // again with the shortened text. CharacterCasing is Upper, so the text is uppercase.
            if (tbInputMottorSn.TextLength > modelConfig.MotorSnLength)
            {
                tbInputMottorSn.Text = tbInputMottorSn.Text.Substring(0, modelConfig.MotorSnLength);
            }

            // The model string is parsed only at exactly MotorSnLength characters; any other
            // length shows '--'.
            if (tbInputMottorSn.TextLength == modelConfig.MotorSnLength)
            {
                // On success the combos are set to the parsed indices and the label is rebuilt
                // from them. On failure the combos keep their old selections and only the label
                // shows '--'.
                bool status = modelConfig.SetIndexFromMotorSn(tbInputMottorSn.Text);

                if (status)
                {
                    UpdateMotorSnSelection();

                    labelMotorModel.Text = modelConfig.GetMotorSerialNumber();
                }
                else
                {
                    labelMotorModel.Text = "--";
                }
            }
            else
            {
                labelMotorModel.Text = "--";
            }

            // Truncation and typing can leave the caret elsewhere, so it is moved to the end of
            // the text.
            tbInputMottorSn.SelectionStart = tbInputMottorSn.TextLength;
        }

        /// <summary>
        /// Drive counterpart of UpdateMotorSnSelection. It also sets the series combo, and it stops
        /// at the first FormatItem it cannot find.
        /// </summary>
        private void UpdateDriverSelection()
        {
            FormatItem elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("适用电机容量"));
            if (elem == null)
                return;
            comboBoxCapacity.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("额定工作电压"));
            if (elem == null)
                return;
            comboBoxDrvVoltage.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("接口类型"));
            if (elem == null)
                return;
            comboBoxInterface.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("反馈元件"));
            if (elem == null)
                return;
            comboBoxFeedback.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("控制方式"));
            if (elem == null)
                return;
            comboBoxCtrlMode.SelectedIndex = elem.SelectIndex;

            elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("驱动器系列"));
            if (elem == null)
                return;
            cmbDriverSeries.SelectedIndex = elem.SelectIndex;
        }

        private void tbInputDriverSn_TextChanged(object sender, EventArgs e)
        {
            // Same flow as the motor input box, using DriverSnLength and SetIndexFromDriverSn.
            if (tbInputDriverSn.TextLength > modelConfig.DriverSnLength)
            {
                tbInputDriverSn.Text = tbInputDriverSn.Text.Substring(0, modelConfig.DriverSnLength);
            }

            if (tbInputDriverSn.TextLength == modelConfig.DriverSnLength)
            {
                bool status = modelConfig.SetIndexFromDriverSn(tbInputDriverSn.Text);

                if (status)
                {
                    // Combos are updated first; the label is then rebuilt once from the final set
                    // of indices.
                    UpdateDriverSelection();

                    labelDriverModel.Text = modelConfig.GetDriverSerialNumber();
                }
                else
                {
                    labelDriverModel.Text = "--";
                }
            }
            else
            {
                labelDriverModel.Text = "--";
            }

            tbInputDriverSn.SelectionStart = tbInputDriverSn.TextLength;

        }

        /// <summary>
        /// Stores the series index in the '驱动器系列' item and rebuilds the drive model label, like the
        /// other drive combo handlers.
        /// </summary>
        private void cmbDriverSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatItem elem = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("驱动器系列"));
            if (elem == null)
                return;
            elem.SelectIndex = cmbDriverSeries.SelectedIndex;
            labelDriverModel.Text = modelConfig.GetDriverSerialNumber();
        }


    }
}
