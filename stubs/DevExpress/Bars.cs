// Stand-in for DevExpress XtraBars: bar items, item links and the click event that the ribbon raises.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum ToolTipIconType { None, Information, Warning, Error, Question }

    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null)
                throw new System.ArgumentNullException(name);
        }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarLinkUserDefines { None, Caption, KeyTip, PaintStyle, Width }

    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        private string caption = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        public string Caption { get => caption; set { caption = value ?? string.Empty; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; OnChanged(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }

        public event ItemClickEventHandler ItemClick;

        // Raised when a shown property changes, so a ribbon showing the item can refresh it.
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        // Runs the item as a click on it would: its own ItemClick, then the ribbon's.
        public void PerformClick()
        {
            PerformClick(null);
        }

        internal void PerformClick(Ribbon.RibbonControl ribbon)
        {
            if (!Enabled)
            {
                return;
            }
            var e = new ItemClickEventArgs(this);
            OnClick(e);
            ribbon?.RaiseItemClick(e);
        }

        protected virtual void OnClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    OnChanged();
                    CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
                }
            }
        }

        public event ItemClickEventHandler CheckedChanged;
    }

    public class BarStaticItem : BarItem
    {
    }

    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (!Equals(editValue, value))
                {
                    editValue = value;
                    OnChanged();
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler EditValueChanged;
    }

    // An item that holds links to other items: sub-menus and button groups.
    public class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
    }

    public class BarSubItem : BarLinkContainerItem
    {
    }

    public class BarButtonGroup : BarLinkContainerItem
    {
    }

    public class SkinDropDownButtonItem : BarButtonItem
    {
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
        public string KeyTip { get; set; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            Add(link);
            return link;
        }

        public BarItemLink Add(BarItem item, string keyTip)
        {
            var link = Add(item);
            link.KeyTip = keyTip;
            return link;
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = Add(item);
            link.BeginGroup = beginGroup;
            return link;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        /// <summary>
        /// Only item, beginGroup and keyTip are kept. The caption, visibility, width, glyph, paint
        /// style and drop-down key tip are dropped, so the link shows the item's own settings,
        /// where DevExpress applies those chosen in userDefine to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
            : this(item, beginGroup)
        {
            KeyTip = keyTip;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public string KeyTip { get; }
    }

    // The designer's persisted links: each one added becomes a link of the owner.
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection links;

        internal LinksInfo(BarItemLinkCollection links)
        {
            this.links = links;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var info in infos)
            {
                Add(info);
            }
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            var link = links.Add(item.Item, item.BeginGroup);
            link.KeyTip = item.KeyTip;
        }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }

    // Draws the ribbon in the form's title area in the real library; here it does nothing.
    public class FormAssistant : Component
    {
    }
}
