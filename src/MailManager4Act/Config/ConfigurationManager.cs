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
    public class ConfigurationManager
    {
        private readonly string _contactName;
        private readonly string _datei;
        private string _contactFile = "";
        private string _contactIdsFile = "";

        public ConfigurationManager(string contactName, string datei)
        {
            _contactName = contactName;
            _datei = datei;

            // Pfad für dein Programm
            string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\MailManager4Act\\" + ReplaceInvalidChars(contactName) + "\\";
            _contactFile = Path.Combine(folder, ReplaceInvalidChars(datei) + "contactIds.txt");

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
        }

        // Speichernamen säubern
        private static string ReplaceInvalidChars(string value)
        {
            return Path.GetInvalidFileNameChars().Aggregate(value, (current, c1) => current.Replace(c1.ToString(), string.Empty));
        }

        public void ClearContactIds(string datei)
        {
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\MailManager4Act\\" + ReplaceInvalidChars(_contactName) + "\\";
            _contactIdsFile = Path.Combine(folder, datei + @"\contactIds.txt");

            if (File.Exists(_contactIdsFile))
                File.Delete(_contactIdsFile);
        }

        public void SaveContactIds(string datei, HashSet<Guid> ids)
        {
            ClearContactIds(datei);
            Directory.CreateDirectory(Path.GetDirectoryName(_contactIdsFile));
            foreach (var id in ids)
            {
                File.AppendAllText(_contactIdsFile, id + Environment.NewLine);
            }
        }

        public HashSet<Guid> LoadContactIds(string cn)
        {
            // Pfad für dein Programm
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\MailManager4Act\\" + ReplaceInvalidChars(_contactName) + "\\";
            _contactIdsFile = Path.Combine(folder, cn + @"\contactIds.txt");

            var ids = new HashSet<Guid>();
            if (!File.Exists(_contactIdsFile))
                return ids;
            foreach (var line in File.ReadAllLines(_contactIdsFile))
            {
                if (!string.IsNullOrEmpty(line))
                    ids.Add(Guid.Parse(line));
            }
            return ids;
        }

        public ConfigurationItem LoadConfig()
        {
            StreamReader sr = null;
            ConfigurationItem o;
            try
            {
                if (File.Exists(_contactFile))
                {
                    string returnItem = "";
                    using (sr = new StreamReader(_contactFile, Encoding.UTF8))
                    {
                        string t;
                        while ((t = sr.ReadLine()) != null)
                        {
                            returnItem += t;
                        }
                    }

                    o = JsonConvert.DeserializeObject<ConfigurationItem>(returnItem);
                }
                else
                {
                    o = null;
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance.Log("ConfigurationManager => LoadConfig " + e.Message, LogLevel.Error);
                o = null;
            }
            return o;
        }

        public bool SaveConfig(ConfigurationItem config)
        {
            try
            {
                config.SchemaVersion = ConfigurationItem.CurrentSchemaVersion;
                string contact = JsonConvert.SerializeObject(config);

                if (File.Exists(_contactFile))
                    File.Delete(_contactFile);

                using (TextWriter tw = File.CreateText(_contactFile))
                {
                    tw.Write(contact);
                }
                return true;
            }
            catch (Exception e)
            {
                throw new Exception("ConfigurationManager => SaveConfig: Speichern nicht möglich => " + e.Message,
                    e);
            }
        }
    }
}
