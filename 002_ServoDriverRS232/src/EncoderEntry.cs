/*
 * Row model with a number, a name, a text value and a unit. Each setter stores its field and then
 * raises a change notification through ModelBase.
 */
using ServoDriverRS232;
using System.Xml.Serialization;
using ServoDriverRS232.Properties;
using System.Windows.Forms;
using System.Windows;

namespace ServoDriverRS232
{
   public class EncoderEntry : ModelBase
   {
       private int _NO;
       public int NO
       {
           set
           {
               _NO = value;
               OnPropertyChanged("No");
           }
           get
           {
               return _NO;
           }
       }
       private string _EncoderName;
       public string EncoderName
       {
           set
           {
               _EncoderName = value;
               OnPropertyChanged("EncoderName");
           }
           get
           {
               return _EncoderName;
           }

       }
       /// <summary>
       /// The value is kept as a string, so any numeric formatting has to happen before it is
       /// assigned.
       /// </summary>
       private string _EncoderValue;
       public string EncoderValue
       {
           set
           {
               _EncoderValue = value;
               OnPropertyChanged("EncoderValue");
           }
           get
           {
               return _EncoderValue;
           }

       }
       private string _Unit;
       public string Unit
       {
           set
           {
               _Unit = value;
               OnPropertyChanged("Unit");
           }
           get
           {
               return _Unit;
           }

       }
    }
}
