/*
 * Models an output pin whose single parameter word assigns one output signal, with A or B logic,
 * separately for position, speed and torque control modes. ReadConfigData fetches the word through
 * the pin's ParameterEntry, decodes one byte per mode against a caller-supplied signal list, and
 * fills the three mode signal fields. The three text properties turn those fields into display
 * text. WriteConfigData packs the fields back into the word and sends it. For SO1 on M2 servo
 * types and SO3 on all other types, the logic flags are inverted between the word and the fields.
 */
using System.Linq;
using ServoDriverRS232.Properties;
using System.Collections.Generic;
using System.Drawing;
namespace ServoDriverRS232
{
    public class OutputPinEntry : IoPinEntry
    {
        private string _OutputSignalName;
        /// <summary>
        /// Suffixes for A-contact and B-contact logic, read from resources once when the pin is
        /// created.
        /// </summary>
        private string LinkAName = Resources.CommonInputPinEntry_AConnect;
        private string LinkBName = Resources.CommonInputPinEntry_BConnect;

        private Color _BackColor = Color.Pink;
        private bool _Value;

        public string OutputSignalName
        {
            get { return _OutputSignalName; }
            set { _OutputSignalName = value; }
        }

        /// <summary>
        /// Recomputed from Value on every read: red while the output is on, pink while off. Only
        /// "Value" is announced on change, so a view must refresh BackColor from that notification.
        /// </summary>
        public Color BackColor
        {
            get
            {
                if (_Value)
                {
                    _BackColor = Color.Red;
                }
                else
                {
                    _BackColor = Color.Pink;
                }
                return _BackColor;
            }
        }

        public bool Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                OnPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Null until ReadConfigData succeeds; the text properties below dereference them and throw
        /// before that.
        /// </summary>
        public OutputSignal PositionModeSignal;
        public OutputSignal SpeedModeSignal;
        public OutputSignal TorqueModeSignal;

        /// <summary>
        /// 位置模式信号文本
        /// </summary>
        public string PosModeSignalText
        {
            // Checks run in a set order: illegal code, code 0, mode not supported, then the A or B
            // suffix. Because of this order, an unmatched code shows IllegalName even though its
            // placeholder also has OrgValue 0.
            get
            {
                if (this.PositionModeSignal.IsIllegal) // 非法
                {
                    return IoSignal.IllegalName;
                }
                if (this.PositionModeSignal.OrgValue == 0) // 无效
                {
                    return IoSignal.InvalidName;
                }
                if (!this.PositionModeSignal.SupportPosMode) // 位置模式不可使用
                {
                    return "-";
                }
                if (this.PositionModeSignal.ALogical)
                {
                    return this.PositionModeSignal.PositionModeText + this.LinkAName;
                }
                return this.PositionModeSignal.PositionModeText + this.LinkBName;
            }
        }

        /// <summary>
        /// 速度模式信号文本
        /// </summary>
        public string SpeedModeSignalText
        {
            // Same check order as PosModeSignalText, applied to the speed-mode signal.
            get
            {
                if (this.SpeedModeSignal.IsIllegal) // 非法
                {
                    return IoSignal.IllegalName;
                }
                if (this.SpeedModeSignal.OrgValue == 0) // 无效
                {
                    return IoSignal.InvalidName;
                }
                if (!this.SpeedModeSignal.SupportSpeedMode) // 速度模式不可使用
                {
                    return "-";
                }
                if (this.SpeedModeSignal.ALogical)
                {
                    return this.SpeedModeSignal.SpeedModeText + this.LinkAName;
                }
                return this.SpeedModeSignal.SpeedModeText + this.LinkBName;
            }
        }

        /// <summary>
        /// 力矩模式信号文本
        /// </summary>
        public string TorqueModeSignalText
        {
            // Same check order as PosModeSignalText, applied to the torque-mode signal.
            get
            {
                if (this.TorqueModeSignal.IsIllegal) // 非法
                {
                    return IoSignal.IllegalName;
                }
                if (this.TorqueModeSignal.OrgValue == 0) // 无效
                {
                    return IoSignal.InvalidName;
                }
                if (!this.TorqueModeSignal.SupportTorqueMode) // 力矩模式不可使用
                {
                    return "-";
                }
                if (this.TorqueModeSignal.ALogical)
                {
                    return this.TorqueModeSignal.TorqueModeText + this.LinkAName;
                }
                return this.TorqueModeSignal.TorqueModeText + this.LinkBName;
            }
        }

