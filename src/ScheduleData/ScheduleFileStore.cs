using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ScheduleData
{
    /// <summary>
    /// Manages the state of schedule send tasks. 
    /// </summary>
    internal class ScheduleFileStore
    {
        private string _configFile;
        private string _workingFile;
        private readonly string _folderName;
        private readonly string _startTask;

        /// <summary>
        /// Create an instance of the state manager for the specified configuration file
        /// </summary>
        /// <param name="folderName">The name of the folder where the state will be persisted</param>
        /// <param name="startTask">The name of the state start task</param>
        public ScheduleFileStore(string folderName, string startTask)
        {
            _configFile = "";
            _workingFile = "";
            _folderName = folderName;

            // The folder name has invalid file-name characters stripped, so two names that differ
            // only in those characters share one folder.
            string workingFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Mailmerge4Act\" + GetValidFolderName(folderName) + @"\");

            // Only the config file name is cleaned; the start task name is used for nothing else
            // here.
            _configFile = Path.Combine(workingFolder, GetValidFolderName(startTask) + ".cfg");

            // Created here so that later reads and writes of the config and state files can assume
            // the folder exists.
            if (!Directory.Exists(workingFolder))
            {
                Directory.CreateDirectory(workingFolder);
            }

            this._startTask = startTask;
        }

        /// <summary>
        /// Set the task for which to handle the state in subsequent operations
        /// Use this method when you will be executing multiple operations in sequence on the same task. Switch to a new task anytime by calling this method again
        /// Any existing state of the task is removed
        /// </summary>
        /// <param name="taskName">Set the task for which to handle the state</param>
        public void PrepareFile(string taskName)
        {
            string workingFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Mailmerge4Act\" + GetValidFolderName(_folderName) + @"\");

            // Unlike the config file, the task name is not cleaned, so invalid file-name
            // characters in it make the path call throw.
            this._workingFile = Path.Combine(workingFolder, taskName + ".sts");

            if (File.Exists(_workingFile))
            {
                // Removing the old file is what makes SaveIds overwrite rather than add to earlier
                // Ids.
                File.Delete(_workingFile);
            }
        }

        /// <summary>
        /// Gets the last completed processed item from the specified state
        /// Useful if you need to resume operations from a certain point
        /// </summary>
        /// <param name="state">State to seek </param>
        /// <returns></returns>
        public HashSet<Guid> LoadIds(string state)
        {
            string workingFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Mailmerge4Act\" + GetValidFolderName(_folderName) + @"\");

            // Sets the working file as a side effect, so later operations use this state's file.
            this._workingFile = Path.Combine(workingFolder, state + ".sts");

            // Throws if the state file does not exist; callers wanting a missing state treated as
            // empty must check first.
            var allLines = File.ReadAllLines(_workingFile);

            HashSet<Guid> result = new HashSet<Guid>();

            foreach (var line in allLines)
            {
                // Blank lines, such as a trailing newline, are skipped; any other line that is not
                // a Guid makes Guid.Parse throw.
                if (string.IsNullOrEmpty(line))
                    continue;

                // Duplicate lines collapse into one entry in the set.
                result.Add(Guid.Parse(line));
            }

            return result;
        }

        /// <summary>
        /// Updates the state with the specified item Ids
        /// Each call of this method will overwrite all existing ones
        /// </summary>
        /// <param name="state"></param>
        /// <param name="processedItemIds"></param>
        public void SaveIds(string state, HashSet<Guid> processedItemIds)
        {
            // Deletes the existing file first, then creates it empty, so LoadIds on that state
            // gives an empty set rather than throwing.
            PrepareFile(state);
            File.AppendAllText(_workingFile, string.Empty);

            foreach(var id in processedItemIds)
            {
                // Each Id reopens and appends to the file, one Id per line; a failure partway
                // leaves only the Ids written so far.
                File.AppendAllText(_workingFile, id.ToString() + Environment.NewLine);
            }
        }

        private static string GetValidFolderName(string taskName)
        {
            // Removes each invalid character in turn, for example "a:b" becomes "ab"; a null name
            // throws.
            return Path.GetInvalidFileNameChars().Aggregate(taskName, (current, c) => current.Replace(c.ToString(), string.Empty));
        }

        /// <summary>
        /// Deletes the stored schedule config item
        /// </summary>
        public void DeleteStoredFile()
        {
            if (File.Exists(_configFile))
            {
                File.Delete(_configFile);
            }
        }

        /// <summary>
        /// Gets the schedule config item
        /// </summary>
        /// <returns>The item or null if one does not exist</returns>
        public ScheduleConfigItem LoadConfigItem()
        {
            if (File.Exists(_configFile))
            {
                try
                {
                    String json = "";

                    using (StreamReader sr = new StreamReader(_configFile, Encoding.UTF8))
                    {
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Lines are joined without their line breaks, which is enough for the
                            // single-line JSON that SaveConfigItem writes.
                            json += line;
                        }
                    }

                    return JsonConvert.DeserializeObject<ScheduleConfigItem>(json);
                }
                catch (Exception ex)
                {
                    // Read or parse errors are logged and swallowed, so callers get null, the same
                    // as when no file exists.
                    Logger.GetInstance.Log("Error in GetConfigItem, result was null: " + ex.Message, LogLevel.Error);
                }
            }

            return null;
        }

        /// <summary>
        /// Saves the the shceduled send item to a file that can be used by the event handler to send it at the prescribed time
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool SaveConfigItem(ScheduleConfigItem item)
        {
            try
            {
                var jsonString = JsonConvert.SerializeObject(item);

                if (File.Exists(_configFile))
                {
                    // The old file is deleted before the new one is written; if writing fails
                    // after this, no config remains.
                    File.Delete(_configFile);
                }

                using (TextWriter tw = File.CreateText(_configFile))
                {
                    tw.Write(jsonString);
                }

                return true;
            }
            catch(Exception ex)
            {
                // Any failure is rethrown with the original as inner exception, so this method
                // never returns false.
                throw new Exception("Error in UpdateConfig, result was null: " + ex.Message, ex);
            }
        }
    }
}
