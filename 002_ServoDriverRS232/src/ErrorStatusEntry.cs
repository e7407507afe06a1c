/*
 * Holds one error-status row (number, status, code, description) as a bindable model. Each setter
 * stores the value and then calls the base OnPropertyChanged with the property's name, whether or
 * not the value changed.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 错误状态，MonitorParameter.xlsx 的 ErrorStatus 表的一行；第一行为报警，第二行为警告，由监视更新
    /// </summary>
    public class ErrorStatusEntry : ModelBase
    {
        #region 字段
        private int _NO;//序号
        private string _ErrorStatus;//错误状态
        private string _Number;//编号
        private string _Description;//描述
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
        /// 错误状态
        /// </summary>
        public string ErrorStatus
        {
            get
            {
                return _ErrorStatus;
            }
            set
            {
                _ErrorStatus = value;
                OnPropertyChanged( "ErrorStatus" );
            }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string Number
        {
            get
            {
                return _Number;
            }
            set
            {
                _Number = value;
                // The literal must match the property name; renaming one without the other leaves
                // the notification pointing at no property.
                OnPropertyChanged( "Number" );
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                OnPropertyChanged( "Description" );
            }
        }
    }
}
