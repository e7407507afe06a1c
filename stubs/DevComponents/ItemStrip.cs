// Part of the stand-in for the DotNetBar control library (no type of its own there): shows the
// items of a RibbonBar or RibbonControl as the items of a Windows Forms ToolStrip. Sub-items become
// drop-down entries, an ItemContainer is replaced by its sub-items, and each tool-strip item follows
// its item's Text, Image, Enabled and Tooltip and raises the item's click.

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Keeps the items of a ToolStrip in step with an item collection.
    /// </summary>
    internal sealed class ItemStrip
    {
        #region Fields

        private readonly ToolStrip strip;
        private readonly SubItemsCollection items;
        private readonly TextImageRelation textImageRelation;
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private readonly List<Action> unbinds = new List<Action>();

        #endregion

        /// <param name="strip">The tool strip that shows the items.</param>
        /// <param name="items">The items shown.</param>
        /// <param name="textImageRelation">Placement of image and text of the strip's own buttons.</param>
        internal ItemStrip(ToolStrip strip, SubItemsCollection items, TextImageRelation textImageRelation)
        {
            this.strip = strip;
            this.items = items;
            this.textImageRelation = textImageRelation;
        }

        #region Methods

        /// <summary>
        /// Replaces the tool-strip items made before by new ones for the current items. Items the
        /// host added to the strip itself stay, after these.
        /// </summary>
        internal void Rebuild()
        {
            foreach (Action unbind in this.unbinds)
            {
                unbind();
            }
            this.unbinds.Clear();

            this.strip.SuspendLayout();
            foreach (ToolStripItem view in this.views)
            {
                this.strip.Items.Remove(view);
                view.Dispose();
            }
            this.views.Clear();

            int index = 0;
            foreach (BaseItem item in this.items)
            {
                foreach (ToolStripItem view in this.CreateViews(item, true))
                {
                    this.strip.Items.Insert(index++, view);
                    this.views.Add(view);
                }
            }
            this.strip.ResumeLayout();
        }

        /// <summary>
        /// Makes the tool-strip items that show an item: none or several for an ItemContainer (its
        /// sub-items), one otherwise.
        /// </summary>
        private List<ToolStripItem> CreateViews(BaseItem item, bool topLevel)
        {
            List<ToolStripItem> result = new List<ToolStripItem>();
            SubItemsCollection children = item.Children;
            if (children != null)
            {
                // A change of the sub-items (e.g. added after the item is shown) rebuilds the strip.
                EventHandler rebuild = delegate { this.Rebuild(); };
                item.SubItemsChanged += rebuild;
                this.unbinds.Add(delegate { item.SubItemsChanged -= rebuild; });
            }

            if (item is ItemContainer)
            {
                foreach (BaseItem child in children)
                {
                    result.AddRange(this.CreateViews(child, topLevel));
                }
                return result;
            }

            bool hasChildren = children != null && children.Count > 0;
            ToolStripItem view;
            if (item is LabelItem || item is ComboBoxItem)
            {
                view = new ToolStripLabel();
            }
            else if (!topLevel)
            {
                view = new ToolStripMenuItem();
            }
            else if (hasChildren)
            {
                view = new ToolStripDropDownButton();
            }
            else
            {
                view = new ToolStripButton();
            }
            view.Name = item.Name;
            view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            if (topLevel)
            {
                view.TextImageRelation = this.textImageRelation;
            }

            if (hasChildren)
            {
                ToolStripDropDownItem dropDown = (ToolStripDropDownItem)view;
                foreach (BaseItem child in children)
                {
                    dropDown.DropDownItems.AddRange(this.CreateViews(child, false).ToArray());
                }
            }

            item.ApplyTo(view);
            EventHandler apply = delegate { item.ApplyTo(view); };
            item.DisplayChanged += apply;
            this.unbinds.Add(delegate { item.DisplayChanged -= apply; });
            view.Click += delegate { item.OnViewClick(); };

            result.Add(view);
            return result;
        }

        #endregion
    }
}
