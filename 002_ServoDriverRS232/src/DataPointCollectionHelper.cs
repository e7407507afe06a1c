/*
 * Empties a chart's DataPointCollection by clearing its non-public Items list, reached through
 * reflection, between SuspendUpdates and ResumeUpdates, then forces a garbage collection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;

namespace ServoDriverRS232
{
    public static  class DataPointCollectionHelper
    {
        #region Clear DataPointCollection
        /// <summary>
        /// It's Dirty, but it works
        /// </summary>
        public static  void ClearDataPoint(this DataPointCollection dataPointCollection)
        {
             
                // Suspending updates before the clear and resuming them after it holds back chart
                // updates until the list is already empty.
                dataPointCollection.SuspendUpdates();
                PropertyInfo pi = typeof(DataPointCollection).GetProperty("Items", BindingFlags.NonPublic | BindingFlags.Instance);
                List<DataPoint> items = pi.GetValue(dataPointCollection, null) as List<DataPoint>;
                items.Clear();
                dataPointCollection.ResumeUpdates();
                GC.Collect();
            

        }
        #endregion
    }
   
    
}
