/*
 * Maps one input pin to a signal and wiring logic for each of the position, speed and torque
 * control modes. ReadConfigData receives the packed parameter through the inherited ParameterData,
 * splits it into one byte per mode, and resolves each byte against a caller-supplied signal list
 * into the three mode-signal fields. The three *SignalText properties turn those fields into
 * display strings. WriteConfigData packs their SigValue fields back into one value and sends it.
 * The text properties and WriteConfigData read the mode fields directly, so the fields must be set
 * first, normally by a successful ReadConfigData.
 */
using System.Linq;
using System.Collections.Generic;
using System.Drawing;


namespace ServoDriverRS232
{
    public class InputPinEntry : IoPinEntry
    {
        /// <summary>
        /// Suffixes appended to a mode's text, chosen by its ALogical value: A for A_CONNECT and
        /// any unlisted value, B for B_CONNECT, C for All_ACTIVE and D for ALL_INACTIVE.
        /// </summary>
        private string LinkAName = Properties.Resources.CommonInputPinEntry_AConnect;
        private string LinkBName = Properties.Resources.CommonInputPinEntry_BConnect;
        private string LinkCName = "始终有效";
        private string LinkDName = "始终无效";
        private string _InputSignalName;
        private Color _BackColor = Color.Pink;
        public InputSignal PositionModeSignal;
        public InputSignal SpeedModeSignal;
        public InputSignal TorqueModeSignal;


