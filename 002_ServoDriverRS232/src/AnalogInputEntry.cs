/*
 * Holds one analog-input row (number, name, value, unit) as a bindable model. Every setter stores
 * the value and then calls the base OnPropertyChanged with the property's name, even when the new
 * value equals the old one.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 模拟输入，MonitorParameter.xlsx 的 AnalogInput 表的一行；AP 驱动器由监视更新
    /// </summary>
    public class AnalogInputEntry : ModelBase
    {
        #region 字段
        private int _NO;//序号
        private string _AnalogInput;//模拟输入名称
        private double _AnalogInputValue;//模拟输入值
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
                OnPropertyChanged( "NO" );
            }
        }

        /// <summary>
        /// 模拟输入名称
        /// </summary>
        public string AnalogInput
        {
            get
            {
                return _AnalogInput;
            }
            set
            {
                _AnalogInput = value;
                OnPropertyChanged( "AnalogInput" );
            }
        }

        /// <summary>
        /// 模拟输入值
        /// </summary>
        public double AnalogInputValue
        {
            get
            {
                return _AnalogInputValue;
            }
            set
            {
                // The name is passed as a literal string, so renaming a property means changing
                // its string too, or the notification will carry a name that matches no property.
                _AnalogInputValue = value;
                OnPropertyChanged( "AnalogInputValue" );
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
