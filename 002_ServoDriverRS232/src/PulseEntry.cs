/*
 * Holds one row of the pulse monitor: a label, a unit and a value kept as text. The monitor
 * manager's Update chooses what goes into PulseValue by NO: 1 is the instruction counter, 2 the
 * feedback counter and 3 the feedback pulse sum. Each setter calls OnPropertyChanged.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 脉冲
    /// </summary>
    public class PulseEntry : ModelBase
    {
        #region 字段
        private int _NO;//序号
        private string _Pulse;//脉冲
        private string _PulseValue;//脉冲值
        private string _Unit;//单位
        #endregion

        /// <summary>
        /// 序号
        /// </summary>
        public int NO
        {
            get
            {
                return _NO;
            }
            set
            {
                _NO = value;
                OnPropertyChanged( "No" );
            }
        }

        /// <summary>
        /// 脉冲
        /// </summary>
        public string Pulse
        {
            get
            {
                return _Pulse;
            }
            set
            {
                _Pulse = value;
                OnPropertyChanged( "Pulse" );
            }
        }

        /// <summary>
        /// 脉冲值
        /// </summary>
        public string PulseValue
        {
            get
            {
                return _PulseValue;
            }
            // The value is stored as text that is already formatted, so no numeric parsing happens
            // here.
            set
            {
                _PulseValue = value;
                OnPropertyChanged( "PulseValue" );
            }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                _Unit = value;
                OnPropertyChanged( "Unit" );
            }
        }
    }
}
