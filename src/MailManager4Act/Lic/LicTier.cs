/*
 * Licence tier values; Standard and Professional alias existing members.
 */
#nullable enable

namespace MailManager4Act.Lic
{
    public enum LicTier
    {
        Lite,
        MailMerge,
        MailManager,
        /// <summary>
        /// Same underlying value as MailMerge (1), so both compare equal.
        /// </summary>
        Standard = MailMerge,
        Professional = MailManager
    }
}
