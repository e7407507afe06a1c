/*
 * Alarm record for data binding. Each setter stores its value and then raises a change
 * notification through ModelBase's OnPropertyChanged, using the property's name. XmlSerializer
 * writes Major and Minor as attributes and the three strings as child elements. The strings start
 * empty rather than null, so a new instance serializes them as empty elements.
 */
using System.Xml.Serialization;

namespace ServoDriverRS232
{
    public class AlarmDetails : ModelBase
    {
        string name = string.Empty;
        string reason = string.Empty;
        string solve = string.Empty;
        int major;
        int minor;

        [XmlAttribute]
        public int Major
        {
            get { return major; }
            set { major = value; OnPropertyChanged("Major"); }
        }
        [XmlAttribute]
        public int Minor
        {
            get { return minor; }
            set { minor = value; OnPropertyChanged("Minor"); }
        }
        public string Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }
        public string Reason
        {
            get { return reason; }
            set { reason = value; OnPropertyChanged("Reason"); }
        }
        public string Solve
        {
            get { return solve; }
            set { solve = value; OnPropertyChanged("Solve"); }
        }
    }
}
