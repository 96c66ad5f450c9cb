/*
 * Connects a mail-merge, email-blast and opt-in add-on to the host CRM application through its
 * menu bar, timers and logon events. OnLoad only subscribes to logon, logoff and the first view
 * load. OnActLogon then creates the licence manager, registers menu commands according to licence
 * tier, offers to reschedule a missed blast and starts timers that poll each minute for due blasts
 * and background syncs. Menu handlers check licence tier and configuration before they open forms.
 * OnActLogoff, which licence deletion also runs, stops the timers, disposes the licence manager
 * and revokes the root command. LicenseManager, configManager and configItem are only set during
 * logon, so every handler relies on logon having run first.
 */
using Act.UI;
using Act.UI.Core;
using DevExpress.XtraBars.Alerter;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using MailManager4Act.Lic;
using Mailmerge4Act.Conversion;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using Mailmerge4Act.Plugin.Forms;
using MergeContext;
using OptinManager.ActPlugin;
using ScheduleData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Mailmerge4Act.Plugin
{
    /// <summary>
    /// Host plugin instance: the host calls OnLoad once, and every other member runs from events,
    /// menu commands or timers wired up from there.
    /// </summary>
    public class MM4APlugin : IPlugin
    {
        /// <summary>
        /// Created at logon only for Standard tier and above, and set to null at logoff.
        /// </summary>
        private System.Windows.Forms.Timer scheduleTimer;
        /// <summary>
        /// Replaced by a new instance at each logon and disposed at logoff; nearly every command
        /// handler reads its tier or activation state.
        /// </summary>
        private MLicenseManager LicenseManager;
        private ActApplication actApp;
        private ConfigurationManager configManager;
        /// <summary>
        /// Kept so that a permission update already on screen is shown again instead of opening a
        /// second one.
        /// </summary>
        private frmUpdate updateForm;
        /// <summary>
        /// Kept for the same reuse-while-visible rule as updateForm.
        /// </summary>
        private frmDownloadWebformSubmits downloadWebformsForm;
        private Keystroke.Utilities.ActHelper actHelper;
        private frmEmail emailForm;
        private string statusText;
        private System.Windows.Forms.Timer syncTimer;
        private ConfigurationItem configItem;
        /// <summary>
        /// Start of the interval that BackgroundSyncTimer_Tick measures against the configured sync
        /// frequency; it is reset at logon and after each sync.
        /// </summary>
        private DateTime lastSyncCheck;
        private Logger logger;
        /// <summary>
        /// Replaced at each logon; its ticks rerun the licence expiry check.
        /// </summary>
        private System.Windows.Forms.Timer licenseTimer;
        private AlertForm alertForm;
        /// <summary>
        /// Copied from the licence manager on each tick that has a valid expiry date, so
        /// OpenRenewalPage can build its address later; empty until then.
        /// </summary>
        private string licenseKey;
        private string licensePrefix;
        private LanguageSelector languageSelector;

        public ActApplication ActApp
        {
            get
            {
                return actApp;
            }
            set
            {
                actApp = value;
            }
        }

        /// <summary>
        /// Only sets defaults and singletons. The licence timer made here is never started, and
        /// OnActLogon disposes and replaces it.
        /// </summary>
        public MM4APlugin()
        {
            statusText = "";
            lastSyncCheck = DateTime.Now;
            logger = Logger.GetInstance;
            licenseTimer = new System.Windows.Forms.Timer();
            licenseKey = "";
            licensePrefix = "";
            languageSelector = LanguageSelector.GetInstance();
        }

        /// <summary>
        /// Does no work itself: menus, timers and the licence manager are only created once a user
        /// logs on.
        /// </summary>
        public void OnLoad(Act.UI.ActApplication application)
        {
            ActApp = application;
            ActApp.AfterLogon += new EventHandler(OnActLogon);
            ActApp.BeforeLogoff += new EventHandler(OnActLogoff);
            ActApp.ViewLoaded += new ViewEventHandler(OnActLoadForm);
        }

        /// <summary>
        /// Runs the licence check once, on the first view load, then unsubscribes. Removing a new
        /// delegate works because delegates to the same method on the same instance compare equal.
        /// </summary>
        private void OnActLoadForm(object sender, ViewEventArgs e)
        {
            LicenseTimer_Tick(sender, e);
            ActApp.ViewLoaded -= new ViewEventHandler(OnActLoadForm);
        }

        /// <summary>
        /// Opens the template conversion dialog modally and disposes it after it closes; the
        /// command name is not used.
        /// </summary>
        private void ConvertToMM4ANative(string commandName)
        {
            var f = new ConvertTemplateForm(LicenseManager);
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Handler for entries that only act as menu parents or headings, such as the product root
        /// and the favourites heading, so clicking them does nothing.
        /// </summary>
        private void IgnoreCommand(string commandName)
        {
        }

        /// <summary>
        /// Adds a named button under the parent whose name GetParentCommandName cuts from this one.
        /// A child can attach only after its parent exists, which is why OnActLogon registers the
        /// product root first. Any failure, such as a missing bar or parent, is swallowed, so the
        /// entry simply does not appear.
        /// </summary>
        private void ShowCommand(string commandName, string caption, Icon icon, bool hasSep, CommandHandler cmdHandler)
        {
            try
            {
                // The command is revoked and re-added so that a second call with the same command
                // name, such as after a relogon or a repeated LoadFavourites, does not register
                // the handler twice.
                if (IsCommandDefined(commandName))
                {
                    RevokeCommand(commandName);
                }

                // Parents are found by name in the single control collection of the command bar,
                // not by walking a menu tree.
                CommandBarControl parentCmd = ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection[GetParentCommandName(commandName)];
                CommandBarButton cmd = new CommandBarButton(caption, caption, null, commandName, null, null);
                cmd.DisplayStyle = CommandBarControl.ItemDisplayStyle.ImageAndText;
                if (icon != null)
                    cmd.Icon = icon;
                cmd.HasSeparator = hasSep;

                // Binds the handler to the command name; the button built above carries the same
                // name, which is how a click reaches the handler.
                ActApp.RegisterCommand(commandName, new CommandHandler(cmdHandler), RegisterType.ApplicationCommand);
                parentCmd.AddSubItem(cmd);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True when a control with that name sits in the command bar; a missing bar throws, and
        /// ShowCommand's catch absorbs that.
        /// </summary>
        private bool IsCommandDefined(string commandName)
        {
            return ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection[commandName] != null;
        }

        private string GetParentCommandName(string commandName)
        {
            // Derives the parent menu name by cutting the command name at the last separator; if the
            // separator is absent, LastIndexOf returns -1 and Substring throws, which the caller's
            // empty catch swallows.
            return commandName.Substring(0, commandName.LastIndexOf(GetResourceString(600)));
        }

        /// <summary>
        /// Unregisters the handler first, then detaches the button from its parent. At logoff it is
        /// called with the product name, which removes the root entry.
        /// </summary>
        private void RevokeCommand(string commandName)
        {
            ActApp.RevokeCommand(commandName);
            CommandBarControl cmd = ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection[commandName];
            ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection[GetParentCommandName(commandName)].RemoveSubItem(cmd);
        }

        public void OnUnLoad()
        {
        }

        /// <summary>
        /// Stops at the first check that fails: the Pro licence, the merge prerequisites, then the
        /// permission field. Only then does it open the email form modally; the using block
        /// disposes it.
        /// </summary>
        private void OnValidateClick(string commandName)
        {
            if (!IsProLicenseActivated())
            {
                return;
            }
            if (!CheckMailMergePrerequisites())
            {
                return;
            }
            if (!IsPermissionFieldValid())
            {
                return;
            }

            using (frmEmail fw = new frmEmail(configManager, LicenseManager))
            {
                fw.ShowDialog();
            }
        }

        /// <summary>
        /// Works in three stages. An exception in the first or second stage shows a message and
        /// moves on to the next, but a return inside either stage leaves the whole method. Without
        /// an activated licence, therefore, no sync timer is made, configManager is not set and
        /// configItem is not loaded.
        /// </summary>
        private void OnActLogon(object sender, EventArgs e)
        {
            try
            {
                // A fresh manager per logon; the previous one was disposed at logoff.
                this.LicenseManager = new MLicenseManager();
                if (!LicenseManager.IsInitialized)
                {
                    LicenseManager.Initialize();
                }

                // The old timer is stopped and disposed before it is replaced, so repeated logons
                // leave only one licence timer firing.
                licenseTimer?.Stop();
                licenseTimer?.Dispose();
                licenseTimer = new System.Windows.Forms.Timer();
                // Timer intervals are in milliseconds, and this timer repeats until stopped.
                licenseTimer.Interval = 82980000;
                licenseTimer.Enabled = true;
                licenseTimer.Tick += new EventHandler(LicenseTimer_Tick);
                licenseTimer.Start();

                // The root entry is registered before the licence check, so even an unlicensed
                // user sees the product menu, with nothing under it.
                this.ShowCommand(GetProductName(), GetProductSubtitle(), GetProductIcon(), false, new CommandHandler(IgnoreCommand));

                // Unlicensed: only the root entry is shown, and the return skips every later stage
                // of this method.
                if (!LicenseManager.IsLicenseActivated())
                {
                    Logger.GetInstance.Log(GetResourceString(10982), LogLevel.Debug);
                    return;
                }

                // Each merge entry's name starts with the product name, the same prefix that
                // LoadFavourites and OnFavouriteClick rely on.
                this.ShowCommand(GetProductName() + GetResourceString(11062), Strings.ActPlugin_OnActLogon_Merge_to_Word, null, false, new CommandHandler(OnMergeToOutputWordClick));
                this.ShowCommand(GetProductName() + GetResourceString(11088), GetResourceString(11112), null, false, new CommandHandler(OnCreatePDFClick));
                this.ShowCommand(GetProductName() + GetResourceString(11140), Strings.ActPlugin_OnActLogon_Merge_to_Email, null, false, new CommandHandler(OnMergeToOutputEmailClick));
                this.ShowCommand(GetProductName() + GetResourceString(11168), GetResourceString(11200), null, false, new CommandHandler(OnHtmlMergeClick));
                this.ShowCommand(GetProductName() + GetResourceString(11264), Strings.MM4APlugin_OnActLogon_Email_From_Stationery, null, false, new CommandHandler(OnEmailFromStationeryClick));
                this.ShowCommand(GetProductName() + GetResourceString(11308), Strings.ActPlugin_OnActLogon_Create_Edit_Templates, null, true, new CommandHandler(OnCreateEdit));
                this.ShowCommand(GetProductName() + GetResourceString(11338), Strings.ActPlugin_OnActLogon_Convert_Native_Templates, null, true, new CommandHandler(ConvertToMM4ANative));

                // The toolbar button is added only if it is absent, so logging on again does not
                // add a duplicate.
                if (!IsContactToolbarDefined(GetResourceString(11372)))
                {
                    HookButton(Strings.CAPTION_MailManager4Act, "", GetResourceString(11372), null, null);
                }

                ShowCommand(GetResourceString(11530), Strings.ActPlugin_OnActLogon_MailManager4Act_Settings, null, false, new CommandHandler(OnOptinManSettingsClick));
                ShowCommand(GetResourceString(11706), GetResourceString(11886), null, true, new CommandHandler(OnUnregisterLicenseClick));
                ShowCommand(GetResourceString(11926), Strings.MM4APlugin_OnActLogon_Edit_Scheduled_Email_Blast, null, true, new CommandHandler(OnEditScheduledEmailBlast));

                // Compares tiers by enum order, so any tier at or above Professional gets these
                // entries.
                if (LicenseManager.LicenseTier >= LicTier.Professional)
                {
                    ShowCommand(GetResourceString(12106), Strings.MM4APlugin_OnActLogon_Manage_Bounced_Emails, null, false, new CommandHandler(IgnoreCommand));
                    ShowCommand(GetResourceString(12286), Strings.MM4APlugin_OnActLogon_Monitor_IMAP_folder, null, false, new CommandHandler(OnMonitorIMAPfolder));
                    ShowCommand(GetResourceString(12492), Strings.MM4APlugin_OnActLogon_Lookup_email_address_list, null, false, new CommandHandler(OnLookupEmailAddresses));
                }

                // Loads the scheduled blast saved for this database and user so a missed start
                // time can be detected at logon.
                ScheduleConfigRegistry loader = ScheduleConfigRegistry.GetInstance();
                loader.Initialize(ActApp.ActFramework.CurrentDatabase, ActApp.ActFramework.CurrentUser.UserLogOn);
                ScheduleConfigItem config = loader.LoadCurrentItem();

                // A scheduled blast whose start time has passed can be rescheduled to run now
                if (config != null && config.StartTime < DateTime.Now)
                {
                    if (MessageBox.Show(string.Format(Strings.MM4APlugin_OnActLogon_It_appears_the_scheduled_email_blast_for__0__was_missed__Do_you_wish_to_reschedule_it_in_order_to_send_it_now_, config.StartTime), Strings.CAPTION_MailManager4Act, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The five-minute delay leaves time for logon to complete before
                        // ScheduleTimer_Tick sees the new start time reached.
                        config.StartTime = DateTime.Now + TimeSpan.FromMinutes(5d);
                        // Saves the moved start time so the schedule timer picks it up.
                        loader.SetConfigItem(config);
                    }
                    else
                    {
                        loader.SaveCurrentItem();
                    }
                }

                // Only Standard tier and above poll for scheduled blasts; setting Enabled starts
                // the timer, and it ticks each minute (60000 ms).
                if (LicenseManager.LicenseTier >= LicTier.Standard)
                {
                    scheduleTimer = new System.Windows.Forms.Timer();
                    scheduleTimer.Enabled = true;
                    scheduleTimer.Interval = 60000;
                    scheduleTimer.Tick += new EventHandler(ScheduleTimer_Tick);
                }

                // Removing before adding keeps exactly one subscription across repeated logons.
                ActApp.CurrentViewLoaded -= new EventHandler(OnCurrentViewLoaded);
                ActApp.CurrentViewLoaded += new EventHandler(OnCurrentViewLoaded);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act);
            }

            // Logs the plugin version even for unlicensed users, before the activation check
            // below.
            try
            {
                lastSyncCheck = DateTime.Now;
                Logger.GetInstance.Log(GetResourceString(12694) + Act4CASL.Shared.VersionHelper.GetFileFVersion());

                if (!LicenseManager.IsLicenseActivated())
                {
                    return;
                }

                // MaskLicenseKey keeps all but the last four characters out of the log.
                logger.Log(GetResourceString(12716) + MaskLicenseKey(LicenseManager.LicenseKey));
                LanguageSelector selector = LanguageSelector.GetInstance();

                if (!IsContactToolbarDefined(GetResourceString(11372)))
                {
                    HookButton(Strings.CAPTION_MailManager4Act, "", GetResourceString(11372), null, null);
                }

                // The opt-in entries need Professional tier, and their handlers check the licence
                // again when clicked.
                if (LicenseManager.LicenseTier >= LicTier.Professional)
                {
                    ShowCommand(GetResourceString(12746), Strings.OptinManPlugin_OnActLogon_Optin_Management, null, false, new CommandHandler(IgnoreCommand));
                    ShowCommand(GetResourceString(12936), GetResourceString(13148), GetProductIconImage(), false, new CommandHandler(OnValidateClick));
                    ShowCommand(GetResourceString(13174), selector.GetString(GetResourceString(9982)), null, false, new CommandHandler(OMCommandGenLinkClick));
                    ShowCommand(GetResourceString(13392), Strings.OptinManPlugin_OnActLogon_Update_Contact_Permissions, null, false, new CommandHandler(OMPermissionUpdateClick));
                }

                // IsPermissionFieldValid, frmUpdate and OMCommandGenLinkClick depend on these two
                // objects, which are only set for an activated licence.
                configManager = new ConfigurationManager(ActApp.ActFramework.CurrentDatabase, ActApp.ActFramework.CurrentUser.UserLogOn);
                actHelper = new Keystroke.Utilities.ActHelper(ActApp.ActFramework);
                ShowCommand(GetResourceString(13612), Strings.OptinManPlugin_OnActLogon_Help, null, true, new CommandHandler(OMCommandHelpClick));
                ShowCommand(GetResourceString(13780), Strings.OptinManPlugin_OnActLogon_About, null, false, new CommandHandler(OMCommandAboutClick));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(GetResourceString(13950) + ex.ToString());
            }

            // Ticks each minute; BackgroundSyncTimer_Tick decides from the configured frequency in
            // hours whether a sync is due.
            syncTimer = new System.Windows.Forms.Timer();
            syncTimer.Enabled = true;
            syncTimer.Interval = 60000;
            syncTimer.Tick += new EventHandler(BackgroundSyncTimer_Tick);

            try
            {
                // When no saved configuration exists, an empty item takes its place, so
                // LoadFavourites and the sync timer do not see null.
                ConfigurationManager manager = new ConfigurationManager(ActApp.ActFramework.CurrentDatabase, ActApp.ActFramework.CurrentUser.UserLogOn);
                configItem = manager.LoadConfig();
                if (configItem == null)
                {
                    configItem = new ConfigurationItem();
                }
                // Removing before adding keeps one subscription; licence deletion is then handled
                // like a logoff.
                LicenseManager.LicenseDeleted -= new MLicenseManager.LicenseDeletedEventHandler(LicenseManager_LicenseDeleted);
                LicenseManager.LicenseDeleted += new MLicenseManager.LicenseDeletedEventHandler(LicenseManager_LicenseDeleted);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the favourite entries on every view change; ShowCommand's revoke-then-add keeps
        /// each entry single.
        /// </summary>
        private void OnCurrentViewLoaded(object sender, EventArgs e)
        {
            LoadFavourites();
        }

        /// <summary>
        /// Adds a heading entry, then one entry per favourite whose name is the product name plus a
        /// resource suffix plus the favourite's name. Two favourites with the same name map to one
        /// command. Errors go to the debug log only.
        /// </summary>
        private void LoadFavourites()
        {
            try
            {
                logger.Log(GetResourceString(14080));
                if (configItem.Favourites == null)
                {
                    return;
                }

                // With no arguments the format call returns the composed name unchanged.
                ShowCommand(string.Format(GetProductName() + GetResourceString(14124), new object[0]), GetResourceString(14136), null, true, new CommandHandler(IgnoreCommand));
                foreach (Favourite favourite in configItem.Favourites)
                {
                    ShowCommand(GetProductName() + GetResourceString(14192) + favourite.Name, favourite.Name, null, false, new CommandHandler(OnFavouriteClick));
                }
            }
            catch (Exception ex)
            {
                logger.Log(GetResourceString(14206) + ex.ToString(), LogLevel.Debug);
            }
        }

        private void OnFavouriteClick(string commandName)
        {
            // Recovers the favourite name by stripping the product-name prefix that LoadFavourites
            // put into the command name; if two favourites share a name, the first match wins, and if
            // none matches, favourite is null and a file dialog is shown instead.
            string favName = commandName.Replace(GetProductName() + GetResourceString(14192), "");
            // Uses the same configItem that built the menu, so a favourite added since the last
            // view load is not found.
            Favourite favourite = configItem.Favourites.FirstOrDefault(x => x.Name == favName);
            OnMergeClick(MergeType.Email, favourite);
        }

        /// <summary>
        /// Licence deletion takes the logoff path: timers stop, the manager is disposed and the
        /// root command is revoked.
        /// </summary>
        private void LicenseManager_LicenseDeleted(object sender, EventArgs e)
        {
            OnActLogoff(sender, e);
        }

        /// <summary>
        /// Runs from the licence timer and once from the first view load. Example: if the expiry is
        /// the 20th and today is the 1st, 20 ≤ 1 + 31 shows the renewal alert but nothing more. On
        /// the 21st the key is also past expiry, so the expired message, logoff and renewal page
        /// follow.
        /// </summary>
        private void LicenseTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The expiry is refreshed first so the checks below use the current date rather
                // than the one loaded at logon.
                LicenseManager.RefreshExpiryDate();
                if (!LicenseManager.IsLicenseExpirationDateValid)
                {
                    return;
                }

                licenseKey = LicenseManager.LicenseKey;
                licensePrefix = LicenseManager.LicensePrefix;
                DateTime expirationDate = LicenseManager.LicenseExpirationDate;
                DateTime now = DateTime.Now;

                // Warn during the last month before the licence expires
                if (expirationDate.Date <= now.Date.AddDays(31d))
                {
                    // Invoke runs the alert on the host window's thread.
                    ActApp.Invoke(new MethodInvoker(ShowRenewalAlert));
                }

                // Compares dates only, so the licence still counts as valid for the whole of its
                // expiry day.
                if (expirationDate.Date < now.Date)
                {
                    MessageBox.Show(GetResourceString(14288) + licenseKey + GetResourceString(14346), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    LicenseManager_LicenseDeleted(sender, e);
                    OpenRenewalPage(sender, e);
                    // Only a timer sender is stopped. When the call comes from the view-load
                    // event, the sender is not a timer and the licence timer keeps running.
                    System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
                    if (timer != null)
                    {
                        timer.Stop();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the renewal address from two resource strings plus the prefix and key stored by
        /// the last valid licence tick, then opens it with the shell. The expiry branch and a click
        /// on the renewal alert both call it.
        /// </summary>
        private void OpenRenewalPage(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(GetResourceString(14634) + licensePrefix + GetResourceString(14756) + licenseKey);
        }

        /// <summary>
        /// Example: with SyncFrequency 4 and lastSyncCheck at 9:00, the first minute tick after
        /// 13:00 syncs and resets the mark. A frequency of 0 syncs on every tick. Each enabled sync
        /// opens a new non-modal form in background mode.
        /// </summary>
        private void BackgroundSyncTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The check runs against the configuration loaded at logon, so a frequency changed
                // later applies only after the next logon.
                if (lastSyncCheck + TimeSpan.FromHours((double)configItem.AutoSyncSettings.SyncFrequency) < DateTime.Now)
                {
                    lastSyncCheck = DateTime.Now;
                    logger.Log(GetResourceString(14784));

                    if (configItem.AutoSyncSettings.DownloadWebforms)
                    {
                        frmDownloadWebformSubmits fwf = new frmDownloadWebformSubmits(LicenseManager);
                        fwf.IsBackground = true;
                        fwf.Show();
                    }

                    if (configItem.AutoSyncSettings.DownloadContactPermissions)
                    {
                        frmUpdate fu = new frmUpdate(ref configManager, LicenseManager);
                        fu.IsBackground = true;
                        fu.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Log(GetResourceString(14838) + ex.Message, LogLevel.Debug);
            }
        }

        /// <summary>
        /// Opens the help address from resources with the shell's default handler.
        /// </summary>
        private void OMCommandHelpClick(string commandName)
        {
            System.Diagnostics.Process.Start(GetResourceString(14902));
        }

        private void OMCommandAboutClick(string commandName)
        {
            using (AboutForm aboutForm = new AboutForm(this.LicenseManager))
            {
                aboutForm.ShowDialog();
            }
        }

        /// <summary>
        /// Trial or non-activated licences cannot be unregistered and only get a message; otherwise
        /// the user must confirm, seeing the full key, before Unregister runs.
        /// </summary>
        private void OnUnregisterLicenseClick(string commandName)
        {
            if (LicenseManager.IsTrial || !LicenseManager.IsLicenseActivated())
            {
                System.Windows.Forms.MessageBox.Show(GetResourceString(15094));
                return;
            }

            if (MessageBox.Show(GetResourceString(15008) + LicenseManager.LicenseKey, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                LicenseManager.Unregister();
            }
        }

        /// <summary>
        /// Requires Standard tier and a chosen template. The HTML merge form opens only when the
        /// current view name contains the resource text; in any other view nothing happens.
        /// DoEvents lets the dialog finish closing before the form is built.
        /// </summary>
        private void OnHtmlMergeClick(string commandName)
        {
            if (LicenseManager.LicenseTier < LicTier.Standard)
            {
                MLicenseManager.ShowTierMessage(LicTier.Standard);
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = GetResourceString(15202);
            openFileDialog.InitialDirectory = Mailmerge4Act.Merge.ActHelper.GetTemplatesFolder();

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            System.Windows.Forms.Application.DoEvents();

            try
            {
                if (ActApp.CurrentViewName.ToLower().Contains(GetResourceString(15240)))
                {
                    MergeForm merge = new MergeForm(LicenseManager, MergeType.Email)
                    {
                        IsHTMLMerge = true
                    };
                    merge.TemplateFile = openFileDialog.FileName;
                    merge.Show();
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(ex.ToString(), LogLevel.Debug);
            }
        }

        /// <summary>
        /// The first block sends a request carrying the configured account ID to the web service
        /// and discards the reply. Any exception, including a network failure, shows the
        /// invalid-account message and stops. After that, the link is built from resource text, the
        /// current contact's ID and the account ID, and copied to the clipboard.
        /// </summary>
        private void OMCommandGenLinkClick(string commandName)
        {
            string accountId;
            try
            {
                if (!IsProLicenseActivated())
                {
                    return;
                }

                ConfigurationItem config = configManager.LoadConfig();
                using (WebClient client = new WebClient())
                {
                    client.BaseAddress = Act4CASL.Shared.Config.WebServiceConstants.BaseURL;
                    client.DownloadString(string.Format(GetResourceString(15284), Guid.Empty.ToString(), config.AccountID));
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Strings.OptinManPlugin_GenerateLink_The_Account_ID_doesn_t_appear_to_be_valid__Please_make_sure_a_valid_Account_ID_is_entered_in_MailManager4Act_Settings_before_continuing_, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Reads the configuration again through a new manager, so an ID saved since logon is
            // used.
            accountId = new ConfigurationManager(ActApp.ActFramework.CurrentDatabase, ActApp.ActFramework.CurrentUser.UserLogOn).LoadConfig().AccountID;
            if (string.IsNullOrEmpty(accountId))
            {
                MessageBox.Show(Strings.OptinManPlugin_GenerateLink_Your_account_ID_was_not_found__Please_enter_a_valid_account_ID_in_the_MailManager4Act_Settings_screen_, languageSelector.GetString(GetResourceString(1652)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Act.Framework.Contacts.Contact contact = ActApp.ApplicationState.CurrentContact;
            if (contact == null)
            {
                MessageBox.Show(Strings.OptinManPlugin_GenerateLink_Your_current_contact_was_not_found__Please_look_up_a_Contact_and_try_again_, languageSelector.GetString(GetResourceString(1652)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string link = string.Concat(new string[]
            {
                GetResourceString(15348),
                GetResourceString(3554),
                contact.ID.ToString(),
                GetResourceString(3570),
                accountId
            });
            Clipboard.SetText(link);
            MessageBox.Show(string.Format(LanguageSelector.GetInstance().GetString(GetResourceString(9998)), contact.ToString()), languageSelector.GetString(GetResourceString(1652)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same checks as the validate command. A form that is still visible is shown again; a
        /// missing, closed or hidden one is replaced with a new one.
        /// </summary>
        private void OnDownloadWebformsClick(string commandName)
        {
            if (!IsProLicenseActivated())
            {
                return;
            }
            if (!CheckMailMergePrerequisites())
            {
                return;
            }
            if (!IsPermissionFieldValid())
            {
                return;
            }

            if (downloadWebformsForm == null || downloadWebformsForm.IsDisposed || !downloadWebformsForm.Visible)
            {
                downloadWebformsForm = new frmDownloadWebformSubmits(LicenseManager);
            }
            downloadWebformsForm.Show();
        }

        /// <summary>
        /// Reloads the configuration on each call, so a permission field changed in settings takes
        /// effect at once. A field the contact record type does not define yields null and the
        /// warning.
        /// </summary>
        private bool IsPermissionFieldValid()
        {
            ConfigurationItem config = configManager.LoadConfig();
            if (actHelper.GetFD(config.FieldName, Act.Framework.RecordType.Contact) == null)
            {
                MessageBox.Show(Strings.OptinManPlugin_IsFieldValid_A_valid_permission_field_does_not_appear_to_be_selected__Please_make_sure_a_valid_permission_field_is_selected_before_continuing_by_clicking_MailManager4Act_Settings, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends the resource separator only when the path does not already end with it; it
        /// expects a non-empty path, because Substring needs at least one character.
        /// </summary>
        private string GetTemplatesPath()
        {
            string path = ActApp.ActFramework.SupplementalFileManager.Workgroup.GetTypePath(Act.Framework.SupplementalFiles.SupplementalType.Templates, true);
            if (!path.Substring(path.Length - 1, 1).Equals(GetResourceString(3626)))
            {
                path = path + GetResourceString(3626);
            }
            return path;
        }

        /// <summary>
        /// Uses the same gating and reuse-while-visible rule as OnDownloadWebformsClick, with the
        /// shared configManager passed by reference.
        /// </summary>
        private void OMPermissionUpdateClick(string commandName)
        {
            if (!IsProLicenseActivated())
            {
                return;
            }
            if (!CheckMailMergePrerequisites())
            {
                return;
            }
            if (!IsPermissionFieldValid())
            {
                return;
            }

            if (updateForm == null || updateForm.IsDisposed || !updateForm.Visible)
            {
                updateForm = new frmUpdate(ref configManager, LicenseManager);
            }
            updateForm.Show();
        }

        /// <summary>
        /// Requires Standard tier. Like the HTML merge, it opens a non-modal stationery form only
        /// in views whose name contains the resource text.
        /// </summary>
        private void OnEmailFromStationeryClick(string commandName)
        {
            if (LicenseManager.LicenseTier < LicTier.Standard)
            {
                MLicenseManager.ShowTierMessage(LicTier.Standard);
                return;
            }

            try
            {
                if (ActApp.CurrentViewName.ToLower().Contains(GetResourceString(15240)))
                {
                    MergeForm merge = new MergeForm(LicenseManager, MergeType.Email);
                    merge.FromStationery = true;
                    merge.Show();
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(ex.ToString(), LogLevel.Debug);
            }
        }

        /// <summary>
        /// The lookup dialog needs only the Pro licence check, not the merge prerequisites.
        /// </summary>
        private void OnLookupEmailAddresses(string commandName)
        {
            if (!IsProLicenseActivated())
            {
                return;
            }

            using (LookupEmailsListForm lookupForm = new LookupEmailsListForm())
            {
                lookupForm.ShowDialog();
            }
        }

        /// <summary>
        /// After the licence and prerequisite checks, the bounce folder form opens only if the
        /// configured mail type passes the IMAP check; otherwise a warning is shown.
        /// </summary>
        private void OnMonitorIMAPfolder(string commandName)
        {
            if (!IsProLicenseActivated())
            {
                return;
            }
            if (!CheckMailMergePrerequisites())
            {
                return;
            }

            if (ConfigChecker.CheckImapMailType(ActApp.ActFramework.CurrentDatabase, ActApp.ActFramework.CurrentUser.UserLogOn))
            {
                new BounceFolderSelectorForm(LicenseManager).Show();
                return;
            }

            MessageBox.Show(GetResourceString(15430), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Removes a top-level control from the command bar; a missing bar or control is ignored.
        /// </summary>
        private void RemoveToolbarControl(string commandName)
        {
            try
            {
                CommandBarControl control = ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection.Find(commandName);
                ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection.Remove(control);
            }
            catch { }
        }

        /// <summary>
        /// Adds the button at the command bar's top level rather than as a sub-item, setting its
        /// parent before adding it.
        /// </summary>
        private void HookButton(string text, string toolTipText, string name, Image image, Image smallImage)
        {
            CommandBarButton button = new CommandBarButton(text, toolTipText, null, name, image, smallImage);
            button.Parent = ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection;
            ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection.Add(button);
        }

        /// <summary>
        /// Unlike IsCommandDefined, it returns false on any exception, so a missing bar reads as
        /// "not defined".
        /// </summary>
        private bool IsContactToolbarDefined(string commandName)
        {
            try
            {
                if (ActApp.Explorer.CommandBarCollection[GetResourceString(10948)].ControlCollection[commandName] != null)
                {
                    return true;
                }

            }
            catch { }

            return false;
        }

        public void ReloadScheduledSendConfig(string commandName)
        {
        }

        /// <summary>
        /// Runs each minute once logged on at Standard tier or above. Errors go only to the debug
        /// log, so the next tick tries again.
        /// </summary>
        private void ScheduleTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                ScheduleConfigRegistry loader = ScheduleConfigRegistry.GetInstance();
                ScheduleConfigItem config = loader.GetCurrentItem();
                if (config == null)
                {
                    return;
                }

                // Fire when the scheduled time is reached, also on a tick that comes after it
                if (config.StartTime <= DateTime.Now)
                {
                    Logger.GetInstance.Log(GetResourceString(15634));
                    // Queues the blast onto the CRM window's thread so the timer tick returns
                    // before the merge form is built.
                    ActApp.BeginInvoke(new Action(() => RunEmailBlast(loader)));
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(GetResourceString(15700) + ex.Message, LogLevel.Debug);
            }
        }

        /// <summary>
        /// Takes the blast settings from the file store, not from the registry item, and loads
        /// explicit contact IDs only when the selection is neither all contacts nor a group. The
        /// merge form is shown non-modally, flagged as a blast sent from the schedule.
        /// </summary>
        private void RunEmailBlast(ScheduleConfigRegistry loader)
        {
            MergeForm mergeForm = new MergeForm(LicenseManager, MergeType.Email);
            ScheduleFileStore store = new ScheduleFileStore(ActApp.ActFramework.CurrentDatabase, ActApp.ActFramework.CurrentUser.UserLogOn);
            ScheduleConfigItem config = store.LoadConfigItem();

            if (config.ContactsToInclude != ContactsToInclude.AllContacts && config.ContactsToInclude != ContactsToInclude.Group)
            {
                mergeForm.ContactIdsForEmailBlast = store.LoadIds(config.ID.ToString());
            }

            loader.SaveCurrentItem();
            mergeForm.FromStationery = config.FromStationery;
            mergeForm.SendEmailBlast = true;
            mergeForm.LoadScheduleItem(config);
            mergeForm.Show();
        }

        /// <summary>
        /// Requires Standard tier and the merge prerequisites before the schedule editor opens
        /// modally.
        /// </summary>
        private void OnEditScheduledEmailBlast(string commandName)
        {
            if (LicenseManager.LicenseTier < LicTier.Standard)
            {
                MLicenseManager.ShowTierMessage(LicTier.Standard);
                return;
            }
            if (!CheckMailMergePrerequisites())
            {
                return;
            }

            using (ScheduleSendEditorForm editorForm = new ScheduleSendEditorForm(LicenseManager))
            {
                editorForm.ShowDialog();
            }
        }

        private void OnMergeToOutputEmailClick(string commandName)
        {
            OnMergeClick(MergeType.Email, null);
        }

        /// <summary>
        /// The template comes from the favourite, or else from a file dialog, where cancel ends the
        /// call. The lower-cased view name is then tested against resource texts in order, and the
        /// first match decides which context the form gets: none for contacts, or the current
        /// group, company or opportunity name, which is null when nothing is selected. A view that
        /// matches none opens nothing.
        /// </summary>
        private void OnMergeClick(MergeType mergeType, Favourite favourite = null)
        {
            string selectedTemplate = "";
            if (favourite != null)
            {
                selectedTemplate = favourite.Template;
            }
            else
            {
                using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    openFileDialog.Filter = GetResourceString(15776);
                    openFileDialog.InitialDirectory = Mailmerge4Act.Merge.ActHelper.GetTemplatesFolder();

                    System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        selectedTemplate = openFileDialog.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            try
            {
                // Lower-casing makes the view match case-insensitive, provided the resource texts
                // are lower case.
                string viewName = ActApp.CurrentViewName.ToLower();

                if (viewName.Contains(GetResourceString(15240)))
                {
                    // Modal, and disposed by the using block when it closes.
                    using (var merge = new MergeForm(LicenseManager, mergeType)
                    {
                        TemplateFile = selectedTemplate
                    })
                    {
                        merge.ShowDialog();
                    }
                }
                else if (viewName.Contains(GetResourceString(15824)))
                {
                    using (var merge = new MergeForm(LicenseManager, mergeType)
                    {
                        TemplateFile = selectedTemplate,
                        GroupName = this.ActApp.ApplicationState.CurrentGroup?.ToString()
                    })
                    {
                        merge.ShowDialog();
                    }
                }
                else if (viewName.Contains(GetResourceString(15838)))
                {
                    using (var merge = new MergeForm(LicenseManager, mergeType)
                    {
                        TemplateFile = selectedTemplate,
                        Company_Name = this.ActApp.ApplicationState.CurrentCompany?.ToString()
                    })
                    {
                        merge.ShowDialog();
                    }
                }
                else if (viewName.Contains(GetResourceString(15258)))
                {
                    using (var merge = new MergeForm(LicenseManager, mergeType)
                    {
                        TemplateFile = selectedTemplate,
                        OpportunityName = this.ActApp.ApplicationState.CurrentOpportunity?.ToString()
                    })
                    {
                        merge.ShowDialog();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void OnCreatePDFClick(string commandName)
        {
            OnMergeClick(MergeType.PDF, null);
        }

        private void OnMergeToOutputWordClick(string commandName)
        {
            OnMergeClick(MergeType.Word, null);
        }

        private void OnCreateEdit(string commandName)
        {
            try
            {
                // Gives the template designer an empty merge table for its columns and a
                // dictionary of field names; the using declaration disposes the form when the
                // method returns.
                MailMergeHelper theHelper = new MailMergeHelper(ActApplication.Instance.ActFramework, LicenseManager);
                DataTable dataFields = theHelper.CreateMergeTableNoData();
                using MailMergeForm mailmergeform = new MailMergeForm(Mailmerge4Act.Merge.ActHelper.GetTemplatesFolder());
                mailmergeform.DataSource = dataFields;
                mailmergeform.TablesAndFields = GetTablesAndFields();
                mailmergeform.Open = true;
                mailmergeform.ShowDialog();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// method that gets the table and field values
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetTablesAndFields()
        {
            // The first two keys share one list instance, so a change to either list shows up
            // under both. If a lookup throws partway, the message is shown and the entries added
            // so far are still returned.
            Dictionary<string, List<string>> tablesAndFields = new Dictionary<string, List<string>>();
            try
            {
                List<Act.Framework.MutableEntities.MutableEntityFieldDescriptor> contactFieldDescriptors = Mailmerge4Act.Merge.ActHelper.GetContactFieldDescriptors();
                List<string> contactfields = new List<string>();

                foreach (Act.Framework.MutableEntities.MutableEntityFieldDescriptor fieldDescriptor in contactFieldDescriptors)
                {
                    contactfields.Add(fieldDescriptor.DisplayName);
                }
                tablesAndFields.Add(GetResourceString(15856), contactfields);
                tablesAndFields.Add(GetResourceString(15874), contactfields);
                tablesAndFields.Add(GetResourceString(15896), new List<string> { GetResourceString(15920) });

                List<string> opportunitiesfields = new List<string>();
                foreach (Act.Framework.MutableEntities.MutableEntityFieldDescriptor fieldDescriptor in Mailmerge4Act.Merge.ActHelper.GetOpportunityFieldDescriptors())
                {
                    opportunitiesfields.Add(fieldDescriptor.DisplayName);
                }
                tablesAndFields.Add(GetResourceString(15952), opportunitiesfields);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return tablesAndFields;
        }

        /// <summary>
        /// Opens settings modally and disposes the form afterwards; changes to favourites or sync
        /// settings only reach configItem at the next logon.
        /// </summary>
        private void OnOptinManSettingsClick(string commandName)
        {
            var settingsForm = new SettingsForm(LicenseManager);
            settingsForm.ShowDialog();
            settingsForm.Dispose();
        }

        /// <summary>
        /// Also runs when the licence is deleted. Null checks let it run before logon or twice.
        /// Errors are swallowed, so a failed revoke does not stop logoff.
        /// </summary>
        private void OnActLogoff(object sender, EventArgs e)
        {
            try
            {
                scheduleTimer?.Stop();
                scheduleTimer?.Dispose();
                scheduleTimer = null;
                // The sync timer is made again at the next logon.
                syncTimer?.Stop();
                syncTimer?.Dispose();
                syncTimer = null;

                // The licence timer is not stopped here, and OnActLogon replaces it next time.
                LicenseManager?.Dispose();
                RevokeCommand(GetProductName());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the alert in the bottom-right corner of the working area of the screen that shows
        /// the host. Example: with the area's right at 1920 and bottom at 1040, a 250×100 alert
        /// goes to (1670, 940). Clicking it opens the renewal page.
        /// </summary>
        private void ShowRenewalAlert()
        {
            AlertInfo info = new AlertInfo(GetResourceString(15978), GetResourceString(16052));
            info.AutoCloseFormOnClick = true;
            alertForm = new AlertForm(ActApp.Location, null, info);
            Rectangle workingArea = Screen.GetWorkingArea(ActApp);
            alertForm.Click += new EventHandler(OpenRenewalPage);
            alertForm.ShowForm(ActApp, new Point(workingArea.Right - alertForm.Width, workingArea.Bottom - alertForm.Height));
            alertForm.AutoFormDelay = 60000;
        }

        /// <summary>
        /// Passes whether the current user holds the administrator role, together with the licence
        /// manager, to ConfigChecker.
        /// </summary>
        private bool IsProLicenseActivated()
        {
            bool isAdministrator = ActApp.ActFramework.CurrentUser.Role == ActApp.ActFramework.Roles.Role_Administrator;
            return ConfigChecker.ProLicenseActivated(isAdministrator, LicenseManager);
        }

        private bool CheckMailMergePrerequisites()
        {
            return ConfigChecker.CheckMailMergePrereqs(ActApp.ActFramework.CurrentDatabase, ActApp.ActFramework.CurrentUser.UserLogOn);
        }

        /// <summary>
        /// Example: a 14-character key becomes 10 asterisks plus its last four characters. A null
        /// key, or one of four characters or fewer, becomes the fixed "****" so that short keys are
        /// never shown.
        /// </summary>
        private static string MaskLicenseKey(string key)
        {
            if (string.IsNullOrEmpty(key) || key.Length <= 4)
            {
                return "****";
            }
            return new string('*', key.Length - 4) + key.Substring(key.Length - 4);
        }

        /// <summary>
        /// Every piece of resource text in the class, including command names and addresses, comes
        /// through this numeric lookup.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return global::ResourceLoader.StringResources.fmr(id);
        }

        /// <summary>
        /// This name is the root command's name and the prefix of every merge and favourite command
        /// name.
        /// </summary>
        private static string GetProductName()
        {
            return (string)global::e.BrandResources.cqv();
        }

        private static string GetProductSubtitle()
        {
            return (string)global::e.BrandResources.cqr();
        }

        private static Icon GetProductIcon()
        {
            return (Icon)global::e.BrandResources.cqq();
        }

        private static Icon GetProductIconImage()
        {
            return (Icon)global::e.BrandResources.cqs();
        }
    }
}
