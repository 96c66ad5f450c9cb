// Stand-in for DevExpress XtraWizard: a wizard that shows one page at a time with Back, Next,
// Cancel and Finish, honours the pages' Allow* flags and skips hidden pages.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
        public Direction Direction { get; }
    }

    public class WizardPageChangingEventArgs : EventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    // A page. Its Visible says whether the wizard shows it at all: the wizard keeps only the
    // selected page among its child controls, so a page's own Visible is never used for display.
    public class BaseWizardPage : Panel
    {
        private bool included = true;
        private bool allowBack = true;
        private bool allowNext = true;
        private bool allowCancel = true;
        private bool allowFinish = true;

        internal WizardControl Owner { get; set; }

        public bool AllowBack { get => allowBack; set { allowBack = value; Owner?.UpdateButtons(); } }
        public bool AllowNext { get => allowNext; set { allowNext = value; Owner?.UpdateButtons(); } }
        public bool AllowCancel { get => allowCancel; set { allowCancel = value; Owner?.UpdateButtons(); } }
        public bool AllowFinish { get => allowFinish; set { allowFinish = value; Owner?.UpdateButtons(); } }

        public new bool Visible
        {
            get => included;
            set => base.Visible = value;
        }

        internal virtual string Description => string.Empty;

        protected override void SetVisibleCore(bool value)
        {
            included = value;
            base.SetVisibleCore(value);
            Owner?.PageVisibilityChanged(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Owner?.UpdateHeader();
        }
    }

    public class WizardPage : BaseWizardPage
    {
        private string descriptionText = string.Empty;

        public string DescriptionText { get => descriptionText; set { descriptionText = value ?? string.Empty; Owner?.UpdateHeader(); } }

        internal override string Description => DescriptionText;
    }

    /// <summary>
    /// This stub has no IntroductionText and shows no description, unlike the XtraWizard welcome
    /// page.
    /// </summary>
    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        public string FinishText { get; set; } = string.Empty;
        /// <summary>
        /// ProceedText is stored but never shown here, unlike XtraWizard, which displays it on the
        /// completion page.
        /// </summary>
        public string ProceedText { get; set; } = string.Empty;

        internal override string Description => FinishText;
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (var page in pages)
            {
                Add(page);
            }
        }

        /// <summary>
        /// Only insertion is handled. Removing a page leaves its Owner set and the buttons
        /// unchanged, whereas XtraWizard updates the wizard when a page is removed.
        /// </summary>
        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.UpdateButtons();
        }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Panel header = new Panel { Height = 56, BackColor = SystemColors.Window };
        private readonly Label title = new Label { AutoSize = false, Font = new Font(Control.DefaultFont, FontStyle.Bold), Location = new Point(12, 8), Height = 18 };
        private readonly Label description = new Label { AutoSize = false, Location = new Point(24, 28), Height = 24 };
        private readonly Panel footer = new Panel { Height = 44 };
        private readonly Button back = new Button { Text = "< Back", Size = new Size(75, 23) };
        private readonly Button next = new Button { Text = "Next >", Size = new Size(75, 23) };
        private readonly Button finish = new Button { Text = "Finish", Size = new Size(75, 23) };
        private readonly Button cancel = new Button { Text = "Cancel", Size = new Size(75, 23) };
        private BaseWizardPage selected;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            header.Controls.Add(title);
            header.Controls.Add(description);
            footer.Controls.AddRange(new Control[] { back, next, finish, cancel });
            Controls.Add(header);
            Controls.Add(footer);
            back.Click += (s, e) => ClickBack();
            next.Click += (s, e) => ClickNext();
            finish.Click += (s, e) => ClickFinish();
            cancel.Click += (s, e) => ClickCancel();
        }

        public WizardPageCollection Pages { get; }

        public BaseWizardPage SelectedPage
        {
            get => selected ?? FirstPage();
            set
            {
                var prev = SelectedPage;
                if (value != null && value != prev)
                {
                    Go(value, prev != null && Pages.IndexOf(value) < Pages.IndexOf(prev) ? Direction.Backward : Direction.Forward);
                }
            }
        }

        public int SelectedPageIndex
        {
            get => Pages.IndexOf(SelectedPage);
            set
            {
                if (value >= 0 && value < Pages.Count)
                {
                    SelectedPage = Pages[value];
                }
            }
        }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowSelected();
        }

        // The Back, Next, Finish and Cancel buttons, also for code and tests; each does nothing
        // when its button is disabled.
        public void ClickNext()
        {
            var target = Neighbour(1);
            if (next.Enabled && target != null)
            {
                Go(target, Direction.Forward);
            }
        }

        public void ClickBack()
        {
            var target = Neighbour(-1);
            if (back.Enabled && target != null)
            {
                Go(target, Direction.Backward);
            }
        }

        public void ClickFinish()
        {
            if (finish.Enabled && finish.Visible)
            {
                Close(FinishClick, DialogResult.OK);
            }
        }

        public void ClickCancel()
        {
            if (cancel.Enabled)
            {
                Close(CancelClick, DialogResult.Cancel);
            }
        }

        private void Close(CancelEventHandler handler, DialogResult result)
        {
            var e = new CancelEventArgs();
            handler?.Invoke(this, e);
            var form = FindForm();
            if (!e.Cancel && form != null)
            {
                form.DialogResult = result;
                if (!form.Modal)
                {
                    form.Close();
                }
            }
        }

        private BaseWizardPage FirstPage()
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

        // The nearest shown page before (-1) or after (+1) the selected one.
        private BaseWizardPage Neighbour(int step)
        {
            int index = SelectedPageIndex;
            if (index < 0)
            {
                return null;
            }
            for (int i = index + step; i >= 0 && i < Pages.Count; i += step)
            {
                if (Pages[i].Visible)
                {
                    return Pages[i];
                }
            }
            return null;
        }

        private void Go(BaseWizardPage target, Direction direction)
        {
            var prev = SelectedPage;
            var changing = new WizardPageChangingEventArgs(prev, target, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel || changing.Page == null || changing.Page == prev)
            {
                return;
            }
            selected = changing.Page;
            ShowSelected();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, selected, direction));
        }

        private void ShowSelected()
        {
            var current = SelectedPage;
            foreach (var page in Pages)
            {
                if (page != current && page.Parent == this)
                {
                    Controls.Remove(page);
                }
            }
            if (current != null && current.Parent != this)
            {
                Controls.Add(current);
            }
            UpdateHeader();
            UpdateButtons();
            PerformLayout();
        }

        internal void PageVisibilityChanged(BaseWizardPage page)
        {
            if (page == selected && !page.Visible)
            {
                selected = null;
            }
            ShowSelected();
        }

        internal void UpdateHeader()
        {
            var page = SelectedPage;
            title.Text = page?.Text ?? string.Empty;
            description.Text = page?.Description ?? string.Empty;
        }

        internal void UpdateButtons()
        {
            var page = SelectedPage;
            bool last = Neighbour(1) == null;
            back.Enabled = page != null && page.AllowBack && Neighbour(-1) != null;
            next.Enabled = page != null && page.AllowNext && !last;
            next.Visible = !last;
            finish.Visible = last;
            finish.Enabled = page != null && page.AllowFinish;
            cancel.Enabled = page == null || page.AllowCancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var page in Pages)
                {
                    page.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var area = ClientRectangle;
            header.SetBounds(0, 0, area.Width, header.Height);
            title.Width = description.Width = Math.Max(0, area.Width - 36);
            footer.SetBounds(0, area.Height - footer.Height, area.Width, footer.Height);
            cancel.Location = new Point(area.Width - 87, 10);
            finish.Location = next.Location = new Point(area.Width - 168, 10);
            back.Location = new Point(area.Width - 249, 10);
            var content = new Rectangle(0, header.Height, area.Width, Math.Max(0, area.Height - header.Height - footer.Height));
            foreach (var page in Pages)
            {
                page.Bounds = content;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowSelected();
        }
    }
}
