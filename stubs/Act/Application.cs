// Stand-in for the CRM host's desktop window (Act.UI, Act.UI.Core): a form with a menu built from
// the command bars, a list of the current lookup's contacts, registered commands and view events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Companies;
using Act.Framework.Contacts;
using Act.Framework.Entities;
using Act.Framework.Groups;
using Act.Framework.Opportunities;
using Act.UI.Core;

namespace Act.UI
{
    public delegate void ViewEventHandler(object sender, ViewEventArgs e);

    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(string viewName)
        {
            ViewName = viewName;
        }

        public string ViewName { get; }
    }

    public class ApplicationState
    {
        internal Action<bool> Changed;
        private Contact contact;
        private ContactList list;

        public Contact CurrentContact
        {
            get => contact;
            set
            {
                contact = value;
                Changed?.Invoke(false);
            }
        }

        public ContactList CurrentContactList
        {
            get => list;
            set
            {
                list = value;
                Changed?.Invoke(true);
            }
        }

        public Group CurrentGroup { get; set; }
        public Company CurrentCompany { get; set; }
        public Opportunity CurrentOpportunity { get; set; }
    }

    public class Explorer
    {
        public CommandBarCollection CommandBarCollection { get; } = new CommandBarCollection();
    }

    public class UILookupManager
    {
        private readonly ActApplication app;

        internal UILookupManager(ActApplication app)
        {
            this.app = app;
        }

        // Makes the list the current lookup (null counts as empty); its first contact becomes current.
        public void LookupContacts(ContactList contacts)
        {
            app.ApplicationState.CurrentContactList = contacts ?? new ContactList(null);
            app.ApplicationState.CurrentContact = app.ApplicationState.CurrentContactList.FirstOrDefault();
        }
    }

    public class UIContactManager
    {
        private readonly ActApplication app;

        internal UIContactManager(ActApplication app)
        {
            this.app = app;
        }

        public void ShowListView() => app.ShowView("ContactListView");
    }

    public class ActApplication : Form
    {
        private readonly Dictionary<string, CommandHandler> commands = new Dictionary<string, CommandHandler>();
        private readonly MenuStrip menu = new MenuStrip();
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        private bool syncing, loggedOn;

        public ActApplication(string dataFile)
        {
            ActFramework = new ActFramework(dataFile);
            Instance = this;
            UILookupManager = new UILookupManager(this);
            UIContactManager = new UIContactManager(this);
            Explorer.CommandBarCollection.Changed = RebuildMenu;
            ApplicationState.Changed = listChanged => OnUi(() => ShowState(listChanged));
            ActFramework.Updated = () => OnUi(() => ShowState(true));
            Text = ActFramework.CurrentDatabase;
            Size = new Size(900, 560);
            foreach (var field in ActFramework.Contacts.GetContactFieldDescriptors())
            {
                list.Columns.Add(field.DisplayName, 130);
            }
            list.SelectedIndexChanged += (s, e) =>
            {
                if (!syncing && list.SelectedItems.Count > 0)
                {
                    ApplicationState.CurrentContact = (Contact)list.SelectedItems[0].Tag;
                }
            };
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(status);
            Controls.Add(list);
            Controls.Add(statusStrip);
            Controls.Add(menu);
            MainMenuStrip = menu;
            RebuildMenu();
        }

        public static ActApplication Instance { get; private set; }
        public ActFramework ActFramework { get; }
        public Explorer Explorer { get; } = new Explorer();
        public ApplicationState ApplicationState { get; } = new ApplicationState();
        public UILookupManager UILookupManager { get; }
        public UIContactManager UIContactManager { get; }
        public string CurrentViewName { get; private set; } = "";

        public event EventHandler AfterLogon;
        public event EventHandler BeforeLogoff;
        public event ViewEventHandler ViewLoaded;
        public event EventHandler CurrentViewLoaded;

        // Shows all contacts with the user's own record current, raises AfterLogon, then loads the
        // contact detail view.
        public void Logon()
        {
            ApplicationState.CurrentContactList = ActFramework.Contacts.GetContacts(null);
            ApplicationState.CurrentContact = ActFramework.Contacts.GetContactsByID(null, new[] { ActFramework.CurrentUser.ID }).FirstOrDefault()
                ?? ApplicationState.CurrentContactList.FirstOrDefault();
            loggedOn = true;
            AfterLogon?.Invoke(this, EventArgs.Empty);
            ShowView("ContactDetailView");
        }

        public void Logoff()
        {
            if (loggedOn)
            {
                loggedOn = false;
                BeforeLogoff?.Invoke(this, EventArgs.Empty);
            }
        }

        // Switches to the named view and raises ViewLoaded and CurrentViewLoaded.
        public void ShowView(string viewName)
        {
            CurrentViewName = viewName;
            OnUi(() => ShowState(false));
            ViewLoaded?.Invoke(this, new ViewEventArgs(viewName));
            CurrentViewLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void RegisterCommand(string name, CommandHandler handler, RegisterType type)
        {
            commands[name] = handler ?? throw new ArgumentNullException(nameof(handler));
        }

        public void RevokeCommand(string name) => commands.Remove(name);
        public bool IsCommandRegistered(string name) => commands.ContainsKey(name);

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowState(false);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Logoff();
            base.OnFormClosing(e);
        }

        private void OnUi(Action action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void ShowState(bool listChanged)
        {
            syncing = true;
            var contacts = ApplicationState.CurrentContactList ?? new ContactList(null);
            if (listChanged)
            {
                var fields = ActFramework.Contacts.GetContactFieldDescriptors();
                list.BeginUpdate();
                list.Items.Clear();
                foreach (var contact in contacts)
                {
                    var values = fields.Select(f => Convert.ToString(f.GetValue(contact)) ?? "").ToArray();
                    list.Items.Add(new ListViewItem(values) { Tag = contact });
                }
                list.EndUpdate();
            }
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = ApplicationState.CurrentContact != null && ((Contact)item.Tag).ID == ApplicationState.CurrentContact.ID;
            }
            status.Text = $"{CurrentViewName}   {contacts.Count} contact(s)   {ApplicationState.CurrentContact}";
            syncing = false;
        }

        private void RebuildMenu()
        {
            menu.Items.Clear();
            var view = new ToolStripMenuItem("View");
            view.DropDownItems.Add("Contact List", null, (s, e) => ShowContacts(ActFramework.Contacts.GetContacts(null), "ContactListView"));
            view.DropDownItems.Add("Contact Detail", null, (s, e) => ShowView("ContactDetailView"));
            AddRecords(view, "Groups", ActFramework.Groups.GetGroups(null), g => ApplicationState.CurrentGroup = g, "GroupDetailView");
            AddRecords(view, "Companies", ActFramework.Companies.GetCompanies(null), c => ApplicationState.CurrentCompany = c, "CompanyDetailView");
            AddRecords(view, "Opportunities", ActFramework.Opportunities.GetOpportunities(null), o => ApplicationState.CurrentOpportunity = o, "OpportunityDetailView");
            menu.Items.Add(view);
            foreach (var bar in Explorer.CommandBarCollection.Bars)
            {
                var top = new ToolStripMenuItem(bar.Name.Length > 0 ? bar.Name : "(unnamed)") { Name = bar.Name };
                AddItems(top.DropDownItems, bar.ControlCollection);
                menu.Items.Add(top);
            }
        }

        private void AddRecords<T>(ToolStripMenuItem view, string text, T[] records, Action<T> select, string viewName) where T : ContactOwner
        {
            var sub = new ToolStripMenuItem(text);
            foreach (var record in records)
            {
                sub.DropDownItems.Add(record.Name, null, (s, e) =>
                {
                    select(record);
                    ShowContacts(record.GetContacts(null), viewName);
                });
            }
            view.DropDownItems.Add(sub);
        }

        private void ShowContacts(ContactList contacts, string viewName)
        {
            UILookupManager.LookupContacts(contacts);
            ShowView(viewName);
        }

        private void AddItems(ToolStripItemCollection target, IEnumerable<CommandBarControl> controls)
        {
            foreach (var control in controls)
            {
                if (control.HasSeparator && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                var item = new ToolStripMenuItem(control.Text, control.Icon?.ToBitmap() ?? control.Image)
                {
                    Name = control.Name,
                    ToolTipText = control.ToolTipText,
                    DisplayStyle = control.DisplayStyle == CommandBarControl.ItemDisplayStyle.Text ? ToolStripItemDisplayStyle.Text
                        : control.DisplayStyle == CommandBarControl.ItemDisplayStyle.Image ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText,
                };
                if (control.SubItems.Count > 0)
                {
                    AddItems(item.DropDownItems, control.SubItems);
                }
                else
                {
                    item.Click += (s, e) => Run(control);
                }
                target.Add(item);
            }
        }

        // Runs the control's click handler and the command registered under its name; an
        // exception is shown, not passed on.
        private void Run(CommandBarControl control)
        {
            try
            {
                control.Click?.Invoke(control, EventArgs.Empty);
                if (control.Name != null && commands.TryGetValue(control.Name, out CommandHandler handler))
                {
                    handler(control.Name);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

namespace Act.UI.Core
{
    public delegate void CommandHandler(string command);

    public enum RegisterType
    {
        ApplicationCommand,
    }

    public interface IPlugin
    {
        void OnLoad(ActApplication application);
        void OnUnLoad();
    }

    // The window's command bars by name; a bar asked for by a new name is created (empty).
    public class CommandBarCollection
    {
        internal Action Changed;
        internal readonly List<CommandBar> Bars = new List<CommandBar>();

        public CommandBar this[string name]
        {
            get
            {
                var bar = Bars.FirstOrDefault(b => b.Name == name);
                if (bar == null)
                {
                    bar = new CommandBar(name ?? "", this);
                    Bars.Add(bar);
                    Changed?.Invoke();
                }
                return bar;
            }
        }
    }

    public class CommandBar
    {
        internal CommandBar(string name, CommandBarCollection owner)
        {
            Name = name;
            ControlCollection = new CommandBarControlCollection(owner);
        }

        public string Name { get; }
        public CommandBarControlCollection ControlCollection { get; }
    }

    public class CommandBarControlCollection : IEnumerable<CommandBarControl>
    {
        private readonly CommandBarCollection owner;
        private readonly List<CommandBarControl> items = new List<CommandBarControl>();

        internal CommandBarControlCollection(CommandBarCollection owner)
        {
            this.owner = owner;
        }

        // The control with this name at any depth (sub-items included), or null.
        public CommandBarControl this[string name] => Find(name);

        public CommandBarControl Find(string name) => Search(items, name);

        public void Add(CommandBarControl control)
        {
            control.Parent = this;
            control.ParentItem = null;
            items.Add(control);
            Changed();
        }

        public void Remove(CommandBarControl control)
        {
            if (control == null)
            {
                return;
            }
            if (control.ParentItem != null)
            {
                control.ParentItem.RemoveSubItem(control);
            }
            else if (items.Remove(control))
            {
                Changed();
            }
        }

        internal void Changed() => owner.Changed?.Invoke();

        private static CommandBarControl Search(IEnumerable<CommandBarControl> controls, string name)
        {
            foreach (var control in controls)
            {
                var found = control.Name == name ? control : Search(control.SubItems, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public IEnumerator<CommandBarControl> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class CommandBarControl
    {
        public enum ItemDisplayStyle
        {
            Default,
            Text,
            Image,
            ImageAndText,
        }

        internal readonly List<CommandBarControl> SubItems = new List<CommandBarControl>();
        internal CommandBarControl ParentItem;
        private CommandBarControlCollection parent;

        public CommandBarControl(string text, string toolTipText, EventHandler click, string name, Image image)
        {
            Text = text;
            ToolTipText = toolTipText;
            Click = click;
            Name = name;
            Image = image;
        }

        public string Text { get; }
        public string ToolTipText { get; }
        public EventHandler Click { get; }
        public string Name { get; }
        public Image Image { get; }
        public Icon Icon { get; set; }
        public bool HasSeparator { get; set; }
        public ItemDisplayStyle DisplayStyle { get; set; }
        public CommandBarControlCollection Parent
        {
            get => ParentItem?.Parent ?? parent;
            set => parent = value;
        }

        public void AddSubItem(CommandBarControl item)
        {
            item.ParentItem = this;
            SubItems.Add(item);
            Parent?.Changed();
        }

        public void RemoveSubItem(CommandBarControl item)
        {
            if (item != null && SubItems.Remove(item))
            {
                Parent?.Changed();
            }
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        public CommandBarButton(string text, string toolTipText, EventHandler click, string name, Image image, Image smallImage)
            : base(text, toolTipText, click, name, smallImage ?? image)
        {
        }
    }
}
