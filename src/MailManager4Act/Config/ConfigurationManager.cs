/*
 * Keeps per-user settings and saved sets of contact GUIDs as files under the roaming AppData
 * folder, grouped by a sanitized database name. The constructor fixes the settings file path for
 * one database and user. LoadConfig and SaveConfig move a ConfigurationItem to and from that file
 * as JSON. The contact-id methods rebuild their path on each call from a caller-given subfolder
 * and store one GUID per line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Classes;
using Newtonsoft.Json;
using OptinManager.Shared.Helper;

namespace MailManager4Act.Config
{
    /// <summary>
    /// Works out every path from the database name and user logon it is given, so two users of the
    /// same database keep separate settings files.
    /// </summary>
    public class ConfigurationManager
    {
        private readonly string _databaseName;
        private readonly string _userLogOn;
        /// <summary>
        /// The settings file is `&lt;logon&gt;contactIds.txt` directly in the database folder. The
        /// contact-id lists live one level deeper, in named subfolders.
        /// </summary>
        private string _configFile = "";
        private string _contactIdsFile = "";

        public ConfigurationManager(string databaseName, string userLogOn)
        {
            _databaseName = databaseName;
            _userLogOn = userLogOn;

            // Pfad für dein Programm
            string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\MailManager4Act\\" + ReplaceInvalidChars(databaseName) + "\\";
            _configFile = Path.Combine(folder, ReplaceInvalidChars(userLogOn) + "contactIds.txt");

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
        }

        // Speichernamen säubern
        private static string ReplaceInvalidChars(string value)
        {
            return Path.GetInvalidFileNameChars().Aggregate(value, (current, invalidChar) => current.Replace(invalidChar.ToString(), string.Empty));
        }

        public void ClearContactIds(string folderName)
        {
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\MailManager4Act\\" + ReplaceInvalidChars(_databaseName) + "\\";
            // folderName is not sanitized, so it may contain separators and point at a nested
            // folder. Setting _contactIdsFile here is a side effect that SaveContactIds depends
            // on.
            _contactIdsFile = Path.Combine(folder, folderName + @"\contactIds.txt");

            if (File.Exists(_contactIdsFile))
                File.Delete(_contactIdsFile);
        }

        public void SaveContactIds(string folderName, HashSet<Guid> ids)
        {
            // Must run before the next line, because it deletes the old list and also sets
            // _contactIdsFile.
            ClearContactIds(folderName);
            // An empty set leaves no file behind, and LoadContactIds then returns an empty set, so
            // the round trip still matches.
            Directory.CreateDirectory(Path.GetDirectoryName(_contactIdsFile));
            foreach (var id in ids)
            {
                // Appends once per GUID, in the default `D` format that Guid.Parse reads back.
                File.AppendAllText(_contactIdsFile, id + Environment.NewLine);
            }
        }

        public HashSet<Guid> LoadContactIds(string folderName)
        {
            // Pfad für dein Programm
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\MailManager4Act\\" + ReplaceInvalidChars(_databaseName) + "\\";
            _contactIdsFile = Path.Combine(folder, folderName + @"\contactIds.txt");

            var ids = new HashSet<Guid>();
            if (!File.Exists(_contactIdsFile))
                return ids;
            foreach (var line in File.ReadAllLines(_contactIdsFile))
            {
                // Blank lines are skipped. A malformed line makes Guid.Parse throw, and nothing
                // here catches it. Duplicate lines collapse in the set.
                if (!string.IsNullOrEmpty(line))
                    ids.Add(Guid.Parse(line));
            }
            return ids;
        }

        public ConfigurationItem LoadConfig()
        {
            StreamReader sr = null;
            ConfigurationItem config;
            try
            {
                if (File.Exists(_configFile))
                {
                    string json = "";
                    using (sr = new StreamReader(_configFile, Encoding.UTF8))
                    {
                        string line;
                        // Lines are joined without separators. This keeps the JSON valid, because
                        // JSON string values cannot hold raw line breaks.
                        while ((line = sr.ReadLine()) != null)
                        {
                            json += line;
                        }
                    }

                    config = JsonConvert.DeserializeObject<ConfigurationItem>(json);
                }
                else
                {
                    config = null;
                }
            }
            catch (Exception e)
            {
                // A missing file, an unreadable file or bad JSON all end in null, so callers must
                // handle a null config.
                Logger.GetInstance.Log("ConfigurationManager => LoadConfig " + e.Message, LogLevel.Error);
                config = null;
            }
            return config;
        }

        public bool SaveConfig(ConfigurationItem config)
        {
            try
            {
                // Stamps the caller's object with the current schema version before it is
                // serialized, so the version is stored in the file.
                config.SchemaVersion = ConfigurationItem.CurrentSchemaVersion;
                string json = JsonConvert.SerializeObject(config);

                if (File.Exists(_configFile))
                    File.Delete(_configFile);

                using (TextWriter tw = File.CreateText(_configFile))
                {
                    tw.Write(json);
                }
                return true;
            }
            catch (Exception e)
            {
                // Never returns false. Any failure, including a null config, is rethrown with the
                // original exception as its inner exception.
                throw new Exception("ConfigurationManager => SaveConfig: Speichern nicht möglich => " + e.Message,
                    e);
            }
        }
    }
}
