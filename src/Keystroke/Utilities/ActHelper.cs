/*
 * Looks up Act field descriptors by display name for contact, company and group records, and reads
 * an entity's field value as text, using the framework supplied at construction.
 */
using System;
using Act.Framework.Lookup;
using Act.Framework;
using Act.Framework.MutableEntities;
using Act.Framework.Entities;
using Act.Framework.Schema;
using Act.Framework.Contacts;
using System.Windows.Forms;
using Act.UI;
using Act.Framework.Companies;
using Act.Framework.Opportunities;
using Act.Framework.Cases;
using Act.Framework.Groups;
using System.Data;
using Act.Framework.ActSystem;

namespace Keystroke.Utilities
{
    public class ActHelper
    {
        private ActFramework framework;
        /// <summary>
        /// A null framework is rejected here, so both lookups can use it without checks.
        /// </summary>
        public ActHelper(ActFramework actFramework)
        {
            framework = actFramework;
            if(framework == null)
            throw new ArgumentException("A Framework object is required.");
        }
    
        /// <summary>
        /// A null value becomes an empty string; otherwise the value's own ToString text is
        /// returned.
        /// </summary>
        public string GetFDValue(MutableEntityFieldDescriptor fd, Entity entity)
        {
            object api_value = fd.GetValue(entity);
            if (api_value == null) return "";
            return api_value.ToString();
        }

        /// <summary>
        /// Returns null for an empty name, for a record type other than Person, Business or Group,
        /// or when no display name matches.
        /// </summary>
        public MutableEntityFieldDescriptor GetFD(string fd_name, RecordType recordType)
        {
            if (string.IsNullOrEmpty(fd_name)) return null;

            MutableEntityFieldDescriptor[] mutableEntityFields = null;
            switch (recordType)
            {
                case RecordType.Person: mutableEntityFields = framework.Contacts.GetContactFieldDescriptors(); break;
                case RecordType.Business: mutableEntityFields = framework.Companies.GetCompanyFieldDescriptors(); break;
                case RecordType.Group: mutableEntityFields = framework.Groups.GetGroupFieldDescriptors(); break;
                default:
                    return null;
            }

            for (int i = 0; i < mutableEntityFields.Length; i++)
            {
                var fd = mutableEntityFields[i];

                // Both names are lowercased, so "email" matches "Email"; the first match in the
                // descriptor array wins.
                if (fd.DisplayName.ToLower() == fd_name.ToLower())
                    return fd;
            }
            return null;
    
        }
    }
}
