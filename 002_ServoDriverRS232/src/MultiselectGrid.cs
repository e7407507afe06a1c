/*
 * Extends a grid so that each column keeps one selected row, allowing one cell per column to stay
 * selected together. A list indexed by column stores the chosen row, starting at 0 when the column
 * is added, and each handler reapplies those selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ServoDriverRS232
{
    public class MultiSelectGrid : DevComponents.DotNetBar.Controls.DataGridViewX
    {
        public List<int> multiSelectedCells = new List<int>();
        
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            multiSelectedCells.Add(0);
            base.OnColumnAdded(e);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.ClearSelection();

            // After binding, column i is reselected at its stored row, so new data keeps the
            // per-column choices.
            for (int i = 0; i < multiSelectedCells.Count; i++)
                base.SetSelectedCellCore(i, multiSelectedCells[i], true);

            base.OnDataBindingComplete(e);
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Clicks on headers are ignored entirely, before the base handler runs.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            base.OnCellMouseDown(e);

            multiSelectedCells[e.ColumnIndex] = e.RowIndex;

            for (int i = 0; i < multiSelectedCells.Count; i++)
                base.SetSelectedCellCore(i, multiSelectedCells[i], true);
        }
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);

            // If the selection grew past one cell per column, for example from a drag, the stored
            // cells are restored.
            if (this.SelectedCells.Count > multiSelectedCells.Count)
            {
                this.ClearSelection();
                for (int i = 0; i < multiSelectedCells.Count; i++)
                    base.SetSelectedCellCore(i, multiSelectedCells[i], true);
            }
        }
    }

}
