/*
 * Declares the controls and state fields of a waveform form, a DotNetBar Office2007Form, and
 * releases its resources on disposal. The controls are a Chart for the traces, grouped combo boxes
 * and text boxes for a common trigger and two trigger conditions, A and B, panels, sliders and
 * track bars, a grid, ribbon buttons, a timer and a status strip. Alongside them are plain state
 * fields for a chart helper, a smoothing grade, a test flag and a worker thread. Dispose frees the
 * designer component container before handing off to the base form.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ServoDriverRS232
{
    public partial class WaveForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The expandable panel and the expandable splitter next to it are the layout containers
        /// that let side areas collapse around the chart.
        /// </summary>
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        /// <summary>
        /// The single Chart control that displays the waveform series.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartWave;
        private DevComponents.DotNetBar.ExpandablePanel epCommon;
        /// <summary>
        /// The three combo box and LabelX pairs in the common panel select trigger conditions,
        /// single trigger and trigger position.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerConditions;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSingleTrigger;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerPosition;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        /// <summary>
        /// Condition A groups slope, filter and object combo boxes with their labels; condition B
        /// below repeats the same set with a B suffix.
        /// </summary>
        private DevComponents.DotNetBar.ExpandablePanel epConditionA;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbConditionSlopeA;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbConditionFilterA;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbContidionObjA;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ExpandablePanel epConditionB;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbConditionSlopeB;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbConditionFilterB;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbContidionObjB;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ExpandablePanel epSamplingPeriod;

        /// <summary>
        /// The trigger levels are free-text boxes, one per condition, unlike the other trigger
        /// settings, which are picked from combo boxes.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtTriggerLevelB;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTriggerLevelA;
        private DevComponents.DotNetBar.ExpandablePanel epAddress;
        /// <summary>
        /// The grid's columns are the typed fields declared further down, from waveName to
        /// CustomerSetting.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        /// <summary>
        /// A ribbon merge container that holds the wave start, stop, save, zoom, settings and
        /// condition enable buttons.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBarMergeContainer rbmcOperateWave;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.ButtonItem btnStartWave;
        private DevComponents.DotNetBar.ButtonItem btnStopWave;
        private DevComponents.DotNetBar.ButtonItem btnSaveWave;
        private DevComponents.DotNetBar.ButtonItem btnMaxWave;
        private DevComponents.DotNetBar.ButtonItem btnZoomIn;
        private DevComponents.DotNetBar.ButtonItem btnZoomOut;
        private DevComponents.DotNetBar.ButtonItem btnSettingWave;
        private DevComponents.DotNetBar.ButtonItem btnEnableConditionWave;
        private DevComponents.DotNetBar.ButtonItem btnUnEnableConditionWave;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.Controls.Slider sliderCycle;
        private DevComponents.DotNetBar.ExpandablePanel epSmooth;
        private DevComponents.DotNetBar.Controls.Slider sliderSmooth;
        
        /// <summary>
        /// Separate track bars control X and Y scale and position; each has a matching Label field
        /// declared after the group.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarRatioX;
        private System.Windows.Forms.TrackBar trackBarPosX;
        private System.Windows.Forms.TrackBar trackBarRatioY;
        private System.Windows.Forms.TrackBar trackBarPosY;
        private System.Windows.Forms.Label labelPosY;
        private System.Windows.Forms.Label labelRatioY;
        private System.Windows.Forms.Label labelRatioX;
        private System.Windows.Forms.Label labelPosX;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonLoadWave;
        private System.Windows.Forms.ToolStripStatusLabel tsslPos;
        private System.Windows.Forms.StatusStrip statusStrip1;

        /// <summary>
        /// Held as a plain field rather than a designer control, so it is not part of the
        /// components container.
        /// </summary>
        private ChartHelper chartHelper ;
        private System.Windows.Forms.DataGridViewTextBoxColumn waveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataBits;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitFactor;
        /// <summary>
        /// Monitor and CustomerSetting are check box columns; the other grid columns hold text.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Monitor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CustomerSetting;
        private DevComponents.DotNetBar.ExpandablePanel epAlveolusCompensate;
        /// <summary>
        /// Defaults to 0 until assigned, being an int field with no initializer.
        /// </summary>
        private int lastSmoothGrade;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The controls from here to cmbControlModel make up a test panel, with buttons, a status
        /// label, pictures and a text box.
        /// </summary>
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.TextBox txtPrSet;
        private System.Windows.Forms.Button btnStartTest;
        private System.Windows.Forms.Button btnStopTest;
        private System.Windows.Forms.Button btnControlModel;
        private System.Windows.Forms.Label lblTestStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnRefreshPrValue;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlModel;

        /// <summary>
        /// Starts false, so the form begins in the not-testing state.
        /// </summary>
        private bool isTesting = false;
        /// <summary>
        /// Null until a thread is assigned to it.
        /// </summary>
        private System.Threading.Thread invokThread;//创建线程进行自动化测试副本
        private bool isManualStoped = false;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are freed only when disposing is true and designer components
            // exist; on the finalizer path with disposing false, this block is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both paths so the base form can release its own resources.
            base.Dispose(disposing);
        }
    }
}
