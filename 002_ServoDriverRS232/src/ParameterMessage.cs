/*
 * Holds the help text for one parameter, keyed by Assortment and No, with every setter raising a
 * change notification under its property's name. FactorySettingReader fills these from the message
 * sheet and may extend Message with further lines.
 */
namespace ServoDriverRS232
{
    public class ParameterMessage : ModelBase
    {
        private int assortment;

        public int Assortment
        {
            get { return assortment; }
            set 
            {
                assortment = value;
                OnPropertyChanged("Assortment");
            }
        }

        private int no;

        public int No
        {
            get { return no; }
            set 
            {
                no = value;
                OnPropertyChanged("No");
            }
        }

        /// <summary>
        /// Text properties start as string.Empty rather than null.
        /// </summary>
        private string parameterName = string.Empty;

        public string ParameterName
        {
            get { return parameterName; }
            set 
            {
                parameterName = value;
                OnPropertyChanged("ParameterName");
            }
        }

        private string message = string.Empty;

        public string Message
        {
            get { return message; }
            set 
            {
                message = value;
                OnPropertyChanged("Message");
            }
        }
    }
}
