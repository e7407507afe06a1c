using System;
using System.Xml.Serialization;

namespace ServoDriverRS232
{
    /// <summary>
    /// One drive alarm: numeric code, time raised and language-dependent texts.
    /// </summary>
    public class AlarmRecord :ModelBase
    {
        private UInt32 alarmNumber;
        /// <summary>
        /// no idea what this parameter do whith this axis,
        /// but becouse if it is pressent im puting it here.
        /// </summary>
        [XmlAttribute]
        public UInt32 AlarmNumber
        {
            get { return alarmNumber; }
            set { alarmNumber = value;OnPropertyChanged("AlarmNumber"); }
        }
        private Int32 major;
        /// <summary>
        /// first part of the alarm number , General Error Codes , Motor Parameter Error , Mechanical Error Code , System Error Code.
        /// </summary>
        [XmlAttribute]
        public Int32 Major
        {
            get { return major; }
            set { major = value; OnPropertyChanged("Major"); }
        }
        private Int32 minor;
        /// <summary>
        /// second or minor part of the alarm number , kind of sub alarm types.
        /// </summary>
        [XmlAttribute]
        public Int32 Minor
        {
            get { return minor; }
            set { minor = value; OnPropertyChanged("Minor"); }
        }
        /// <summary>
        /// what use to be the alarm number is still in use , but not in an axis , so it is the 
        /// major and the minor part compounded.
        /// </summary>
         public string ErrorNumber
        {
            // Major 3 and Minor 12 give "3.12"; read-only and not serialized as an attribute.
            get { return string.Format("{0}.{1}", Major, Minor); }
        }
        /// <summary>
        /// when accured
        /// </summary>
        private DateTime timestamp = DateTime.Now;
        /// <summary>
        /// Defaults to the local time at which the record was created unless set after that.
        /// </summary>
        public DateTime Timestamp
        {
            get { return timestamp; }
            set
            {
                timestamp = value;
                OnPropertyChanged("Timestamp");
            }
        }
        private AlarmDetails alarmDetails;
        /// <summary>
        /// the part that needs to be readed firt with  the selected language file loded.
        /// </summary>
        public AlarmDetails AlarmDetails
        {
            get { return alarmDetails; }
            set { alarmDetails = value; OnPropertyChanged("AlarmDetails"); }
        }

        /// <summary>
        /// Name, Reason and Solve return an empty string until AlarmDetails is assigned.
        /// </summary>
        public string Name
        {
            get { if (alarmDetails == null) return string.Empty; return alarmDetails.Name; }
        }
        public string Reason
        {
            get { if (alarmDetails == null) return string.Empty; return alarmDetails.Reason; }
        }
        public string Solve
        {
            get { if (alarmDetails == null) return string.Empty; return alarmDetails.Solve; }
        }
         
    }
}
