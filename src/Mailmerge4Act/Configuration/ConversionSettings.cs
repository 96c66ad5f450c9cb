// Names and formats that the template conversion reads.
namespace Mailmerge4Act.Configuration
{
    /// <summary>
    /// The delimiters that mark a variable in a native template's field code.
    /// </summary>
    public class MailNetConfigManager
    {
        static readonly MailNetConfigManager instance = new MailNetConfigManager();

        public static MailNetConfigManager GetInstance
        {
            get { return instance; }
        }

        public string MailVarDelimiterStart { get; } = "«";
        public string MailVarDelimiterEnd { get; } = "»";
    }
}

namespace MailManager4Act.Actions.MailMerge.Mails
{
    public static class fUtility
    {
        public const string sStatementPrefixThis = "THIS.";
        public const string sStatementPrefixLinked = "LINKED.";
        // Quoted, so that a field name with a space stays whole.
        public const string sMergeFieldFormat = "MERGEFIELD \"{0}\"";
    }
}

namespace MailManager4Act.Actions.MailMerge.Docs
{
    public static class SettingStrings
    {
        public const string BackupFileExtension = ".bak";
    }
}

namespace Mailmerge4Act.Resources
{
    public static class LStrings
    {
        public const string AboutProductLicenceError = "The product licence is not activated.";
        public const string ExportAttachmentsToPDFManualMigrationLog = "Converting template ";
        // A converted field names the merge column itself: the merge's columns carry no prefix.
        public const string ThisTAdrTxt = "";
        public const string LinkedTAdrTxt = "";
    }
}
