// Stand-in for the DotNetBar control library: the item collection behind ButtonItem.SubItems,
// Office2007StartButton.SubItems, ItemContainer.SubItems, RibbonBar.Items and RibbonControl.Items.

using System;
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A list of items that tells its owner whenever it changes, so the owner can rebuild what it
    /// shows.
    /// </summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        #region Fields

        private readonly Action changed;
        private bool adding;

        #endregion

        internal SubItemsCollection(Action changed)
        {
            this.changed = changed;
        }

        #region Methods

        /// <summary>
        /// Adds the items in order; the owner is told once, after the last one.
        /// </summary>
        public void AddRange(BaseItem[] items)
        {
            this.adding = true;
            try
            {
                foreach (BaseItem item in items)
                {
                    this.Add(item);
                }
            }
            finally
            {
                this.adding = false;
            }
            this.OnChanged();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            base.InsertItem(index, item);
            this.OnChanged();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            base.SetItem(index, item);
            this.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.OnChanged();
        }

        private void OnChanged()
        {
            if (!this.adding && this.changed != null)
            {
                this.changed();
            }
        }

        #endregion
    }
}
