/*
 * Dialog that lists changed parameters and asks the user to confirm the change, returning Yes or
 * No as its DialogResult. The constructor swaps the designer's fixed texts for resource strings
 * and binds the caller's list to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    public partial class ConfirmWriteEEPROMForm : DevComponents.DotNetBar.Office2007Form
    {
        public ConfirmWriteEEPROMForm(List<ParameterCompare> prCompareList)
        {
            InitializeComponent();
            labelX1.Text = Resources.ConfirmWriteEEPROMForm_WhetherSendParaModToEEPROM;
            btnOK.Text = Resources.ConfirmWriteEEPROMForm_Sure;
            btnCancel.Text = Resources.ConfirmWriteEEPROMForm_Cancel;
            No.HeaderText = Resources.ConfirmWriteEEPROMForm_No;
            ParameterName.HeaderText = Resources.ConfirmWriteEEPROMForm_Name;
            SettingValue.HeaderText = Resources.ConfirmWriteEEPROMForm_InitialValue;
            Unit.HeaderText = Resources.ConfirmWriteEEPROMForm_AfterChange;
            Description.HeaderText = Resources.ConfirmWriteEEPROMForm_Describe;
            Text = Resources.ConfirmWriteEEPROMForm_WriteToEEPROM;
            Assortment.HeaderText=Resources.ParameterForm_Ass;
            // With auto-generation off, only the designer's columns appear. Each one binds through
            // its DataPropertyName; for example, the column named Unit shows NewValue.
            dgvParameter.AutoGenerateColumns = false;
            dgvParameter.BackgroundColor = System.Drawing.Color.FromArgb(207, 221, 238);
            dgvParameter.DataSource = prCompareList;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Escape also ends up here, through CancelButton, and so returns No. Closing from the
            // title bar gives the framework's Cancel instead.
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
