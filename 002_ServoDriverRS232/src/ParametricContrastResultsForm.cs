/*
 * Shows the parameter differences held in Kernel.Instance.ParameterContrast as a read-only grid.
 * Its two value columns take their titles from the static SelectOneString and SelectTwoString, so
 * those must be set before the form is constructed. The constructor copies and sorts the results,
 * then empties the shared list. The static Allow is true from Load until FormClosed. Return sets
 * ReturnSign before closing, while Close only returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 参数对比结果：列出 Kernel.Instance.ParameterContrast 的对比结果（新增、删除、修改的参数），
    /// “返回”则由参数窗口重新打开对比选项
    /// </summary>
    public class ParametricContrastResultsForm : Office2007Form
    {
        #region Define Control
        private DataGridViewX dgvResults;
        private DataGridViewTextBoxColumn Assortment;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn ParameterName;
        private DataGridViewTextBoxColumn Range;
        private DataGridViewTextBoxColumn ValueOld;
        private DataGridViewTextBoxColumn ValueNew;
        private DataGridViewTextBoxColumn Description;
        private ButtonX btnReturn;
        private ButtonX btnClose;
        #endregion

        #region Define Attribute
        /// <summary>
        /// 结果窗口打开期间为 true，此时参数窗口的对比按钮不响应
        /// </summary>
        public static bool Allow;

        /// <summary>
        /// 用户选择返回，参数窗口据此重新打开对比选项
        /// </summary>
        public static bool ReturnSign;

        /// <summary>
        /// 参数组 1 的来源说明，作为其数值列的标题
        /// </summary>
        public static string SelectOneString;

        /// <summary>
        /// 参数组 2 的来源说明，作为其数值列的标题
        /// </summary>
        public static string SelectTwoString;
        #endregion

        #region Define Function
        /// <summary>
        /// 对比结果转成按分类、编号排序的行后清空，下次对比重新生成
        /// </summary>
        public ParametricContrastResultsForm()
        {
            this.InitializeComponent();
            this.Text = Resources.CustomerGainForm_ContrastOptionForm_ParasCompare;
            this.Assortment.HeaderText = Resources.ParameterForm_Ass;
            this.No.HeaderText = Resources.ParameterForm_No;
            this.ParameterName.HeaderText = Resources.ParameterForm_ParaName;
            this.Range.HeaderText = Resources.ParameterForm_Range;
            this.ValueOld.HeaderText = SelectOneString;
            this.ValueNew.HeaderText = SelectTwoString;
            this.Description.HeaderText = Resources.ParameterForm_Describe;
            this.btnReturn.Text = Resources.TestRunStepForm_Retreat;
            this.btnClose.Text = Resources.TestRunStepForm_Close;

            // Each contrast result becomes one ParameterData row; an empty result list simply
            // gives a grid with no rows.
            List<ParameterData> rows = new List<ParameterData>();
            foreach (ParameterContrastResult result in Kernel.Instance.ParameterContrast.ContrastResults)
            {
                ParameterData row = new ParameterData();
                row.SetParameterData(result);
                rows.Add(row);
            }
            rows.Sort(new ParameterDataComparer());
            // Clearing after the copy means the rows live only in this form; constructing another
            // one without a new comparison would show an empty grid.
            Kernel.Instance.ParameterContrast.ContrastResults.Clear();
            Kernel.Instance.ParameterContrast.ParameterVariations = string.Empty;
            // Turned off before DataSource is assigned so the grid keeps only its seven designer
            // columns, each bound by DataPropertyName, instead of adding one column per
            // ParameterData property.
            this.dgvResults.AutoGenerateColumns = false;
            this.dgvResults.DataSource = rows;
        }

        private void InitializeComponent()
        {
            this.dgvResults = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Assortment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReturn = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvResults
            // 
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = false;
            this.dgvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResults.BackgroundColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.dgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Assortment,
            this.No,
            this.ParameterName,
            this.Range,
            this.ValueOld,
            this.ValueNew,
            this.Description});
            this.dgvResults.Location = new System.Drawing.Point(11, 12);
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.ReadOnly = true;
            this.dgvResults.RowHeadersVisible = false;
            this.dgvResults.Size = new System.Drawing.Size(760, 300);
            this.dgvResults.TabIndex = 0;
            // 
            // Assortment
            // 
            this.Assortment.DataPropertyName = "Assortment";
            this.Assortment.Name = "Assortment";
            this.Assortment.Width = 55;
            // 
            // No
            // 
            this.No.DataPropertyName = "No";
            this.No.Name = "No";
            this.No.Width = 55;
            // 
            // ParameterName
            // 
            this.ParameterName.DataPropertyName = "ParameterNameOld";
            this.ParameterName.Name = "ParameterName";
            this.ParameterName.Width = 160;
            // 
            // Range
            // 
            this.Range.DataPropertyName = "RangeOld";
            this.Range.Name = "Range";
            this.Range.Width = 90;
            // 
            // ValueOld
            // 
            this.ValueOld.DataPropertyName = "ValueOld";
            this.ValueOld.Name = "ValueOld";
            this.ValueOld.Width = 90;
            // 
            // ValueNew
            // 
            this.ValueNew.DataPropertyName = "ValueNew";
            this.ValueNew.Name = "ValueNew";
            this.ValueNew.Width = 90;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "ParameterChangeStateNew";
            this.Description.Name = "Description";
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReturn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReturn.Location = new System.Drawing.Point(615, 322);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(75, 23);
            this.btnReturn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReturn.TabIndex = 1;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(696, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 2;
            // 
            // ParametricContrastResultsForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(782, 356);
            this.Controls.Add(this.dgvResults);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnClose);
            this.Name = "ParametricContrastResultsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ParametricContrastResultsForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ParametricContrastResultsForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.ResumeLayout(false);
        }

        private void ParametricContrastResultsForm_Load(object sender, EventArgs e)
        {
            Allow = true;
        }

        private void ParametricContrastResultsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Allow = false;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Set before Close so the flag is already true when the caller regains control; the
            // Close button only returns Cancel and leaves ReturnSign untouched.
            ReturnSign = true;
            this.Close();
        }
        #endregion
    }
}
