// Stand-in for the DotNetBar control library: RibbonControl, the ribbon at the top of the main
// form. A tool strip along its top shows its Items: the application button (Office2007StartButton)
// as a drop-down button and each RibbonTabItem as a checkable button that shows its Panel. While an
// MDI child holding a RibbonBarMergeContainer is active, that container is shown as one more tab.
// Style-only properties just keep their values.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// The ribbon: a tab row with the application menu, and the panel of the selected tab.
    /// </summary>
    public class RibbonControl : Control
    {
        #region Fields

        private readonly ToolStrip tabStrip;
        private readonly ItemStrip itemStrip;
        private readonly List<RibbonTabItem> tabs = new List<RibbonTabItem>();
        private readonly List<MergedContainer> merged = new List<MergedContainer>();

        /// <summary>
        /// The selected tab: a RibbonTabItem or a merged RibbonBarMergeContainer.
        /// </summary>
        private object selected;

        /// <summary>
        /// The RibbonTabItem selected last, selected again when a merged tab goes away.
        /// </summary>
        private RibbonTabItem lastTab;

        private Form form;
        private Form mergedForm;

        #endregion

        public RibbonControl()
        {
            this.BackgroundStyle = new StyleSettings();
            this.SystemText = new RibbonSystemText();

            this.tabStrip = new ToolStrip();
            this.tabStrip.Dock = DockStyle.Top;
            this.tabStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.tabStrip.TabStop = false;
            this.Controls.Add(this.tabStrip);

            this.Items = new SubItemsCollection(this.OnItemsChanged);
            this.itemStrip = new ItemStrip(this.tabStrip, this.Items, TextImageRelation.ImageBeforeText);
        }

        #region Properties

        /// <summary>
        /// The application button and the tabs.
        /// </summary>
        public SubItemsCollection Items { get; private set; }

        public StyleSettings BackgroundStyle { get; private set; }

        public bool CanCustomize { get; set; }

        public bool CaptionVisible { get; set; }

        public Font KeyTipsFont { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public RibbonSystemText SystemText { get; private set; }

        public int TabGroupHeight { get; set; }

        #endregion

        #region Tabs

        private void OnItemsChanged()
        {
            this.itemStrip.Rebuild();
            foreach (RibbonTabItem tab in this.tabs)
            {
                tab.DisplayChanged -= this.OnTabChanged;
            }
            this.tabs.Clear();
            foreach (BaseItem item in this.Items)
            {
                RibbonTabItem tab = item as RibbonTabItem;
                if (tab != null)
                {
                    this.tabs.Add(tab);
                    tab.DisplayChanged += this.OnTabChanged;
                }
            }
            this.UpdatePanels();
        }

        private void OnTabChanged(object sender, EventArgs e)
        {
            RibbonTabItem tab = (RibbonTabItem)sender;
            if (tab.Checked && this.selected != tab)
            {
                this.SelectTab(tab);
            }
            else
            {
                this.UpdatePanels();
            }
        }

        /// <summary>
        /// Selects a tab (a RibbonTabItem or a merged container) and shows its panel only.
        /// </summary>
        private void SelectTab(object tab)
        {
            this.selected = tab;
            if (tab is RibbonTabItem)
            {
                this.lastTab = (RibbonTabItem)tab;
            }
            foreach (RibbonTabItem other in this.tabs)
            {
                if (other != tab)
                {
                    other.Checked = false;
                }
            }
            this.UpdatePanels();
        }

        private void UpdatePanels()
        {
            foreach (RibbonTabItem tab in this.tabs)
            {
                if (tab.Panel != null)
                {
                    tab.Panel.Visible = tab.Checked;
                }
            }
            foreach (MergedContainer entry in this.merged)
            {
                bool isSelected = this.selected == entry.Container;
                entry.Button.Checked = isSelected;
                entry.Container.Visible = isSelected;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The tab row is docked before the panels, so a panel docked to fill stays below it.
            if (e.Control != this.tabStrip)
            {
                this.tabStrip.SendToBack();
            }
        }

        #endregion

        #region MDI merge

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            this.HookForm();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.HookForm();
        }

        private void HookForm()
        {
            Form newForm = this.FindForm();
            if (newForm == this.form)
            {
                return;
            }
            if (this.form != null)
            {
                this.form.MdiChildActivate -= this.OnMdiChildActivate;
            }
            this.form = newForm;
            if (this.form != null)
            {
                this.form.MdiChildActivate += this.OnMdiChildActivate;
            }
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = this.form.ActiveMdiChild;
            if (child != null && (child.IsDisposed || child.Disposing))
            {
                child = null;
            }
            if (child == this.mergedForm)
            {
                return;
            }
            this.Unmerge();
            if (child == null)
            {
                return;
            }

            List<RibbonBarMergeContainer> containers = new List<RibbonBarMergeContainer>();
            FindContainers(child, containers);
            if (containers.Count == 0)
            {
                return;
            }

            this.mergedForm = child;
            child.FormClosed += this.OnMergedFormClosed;
            foreach (RibbonBarMergeContainer container in containers)
            {
                MergedContainer entry = new MergedContainer();
                entry.Container = container;
                entry.OwnerControl = container.Parent;
                entry.Bounds = container.Bounds;
                entry.Dock = container.Dock;
                entry.Button = new ToolStripButton(container.RibbonTabText);
                entry.Button.Click += delegate { this.SelectTab(container); };
                this.merged.Add(entry);

                this.tabStrip.Items.Add(entry.Button);
                container.Visible = false;
                container.Dock = DockStyle.Fill;
                this.Controls.Add(container);
            }
            this.SelectTab(containers[0]);
        }

        private void OnMergedFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Unmerge();
        }

        /// <summary>
        /// Gives the merged containers back to their form, hidden, and drops their tabs.
        /// </summary>
        private void Unmerge()
        {
            if (this.mergedForm == null)
            {
                return;
            }
            bool wasSelected = false;
            foreach (MergedContainer entry in this.merged)
            {
                wasSelected |= this.selected == entry.Container;
                this.tabStrip.Items.Remove(entry.Button);
                entry.Button.Dispose();
                entry.Container.Visible = false;
                entry.Container.Dock = entry.Dock;
                entry.Container.Bounds = entry.Bounds;
                if (entry.OwnerControl != null && !entry.OwnerControl.IsDisposed)
                {
                    entry.OwnerControl.Controls.Add(entry.Container);
                }
            }
            this.merged.Clear();
            this.mergedForm.FormClosed -= this.OnMergedFormClosed;
            this.mergedForm = null;
            if (wasSelected)
            {
                this.selected = null;
                if (this.lastTab != null)
                {
                    this.lastTab.Checked = true;
                }
            }
            this.UpdatePanels();
        }

        private static void FindContainers(Control parent, List<RibbonBarMergeContainer> found)
        {
            foreach (Control control in parent.Controls)
            {
                RibbonBarMergeContainer container = control as RibbonBarMergeContainer;
                if (container != null)
                {
                    found.Add(container);
                }
                else
                {
                    FindContainers(control, found);
                }
            }
        }

        /// <summary>
        /// A container shown in the ribbon and where it came from.
        /// </summary>
        private sealed class MergedContainer
        {
            internal RibbonBarMergeContainer Container;
            internal ToolStripButton Button;
            internal Control OwnerControl;
            internal Rectangle Bounds;
            internal DockStyle Dock;
        }

        #endregion
    }
}
