// Stand-in for the chart control of System.Windows.Forms.DataVisualization: DataPointCollection, the
// points of a series. A Collection<DataPoint> over a List<DataPoint>, as the program's
// DataPointCollectionHelper expects; every change redraws the chart unless updates are suspended.

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The points of a series.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        #region Fields

        private readonly Series series;
        private int suspended;

        #endregion

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        #region Methods

        /// <summary>
        /// Adds a point and returns its index.
        /// </summary>
        public int AddXY(double xValue, double yValue)
        {
            this.Add(new DataPoint(xValue, yValue));
            return this.Count - 1;
        }

        /// <summary>
        /// Stops redrawing on each change until the matching ResumeUpdates.
        /// </summary>
        public void SuspendUpdates()
        {
            this.suspended++;
        }

        public void ResumeUpdates()
        {
            if (this.suspended > 0)
            {
                this.suspended--;
            }
            this.Changed();
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            this.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            this.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.Changed();
        }

        private void Changed()
        {
            if (this.suspended == 0)
            {
                this.series.Changed();
            }
        }

        #endregion
    }
}
