using System;
using System.Windows.Forms;
using Act.UI;
using Mailmerge4Act.Plugin;

namespace Example
{
    /// <summary>
    /// Does the host's part and no more: opens the stand-in host window over a contacts file,
    /// loads the plug-in, logs on once the window shows, and runs the window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var app = new ActApplication(args.Length > 0 ? args[0] : "example/contacts.json");
            new MM4APlugin().OnLoad(app);
            app.Shown += (sender, e) => app.Logon();
            app.FormClosing += (sender, e) => app.Logoff();
            Application.Run(app);
        }
    }
}
