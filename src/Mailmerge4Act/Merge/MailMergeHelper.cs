/*
 * Turns host contact and opportunity records into a DataTable of strings for a mail merge. The
 * column set is built first from both field lists in Fields, contact fields before opportunity
 * fields. CreateMergeTable then writes one row per contact, copying every contact field into it
 * and, when an opportunity is given, every opportunity field as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.MutableEntities;
using Act.Framework.Opportunities;
using MailManager4Act.Lic;

namespace Mailmerge4Act.Merge
{
    /// <summary>
    /// Builds the data table a template is merged with: one column per contact and opportunity
    /// field, named by its display name, and one row per contact.
    /// </summary>
    public class MailMergeHelper
    {
        private readonly ActFramework framework;
        private readonly MLicenseManager licenseManager;

        public MailMergeHelper(ActFramework actFramework, MLicenseManager manager)
        {
            framework = actFramework;
            licenseManager = manager;
        }

        public DataTable CreateMergeTableNoData()
        {
            DataTable table = new DataTable();
            // Columns are keyed by display name and a repeated name is added only once, so a
            // contact field and an opportunity field with the same display name share one column.
            foreach (MutableEntityFieldDescriptor fieldDescriptor in Fields())
            {
                if (!table.Columns.Contains(fieldDescriptor.DisplayName))
                    table.Columns.Add(fieldDescriptor.DisplayName, typeof(string));
            }
            return table;
        }

        /// <summary>
        /// One row per contact; with an opportunity, every row also carries that opportunity's values.
        /// </summary>
        public DataTable CreateMergeTable(IEnumerable<Contact> contacts, Opportunity opportunity = null)
        {
            DataTable table = CreateMergeTableNoData();
            ContactFieldDescriptor[] fields = framework.Contacts.GetContactFieldDescriptors();
            // Without an opportunity its columns still exist, but they stay DBNull in every row.
            OpportunityFieldDescriptor[] opportunityFields = opportunity == null ? new OpportunityFieldDescriptor[0] : framework.Opportunities.GetOpportunityFieldDescriptors();
            foreach (Contact contact in contacts)
            {
                DataRow row = table.NewRow();
                // Convert.ToString turns a null field value into an empty string, so every filled
                // cell holds a string.
                foreach (ContactFieldDescriptor fieldDescriptor in fields)
                    row[fieldDescriptor.DisplayName] = Convert.ToString(fieldDescriptor.GetValue(contact));
                // Opportunity values are written after the contact values, so in a shared column
                // the row keeps the opportunity's value.
                foreach (OpportunityFieldDescriptor fieldDescriptor in opportunityFields)
                    row[fieldDescriptor.DisplayName] = Convert.ToString(fieldDescriptor.GetValue(opportunity));
                table.Rows.Add(row);
            }
            return table;
        }

        private IEnumerable<MutableEntityFieldDescriptor> Fields()
        {
            foreach (MutableEntityFieldDescriptor fieldDescriptor in framework.Contacts.GetContactFieldDescriptors())
                yield return fieldDescriptor;
            foreach (MutableEntityFieldDescriptor fieldDescriptor in framework.Opportunities.GetOpportunityFieldDescriptors())
                yield return fieldDescriptor;
        }
    }
}
