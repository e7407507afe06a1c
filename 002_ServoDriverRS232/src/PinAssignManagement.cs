using System.Collections.Generic;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class PinAssignManagement
    {
        public List<InputPinEntry> InputPinEntries { get; private set; }
        public List<OutputPinEntry> OutputPinEntries { get; private set; }
        public List<InputSignal> InputPinList { get; private set; }
        public InputPinEntry SelectedInputPin { get; set; }
        public PinAssignManagement()
        {
            InputPinEntries = new List<InputPinEntry>();
            OutputPinEntries = new List<OutputPinEntry>();
            InputPinList = new List<InputSignal>();
        }
    }
}
