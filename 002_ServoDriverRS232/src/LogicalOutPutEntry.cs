/*
 * Holds one logical output row for display: its number, name, count and token, plus an on/off
 * state that sets the row's colour. Most setters raise property-change notifications through
 * ModelBase.
 */
using System.Drawing;


namespace ServoDriverRS232
{
    public class LogicalOutPutEntry : ModelBase
    {
        private int _NO;
        private string _LogicalOutput;
        private int _Number;
        private string _Token;
        private Color _BackColor = Color.Pink;

        public int NO
        {
            get { return _NO; }
            set
            {
                _NO = value;
                OnPropertyChanged("No");
            }
        }
        public string LogicalOutput
        {
            get { return _LogicalOutput; }
            set
            {
                _LogicalOutput = value;
                OnPropertyChanged("LogicalOutput");
            }
        }
        public int Number
        {
            get { return _Number; }
            set
            {
                _Number = value;
                OnPropertyChanged("Number");
            }
        }
        public string Token
        {
            get { return _Token; }
            set
            {
                _Token = value;
                OnPropertyChanged("Token");
            }
        }
        public Color BackColor
        {
            get
            {
                // Red while Value is true, pink otherwise, recomputed on each read. Setting Value
                // raises no notification.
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

        private bool _Value;
        public bool Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}
