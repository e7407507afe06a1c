/*
 * Turns the drive's warning bitmask into the matching warning records. Update reads the status
 * block and, on success, decodes its warning field into Current. The record list comes from a
 * WarningRecordDatabase built in the constructor.
 */
using System;
using System.Collections.Generic;
using Excel;
using System.Windows.Forms;
using System.Linq;

namespace ServoDriverRS232
{
    public class WarningManagement
    {
        public List<WarningRecord> Current { get; private set; }
        public WarningRecordDatabase WarningRecordDatabase { get; private set; }
        public WarningManagement()
        {
            Current = new List<WarningRecord>();
            this.WarningRecordDatabase = new WarningRecordDatabase();
        }

        private ReadStatusInputOutputDataBlock rsiodb = new ReadStatusInputOutputDataBlock();
        public bool Update()
        {
            if (rsiodb.Update())
            {
                UpdateWarningInfo(rsiodb.Warnning);
                return true;
            }
            return false;
        }

        public void UpdateWarningInfo(int info)
        {
            // Current is rebuilt on each call. Value 0 maps to the record with Index 0.
            Current.Clear();
            if (info == 0)
            {
                Current.Add(this.WarningRecordDatabase.Database.FirstOrDefault(d => d.Index == 0));
                return;
            }
            // Bit i-1 of info selects the record with Index i, for i from 1 to Count-1. For
            // example, info 5 (binary 101) adds the records with Index 1 and 3. If no record has
            // that index, FirstOrDefault adds null.
            for (int i = 1; i < this.WarningRecordDatabase.Database.Count; i++)
            {
                if ((info & (0x01 << (i - 1))) != 0)
                {
                    Current.Add(this.WarningRecordDatabase.Database.FirstOrDefault(d => d.Index == i));
                }
            }
        }
    }
}
