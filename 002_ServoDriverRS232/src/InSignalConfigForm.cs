/*
 * Lets the user choose, for the currently selected input pin, which input signal it carries in
 * each of three control modes (position/full closed loop, speed, torque) and that signal's logic
 * (A connection, B connection, always active, always inactive). On load it reads the pin's current
 * assignment from the shared pin-assignment manager, checks the matching radio buttons, stores one
 * row index per mode in the grid's multiSelectedCells and binds the grid to the input signal list.
 * On OK, InSignalConfigCheck validates all three picks; only if it passes are the chosen signals
 * and logic written back into the selected pin, and the form closes with DialogResult.OK. While
 * open, the form listens for USB connection changes and closes itself when the link drops; it
 * stops listening when it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// 区分信号用逻辑处理
    /// </summary>
    public partial class InSignalConfigForm : Office2007Form
    {
        /// <summary>
        /// Runs InitializeComponent first because it sets the designer's fixed texts, which the
        /// following lines then replace with localized resource strings.
        /// </summary>
        public InSignalConfigForm()
        {
            InitializeComponent();

            this.torqueRadioBtnA.Text = Properties.Resources.InSignalConfigForm_AConnect;
            this.torqueRadioBtnB.Text = Properties.Resources.InSignalConfigForm_BConnect;
            this.speedRadioBtnA.Text = Properties.Resources.InSignalConfigForm_AConnect;
            this.speedRadioBtnB.Text = Properties.Resources.InSignalConfigForm_BConnect;
            this.posRadioBtnA.Text = Properties.Resources.InSignalConfigForm_AConnect;
            this.posRadioBtnB.Text = Properties.Resources.InSignalConfigForm_BConnect;

            this.labelX1.Text = Properties.Resources.InSignalConfigForm_LocationORFulCloLoopControl;
            this.labelX2.Text = Properties.Resources.InSignalConfigForm_SpeedControl;
            this.labelX3.Text = Properties.Resources.InSignalConfigForm_TorqueControl;
            this.btnOK.Text = Properties.Resources.ConfirmWriteEEPROMForm_Sure;
            this.btnCancel.Text = Properties.Resources.ConfirmWriteEEPROMForm_Cancel;

            this.Column1.HeaderText = Properties.Resources.InSignalConfigForm_LocationORFulCloLoopControl;
            this.Column2.HeaderText = Properties.Resources.InSignalConfigForm_SpeedControl;
            this.Column3.HeaderText = Properties.Resources.InSignalConfigForm_TorqueControl;


            this.Text = Properties.Resources.InSignalConfigForm_InputPinConfig;
            this.posRadioBtnAll.Text = Properties.Resources.InSignalConfigForm_AllACTIVE;
            this.speedRadioBtnAll.Text = Properties.Resources.InSignalConfigForm_AllACTIVE;
            this.torqueRadioBtnAll.Text = Properties.Resources.InSignalConfigForm_AllACTIVE;

            this.posRadioBtnNot.Text = Properties.Resources.InSignalConfigForm_ALLINACTIVE;
            this.speedRadioBtnNot.Text = Properties.Resources.InSignalConfigForm_ALLINACTIVE;
            this.torqueRadioBtnNot.Text = Properties.Resources.InSignalConfigForm_ALLINACTIVE;


            //设置单元格的选择模式为单个单元格选择：多个单元格点击：会配置为输入脚或者输出脚为多个
            this.dgvPinInput.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvPinInput.BackgroundColor = Color.FromArgb(207, 221, 238);
            // Turning off automatic columns keeps only the three designer columns, which bind
            // through their DataPropertyName values; otherwise the grid would add a column for
            // each public property of the list items.
            this.dgvPinInput.AutoGenerateColumns = false;

        }

        /// <summary>
        /// Taken from Kernel.Instance in the Load handler; the OK button and the check rely on Load
        /// having already run.
        /// </summary>
        private PinAssignManagement pinAssignMg;
        /// <summary>
        /// Set by InSignalConfigCheck whenever it returns false and shown by btnOK_Click as the
        /// warning text; cleared to null on success.
        /// </summary>
        private string pinAssignErrorInfo;

        private void InSignalConfigForm_Load(object sender, EventArgs e)
        {
            // Each switch has no default case: if ALogical holds any other value, no radio button
            // in that group is checked.
            pinAssignMg = Kernel.Instance.PinAssignManagement;

            //加载当前逻辑选择
            switch (pinAssignMg.SelectedInputPin.PositionModeSignal.ALogical)
            {
                case PinALogicalMode.A_CONNECT: //A连接
                    posRadioBtnA.Checked = true;
                    break;
                case PinALogicalMode.B_CONNECT: //B连接
                    posRadioBtnB.Checked = true;
                    break;
                case PinALogicalMode.All_ACTIVE: //常有效
                    posRadioBtnAll.Checked = true;
                    break;
                case PinALogicalMode.ALL_INACTIVE: //常无效
                    posRadioBtnNot.Checked = true;
                    break;
            }
            switch (pinAssignMg.SelectedInputPin.SpeedModeSignal.ALogical)
            {
                case PinALogicalMode.A_CONNECT: //A连接
                    speedRadioBtnA.Checked = true;
                    break;
                case PinALogicalMode.B_CONNECT: //B连接
                    speedRadioBtnB.Checked = true;
                    break;
                case PinALogicalMode.All_ACTIVE: //常有效
                    speedRadioBtnAll.Checked = true;
                    break;
                case PinALogicalMode.ALL_INACTIVE: //常无效
                    speedRadioBtnNot.Checked = true;
                    break;
            }
            switch (pinAssignMg.SelectedInputPin.TorqueModeSignal.ALogical)
            {
                case PinALogicalMode.A_CONNECT: //A连接
                    torqueRadioBtnA.Checked = true;
                    break;
                case PinALogicalMode.B_CONNECT: //B连接
                    torqueRadioBtnB.Checked = true;
                    break;
                case PinALogicalMode.All_ACTIVE: //常有效
                    torqueRadioBtnAll.Checked = true;
                    break;
                case PinALogicalMode.ALL_INACTIVE: //常无效
                    torqueRadioBtnNot.Checked = true;
                    break;
            }

            //根据当前选择项，获取序号
            for (int i = 0; i < pinAssignMg.InputPinList.Count; i++)
            {
                if (pinAssignMg.SelectedInputPin.PositionModeSignal.OrgValue == pinAssignMg.InputPinList[i].OrgValue)
                {
                    dgvPinInput.multiSelectedCells[0] = i;
                }
                if (pinAssignMg.SelectedInputPin.SpeedModeSignal.OrgValue == pinAssignMg.InputPinList[i].OrgValue)
                {
                    dgvPinInput.multiSelectedCells[1] = i;
                }
                if (pinAssignMg.SelectedInputPin.TorqueModeSignal.OrgValue == pinAssignMg.InputPinList[i].OrgValue)
                {
                    dgvPinInput.multiSelectedCells[2] = i;
                }

            }
            // All three columns show the same InputPinList rows, each through a different text
            // property, so a row index in multiSelectedCells picks one signal per mode.
            this.dgvPinInput.DataSource = pinAssignMg.InputPinList;


            //增加USB连接信息监听
            USBConnectManager.GetInstance().UsbConnectChange += UpdateUsbConnectStatus;
        }



        /// <summary>
        /// On a failed check a warning is shown and the dialog stays open with nothing changed; pin
        /// data is written only after every check passes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!InSignalConfigCheck())
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, pinAssignErrorInfo, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                #region 位置模式修改(虚锁)
                //位置模式修改
                pinAssignMg.SelectedInputPin.PositionModeSignal = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[0]].ShallowCopy();
                // LogicalFixed is set explicitly from the list entry after the copy, and ALogical
                // is then set from the checked radio button; if no button is checked, ALogical
                // keeps the copied value.
                pinAssignMg.SelectedInputPin.PositionModeSignal.LogicalFixed = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[0]].LogicalFixed;
                if (posRadioBtnA.Checked)
                {
                    pinAssignMg.SelectedInputPin.PositionModeSignal.ALogical = PinALogicalMode.A_CONNECT;
                }
                else if (posRadioBtnB.Checked)
                {
                    pinAssignMg.SelectedInputPin.PositionModeSignal.ALogical = PinALogicalMode.B_CONNECT;
                }
                else if (posRadioBtnAll.Checked)
                {
                    pinAssignMg.SelectedInputPin.PositionModeSignal.ALogical = PinALogicalMode.All_ACTIVE;
                }
                else if (posRadioBtnNot.Checked)
                {
                    pinAssignMg.SelectedInputPin.PositionModeSignal.ALogical = PinALogicalMode.ALL_INACTIVE;
                }
                #endregion

                #region 速度模式修改(虚锁)
                //速度模式修改
                pinAssignMg.SelectedInputPin.SpeedModeSignal = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[1]].ShallowCopy();
                pinAssignMg.SelectedInputPin.SpeedModeSignal.LogicalFixed = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[1]].LogicalFixed;
                if (speedRadioBtnA.Checked)
                {
                    pinAssignMg.SelectedInputPin.SpeedModeSignal.ALogical = PinALogicalMode.A_CONNECT;
                }
                else if (speedRadioBtnB.Checked)
                {
                    pinAssignMg.SelectedInputPin.SpeedModeSignal.ALogical = PinALogicalMode.B_CONNECT;
                }
                else if (speedRadioBtnAll.Checked)
                {
                    pinAssignMg.SelectedInputPin.SpeedModeSignal.ALogical = PinALogicalMode.All_ACTIVE;
                }
                else if (speedRadioBtnNot.Checked)
                {
                    pinAssignMg.SelectedInputPin.SpeedModeSignal.ALogical = PinALogicalMode.ALL_INACTIVE;
                }
                #endregion

                #region 转矩模式修改(虚锁)
                //转矩模式修改
                pinAssignMg.SelectedInputPin.TorqueModeSignal = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[2]].ShallowCopy();
                pinAssignMg.SelectedInputPin.TorqueModeSignal.LogicalFixed = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[2]].LogicalFixed;
                if (torqueRadioBtnA.Checked)
                {
                    pinAssignMg.SelectedInputPin.TorqueModeSignal.ALogical = PinALogicalMode.A_CONNECT;
                }
                else if (torqueRadioBtnB.Checked)
                {
                    pinAssignMg.SelectedInputPin.TorqueModeSignal.ALogical = PinALogicalMode.B_CONNECT;
                }
                else if (torqueRadioBtnAll.Checked)
                {
                    pinAssignMg.SelectedInputPin.TorqueModeSignal.ALogical = PinALogicalMode.All_ACTIVE;
                }
                else if (torqueRadioBtnNot.Checked)
                {
                    pinAssignMg.SelectedInputPin.TorqueModeSignal.ALogical = PinALogicalMode.ALL_INACTIVE;
                }
                #endregion 

                // Lets the caller of ShowDialog tell a saved change apart from Cancel or a close,
                // which leave DialogResult as Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 输入引脚配置检查
        /// </summary>
        /// <returns></returns>
        private bool InSignalConfigCheck()
        {
            // Checks the modes in the order position, speed, torque and stops at the first
            // failure. Each mode's signal must support that mode, and if the signal is
            // LogicalFixed, only A connection or always inactive is allowed. For example, a
            // LogicalFixed signal chosen with B connection fails, and its Sign is put into the
            // ConnectChoseWrong message.
            InputSignal isignal = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[0]];
            if (!isignal.SupportPosMode)
            {
                pinAssignErrorInfo = Properties.Resources.InSignalConfigForm_PositionControlModNotAss + " " + Environment.NewLine + isignal.Sign + Properties.Resources.PinAssignForm_Signal;
                return false;
            }
            else if (!posRadioBtnA.Checked && !posRadioBtnNot.Checked && isignal.LogicalFixed/*是否是虚锁*/)
            {
                pinAssignErrorInfo = isignal.Sign + " " + Properties.Resources.PinConfigForm_ConnectChoseWrong;
                return false;
            }
            isignal = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[1]];
            if (!isignal.SupportSpeedMode)
            {
                pinAssignErrorInfo = Properties.Resources.InSignalConfigForm_SpeedControlModNotAss + " " + Environment.NewLine + isignal.Sign + Properties.Resources.PinAssignForm_Signal;
                return false;
            }
            else if (!speedRadioBtnA.Checked && !speedRadioBtnNot.Checked && isignal.LogicalFixed/*是否是虚锁*/)
            {
                pinAssignErrorInfo = isignal.Sign + " " + Properties.Resources.PinConfigForm_ConnectChoseWrong;
                return false;
            }
            isignal = pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[2]];
            if (!isignal.SupportTorqueMode)
            {
                pinAssignErrorInfo = Properties.Resources.InSignalConfigForm_TorqueControlModNotAss + " " + Environment.NewLine + isignal.Sign + Properties.Resources.PinAssignForm_Signal;
                return false;
            }
            else if (!torqueRadioBtnA.Checked && !torqueRadioBtnNot.Checked && isignal.LogicalFixed/*是否是虚锁*/)
            {
                pinAssignErrorInfo = isignal.Sign + " " + Properties.Resources.PinConfigForm_ConnectChoseWrong;
                return false;
            }
            // Rereads the manager from Kernel.Instance, so the duplicate checks below use the
            // current pin entries.
            pinAssignMg = Kernel.Instance.PinAssignManagement;
            List<InputPinEntry> pinEntries = pinAssignMg.InputPinEntries;   //输入信号状态集合
            for (int i = 0; i < pinEntries.Count; i++)
            {
                // Skips the entry for the pin being edited, compared by InputSignalName, so
                // keeping its current signal does not count as a conflict with itself.
                if (pinEntries[i].InputSignalName != pinAssignMg.SelectedInputPin.InputSignalName)     //排除当前INx引脚
                {
                    // Rejects the choice when another pin already carries a signal with the same
                    // OrgValue in the same mode. For example, if another pin holds OrgValue 5 in
                    // position mode and the user picks a signal with OrgValue 5, the message names
                    // both pins and that signal. A chosen OrgValue of 0 is exempt, so any number
                    // of pins may share it.
                    if (pinEntries[i].PositionModeSignal.OrgValue == pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[0]].OrgValue && pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[0]].OrgValue != 0)
                    {
                        pinAssignErrorInfo = pinEntries[i].PinName + " " + Properties.Resources.InSignalConfigForm_And + " " + pinAssignMg.SelectedInputPin.PinName
                            + " (" + Properties.Resources.InSignalConfigForm_PositionMode + "):" + Environment.NewLine
                            + Environment.NewLine + Properties.Resources.InSignalConfigForm_NotSaTiDistribution + pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[0]].Sign + " "
                            + Properties.Resources.InSignalConfigForm_Function + Environment.NewLine;
                        return false;
                    }
                    // Same duplicate rule as above, applied to speed mode with index 1 of
                    // multiSelectedCells.
                    if (pinEntries[i].SpeedModeSignal.OrgValue == pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[1]].OrgValue && pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[1]].OrgValue != 0)
                    {
                        pinAssignErrorInfo = pinEntries[i].PinName + " " + Properties.Resources.InSignalConfigForm_And + " " + pinAssignMg.SelectedInputPin.PinName
                            + " (" + Properties.Resources.InSignalConfigForm_SpeedMode + "):" + Environment.NewLine
                            + Environment.NewLine + Properties.Resources.InSignalConfigForm_NotSaTiDistribution + pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[1]].Sign + " "
                            + Properties.Resources.InSignalConfigForm_Function + Environment.NewLine;
                        return false;
                    }
                    // Same duplicate rule again, for torque mode with index 2 of
                    // multiSelectedCells.
                    if (pinEntries[i].TorqueModeSignal.OrgValue == pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[2]].OrgValue && pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[2]].OrgValue != 0)
                    {
                        pinAssignErrorInfo = pinEntries[i].PinName + " " + Properties.Resources.InSignalConfigForm_And + " " + pinAssignMg.SelectedInputPin.PinName
                            + " (" + Properties.Resources.InSignalConfigForm_TorqueMode + "):" + Environment.NewLine
                            + Environment.NewLine + Properties.Resources.InSignalConfigForm_NotSaTiDistribution + pinAssignMg.InputPinList[dgvPinInput.multiSelectedCells[2]].Sign + " "
                            + Properties.Resources.InSignalConfigForm_Function + Environment.NewLine;
                        return false;
                    }
                }

            }

            pinAssignErrorInfo = null;
            return true;
        }

        /// <summary>
        /// Closes without touching pin data, since writes happen only in btnOK_Click after a
        /// passing check.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InSignalConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the handler added in the Load handler, so the connection manager holds no
            // reference to the closed form.
            USBConnectManager.GetInstance().UsbConnectChange -= UpdateUsbConnectStatus;
        }

        /// <summary>
        /// Usb连接解释信息更新
        /// </summary>
        /// <param name="isConnected">是否连接</param>
        private void UpdateUsbConnectStatus(Boolean isConnected)
        {
            // Only a false status acts, closing the form; a true status does nothing.
            Action<Boolean> action = (status) =>
            {
                if (!status)
                {
                    this.Close();
                }
            };
            // BeginInvoke queues the action on the form's UI thread, so Close runs there whatever
            // thread raised the event, and the raising thread does not wait for it.
            this.BeginInvoke(action, isConnected);
        }

    }


}
