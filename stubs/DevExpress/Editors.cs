// Stand-in for DevExpress XtraEditors: each editor is the nearest WinForms control, with its
// settings in "Properties" and its value in EditValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
            : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemTextEdit Properties => properties;
        public IDXMenuManager MenuManager { get; set; }

        public object EditValue
        {
            get => Text;
            // A null value becomes an empty string, so EditValue reads back as "" rather than the
            // null that DevExpress keeps.
            set => Text = value?.ToString() ?? string.Empty;
        }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// Only ReadOnly and PasswordChar of Properties reach the text box, where DevExpress also
        /// applies the editor's other settings such as masks and the maximum length.
        /// </summary>
        private void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            PasswordChar = properties.PasswordChar;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
            : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    // A combo box whose list is Properties.Items. EditValue may be set before the list holds the
    // value; it is selected once the value turns up in the list.
    public class ComboBoxEdit : ComboBox
    {
        private object pending;
        private bool syncing;

        public ComboBoxEdit()
        {
            Properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public IDXMenuManager MenuManager { get; set; }

        public object EditValue
        {
            get
            {
                if (SelectedIndex >= 0)
                {
                    return SelectedItem;
                }
                return DropDownStyle == ComboBoxStyle.DropDownList ? pending : Text;
            }
            set
            {
                pending = value;
                int index = value == null ? -1 : Items.IndexOf(value);
                if (index < 0 && value != null)
                {
                    index = FindStringExact(value.ToString());
                }
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
                else
                {
                    SelectedIndex = -1;
                    if (DropDownStyle != ComboBoxStyle.DropDownList)
                    {
                        Text = value?.ToString() ?? string.Empty;
                    }
                    OnEditValueChanged();
                }
            }
        }

        public event EventHandler EditValueChanged;

        private void OnEditValueChanged()
        {
            if (!syncing)
            {
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseEditValueChanged(this);
            }
        }

        private void ApplyProperties()
        {
            var style = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            var value = EditValue;
            syncing = true;
            try
            {
                if (DropDownStyle != style)
                {
                    DropDownStyle = style;
                }
                Items.Clear();
                foreach (var item in Properties.Items)
                {
                    Items.Add(item);
                }
                if (value != null)
                {
                    EditValue = value;
                }
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                pending = SelectedItem;
            }
            base.OnSelectedIndexChanged(e);
            OnEditValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DropDownStyle != ComboBoxStyle.DropDownList && SelectedIndex < 0)
            {
                pending = Text;
                OnEditValueChanged();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Read-only here only blocks typed keys, so picking from the drop-down still changes
            // the value, which DevExpress prevents in a read-only editor.
            e.Handled |= Properties.ReadOnly;
            base.OnKeyPress(e);
        }
    }

    // A check box; with Properties.RadioGroupIndex set it acts as one radio button of the check
    // edits that share the index in the same parent.
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += (s, e) =>
            {
                base.Text = Properties.Caption;
                AutoCheck = Properties.RadioGroupIndex < 0 && !Properties.ReadOnly;
            };
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public IDXMenuManager MenuManager { get; set; }

        public override string Text
        {
            get => base.Text;
            set => Properties.Caption = value;
        }

        public object EditValue
        {
            get => Checked;
            set => Checked = value is bool b ? b : value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        public event EventHandler EditValueChanged;

        protected override void OnClick(EventArgs e)
        {
            if (Properties.RadioGroupIndex >= 0 && !Properties.ReadOnly)
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    if (sibling != this && sibling is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
    }

    // A numeric up-down; Properties.MinValue and MaxValue both 0 mean no limits.
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public IDXMenuManager MenuManager { get; set; }

        public object EditValue
        {
            get => Value;
            // Null and DBNull become 0, clamped into the range, where DevExpress keeps the editor
            // empty with a null EditValue.
            set => Value = Clamp(value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value));
        }

        public event EventHandler EditValueChanged;

        private decimal Clamp(decimal value)
        {
            return Math.Min(Maximum, Math.Max(Minimum, value));
        }

        private void ApplyProperties()
        {
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Minimum = limited ? Properties.MinValue : -999999999999m;
            Maximum = limited ? Math.Max(Properties.MinValue, Properties.MaxValue) : 999999999999m;
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            ReadOnly = Properties.ReadOnly;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// Appearance is only stored and never applied to the button, where DevExpress draws the
        /// button with it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
        }

        /// <summary>
        /// Appearance and AllowHtmlString are not applied, so the label keeps its own font and
        /// colors and shows tags as plain text, where DevExpress applies the appearance and, with
        /// AllowHtmlString, renders tags such as &lt;b&gt;.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlString { get; set; }

        // Horizontal (the default) grows the label with its text; Vertical keeps the width and
        // grows the height to fit the wrapped text.
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
            {
                Height = TextRenderer.MeasureText(Text + " ", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
            }
        }
    }

    public class HyperlinkLabelControl : LinkLabel
    {
        public HyperlinkLabelControl()
        {
            AutoSize = true;
        }

        public DefaultBoolean AllowHtmlString { get; set; }
        /// <summary>
        /// ToolTip and its icon are only stored, so no tip appears on hover as it does in
        /// DevExpress.
        /// </summary>
        public string ToolTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    // A progress bar whose range and step come from Properties; Position is clamped to the range.
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties.Changed += (s, e) =>
            {
                Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
                Maximum = Properties.Maximum;
                Step = Properties.Step;
            };
        }

        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();
        public IDXMenuManager MenuManager { get; set; }

        public int Position
        {
            get => Value;
            set
            {
                int clamped = Math.Min(Maximum, Math.Max(Minimum, value));
                Value = clamped;
            }
        }

        public object EditValue
        {
            get => Position;
            set => Position = value == null || value == DBNull.Value ? Minimum : Convert.ToInt32(value);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            // Squeeze maps to Zoom, which also enlarges a small image, where the DevExpress
            // Squeeze shows a small image at its own size and only shrinks a larger one.
            Properties.Changed += (s, e) => SizeMode = Properties.SizeMode switch
            {
                PictureSizeMode.Stretch => PictureBoxSizeMode.StretchImage,
                PictureSizeMode.Zoom or PictureSizeMode.Squeeze => PictureBoxSizeMode.Zoom,
                _ => PictureBoxSizeMode.Normal,
            };
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public IDXMenuManager MenuManager { get; set; }

        public object EditValue
        {
            get => Image;
            // Only an Image is shown; any other value, such as a byte array, clears the picture,
            // where DevExpress loads an image from it.
            set => Image = value as Image;
        }
    }

    // A date picker that can also be empty (EditValue null), which it shows as blank.
    public class DateEdit : DateTimePicker
    {
        private bool empty;
        private bool setting;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public IDXMenuManager MenuManager { get; set; }

        public DateTime DateTime
        {
            get => empty ? DateTime.MinValue : Value;
            set => EditValue = value;
        }

        public object EditValue
        {
            get => empty ? null : (object)Value;
            set
            {
                setting = true;
                try
                {
                    // As in the real editor, DateTime.MinValue is the empty date.
                    empty = value == null || value == DBNull.Value || Convert.ToDateTime(value) == DateTime.MinValue;
                    if (!empty)
                    {
                        Value = Fit(Convert.ToDateTime(value));
                    }
                    ShowValue();
                }
                finally
                {
                    setting = false;
                }
                // Raised on every assignment, even of the same date, where DevExpress raises it
                // only when the value changes.
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        private void ShowValue()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = empty ? " " : (Properties.Mask.EditMask is string mask && mask.Length > 0 ? mask : CultureShortDate());
        }

        // A picker holds dates from 1753 to 9998 only; a time outside them keeps its time of day.
        internal static DateTime Fit(DateTime value)
        {
            // For example, 1 January 1700 at 08:30 becomes today at 08:30, where DevExpress keeps
            // the date as given.
            return value < MinimumDateTime || value > MaximumDateTime ? DateTime.Today + value.TimeOfDay : value;
        }

        private static string CultureShortDate()
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!setting)
            {
                empty = false;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class TimeEdit : DateTimePicker
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
            Properties.Changed += (s, e) =>
            {
                string mask = Properties.Mask.EditMask;
                if (!string.IsNullOrEmpty(mask))
                {
                    Format = DateTimePickerFormat.Custom;
                    CustomFormat = mask;
                }
            };
        }

        public RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();
        public IDXMenuManager MenuManager { get; set; }

        public DateTime Time
        {
            get => Value;
            set => Value = DateEdit.Fit(value);
        }

        public object EditValue
        {
            get => Value;
            // Null and DBNull give today at midnight, where DevExpress leaves the editor empty.
            set => Value = DateEdit.Fit(value == null || value == DBNull.Value ? DateTime.Today : Convert.ToDateTime(value));
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
