/*
 * Shows the result of a parameter version conversion for the user to accept or reject. The
 * constructor sets localized captions and binds the grid to a copy of
 * ParameterManager.ParameterVersionValue. The old value is read from each entry's DefValue and the
 * new one from Value, and the text box shows VersionDetail. OK closes with DialogResult.Yes and
 * Cancel with No; the caller reads that result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 版本转换结果：列出转换后取出厂值的参数（ParameterVersionValue，DefValue 暂存旧值）和转换说明，
    /// “确定”以 DialogResult.Yes 关闭表示接受转换
    /// </summary>
    public class VersionConversionForm : Office2007Form
    {
        #region Define Control
        private DataGridViewX dgvParameter;
        private DataGridViewTextBoxColumn Assortment;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn ParameterName;
        private DataGridViewTextBoxColumn OldValue;
        private DataGridViewTextBoxColumn NewValue;
        private TextBoxX txtDetail;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        #endregion

        #region Define Function
        public VersionConversionForm()
        {
            this.InitializeComponent();
            this.Text = Resources.VersionConversionForm_Conversion;
            this.Assortment.HeaderText = Resources.ParameterForm_Ass;
            this.No.HeaderText = Resources.ParameterForm_No;
            this.ParameterName.HeaderText = Resources.ParameterForm_ParaName;
            this.OldValue.HeaderText = Resources.ConfirmWriteEEPROMForm_InitialValue;
            this.NewValue.HeaderText = Resources.ConfirmWriteEEPROMForm_AfterChange;
            this.btnOK.Text = Resources.ConfirmWriteEEPROMForm_Sure;
            this.btnCancel.Text = Resources.ConfirmWriteEEPROMForm_Cancel;
            // Only the five designer columns show, each bound by its DataPropertyName.
            this.dgvParameter.AutoGenerateColumns = false;
            // A new list, so later adds or removals on ParameterVersionValue do not change the
            // rows shown.
            this.dgvParameter.DataSource = new List<ParameterEntry>(Kernel.Instance.ParameterManager.ParameterVersionValue);
            this.txtDetail.Text = Kernel.Instance.ParameterManager.VersionDetail;
        }

        private void InitializeComponent()
        {
            this.dgvParameter = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Assortment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OldValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDetail = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParameter
            // 
            this.dgvParameter.AllowUserToAddRows = false;
            this.dgvParameter.AllowUserToDeleteRows = false;
            this.dgvParameter.BackgroundColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.dgvParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Assortment,
            this.No,
            this.ParameterName,
            this.OldValue,
            this.NewValue});
            this.dgvParameter.Location = new System.Drawing.Point(11, 12);
            this.dgvParameter.Name = "dgvParameter";
            this.dgvParameter.ReadOnly = true;
            this.dgvParameter.RowHeadersVisible = false;
            this.dgvParameter.Size = new System.Drawing.Size(480, 200);
            this.dgvParameter.TabIndex = 0;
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
            this.ParameterName.DataPropertyName = "ParameterName";
            this.ParameterName.Name = "ParameterName";
            this.ParameterName.Width = 190;
            // 
            // OldValue
            // 
            this.OldValue.DataPropertyName = "DefValue";
            this.OldValue.Name = "OldValue";
            this.OldValue.Width = 80;
            // 
            // NewValue
            // 
            this.NewValue.DataPropertyName = "Value";
            this.NewValue.Name = "NewValue";
            this.NewValue.Width = 80;
            // 
            // txtDetail
            // 
            this.txtDetail.Location = new System.Drawing.Point(11, 220);
            this.txtDetail.Multiline = true;
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.ReadOnly = true;
            this.txtDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetail.Size = new System.Drawing.Size(480, 100);
            this.txtDetail.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOK.Location = new System.Drawing.Point(335, 330);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.Location = new System.Drawing.Point(416, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 3;
            // 
            // VersionConversionForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(502, 364);
            this.Controls.Add(this.dgvParameter);
            this.Controls.Add(this.txtDetail);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionConversionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
