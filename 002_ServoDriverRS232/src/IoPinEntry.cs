/*
 * Describes one I/O pin by its signal-side name, its physical pin label and the ParameterEntry
 * holding its configuration; these setters raise no change notification.
 */
namespace ServoDriverRS232
{
    public class IoPinEntry : ModelBase
    {
        private string pinName;

        public string PinName
        {
            get { return pinName; }
            set { pinName = value; }
        }

        private ParameterEntry parameterData;

        public ParameterEntry ParameterData
        {
            get { return parameterData; }
            set { parameterData = value; }
        }

        private string physicalPin;

        public string PhysicalPin
        {
            get { return physicalPin; }
            set { physicalPin = value; }
        }

        /// <summary>
        /// Display label built from both names, e.g. PhysicalPin "12" and PinName "SO1" give "12
        /// (SO1)".
        /// </summary>
        public string PinNumber
        {
            get
            {
                return this.PhysicalPin + " (" + this.PinName + ")";
            }
        }
    }
}