        public string InputSignalName
        {
            get { return _InputSignalName; }
            set
            {
                _InputSignalName = value;
            }
        }
        public Color BackColor
        {
            get
            {
                // The colour is recomputed on every read: red while the pin is active, pink
                // otherwise.
                if (_Value)
                {
                    _BackColor = Color.Red;
                    return _BackColor;
                }
                else
                {
                    _BackColor = Color.Pink;
                    return _BackColor;
                }
            }
        }
        private bool _Value;
        public bool Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                OnPropertyChanged("Value");
            }
        }

        public string PosModeSignalText
        {
            get
            {
                // Checks run in a fixed order. An illegal signal wins first, then OrgValue 0 gives
                // the invalid name, then a signal without position-mode support shows "-". Only
                // after these does the logic suffix get added.
                if (PositionModeSignal.IsIllegal)
                {
                    return ServoDriverRS232.IoSignal.IllegalName;
                }
                if (PositionModeSignal.OrgValue == 0)
                {
                    return IoSignal.InvalidName;
                }
                if (!PositionModeSignal.SupportPosMode)
                {
                    return "-";
                }
                else
                {
                    // Any ALogical value other than the three tested here, A_CONNECT included,
                    // falls through to the A suffix.
                    if (PositionModeSignal.ALogical == PinALogicalMode.B_CONNECT)
                    {
                        return PositionModeSignal.PositionModeText + LinkBName;
                    }
                    if (PositionModeSignal.ALogical == PinALogicalMode.All_ACTIVE)
                    {
                        return PositionModeSignal.PositionModeText + LinkCName;
                    }
                    if (PositionModeSignal.ALogical == PinALogicalMode.ALL_INACTIVE)
                    {
                        return PositionModeSignal.PositionModeText + LinkDName;
                    }
                    return PositionModeSignal.PositionModeText + LinkAName;
                }
            }
        }
        public string SpeedModeSignalText
        {
            get
            {
                // Follows the same order of checks as PosModeSignalText, but tests speed-mode
                // support and uses SpeedModeText.
                if (SpeedModeSignal.IsIllegal)
                {
                    return ServoDriverRS232.IoSignal.IllegalName;
                }
                if (SpeedModeSignal.OrgValue == 0)
                {
                    return IoSignal.InvalidName;
                }
                if (!SpeedModeSignal.SupportSpeedMode)
                {
                    return "-";
                }
                else
                {
                    if (SpeedModeSignal.ALogical == PinALogicalMode.B_CONNECT)
                    {
                        return SpeedModeSignal.SpeedModeText + LinkBName;
                    }
                    if (SpeedModeSignal.ALogical == PinALogicalMode.All_ACTIVE)
                    {
                        return SpeedModeSignal.SpeedModeText + LinkCName;
                    }
                    if (SpeedModeSignal.ALogical == PinALogicalMode.ALL_INACTIVE)
                    {
                        return SpeedModeSignal.SpeedModeText + LinkDName;
                    }
                    return SpeedModeSignal.SpeedModeText + LinkAName;
                }
            }
        }
        public string TorqueModeSignalText
        {
            get
            {
                // Follows the same order of checks as PosModeSignalText, but tests torque-mode
                // support and uses TorqueModeText.
                if (TorqueModeSignal.IsIllegal)
                {
                    return ServoDriverRS232.IoSignal.IllegalName;
                }
                if (TorqueModeSignal.OrgValue == 0)
                {
                    return IoSignal.InvalidName;
                }
                if (!TorqueModeSignal.SupportTorqueMode)
                {
                    return "-";
                }
                else
                {
                    if (TorqueModeSignal.ALogical == PinALogicalMode.B_CONNECT)
                    {
                        return TorqueModeSignal.TorqueModeText + LinkBName;
                    }
                    if (TorqueModeSignal.ALogical == PinALogicalMode.All_ACTIVE)
                    {
                        return TorqueModeSignal.TorqueModeText + LinkCName;
                    }
                    if (TorqueModeSignal.ALogical == PinALogicalMode.ALL_INACTIVE)
                    {
                        return TorqueModeSignal.TorqueModeText + LinkDName;
                    }
                    return TorqueModeSignal.TorqueModeText + LinkAName;
                }
            }
        }

        public bool ReadConfigData(List<InputSignal> list)
        {
            // On either early false return, the three mode fields keep whatever they held before.
            if (list == null || list.Count == 0)
            {
                return false;
            }
            if (!this.ParameterData.ReceiveValue())
            {
                return false;
            }
            // Each mode takes one byte of the parameter. In each byte, the low six bits (0x3F) are
            // the signal code matched against OrgValue, and the top two bits pick the logic. For
            // example, Value 0x00C28105 gives position 0x05 (code 5, A_CONNECT), speed 0x81 (code
            // 1, B_CONNECT) and torque 0xC2 (code 2, ALL_INACTIVE).
            int posModeVal = this.ParameterData.Value & 0xFF;
            int speedModeVal = (this.ParameterData.Value & 0xFF00) >> 8;
            int torqueModeVal = (this.ParameterData.Value & 0xFF0000) >> 16;
            // Placeholder for codes not found in the list. IsIllegal makes the text getters show
            // the illegal name. This one instance is assigned to every unmatched mode in the call.
            InputSignal beginIS_NO_SUPPORT = new InputSignal();
            beginIS_NO_SUPPORT.IsIllegal = true;
            beginIS_NO_SUPPORT.Sign = ServoDriverRS232.IoSignal.IllegalName;
            beginIS_NO_SUPPORT.OrgValue = 0;
            // If the list holds duplicate OrgValue entries, the first one wins. The logic is set
            // on the ShallowCopy result, not on the list entry itself.
            InputSignal matched = list.FirstOrDefault(d => d.OrgValue == (posModeVal & 0x3F));
            if (matched != null)
            {
                PositionModeSignal = matched.ShallowCopy();
                // Both high bits are tested first, because 0xC0 also contains 0x80 and 0x40 and
                // would otherwise be taken as B_CONNECT.
                if ((posModeVal & 0xC0) == 0xC0)
                {
                    PositionModeSignal.ALogical = PinALogicalMode.ALL_INACTIVE;
                }
                else if ((posModeVal & 0x80) == 0x80)
                {
                    PositionModeSignal.ALogical = PinALogicalMode.B_CONNECT;
                }
                else if ((posModeVal & 0x40) == 0x40)
                {
                    PositionModeSignal.ALogical = PinALogicalMode.All_ACTIVE;
                }
                else
                {
                    PositionModeSignal.ALogical = PinALogicalMode.A_CONNECT;
                }
            }
            else
            {
                PositionModeSignal = beginIS_NO_SUPPORT;
            }
            // Repeats the position-mode decoding on the second byte.
            matched = list.FirstOrDefault(d => d.OrgValue == (speedModeVal & 0x3F));
            if (matched != null)
            {
                SpeedModeSignal = matched.ShallowCopy();
                if ((speedModeVal & 0xC0) == 0xC0)
                {
                    SpeedModeSignal.ALogical = PinALogicalMode.ALL_INACTIVE;
                }
                else if ((speedModeVal & 0x80) == 0x80)
                {
                    SpeedModeSignal.ALogical = PinALogicalMode.B_CONNECT;
                }
                else if ((speedModeVal & 0x40) == 0x40)
                {
                    SpeedModeSignal.ALogical = PinALogicalMode.All_ACTIVE;
                }
                else
                {
                    SpeedModeSignal.ALogical = PinALogicalMode.A_CONNECT;
                }
            }
            else
            {
                SpeedModeSignal = beginIS_NO_SUPPORT;
            }
            // Repeats the position-mode decoding on the third byte.
            matched = list.FirstOrDefault(d => d.OrgValue == (torqueModeVal & 0x3F));
            if (matched != null)
            {
                TorqueModeSignal = matched.ShallowCopy();
                if ((torqueModeVal & 0xC0) == 0xC0)
                {
                    TorqueModeSignal.ALogical = PinALogicalMode.ALL_INACTIVE;
                }
                else if ((torqueModeVal & 0x80) == 0x80)
                {
                    TorqueModeSignal.ALogical = PinALogicalMode.B_CONNECT;
                }
                else if ((torqueModeVal & 0x40) == 0x40)
                {
                    TorqueModeSignal.ALogical = PinALogicalMode.All_ACTIVE;
                }
                else
                {
                    TorqueModeSignal.ALogical = PinALogicalMode.A_CONNECT;
                }
            }
            else
            {
                TorqueModeSignal = beginIS_NO_SUPPORT;
            }
            return true;
        }

        /// <summary>
        /// PosMode+(SpeedMode << 8) + (TorqueMode << 16)
        /// </summary>
        public bool WriteConfigData(List<InputSignal> list)
        {
            // The fields are combined by addition, so a SigValue above 0xFF carries into the next
            // mode's byte. For example, SigValues 3, 4 and 5 give 3 + 0x400 + 0x50000 = 0x50403.
            this.ParameterData.Value = PositionModeSignal.SigValue + (SpeedModeSignal.SigValue << 8) + (TorqueModeSignal.SigValue << 16);
            return this.ParameterData.SendValue();
        }
    }
}
