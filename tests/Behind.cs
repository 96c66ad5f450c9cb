using System;
using System.IO;
using System.Reflection;
using Act.UI;
using MailManager4Act.Config;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin;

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

        /// <summary>
        /// The host over a fresh copy of the example's contacts file.
        /// </summary>
        public static ActApplication Host()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mm4a-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string data = Path.Combine(folder, "contacts.json");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Behind).Assembly.Location), "contacts.json"), data);
            return new ActApplication(data);
        }

        /// <summary>
        /// A plug-in loaded into the host with what OnActLogon fills in behind the licence check.
        /// </summary>
        public static MM4APlugin Plugin(ActApplication app, LicTier tier = LicTier.MailManager)
        {
            var plugin = new MM4APlugin();
            plugin.OnLoad(app);
            var manager = new ConfigurationManager(app.ActFramework.CurrentDatabase, app.ActFramework.CurrentUser.UserLogOn);
            Set(plugin, "LicenseManager", Licence(tier));
            Set(plugin, "configManager", manager);
            Set(plugin, "actHelper", new Keystroke.Utilities.ActHelper(app.ActFramework));
            Set(plugin, "configItem", manager.LoadConfig() ?? new ConfigurationItem());
            return plugin;
        }

        public static void Run(MM4APlugin plugin, string handler)
        {
            typeof(MM4APlugin).GetMethod(handler, Private).Invoke(plugin, new object[] { "" });
        }

        public const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Private).SetValue(target, value);
        }

        public static object Get(object target, string field)
        {
            return target.GetType().GetField(field, Private).GetValue(target);
        }
    }
}
