/*
 * Covers the non-UI pieces. These are ConfigurationManager's config and contact-id files with the
 * schema upgrade, the schedule registry with its id store, the licence manager's refusal and
 * WebApiHelper's response to it, and an AESHelper round trip. The database names carry a fresh
 * GUID, so files left by other runs or tests are never read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MailManager4Act.API;
using MailManager4Act.Config;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin.Classes;
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using MergeContext;
using ScheduleData;
using Xunit;

namespace Mailmerge4Act.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ConfigurationIsSavedLoadedAndUpgraded()
        {
            // The GUID in the database name gives this test a config file of its own.
            var manager = new ConfigurationManager("TestDb" + Guid.NewGuid().ToString("N"), "tester");
            var item = new ConfigurationItem { AccountID = "acc-1", FieldName = "Permission" };
            // After Seed, the saved and reloaded item holds exactly one preset setting, as the
            // Single assert checks.
            item.Seed();
            Assert.True(manager.SaveConfig(item));

            var loaded = manager.LoadConfig();
            Assert.Equal("acc-1", loaded.AccountID);
            Assert.Equal("Permission", loaded.FieldName);
            Assert.Single(loaded.PresetSettings);

            // Contact ids have a file of their own: none loads as an empty set, and the config stays apart.
            Assert.Empty(manager.LoadContactIds("blast"));
            var contactIds = new HashSet<Guid> { Guid.NewGuid() };
            manager.SaveContactIds("blast", contactIds);
            // Saving the config after the contact ids must leave the ids file untouched, which the
            // next two asserts confirm from both sides.
            Assert.True(manager.SaveConfig(loaded));
            Assert.Equal(contactIds, manager.LoadContactIds("blast"));
            Assert.Equal("acc-1", manager.LoadConfig().AccountID);

            // A file written under schema 1, before the stationery width existed, is brought up to date.
            string file = (string)Behind.Get(manager, "_configFile");
            // The edits match the serialiser's exact text, with no spaces after the colons and
            // 6.75 as the stored width. If that format changes, neither Replace matches and the
            // old-schema asserts that follow fail.
            File.WriteAllText(file, File.ReadAllText(file)
                .Replace("\"SchemaVersion\":" + ConfigurationItem.CurrentSchemaVersion, "\"SchemaVersion\":1")
                .Replace("\"StationeryEmailWidth\":6.75", "\"StationeryEmailWidth\":0.0"));
            var old = manager.LoadConfig();
            Assert.Equal(1, old.SchemaVersion);
            Assert.Equal(0m, old.StationeryEmailWidth);
            // LoadConfig returns the old values as stored, and only SchemaUpgrade brings the width
            // back to 6.75.
            old.SchemaUpgrade();
            Assert.Equal(6.75m, old.StationeryEmailWidth);
        }

        [Fact]
        public void ScheduledItemAndItsContactsAreKeptUntilSent()
        {
            string db = "Sched" + Guid.NewGuid().ToString("N");
            // The registry is a shared instance, and Initialize points it at this test's database
            // and user before any item is set.
            var registry = ScheduleConfigRegistry.GetInstance();
            registry.Initialize(db, "tester");
            var item = new ScheduleConfigItem { Subject = "Blast", StartTime = new DateTime(2030, 1, 2, 3, 4, 0) };
            registry.SetConfigItem(item);
            var ids = new HashSet<Guid> { Guid.NewGuid(), Guid.NewGuid() };
            // The contact ids live apart from the item, keyed by the item's ID as a string, and
            // are read back by a separate ScheduleFileStore instance.
            new ScheduleFileStore(db, "tester").SaveIds(item.ID.ToString(), ids);

            var current = registry.LoadCurrentItem();
            Assert.Equal("Blast", current.Subject);
            Assert.Equal(item.StartTime, current.StartTime);
            Assert.Equal(ids, new ScheduleFileStore(db, "tester").LoadIds(current.ID.ToString()));
            // An empty set saved under its own key loads back as empty rather than failing.
            new ScheduleFileStore(db, "tester").SaveIds("none", new HashSet<Guid>());
            Assert.Empty(new ScheduleFileStore(db, "tester").LoadIds("none"));

            // After SaveCurrentItem, the asserts show that no current item is left in memory or in
            // storage.
            registry.SaveCurrentItem();
            Assert.Null(registry.GetCurrentItem());
            Assert.Null(registry.LoadCurrentItem());
        }

        [Fact]
        public void LicenceRefusesAndWebApiRefusesWithoutIt()
        {
            var licence = new MLicenseManager();
            // Initialize completes, yet the manager reports no activation and stays in trial.
            licence.Initialize();
            Assert.True(licence.IsInitialized);
            Assert.False(licence.IsLicenseActivated());
            Assert.True(licence.IsTrial);

            // Assert.Throws in xUnit demands the exact type, so both calls must throw plain
            // Exception, not a subclass, when the licence is not activated.
            var api = new WebApiHelper("key", "user", "secret", licence);
            Assert.Throws<Exception>(() => api.GetFormSubmissions());
            Assert.Throws<Exception>(() => api.GetFormConfig());
        }

        [Fact]
        public void AesHelperGivesBackThePassword()
        {
            // A second AESHelper instance decrypts the text, so decryption does not depend on the
            // instance that encrypted it. A space and a non-ASCII letter survive the round trip.
            var aes = new AESHelper();
            string encrypted = aes.Encrypt("p@ss wörd");
            Assert.NotEqual("p@ss wörd", encrypted);
            Assert.Equal("p@ss wörd", new AESHelper().Decrypt(encrypted));
        }
    }
}
