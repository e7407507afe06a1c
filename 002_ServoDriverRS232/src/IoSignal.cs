/*
 * Base signal model. It holds a numeric code, a display sign and flags for which modes support it.
 * It turns these into display text for the signal as a whole and for each mode.
 */
namespace ServoDriverRS232
{
    public class IoSignal : ModelBase
    {
        /// <summary>
        /// An OrgValue of 0 marks a signal that is not assigned.
        /// </summary>
        public const int InvalidValue = 0;
        public const string UnSupportedName = "-";
        public bool IsIllegal;
        public string Sign;
        public int OrgValue;
        public string Name;

        public bool SupportPosMode;
        public bool SupportSpeedMode;
        public bool SupportTorqueMode;

        /// <summary>
        /// These are read once, when the type is first used, so later changes to the resource
        /// culture do not reach them.
        /// </summary>
        public static string InvalidName = Properties.Resources.CommonIoSignal_Nullity;
        public static string IllegalName = Properties.Resources.CommonIoSignal_Unkonwn;

        /// <summary>
        /// All three mode-text properties follow the same order: IllegalName, then InvalidName,
        /// then Sign if the mode supports the signal, otherwise "-". IsIllegal wins even when
        /// OrgValue is 0.
        /// </summary>
        public string PositionModeText
        {
            get
            {
                if (IsIllegal)
                {
                    return IllegalName;
                }
                else if (OrgValue == InvalidValue)
                {
                    return InvalidName;
                }
                else if (SupportPosMode)
                {
                    return Sign;
                }
                else
                {
                    return UnSupportedName;
                }
            }
        }

        public string SpeedModeText
        {
            get
            {
                if (IsIllegal)
                {
                    return IllegalName;
                }
                else if (OrgValue == InvalidValue)
                {
                    return InvalidName;
                }
                else if (SupportSpeedMode)
                {
                    return Sign;
                }
                else
                {
                    return UnSupportedName;
                }
            }
        }

        public string TorqueModeText
        {
            get
            {
                if (IsIllegal)
                {
                    return IllegalName;
                }
                else if (OrgValue == InvalidValue)
                {
                    return InvalidName;
                }
                else if (SupportTorqueMode)
                {
                    return Sign;
                }
                else
                {
                    return UnSupportedName;
                }
            }
        }

        /// <summary>
        /// Same order as the mode texts, but with no mode check, so a legal and valid signal always
        /// shows its Sign.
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
            else
            {
                return Sign;
            }
        }
    }
}
