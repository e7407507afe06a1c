/*
 * Represents one row of internal drive status for a bound list. Each setter stores its value and
 * then raises a change notification, so a bound view refreshes that cell. Status values and units
 * are kept as ready-to-show strings rather than numbers.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 内部状态参数条目,绑定到BindingList，并可以更新
    /// </summary>
    public class InterStatusEntry : ModelBase
    {
        private int _NO;
        private string _Status;
        private string _StatusValue;
        private string _Unit;

        public int NO
        {
            get { return this._NO; }
            set
            {
                this._NO = value;
                this.OnPropertyChanged("No");
            }
        }

        public string Status
        {
            get { return this._Status; }
            set
            {
                this._Status = value;
                this.OnPropertyChanged("Status");
            }
        }

        public string StatusValue
        {
            get { return this._StatusValue; }
            set
            {
                this._StatusValue = value;
                this.OnPropertyChanged("StatusValue");
            }
        }

        public string Unit
        {
            get { return this._Unit; }
            set
            {
                this._Unit = value;
                this.OnPropertyChanged("Unit");
            }
        }

    }
}
