/*
 * Tracks one monitored pin for a waveform view. It holds the pin's label, its current on/off
 * status, a count of status transitions, and an offset that places its trace at its own vertical
 * level.
 */
using System;

namespace ServoDriverRS232
{
    public class MonitorWave : ModelBase
    {
        private string _Pin;
        private string _PinName;
        private bool _pinStatus = false;
        private int _changeCounter = 0;
        private int _index = 0;
        private int _offset = 0;

        public string Pin
        {
            get { return _Pin; }
            set
            {
                _Pin = value;
                OnPropertyChanged("Pin");
            }
        }
        public string PinName
        {
            get { return _PinName; }
            set
            {
                _PinName = value;
                OnPropertyChanged("PinName");

            }
        }
        public bool PinStatus
        {
            get { return _pinStatus; }
            set
            {
                // Only a real transition increments the counter, so repeatedly writing the same
                // status leaves ChangedCounter unchanged. Callers can reset the counter through
                // ChangedCounter.
                if (value != _pinStatus)
                {
                    _pinStatus = value;
                    _changeCounter++;
                }

            }
        }
        public int ChangedCounter
        {
            get { return _changeCounter; }
            set { _changeCounter = value; }
        }

        public int Value
        {
            get
            {
                // The plotted level is Offset when the pin is low and Offset + 1 when it is high.
                // For example, Offset 4 plots as 4 or 5, keeping each trace on its own band.
                if (PinStatus)
                {
                    return Offset + 1;
                }
                else
                {
                    return Offset;
                }
            }
        }
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public int Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
    }
}
