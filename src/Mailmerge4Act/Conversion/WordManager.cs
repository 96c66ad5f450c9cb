/*
 * Rewrites the merge fields of a document into merge fields built from contact field display
 * names, then saves the result as a Word .doc file in a destination folder. The constructor and
 * MigrateFile both require an activated license. Each field's code is stripped of delimiters and
 * of a "this" or "linked" prefix, and the remainder is looked up as a contact field. A failed
 * lookup leaves that field as it was and is recorded as a warning, which makes the migration
 * report false.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Act.Framework;
using Act.Framework.Contacts;
using MailManager4Act.Lic;
using MailManager4Act.Actions.MailMerge.Mails;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Resources;
using MailManager4Act.Actions.MailMerge.Docs;

namespace Mailmerge4Act.Conversion
{
    public class WordManager : IDisposable
    {

        Logger logger;
        MLicenseManager licenseManager;


        /// <summary>
        /// Any failure during the check is replaced with the same license error, so a check that
        /// returns false and one that throws both surface identically.
        /// </summary>
        public WordManager(MLicenseManager manager)
        {

            logger = Logger.GetInstance;

            try
            {
                licenseManager = manager;
                if (!licenseManager.IsLicenseActivated()) { throw new Exception($"{LStrings.AboutProductLicenceError}"); }
            }
            catch
            {
                throw new Exception($"{LStrings.AboutProductLicenceError}");
            }
        }

        /// <summary>
        /// Holds nothing to release; the document server is disposed inside MigrateFile.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }


        public void Dispose()
        {
            Dispose(true);
        }



        /// <summary>
        /// Returns true only when the license is active, the file is saved, and every field lookup
        /// succeeded. Returns false without writing anything when the license is inactive.
        /// </summary>
        public bool MigrateFile(string srcFileWithPath, string destFilePath)
        {

            string destFileWithPath = "";

            List<string> lstWarnings = new List<string>();

            bool result = false;

            if (licenseManager.IsLicenseActivated())
            {

                logger.Log($"{LStrings.ExportAttachmentsToPDFManualMigrationLog}{srcFileWithPath}");

                try
                {

                    using (RichEditDocumentServer server = new RichEditDocumentServer())
                    {
                        server.LoadDocument(srcFileWithPath);
                        Document document = server.Document;
                        FieldCollection fields = document.Fields;

                        // Walks from the last field to the first, so edits at the current position
                        // leave the lower indices still to be visited in place.
                        for (int i = fields.Count - 1; i >= 0; i--)
                        {
                            Field field = fields[i];

                            string fieldText = document.GetText(field.CodeRange).Replace(Mailmerge4Act.Configuration.MailNetConfigManager.GetInstance.MailVarDelimiterStart, "").Trim().Replace(Mailmerge4Act.Configuration.MailNetConfigManager.GetInstance.MailVarDelimiterEnd, "");

                            bool thisContact = fieldText.ToUpper().StartsWith(fUtility.sStatementPrefixThis);

                            if (thisContact)
                            {
                                // From here fieldText is upper case, and Replace removes every
                                // occurrence of the prefix, not just the leading one.
                                fieldText = fieldText.ToUpper().Replace(fUtility.sStatementPrefixThis, "");
                            }

                            if (fieldText.ToUpper().StartsWith(fUtility.sStatementPrefixLinked))
                            {
                                fieldText = fieldText.ToUpper().Replace(fUtility.sStatementPrefixLinked, "");
                            }

                            ContactFieldDescriptor fieldDescriptor = null;

                            try
                            {
                                // If this throws, the warning is collected and the loop moves on,
                                // leaving the original field untouched.
                                fieldDescriptor = ActHelper.GetActFwk().Contacts.GetContactFieldDescriptor(fieldText, true);
                            }
                            catch (Exception ex)
                            {

                                logger.Log($"{ex.Message}", LogLevel.WARNING);
                                lstWarnings.Add(ex.Message);

                                result = false;
                                continue;

                            }

                            DocumentRange range = field.Range;

                            // The old field goes first; range.Start then serves as the insertion
                            // point. When the descriptor is null, the field is removed and nothing
                            // replaces it.
                            document.Delete(range);

                            if (fieldDescriptor != null)
                            {
                                if (thisContact)
                                {
                                    // Only fields that carried the "this" prefix get the
                                    // this-contact label. All others, with or without "linked",
                                    // get the linked label.
                                    fieldText = string.Format(fUtility.sMergeFieldFormat, LStrings.ThisTAdrTxt + fieldDescriptor.DisplayName.ToUpper());
                                }
                                else
                                {
                                    fieldText = string.Format(fUtility.sMergeFieldFormat, LStrings.LinkedTAdrTxt + fieldDescriptor.DisplayName.ToUpper());
                                }

                                document.Fields.Create(range.Start, fieldText);
                            }

                        }

                        // The output goes into the destination folder under the backup extension, with
                        // the same base name. For example, "a.dot" becomes "a" plus that extension.
                        destFileWithPath = Path.Combine(destFilePath, Path.GetFileName(Path.ChangeExtension(srcFileWithPath, SettingStrings.BackupFileExtension)));

                        // Always written in Doc format, whatever the backup extension is.
                        server.SaveDocument(destFileWithPath, DocumentFormat.Doc);

                    }

                    // A field whose lookup failed was left unconverted, so the file needs checking.
                    result = lstWarnings.Count == 0;

                }
                catch (Exception ex)
                {

                    result = false;

                    // Errors from loading or saving reach the caller instead of a return value.
                    throw ex;

                }

            }


            return result;

        }
    }

}
