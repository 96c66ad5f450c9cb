using System.Reflection;
using MailManager4Act.Lic;

namespace Mailmerge4Act.Tests
{
    /// <summary>
    /// Tests begin behind the licence: the licensing stand-in always refuses, so a test sets the
    /// manager's trial flag (and its tier where one matters) as a completed trial registration would.
    /// </summary>
    static class Behind
    {
        public static MLicenseManager Licence(LicTier tier = LicTier.MailMerge)
        {
            var manager = new MLicenseManager();
            Set(manager, "_isTrialRegistered", true);
            Set(manager, "_licenseTier", tier);
            return manager;
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        public static object Get(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
        }
    }
}
