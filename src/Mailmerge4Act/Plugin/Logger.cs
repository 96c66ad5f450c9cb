/*
 * One shared instance serialises writes with a lock. Each call first makes sure the folder exists
 * and then appends one line, so no file handle stays open between calls.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Mailmerge4Act.Plugin
{
    /// <summary>
    /// Appends dated lines to a log file in the user's application-data folder.
    /// </summary>
    public class Logger
    {
        static readonly Logger _instance = new Logger();
        readonly object _lock = new object();

        public static Logger GetInstance
        {
            get { return _instance; }
        }

        public string GetLogFolderPath()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mailmerge4Act", "Logs");
            Directory.CreateDirectory(folder);
            return folder;
        }

        public void Log(string text)
        {
            Log(text, LogLevel.INFO);
        }

        public void Log(string text, LogLevel level)
        {
            // Only an IOException is swallowed, and that line is then lost without notice. Any
            // other exception reaches the caller.
            try
            {
                // Each line holds the timestamp, the level's name upper-cased, and the text.
                lock (_lock)
                    File.AppendAllText(Path.Combine(GetLogFolderPath(), "Mailmerge4Act.log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level.ToString().ToUpperInvariant() + " " + text + Environment.NewLine);
            }
            catch (IOException) { }
        }

        public void LogAndPromptError(string text)
        {
            Log(text, LogLevel.ERROR);
            MessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
