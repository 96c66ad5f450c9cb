/*
 * Edits a closing text as HTML: the caller sets ClosingText before showing the form, loading puts
 * it into the editor, OK writes the edited HTML back and returns DialogResult.OK, and Cancel
 * closes with ClosingText unchanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Mailmerge4Act.Plugin.Forms
{
    public partial class EditSignatureForm : XtraForm
    {
        private string closingText;

        public EditSignatureForm()
        {
            Bootstrap.Initializer.Preload();
            PrepareForm(this);
            InitializeComponent();
        }

        public string ClosingText
        {
            get { return closingText; }
            set { closingText = value; }
        }

        private void EditSignatureForm_Load(object sender, EventArgs e)
        {
            _signaturetext.HtmlText = ClosingText;
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // Copied back before DialogResult is set, so callers reading ClosingText after OK see
            // the edit.
            ClosingText = _signaturetext.HtmlText;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer code fetches its control names and captions through this by numeric id.
        /// </summary>
        private static string LookupText(int id)
        {
            return ResourceLoader.StringResources.fmr(id);
        }
    }
}
