/*
 * Holds one logical input row (number, signal name, sequences and token) and calls
 * OnPropertyChanged when any of those four is set. It also carries a boolean Value from which the
 * read-only BackColor is worked out.
 */
using System.Drawing;

namespace ServoDriverRS232
{
    public class LogicalInputEntry: ModelBase
    {
        private int _NO;
        /// <summary>
        /// The setter passes "No" to OnPropertyChanged, while the property itself is spelled NO.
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
                OnPropertyChanged("No");
            }
        }
        private string _LogicalSignal;
        public string LogicalSignal
        {
            get
            {
                return _LogicalSignal;
            }
            set
            {
                _LogicalSignal = value;
                OnPropertyChanged("LogicalSignal");
            }
        }
        private string _Sequences;
        public string Sequences
        {
            get
            {
                return _Sequences;
            }
            set
            {
                _Sequences = value;
                OnPropertyChanged("Sequences");
            }
        }
        private string _Token;
        public string Token
        {
            get
            {
                return _Token;
            }

            set
            {
                _Token = value;
                OnPropertyChanged("Token");
            }
        }
        private Color _BackColor = Color.Pink;
        /// <summary>
        /// This is recomputed on every read: Value true gives Red and false gives Pink. The field
        /// is overwritten before it is returned, so its Pink initializer never changes the result.
        /// </summary>
        public Color BackColor
        {
            get
            {
                if (_Value == true)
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
        /// <summary>
        /// Value starts false, so a new entry's BackColor reads Pink until Value is set to true.
        /// </summary>
        private bool _Value = false;
        public bool Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
    }
}
