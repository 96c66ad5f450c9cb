// Stand-in for DevExpress XtraBars.Ribbon: a ribbon that shows its selected page's items as tool-strip
// buttons and raises ItemClick, its pages and groups, the style gallery item and RibbonForm.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, MacOffice, TabletOffice, OfficeUniversal }

    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public enum ReduceOperationBehavior { Single, UntilAvailable }

    public enum ReduceOperationType { LargeButtons, SmallButtonsWithText, ButtonGroups, Gallery, CollapseGroup }

    public class ReduceOperation
    {
        public ReduceOperationBehavior Behavior { get; set; }
        public string GroupName { get; set; }
        public int ItemLinkIndex { get; set; }
        public int ItemLinksCount { get; set; }
        public ReduceOperationType Operation { get; set; }
    }

    public class RibbonPageCategoryOptions
    {
        public bool ShowCaptions { get; set; } = true;
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public class RibbonPageGroup : Component
    {
        /// <summary>
        /// Group captions and images are not drawn in this stub, whereas DevExpress shows the
        /// caption under the group's items.
        /// </summary>
        public string Text { get; set; } = string.Empty;
        public string Name { get; set; }
        /// <summary>
        /// A change here after the ribbon is built shows nothing until Rebuild runs again, because
        /// the setter raises no change; DevExpress updates the ribbon at once.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (var group in groups)
            {
                Add(group);
            }
        }
    }

    public class RibbonPage : Component
    {
        public string Text { get; set; } = string.Empty;
        public string Name { get; set; }
        /// <summary>
        /// As with groups, hiding or showing a page here waits for the next Rebuild, whereas in
        /// DevExpress the page header updates by itself.
        /// </summary>
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        /// <summary>
        /// Reduce operations are kept but never applied, so the stub does not shrink groups when
        /// the ribbon is narrow, as DevExpress does.
        /// </summary>
        public List<ReduceOperation> ReduceOperations { get; } = new List<ReduceOperation>();
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        internal event EventHandler Changed;

        public RibbonPage this[string name]
        {
            get
            {
                foreach (var page in this)
                {
                    if (page.Name == name)
                    {
                        return page;
                    }
                }
                foreach (var page in this)
                {
                    if (page.Text == name)
                    {
                        return page;
                    }
                }
                return null;
            }
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (var page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class GalleryItemGroup
    {
    }

    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups)
        {
            foreach (var group in groups)
            {
                Add(group);
            }
        }
    }

    public class RibbonGallery
    {
        public int ColumnCount { get; set; }
        public Size ImageSize { get; set; }
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
    }

    /// <summary>
    /// Shown as a plain button in this stub, with its gallery never drawn, unlike DevExpress, which
    /// shows the gallery's items in the ribbon.
    /// </summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGallery Gallery { get; } = new RibbonGallery();
    }

    /// <summary>
    /// Shows one tool-strip row in place of the DevExpress ribbon, with no application button,
    /// group captions or quick access toolbar. RibbonStyle, ToolbarLocation and the other display
    /// flags are only stored, whereas DevExpress draws the ribbon according to them.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        private readonly HashSet<BarItem> watched = new HashSet<BarItem>();
        private RibbonPage selectedPage;
        private bool initializing;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            // The height stays at 32 pixels, whereas the DevExpress ribbon sizes itself to its
            // pages and groups.
            Height = 32;
            Controls.Add(strip);
            ExpandCollapseItem = new BarButtonItem { Visibility = BarItemVisibility.Never };
            SearchEditItem = new BarEditItem { Visibility = BarItemVisibility.Never };
            Pages.Changed += (s, e) => Rebuild();
        }

        public BarItems Items { get; } = new BarItems();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public BarButtonItem ExpandCollapseItem { get; }
        public BarEditItem SearchEditItem { get; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonPageCategoryOptions OptionsPageCategories { get; } = new RibbonPageCategoryOptions();
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool ShowCategoryInCaption { get; set; } = true;
        public bool ShowQatLocationSelector { get; set; } = true;
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool AllowMinimizeRibbon { get; set; } = true;

        public RibbonPage SelectedPage
        {
            get => selectedPage ?? FirstVisiblePage();
            set
            {
                selectedPage = value;
                Rebuild();
            }
        }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Rebuild();
        }

        private RibbonPage FirstVisiblePage()
        {
            foreach (var page in Pages)
            {
                if (page.Visible)
                {
                    return page;
                }
            }
            return null;
        }

        // Lays the tool strip out again: page headers (when there is more than one page), then the
        // selected page's groups, separated, with each group's items as buttons.
        public void Rebuild()
        {
            if (initializing)
            {
                return;
            }
            strip.SuspendLayout();
            var old = new ToolStripItem[strip.Items.Count];
            strip.Items.CopyTo(old, 0);
            strip.Items.Clear();
            foreach (var item in old)
            {
                item.Dispose();
            }
            var selected = SelectedPage;
            bool headers = ShowPageHeadersMode == ShowPageHeadersMode.Show || (ShowPageHeadersMode != ShowPageHeadersMode.Hide && Pages.Count > 1);
            if (headers)
            {
                foreach (var page in Pages)
                {
                    if (!page.Visible)
                    {
                        continue;
                    }
                    var p = page;
                    var header = new ToolStripButton(p.Text) { Checked = p == selected, Font = new Font(strip.Font, FontStyle.Bold) };
                    // Deferred: the rebuild disposes the header whose click is running.
                    header.Click += (s, e) => BeginInvoke((Action)(() => SelectedPage = p));
                    strip.Items.Add(header);
                }
            }
            if (selected != null)
            {
                foreach (var group in selected.Groups)
                {
                    if (!group.Visible)
                    {
                        continue;
                    }
                    if (strip.Items.Count > 0)
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    AddLinks(strip.Items, group.ItemLinks, false);
                }
            }
            strip.ResumeLayout();
        }

        private void AddLinks(ToolStripItemCollection target, BarItemLinkCollection links, bool inMenu)
        {
            foreach (var link in links)
            {
                var item = link.Item;
                if (item == null || item.Visibility == BarItemVisibility.Never || item.Visibility == BarItemVisibility.OnlyInCustomizing)
                {
                    continue;
                }
                if (!watched.Contains(item))
                {
                    watched.Add(item);
                    item.Changed += (s, e) => Refresh(item);
                }
                if (item is BarButtonGroup group && !inMenu)
                {
                    AddLinks(target, group.ItemLinks, false);
                    continue;
                }
                ToolStripItem shown;
                if (item is BarLinkContainerItem container)
                {
                    ToolStripDropDownItem drop = inMenu ? new ToolStripMenuItem() : new ToolStripDropDownButton();
                    AddLinks(drop.DropDownItems, container.ItemLinks, true);
                    shown = drop;
                }
                else
                {
                    shown = inMenu ? new ToolStripMenuItem() : new ToolStripButton();
                    shown.Click += (s, e) => item.PerformClick(this);
                }
                shown.Tag = item;
                Apply(shown, item);
                target.Add(shown);
            }
        }

        private static void Apply(ToolStripItem shown, BarItem item)
        {
            shown.Text = item.Caption;
            shown.ToolTipText = item.Caption;
            shown.Image = item.ImageOptions.Image;
            shown.Enabled = item.Enabled;
            shown.Visible = item.Visibility != BarItemVisibility.Never;
            shown.DisplayStyle = shown.Image != null && string.IsNullOrEmpty(item.Caption) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            bool check = (item as BarCheckItem)?.Checked ?? false;
            if (shown is ToolStripButton button)
            {
                button.Checked = check;
            }
            else if (shown is ToolStripMenuItem menu)
            {
                menu.Checked = check;
            }
        }

        private void Refresh(BarItem item)
        {
            Refresh(strip.Items, item);
        }

        private static void Refresh(ToolStripItemCollection items, BarItem item)
        {
            foreach (ToolStripItem shown in items)
            {
                if (shown.Tag == item)
                {
                    Apply(shown, item);
                }
                if (shown is ToolStripDropDownItem drop)
                {
                    Refresh(drop.DropDownItems, item);
                }
            }
        }

        // Finds the shown tool-strip item for a bar item, so tests and the keyboard can reach it.
        public ToolStripItem FindShownItem(BarItem item)
        {
            return Find(strip.Items, item);
        }

        private static ToolStripItem Find(ToolStripItemCollection items, BarItem item)
        {
            foreach (ToolStripItem shown in items)
            {
                if (shown.Tag == item)
                {
                    return shown;
                }
                if (shown is ToolStripDropDownItem drop && Find(drop.DropDownItems, item) is ToolStripItem inner)
                {
                    return inner;
                }
            }
            return null;
        }
    }

    public class RibbonForm : XtraForm
    {
        private RibbonControl ribbon;

        // The ribbon stands at the top of the form; it is added to the form if the designer has not.
        public RibbonControl Ribbon
        {
            get => ribbon;
            set
            {
                ribbon = value;
                if (value != null && value.Parent == null)
                {
                    Controls.Add(value);
                }
            }
        }
    }
}
