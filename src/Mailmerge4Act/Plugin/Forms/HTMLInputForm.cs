/*
 * Builds a plain modal dialog. Callers show it and, after OK, read the typed HTML from
 * HtmlTextBox.
 */
#region [ Using ]

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Mailmerge4Act.Plugin.Forms
{
	/// <summary>Asks for HTML to import into the template editor: a multi-line box with OK and Cancel.</summary>
	public class HTMLInputForm : Form
	{
		#region [ Class .cstor ]

		public HTMLInputForm()
		{
			// Return and Tab go into the box, so Enter starts a new line instead of pressing OK.
			this.HtmlTextBox = new TextBox { Name = "HtmlTextBox", Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
			Button okButton = new() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			Button cancelButton = new() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttonPanel = new() { Dock = DockStyle.Bottom, Height = 30 };

			buttonPanel.Controls.Add(okButton);
			buttonPanel.Controls.Add(cancelButton);
			this.Controls.Add(this.HtmlTextBox);
			// The panel is added after the box, so it docks to the bottom first and the box fills
			// the space left above it.
			this.Controls.Add(buttonPanel);
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			this.Text = "Import HTML";
			this.ClientSize = new Size(520, 380);
			this.StartPosition = FormStartPosition.CenterParent;
		}

		#endregion

		#region [ Properties ]

		public TextBox HtmlTextBox { get; }

		#endregion
	}
}
