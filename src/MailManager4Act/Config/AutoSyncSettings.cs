/*
 * Holds auto-sync options: webform and contact-permission download flags and a sync frequency,
 * which the constructor sets to 12 after InitializeInstance runs.
 */
using Mailmerge4Act.Plugin.Classes;

namespace MailManager4Act.Config
{
    public partial class AutoSyncSettings
    {
        public bool DownloadWebforms { get; set; }
        public bool DownloadContactPermissions { get; set; }
        public decimal SyncFrequency { get; set; }

        public AutoSyncSettings()
        {
            InitializeInstance(this);
            SyncFrequency = new decimal(12);
        }
    }
}
