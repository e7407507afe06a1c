/*
 * Holds the number, input name, pin and token of one physical input as bindable properties. Each
 * setter stores the value in its backing field, then raises ModelBase's OnPropertyChanged with the
 * property's own name so bound views refresh.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 物理输入，MonitorParameter.xlsx 的 PhysicalInput 表的一行
    /// </summary>
    public class PhysicalInputEntry : ModelBase
    {
        #region 字段
        private int _No;//序号
        private string _InputName;//输入名称
        private string _Pin;//管脚
        private string _Token;//标签
        #endregion

        /// <summary>
        /// 序号
        /// </summary>
        public int No
        {
            get
            {
                return _No;
            }
            set
            {
                _No = value;
                // The string passed must match the property name exactly for a binding to pick up
                // the change. The event is raised even when the new value equals the old one.
                OnPropertyChanged( "No" );
            }
        }

        /// <summary>
        /// 输入名称
        /// </summary>
        public string InputName
        {
            get
            {
                return _InputName;
            }
            set
            {
                _InputName = value;
                OnPropertyChanged( "InputName" );
            }
        }

        /// <summary>
        /// 管脚
        /// </summary>
        public string Pin
        {
            get
            {
                return _Pin;
            }
            set
            {
                _Pin = value;
                OnPropertyChanged( "Pin" );
            }
        }

        /// <summary>
        /// 标签
        /// </summary>
        public string Token
        {
            get
            {
                return _Token;
            }
            set
            {
                _Token = value;
                OnPropertyChanged( "Token" );
            }
        }
    }
}