        /// <summary>
        /// 读取配置数据
        /// </summary>
        /// <returns>调用是否成功</returns>
        public bool ReadConfigData(List<OutputSignal> list)
        {
            // Returns false without touching the current signals when there is no list to match
            // against or the drive read fails.
            if (null == list || list.Count == 0)
            {
                return false;
            }

            // 先把参数值读回来
            if (!this.ParameterData.ReceiveValue()) // 如果读取失败，直接返回
            {
                return false;
            }

            // Each mode owns one byte of the parameter value: position bits 0 to 7, speed 8 to 15,
            // torque 16 to 23. Bits 24 to 31 are not read.
            int posModeVal = this.ParameterData.Value & 0xFF;
            int speedModeVal = (this.ParameterData.Value & 0xFF00) >> 8;
            int torqueModeVal = (this.ParameterData.Value & 0xFF0000) >> 16;

            // One illegal placeholder, shared by every mode whose code has no match in the list.
            var item = new OutputSignal
            {
                IsIllegal = true, 
                Sign = IoSignal.IllegalName, 
                OrgValue = 0
            };
            // The low 5 bits select the signal by OrgValue, bit 7 clear means A logic, and bits 5
            // and 6 are ignored. Example: 0x00830205 gives position 0x05 (code 5, A), speed 0x02
            // (code 2, A) and torque 0x83 (code 3, B).
            OutputSignal temp = list.FirstOrDefault(d => d.OrgValue == (posModeVal & 0x1F));
            if (null != temp)
            {
                // ALogical is set on the ShallowCopy result, not on the list's own entry.
                this.PositionModeSignal = temp.ShallowCopy();
                if ((posModeVal & 0x80) == 0)
                {
                    this.PositionModeSignal.ALogical = true;
                }
                else
                {
                    this.PositionModeSignal.ALogical = false;
                }
            }
            else
            {
                this.PositionModeSignal = item;
            }

            temp = list.FirstOrDefault(d => d.OrgValue == (speedModeVal & 0x1F));
            if (null != temp)
            {
                this.SpeedModeSignal = temp.ShallowCopy();
                if ((speedModeVal & 0x80) == 0)
                {
                    this.SpeedModeSignal.ALogical = true;
                }
                else
                {
                    this.SpeedModeSignal.ALogical = false;
                }
            }
            else
            {
                this.SpeedModeSignal = item;
            }

            temp = list.FirstOrDefault(d => d.OrgValue == (torqueModeVal & 0x1F));
            if (null != temp)
            {
                this.TorqueModeSignal = temp.ShallowCopy();
                if ((torqueModeVal & 0x80) == 0)
                {
                    this.TorqueModeSignal.ALogical = true;
                }
                else
                {
                    this.TorqueModeSignal.ALogical = false;
                }
            }
            else
            {
                this.TorqueModeSignal = item;
            }

            // For these pins all three decoded logic flags are flipped after decoding;
            // WriteConfigData undoes the flip before packing.
            if ((this.PinName == "SO1" && LanguageManager.CurrentServoType == "M2") ||
                (this.PinName == "SO3" && LanguageManager.CurrentServoType != "M2"))
            {
                this.PositionModeSignal.ALogical = !this.PositionModeSignal.ALogical;
                this.SpeedModeSignal.ALogical = !this.SpeedModeSignal.ALogical;
                this.TorqueModeSignal.ALogical = !this.TorqueModeSignal.ALogical;
            }
            return true;
        }

        /// <summary>
        /// 写入配置数据
        /// </summary>
        /// <returns>调用是否成功</returns>
        public bool WriteConfigData(List<OutputSignal> list)
        {
            // Reverses the inversion applied on read while packing; the in-memory flags are
            // restored before sending.
            if ((this.PinName == "SO1" && LanguageManager.CurrentServoType == "M2") ||
                (this.PinName == "SO3" && LanguageManager.CurrentServoType != "M2"))
            {
                this.PositionModeSignal.ALogical = !this.PositionModeSignal.ALogical;
                this.SpeedModeSignal.ALogical = !this.SpeedModeSignal.ALogical;
                this.TorqueModeSignal.ALogical = !this.TorqueModeSignal.ALogical;
            }
            // Packs the three SigValues into the byte layout ReadConfigData decodes. The sum keeps
            // the bytes apart only while each SigValue is within 0 to 255, since a larger one
            // carries into the next mode's byte. All three signals must already be set by
            // ReadConfigData, or this dereferences null.
            this.ParameterData.Value = this.PositionModeSignal.SigValue +
                (this.SpeedModeSignal.SigValue << 8) +
                (this.TorqueModeSignal.SigValue << 16);
            if ((this.PinName == "SO1" && LanguageManager.CurrentServoType == "M2") ||
                (this.PinName == "SO3" && LanguageManager.CurrentServoType != "M2"))
            {
                this.PositionModeSignal.ALogical = !this.PositionModeSignal.ALogical;
                this.SpeedModeSignal.ALogical = !this.SpeedModeSignal.ALogical;
                this.TorqueModeSignal.ALogical = !this.TorqueModeSignal.ALogical;
            }
            // The result comes from SendValue alone; the signal fields have already been restored
            // by this point, whatever it returns.
            return this.ParameterData.SendValue();
        }

    }
}
