/*
 * IoSignal with a pin logic mode added. The mode is folded into the signal's numeric code by
 * setting the top two bits, and it adds a suffix to the display text.
 */
namespace ServoDriverRS232
{
    public class InputSignal : IoSignal
    {
        public bool LogicalFixed;

        private PinALogicalMode aLogical;
        /// <summary>
        /// When OrgValue equals InvalidValue, both get and set force A_CONNECT. An unassigned
        /// signal therefore never carries any other mode, and a mode assigned before OrgValue is
        /// set is discarded.
        /// </summary>
        public PinALogicalMode ALogical
        {
            get
            {
                if (OrgValue == InvalidValue)
                {
                    return PinALogicalMode.A_CONNECT;
                }
                else
                {
                    return aLogical;
                }
            }

            set
            {
                if (OrgValue == InvalidValue)
                {
                    aLogical = PinALogicalMode.A_CONNECT;
                }
                else
                {
                    aLogical = value;
                }
            }
        }

        /// <summary>
        /// The mode is ORed into bits 7 and 6. Example: OrgValue 5 with B_CONNECT gives 0x85 (133),
        /// and with ALL_INACTIVE gives 0xC5. The mode can only be read back reliably if OrgValue
        /// stays below 0x40.
        /// </summary>
        public int SigValue
        {
            get
            {
                switch (ALogical)
                {
                    case PinALogicalMode.B_CONNECT:
                        return (OrgValue | 0x80);
                    case PinALogicalMode.All_ACTIVE:
                        return (OrgValue | 0x40);
                    case PinALogicalMode.ALL_INACTIVE:
                        return (OrgValue | 0xC0);
                    default:
                        return OrgValue;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order: illegal first, then invalid, and only then the mode suffix.
        /// </summary>
        public override string ToString()
        {
            if (IsIllegal)   // 未定义信号
            {
                return IllegalName;
            }
            else if (OrgValue == InvalidValue)
            {
                return InvalidName;
            }
            else if (ALogical == PinALogicalMode.B_CONNECT)
            {
                return Sign + Properties.Resources.CommonInputPinEntry_BConnect;
            }
            else if (ALogical == PinALogicalMode.All_ACTIVE)
            {
                return Sign + "始终有效";
            }
            else if (ALogical == PinALogicalMode.ALL_INACTIVE)
            {
                return Sign + "始终无效";
            }
            else
            {
                return Sign + Properties.Resources.CommonInputPinEntry_AConnect;
            }
        }

        /// <summary>
        /// The copy gets its own fields, including aLogical, so changing its mode leaves the
        /// original as it was.
        /// </summary>
        public InputSignal ShallowCopy()
        {
            return (InputSignal)MemberwiseClone();
        }
    }
}
