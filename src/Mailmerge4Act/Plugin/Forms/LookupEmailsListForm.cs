/*
 * Takes a list of email addresses, one per line, and turns them into an Act contact lookup. OnLoad
 * fills the text box from EmailsList. Lookup collects every Email-typed contact field, then runs a
 * Like search across those fields for each line through GetContact, gathering matching contact IDs
 * in a set. Those IDs are fetched again as one list and either shown as the current lookup in the
 * contact list view or reported as not found. Cancel sets the dialog result that the lookup loop
 * polls between lines.
 */
namespace Mailmerge4Act.Plugin.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Act.Framework.Contacts;
    using Act.Framework.Database;
    using Act.Framework.Lookups;
    using Act.Framework.MutableEntities;
    using Act.Shared.Collections;
    using DevExpress.Utils;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using MailManager4Act.Lang;

    public partial class LookupEmailsListForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private Act.UI.ActApplication _actApplication;
        /// <summary>
        /// Email-typed contact fields. They are rebuilt on each Lookup click before any GetContact
        /// call, which depends on them.
        /// </summary>
        private List<Act.Framework.MutableEntities.MutableEntityFieldDescriptor> _emailFields;
        private List<string> _emailsList;

        public LookupEmailsListForm()
        {
            Bootstrap.Initializer.Preload();
            this._actApplication = Act.UI.ActApplication.Instance;
            PrepareForm(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Read only in OnLoad, so it must be set before the form loads. Null or empty leaves the
        /// box blank.
        /// </summary>
        public List<string> EmailsList { get => _emailsList; set => _emailsList = value; }

        /// <summary>
        /// The designer code also uses this resource lookup for control names and texts.
        /// </summary>
        private static string GetLocalizedString(int id)
        {
            return ResourceLoader.StringResources.fmr(id);
        }

        private ContactList GetContact(string criteriaText)
        {
            List<Criteria> criteria;
            Criteria[] criteriaArray;
            if (string.IsNullOrEmpty(criteriaText))
            {
                return null;
            }
            criteria = new List<Criteria>();
            foreach (MutableEntityFieldDescriptor field in this._emailFields)
            {
                criteria.Add(new Criteria(LogicalOperator.OR, 0, 0, this._actApplication.ActFramework.Lookups.GetCriteriaColumn(field), OperatorEnum.Like, criteriaText));
            }
            criteria[criteria.Count - 1].LogicalOperator = LogicalOperator.AND;
            criteriaArray = criteria.ToArray();
            return this._actApplication.ActFramework.Lookups.LookupContactsReplace(criteriaArray, true, true).GetContacts(null);
        }

        private void btnLookup_Click(object sender, EventArgs e)
        {
            string[] emailLines;
            int currentEmailIndex;
            int emailCount;
            HashSet<Guid> contactsSearched;
            Act.Framework.Contacts.ContactList dataList = null;
            Act.Framework.Contacts.ContactFieldDescriptor[] descriptors;
            this.progress.Visible = true;
            this.lblResults.Visible = true;
            // DoEvents below keeps the form responsive, so Lookup is disabled while it runs.
            this.btnLookup.Enabled = false;
            // Empty entries are kept, so blank lines count toward progress. For example,
            // "a\r\nb\r\n" gives three lines, the last one empty.
            emailLines = new List<string>(this.txtEmails.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None)).ToArray();
            this._emailFields = new List<MutableEntityFieldDescriptor>();
            descriptors = this._actApplication.ActFramework.Contacts.GetContactFieldDescriptors();
            // Only Email-typed fields are kept, so lookups never match names or other fields.
            foreach (Act.Framework.Contacts.ContactFieldDescriptor descriptor in descriptors)
            {
                if (descriptor.ACTFieldType != FieldDataType.Email)
                {
                    continue;
                }
                this._emailFields.Add(descriptor);
            }
            emailCount = emailLines.Length;
            this.progress.EditValue = 0;
            this.progress.Properties.Maximum = emailLines.Length;
            // A set, so a contact matched by several addresses or fields is counted once.
            contactsSearched = new HashSet<Guid>();
            for (currentEmailIndex = 0; currentEmailIndex < emailCount; currentEmailIndex++)
            {
                // The bar value is 1-based, so it reaches Maximum on the last line.
                this.progress.EditValue = currentEmailIndex + 1;
                // Keeping the form responsive with DoEvents means Cancel can still be clicked
                // while the lookup loop runs.
                this.lblResults.Text = (currentEmailIndex + 1).ToString() + GetLocalizedString(19770) + emailCount.ToString();
                Application.DoEvents();
                // Cancel closed the dialog: no lookup is shown.
                if (this.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                dataList = this.GetContact(emailLines[currentEmailIndex]);
                if (dataList != null)
                {
                    foreach (Act.Framework.Contacts.Contact contact in dataList)
                    {
                        contactsSearched.Add(contact.ID);
                    }
                }
                dataList = null;
            }
            // All collected contacts are fetched in one call with no sort. An empty ID set yields
            // an empty list and the not-found message.
            dataList = this._actApplication.ActFramework.Contacts.GetContactsByID(new Act.Shared.Collections.SortCriteria[0], contactsSearched.ToArray());
            if (dataList != null && dataList.Count == 0)
            {
                MessageBox.Show(Strings.LookupEmailsListForm_btnLookup_Click_No_Contacts_found_using_the_email_addresses_provided_, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Replaces Act's current lookup with the found contacts, then switches to the list
                // view.
                this._actApplication.UILookupManager.LookupContacts(dataList);
                this._actApplication.UIContactManager.ShowListView();
            }
            // The caller sees OK whether or not contacts were found.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Set before closing, so a lookup still running sees it at once.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Each address is followed by a newline, so the text ends with one and Lookup sees an
        /// extra empty line, which GetContact skips. Two addresses give three lines.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if (this.EmailsList == null || this.EmailsList.Count <= 0)
            {
                return;
            }
            foreach (string email in this.EmailsList)
            {
                this.txtEmails.Text = this.txtEmails.Text + email + Environment.NewLine;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs after PrepareForm in the constructor. The progress bar and result label start
        /// hidden and are shown only once Lookup is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LookupEmailsListForm));
            this.txtEmails = new MemoEdit();
            this.btnLookup = new SimpleButton();
            this.progress = new ProgressBarControl();
            this.resultsPage = new RibbonPage();
            this.btnCancel = new SimpleButton();
            this.ribbon = new RibbonControl();
            this.lblInstructions = new LabelControl();
            this.lblResults = new LabelControl();
            ((ISupportInitialize)this.txtEmails.Properties).BeginInit();
            ((ISupportInitialize)this.progress.Properties).BeginInit();
            ((ISupportInitialize)this.ribbon).BeginInit();
            this.SuspendLayout();
            // 
            // txtEmails
            // 
            this.txtEmails.Location = new System.Drawing.Point(12, 75);
            this.txtEmails.Name = GetLocalizedString(58056);
            this.txtEmails.Size = new System.Drawing.Size(374, 348);
            this.txtEmails.TabIndex = 0;
            // 
            // btnLookup
            // 
            this.btnLookup.Location = new System.Drawing.Point(230, 460);
            this.btnLookup.Name = GetLocalizedString(58076);
            this.btnLookup.Size = new System.Drawing.Size(75, 23);
            this.btnLookup.TabIndex = 1;
            this.btnLookup.Text = GetLocalizedString(58098);
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(12, 429);
            this.progress.Name = GetLocalizedString(17418);
            this.progress.Size = new System.Drawing.Size(374, 18);
            this.progress.TabIndex = 2;
            this.progress.Visible = false;
            // 
            // resultsPage
            // 
            this.resultsPage.Name = GetLocalizedString(22);
            this.resultsPage.Text = GetLocalizedString(22);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(311, 460);
            this.btnCancel.Name = GetLocalizedString(4684);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = GetLocalizedString(34356);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.ribbon.ExpandCollapseItem });
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = GetLocalizedString(48);
            this.ribbon.RibbonStyle = RibbonControlStyle.Office2013;
            this.ribbon.ShowApplicationButton = DefaultBoolean.False;
            this.ribbon.ShowCategoryInCaption = false;
            this.ribbon.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(398, 27);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(12, 55);
            this.lblInstructions.Name = GetLocalizedString(366);
            this.lblInstructions.Size = new System.Drawing.Size(203, 13);
            this.lblInstructions.TabIndex = 6;
            this.lblInstructions.Text = GetLocalizedString(58114);
            // 
            // lblResults
            // 
            this.lblResults.Location = new System.Drawing.Point(169, 432);
            this.lblResults.Name = GetLocalizedString(56782);
            this.lblResults.Size = new System.Drawing.Size(42, 13);
            this.lblResults.TabIndex = 8;
            this.lblResults.Text = GetLocalizedString(58204);
            this.lblResults.Visible = false;
            // 
            // LookupEmailsListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 496);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.btnLookup);
            this.Controls.Add(this.txtEmails);
            this.Controls.Add(this.ribbon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject(GetLocalizedString(490));
            this.MaximizeBox = false;
            this.Name = GetLocalizedString(58224);
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = GetLocalizedString(58268);
            this.Load += new System.EventHandler(this.OnLoad);
            ((ISupportInitialize)this.txtEmails.Properties).EndInit();
            ((ISupportInitialize)this.progress.Properties).EndInit();
            ((ISupportInitialize)this.ribbon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private MemoEdit txtEmails;
        private SimpleButton btnLookup;
        private ProgressBarControl progress;
        private RibbonPage resultsPage;
        private SimpleButton btnCancel;
        private RibbonControl ribbon;
        private LabelControl lblInstructions;
        private LabelControl lblResults;
    }
}
