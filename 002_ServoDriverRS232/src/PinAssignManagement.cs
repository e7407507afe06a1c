/*
 * Builds the fixed catalogue of signals that can be assigned to the servo driver's digital pins,
 * creates one entry per pin, and then reads each pin's current assignment from the driver. The
 * constructor fills InputPinList and OutputPinList first. It then creates ten input entries and
 * six output entries; each holds a group-4 parameter whose number is the pin's zero-based overall
 * index. Last, it calls ReadConfigData, which hands each entry the matching signal list, so both
 * lists must exist before any entry is read. SelectedInputPin is not used by this class's own
 * methods; other code sets and reads it.
 */
using System;
using System.Collections.Generic;

namespace ServoDriverRS232
{
    /// <summary>
    /// 管脚分配管理：输入管脚 SI1-SI10 (Pr4.00-Pr4.09)、输出管脚 SO1-SO6 (Pr4.10-Pr4.15)，
    /// 以及各管脚可分配的信号
    /// </summary>
    public class PinAssignManagement
    {
        #region Define Control
        /// <summary>
        /// 管脚分配参数所在的参数组
        /// </summary>
        private const int PinParameterCategory = 4;
        private const int InputPinCount = 10;
        private const int OutputPinCount = 6;
        #endregion

        #region Define Attribute
        /// <summary>
        /// 输入管脚，顺序与驱动器物理输入的位顺序一致
        /// </summary>
        public List<InputPinEntry> InputPinEntries { get; private set; }
        /// <summary>
        /// 输出管脚，顺序与驱动器物理输出的位顺序一致
        /// </summary>
        public List<OutputPinEntry> OutputPinEntries { get; private set; }
        /// <summary>
        /// 输入管脚可选的信号 (InputSignalNo)，第一项为无效信号
        /// </summary>
        public List<InputSignal> InputPinList { get; private set; }
        /// <summary>
        /// 输出管脚可选的信号 (OutputSignalNo)，第一项为无效信号
        /// </summary>
        public List<OutputSignal> OutputPinList { get; private set; }
        /// <summary>
        /// 正在配置的输入管脚
        /// </summary>
        public InputPinEntry SelectedInputPin { get; set; }
        #endregion

        #region Define Function
        /// <summary>
        /// 建立管脚和信号列表，并从驱动器读取分配 (未连接时读取失败，信号保持为空)
        /// </summary>
        public PinAssignManagement()
        {
            // The three booleans in each row are the position, speed and torque mode flags, in
            // that order. For example, GAIN is usable in position and speed modes but not in
            // torque mode, while TC_SIGN is usable only in torque mode.
            this.InputPinList = new List<InputSignal>
            {
                // 信号、名称、位置/速度/转矩模式是否可用
                NewInputSignal(InputSignalNo.INVALID, IoSignal.InvalidName, true, true, true),
                NewInputSignal(InputSignalNo.POT, "外部正限位开关", true, true, true),
                NewInputSignal(InputSignalNo.NOT, "外部负限位开关", true, true, true),
                NewInputSignal(InputSignalNo.SRV_ON, "伺服启动", true, true, true),
                NewInputSignal(InputSignalNo.A_CLR, "报警清除", true, true, true),
                NewInputSignal(InputSignalNo.C_MODE, "控制模式开关", true, true, true),
                NewInputSignal(InputSignalNo.GAIN, "增益切换", true, true, false),
                NewInputSignal(InputSignalNo.CL, "内部正负限位", true, false, false),
                NewInputSignal(InputSignalNo.INH, "位置指令禁止", true, false, false),
                NewInputSignal(InputSignalNo.TL_SEL, "内部力矩限制切换", true, true, false),
                NewInputSignal(InputSignalNo.VS_SEL1, "内部速度切换1", false, true, false),
                NewInputSignal(InputSignalNo.VS_SEL2, "内部速度切换2", false, true, false),
                NewInputSignal(InputSignalNo.DIV1, "电子齿轮分子切换1", true, false, false),
                NewInputSignal(InputSignalNo.DIV2, "电子齿轮分子切换2", true, false, false),
                NewInputSignal(InputSignalNo.INTSPD1, "预设速度值切换1", false, true, false),
                NewInputSignal(InputSignalNo.INTSPD2, "预设速度值切换2", false, true, false),
                NewInputSignal(InputSignalNo.INTSPD3, "预设速度值切换3", false, true, false),
                NewInputSignal(InputSignalNo.ZEROSPD, "速度命令为零", false, true, true),
                NewInputSignal(InputSignalNo.VC_SIGN, "速度指令符号输入", false, true, false),
                NewInputSignal(InputSignalNo.TC_SIGN, "力矩指令符号输入", false, false, true),
                NewInputSignal(InputSignalNo.E_STOP, "紧急停止", true, true, true),
                NewInputSignal(InputSignalNo.J_SEL, "速度指令选择开关", false, true, false),
            };
            // Output rows use the same flag order: V_LIMIT is flagged for torque mode only, INP2
            // for position mode only, and AT_SPEED for speed and torque modes.
            this.OutputPinList = new List<OutputSignal>
            {
                NewOutputSignal(OutputSignalNo.INVALID, IoSignal.InvalidName, true, true, true),
                NewOutputSignal(OutputSignalNo.S_RDY, "伺服准备好", true, true, true),
                NewOutputSignal(OutputSignalNo.BRK_OFF, "伺服抱闸开", true, true, true),
                NewOutputSignal(OutputSignalNo.INP, "位置允许", true, false, false),
                NewOutputSignal(OutputSignalNo.AT_SPEED, "速度到达", false, true, true),
                NewOutputSignal(OutputSignalNo.TLC, "力矩限制中", true, true, true),
                NewOutputSignal(OutputSignalNo.ZSP, "零速指令", true, true, true),
                NewOutputSignal(OutputSignalNo.V_COIN, "速度一致", false, true, false),
                NewOutputSignal(OutputSignalNo.WARN1, "报警1发生", true, true, true),
                NewOutputSignal(OutputSignalNo.WARN2, "报警2发生", true, true, true),
                NewOutputSignal(OutputSignalNo.P_CMD, "位置指令", true, false, false),
                NewOutputSignal(OutputSignalNo.INP2, "定位完成2", true, false, false),
                NewOutputSignal(OutputSignalNo.V_LIMIT, "速度命令到达最大值", false, false, true),
                NewOutputSignal(OutputSignalNo.ALM_ATB, "位置指令有效", true, false, false),
                NewOutputSignal(OutputSignalNo.V_CMD, "速度指令有效", false, true, false),
            };

            // 物理管脚号与 MonitorParameter.xlsx 一致：输入 1-10，输出 11-16
            this.InputPinEntries = new List<InputPinEntry>();
            for (int i = 0; i < InputPinCount; i++)
            {
                // Each pin gets its own entry and its own ParameterEntry object. For i = 0 this
                // gives SI1, signal name IN1, physical pin "1" and parameter Pr4.00; for i = 9 it
                // gives SI10, IN10, pin "10" and Pr4.09.
                InputPinEntry entry = new InputPinEntry();
                entry.PinName = "SI" + (i + 1);
                // InSignalConfigForm 以 InputSignalName 区分管脚，必须各不相同
                entry.InputSignalName = "IN" + (i + 1);
                entry.PhysicalPin = (i + 1).ToString();
                entry.ParameterData = NewPinParameter(i);
                this.InputPinEntries.Add(entry);
            }
            this.OutputPinEntries = new List<OutputPinEntry>();
            for (int i = 0; i < OutputPinCount; i++)
            {
                OutputPinEntry entry = new OutputPinEntry();
                entry.PinName = "SO" + (i + 1);
                entry.OutputSignalName = "OUT" + (i + 1);
                // Output numbering continues after the inputs. For i = 0 the entry is SO1 with
                // physical pin "11" and parameter number 10 (Pr4.10); for i = 5 it is SO6 with pin
                // "16" and number 15.
                entry.PhysicalPin = (InputPinCount + i + 1).ToString();
                entry.ParameterData = NewPinParameter(InputPinCount + i);
                this.OutputPinEntries.Add(entry);
            }
            // Called last because it walks the entry lists and signal lists built above. Its
            // boolean result is discarded here, so construction completes even when every read
            // fails.
            this.ReadConfigData();
        }

