// Stand-in for DevExpress XtraTab (tab control and pages), XtraBars.Alerter (the alert window),
// XtraWaitForm.ProgressPanel (a "please wait" panel) and the namespaces the code only names.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils.Animation
{
    public enum WaitingAnimatorType { Default, Bar, Line, Ring }
}

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public PageAppearance Appearance { get; } = new PageAppearance();
    }

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    // A caption and description beside a moving marquee bar.
    public class ProgressPanel : Panel
    {
        private readonly Label caption = new Label { AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label description = new Label { AutoSize = true };
        private readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Height = 10, Width = 60 };

        public ProgressPanel()
        {
            Controls.AddRange(new Control[] { bar, caption, description });
            Caption = "Please Wait";
            Description = "Loading ...";
        }

        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ContentAlignment, WaitAnimationType and Appearance are only stored. The stub always
        /// draws a marquee bar to the left of the text, whereas DevExpress places and animates the
        /// content according to these settings.
        /// </summary>
        public ContentAlignment ContentAlignment { get; set; }
        public Utils.Animation.WaitingAnimatorType WaitAnimationType { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int top = Math.Max(0, (Height - caption.Height - description.Height) / 2);
            bar.Location = new Point(4, top + 4);
            caption.Location = new Point(bar.Right + 6, top);
            description.Location = new Point(bar.Right + 6, caption.Bottom);
        }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public interface IAlertControl
    {
    }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// The image is stored, but the stub's alert form never shows it, unlike the DevExpress
        /// alert window, which draws it beside the text.
        /// </summary>
        public Image Image { get; set; }
        public bool AutoCloseFormOnClick { get; set; }
    }

    // A small borderless window with the alert's caption and text. A click anywhere on it raises
    // Click (and closes it when the info says so); it closes itself after AutoFormDelay ms.
    public class AlertForm : Form
    {
        private readonly AlertInfo info;
        private readonly Timer timer = new Timer();
        private int autoFormDelay = 7000;

        /// <summary>
        /// The control argument is ignored here, whereas the DevExpress alert form reads its
        /// settings, such as the delay, from that alert control.
        /// </summary>
        public AlertForm(Point location, IAlertControl control, AlertInfo info)
        {
            this.info = info;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Location = location;
            ClientSize = new Size(300, 90);
            Text = info.Caption;
            var caption = new Label { Text = info.Caption, Font = new Font(Control.DefaultFont, FontStyle.Bold), Dock = DockStyle.Top, Height = 24, Padding = new Padding(6, 6, 6, 0) };
            var text = new Label { Text = info.Text, Dock = DockStyle.Fill, Padding = new Padding(6) };
            Controls.Add(text);
            Controls.Add(caption);
            caption.Click += (s, e) => OnClick(e);
            text.Click += (s, e) => OnClick(e);
            timer.Tick += (s, e) => Close();
        }

        public int AutoFormDelay
        {
            get => autoFormDelay;
            set
            {
                autoFormDelay = value;
                if (timer.Enabled)
                {
                    timer.Stop();
                    StartTimer();
                }
            }
        }

        public void ShowForm(IWin32Window owner, Point location)
        {
            Location = location;
            Show(owner);
            StartTimer();
        }

        private void StartTimer()
        {
            if (autoFormDelay > 0)
            {
                timer.Interval = autoFormDelay;
                timer.Start();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (info.AutoCloseFormOnClick)
            {
                Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}

namespace DevExpress.XtraSpellChecker
{
    public enum SpellCheckMode { OnDemand, AsYouType }
}

namespace DevExpress.XtraGrid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CellSelectNoFocus }
}
