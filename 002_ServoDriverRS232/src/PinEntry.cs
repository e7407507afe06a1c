/*
 * Defines two row models for pin displays: a plain pin record, and an output-channel row with
 * check, hide and value state. Setters that call OnPropertyChanged pass the change to ModelBase.
 * PinEntry does this only for NO, so its Pin, PinName and HLNumber setters just store the value.
 * The output row's background colour is not kept as state; it is derived from Value each time it
 * is read.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 管脚
    /// </summary>
    public class PinEntry : ModelBase
    {
        #region 字段变量
        private int _NO;//序号
        private string _Pin;//管脚
        private string _PinName;//管脚名称
        private string _HLNumber;//H/L编号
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
            }
        }

        /// <summary>
        /// 管脚名称
        /// </summary>
        public string PinName
        {
            get
            {
                return _PinName;
            }
            set
            {
                _PinName = value;
            }
        }

        /// <summary>
        /// H/L编号
        /// </summary>
        public string HLNumber
        {
            get
            {
                return _HLNumber;
            }
            set
            {
                _HLNumber = value;
            }
        }
    }

    #region 输出管脚
    /// <summary>
    /// 输出管脚
    /// </summary>
    public class PhysicalOutPutEntry : ModelBase
    {
        #region 字段变量
        /// <summary>
        /// Backing fields for the output row. Every public setter in this class calls
        /// OnPropertyChanged, and _Value also drives BackColor.
        /// </summary>
        private int _NO;//序号
        private string _OutputSignal;//输出信号
        private string _Pin;//管脚
        private string _Token;//标签
        private bool _IsCheck;//是否勾选
        private bool _IsHide;//是否隐藏
        private bool _Value;//通道值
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
        /// 输出信号
        /// </summary>
        public string OutputSignal
        {
            get
            {
                return _OutputSignal;
            }
            set
            {
                _OutputSignal = value;
                OnPropertyChanged( "OutputSignal" );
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

        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsCheck
        {
            get
            {
                return _IsCheck;
            }
            set
            {
                _IsCheck = value;
                OnPropertyChanged( "IsCheck" );
            }
        }

        /// <summary>
        /// 是否隐藏
        /// </summary>
        public bool IsHide
        {
            get
            {
                return _IsHide;
            }
            set
            {
                _IsHide = value;
                OnPropertyChanged( "IsHide" );
            }
        }
        /// <summary>
        /// Holds only the last colour the BackColor getter computed. Its starting value, Pink,
        /// matches the Value-false state.
        /// </summary>
        private System.Drawing.Color _BackColor = System.Drawing.Color.Pink;
        /// <summary>
        /// BackColor
        /// </summary>
        public System.Drawing.Color BackColor
        {
            // Recomputed on every read: Value true gives Red and false gives Pink. Setting Value
            // notifies only "Value", so a view bound to BackColor must read it again to see the
            // change.
            get
            {
                if ( _Value )
                {
                    _BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    _BackColor = System.Drawing.Color.Pink;
                }
                return _BackColor;
            }
        }
        /// <summary>
        /// 通道值
        /// </summary>
        public bool Value
        {
            get
            {
                return _Value;
            }
            // Every assignment calls OnPropertyChanged, even when the new value equals the old
            // one.
            set
            {
                _Value = value;
                OnPropertyChanged( "Value" );
            }
        }
    }
    #endregion
}