        /// <summary>
        /// 从驱动器读取全部管脚的信号分配
        /// </summary>
        /// <returns>全部读取成功</returns>
        public bool ReadConfigData()
        {
            bool result = true;
            foreach (InputPinEntry entry in this.InputPinEntries)
            {
                // &= does not short-circuit, so every pin is still read after an earlier failure.
                // The method returns false if any single read failed; for example, a failure on
                // SI3 still lets SI4 through SO6 be read.
                result &= entry.ReadConfigData(this.InputPinList);
            }
            foreach (OutputPinEntry entry in this.OutputPinEntries)
            {
                result &= entry.ReadConfigData(this.OutputPinList);
            }
            return result;
        }

        /// <summary>
        /// 管脚的分配参数 Pr4.no：字节 0 位置模式、字节 1 速度模式、字节 2 转矩模式的信号
        /// </summary>
        private static ParameterEntry NewPinParameter(int no)
        {
            ParameterEntry parameter = new ParameterEntry();
            // Group 4 and the pin index together form the parameter address; for example, no = 12
            // addresses Pr4.12, which is the SO3 pin.
            parameter.Assortment = PinParameterCategory;
            parameter.No = no;
            return parameter;
        }

        private static InputSignal NewInputSignal(InputSignalNo no, string name, bool pos, bool speed, bool torque)
        {
            // The enum value is passed twice: once as the Enum, for its name, and once as the int
            // code that is stored in OrgValue.
            return NewSignal<InputSignal>(no, (int)no, name, pos, speed, torque);
        }

        /// <summary>
        /// Output signals start as A contact.
        /// </summary>
        private static OutputSignal NewOutputSignal(OutputSignalNo no, string name, bool pos, bool speed, bool torque)
        {
            OutputSignal signal = NewSignal<OutputSignal>(no, (int)no, name, pos, speed, torque);
            signal.ALogical = true;
            return signal;
        }

        /// <summary>
        /// A signal whose code is the enum value and whose sign is the enum name, e.g. SRV_ON gives "SRV-ON";
        /// the invalid signal (code 0) shows its name.
        /// </summary>
        private static T NewSignal<T>(Enum no, int code, string name, bool pos, bool speed, bool torque) where T : IoSignal, new()
        {
            T signal = new T();
            signal.OrgValue = code;
            // The test uses the numeric code rather than the enum member, so any signal whose code
            // equals IoSignal.InvalidValue keeps its display name as its sign. Every other code
            // turns underscores into hyphens; for example, VS_SEL1 becomes "VS-SEL1".
            signal.Sign = code == IoSignal.InvalidValue ? name : no.ToString().Replace('_', '-');
            signal.Name = name;
            signal.SupportPosMode = pos;
            signal.SupportSpeedMode = speed;
            signal.SupportTorqueMode = torque;
            return signal;
        }
        #endregion
    }
}
