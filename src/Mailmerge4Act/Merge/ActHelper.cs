/*
 * Static shortcuts into the host framework, reached through the running ActApplication instance,
 * which must exist before any of them is called. The descriptor methods build a new list on each
 * call and cast every entry to MutableEntityFieldDescriptor, so contact and opportunity fields can
 * be handled alike.
 */
using System.Collections.Generic;
using System.Linq;
using Act.Framework;
using Act.Framework.MutableEntities;
using Act.Framework.SupplementalFiles;
using Act.UI;

namespace Mailmerge4Act.Merge
{
    /// <summary>
    /// Reaches the running host's database: its templates folder and its field descriptors.
    /// </summary>
    public static class ActHelper
    {
        public static ActFramework GetActFwk()
        {
            return ActApplication.Instance.ActFramework;
        }

        public static string GetTemplatesFolder()
        {
            return GetActFwk().SupplementalFileManager.Workgroup.GetTypePath(SupplementalType.Templates, true);
        }

        public static List<MutableEntityFieldDescriptor> GetContactFieldDescriptors()
        {
            return GetActFwk().Contacts.GetContactFieldDescriptors().Cast<MutableEntityFieldDescriptor>().ToList();
        }

        public static List<MutableEntityFieldDescriptor> GetOpportunityFieldDescriptors()
        {
            return GetActFwk().Opportunities.GetOpportunityFieldDescriptors().Cast<MutableEntityFieldDescriptor>().ToList();
        }
    }
}
