/*
 * Fixed interface texts: a file-dialog filter offering template documents or all files, and
 * English texts for the unsaved-template prompt and the merge form's title.
 */
namespace Mailmerge4Act.Plugin.Lang
{
    public static class Lng
    {
        public const string ConfigGrpTemplateFilter = "Templates (*.docx;*.doc;*.rtf;*.htm;*.html)|*.docx;*.doc;*.rtf;*.htm;*.html|All files (*.*)|*.*";
    }
}

namespace Mailmerge4Act.Plugin.Translations
{
    public static class English
    {
        public const string xtraMessageBoxSaveTemplate = "The template has unsaved changes. Save them before closing?";
        public const string MarkForm = "Mail Merge";
    }
}
