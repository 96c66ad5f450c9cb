#region [ Using ]

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraRichEdit.API.Native;

#endregion

namespace Mailmerge4Act.Plugin.Forms
{
	/// <summary>The merge-field picker beside the template editor: the tables and their fields; a chosen field goes in at the caret.</summary>
	public class MergeFieldForm : Form
	{
		#region [ Fields ]

		private readonly TreeView fieldTree;
		private readonly Button insertButton;
		private Dictionary<string, List<string>> tablesAndFields;

		#endregion

		#region [ Class .cstor ]

		public MergeFieldForm()
		{
			this.fieldTree = new TreeView { Name = "fieldTree", Dock = DockStyle.Fill, HideSelection = false };
			this.insertButton = new Button { Name = "insertButton", Text = "Insert", Dock = DockStyle.Bottom };

			this.fieldTree.NodeMouseDoubleClick += (s, e) => this.InsertField(e.Node);
			this.insertButton.Click += (s, e) => this.InsertField(this.fieldTree.SelectedNode);

			this.Controls.Add(this.fieldTree);
			this.Controls.Add(this.insertButton);
			this.Text = "Merge Fields";
			this.ClientSize = new Size(240, 360);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.TopMost = true;
		}

		#endregion

		#region [ Properties ]

		public Dictionary<string, List<string>> TablesAndFields
		{
			get => this.tablesAndFields;
			set
			{
				this.tablesAndFields = value;
				this.fieldTree.BeginUpdate();
				this.fieldTree.Nodes.Clear();
				foreach(KeyValuePair<string, List<string>> table in value ?? new Dictionary<string, List<string>>())
				{
					TreeNode tableNode = this.fieldTree.Nodes.Add(table.Key);
					foreach(string fieldName in table.Value)
					{
						tableNode.Nodes.Add(fieldName).Tag = fieldName;
					}
				}
				this.fieldTree.ExpandAll();
				this.fieldTree.EndUpdate();
			}
		}

		/// <summary>The document the fields are inserted into.</summary>
		public Document Document { get; set; }

		#endregion

		#region [ Methods ]

		/// <summary>Inserts a MERGEFIELD for the node's field at the document's caret; a table node inserts nothing.</summary>
		public void InsertField(TreeNode node)
		{
			if(node?.Tag is string name && this.Document is not null)
			{
				// A name with a space is quoted, as a field code needs, so it merges under its whole name.
				this.Document.Fields.Create(this.Document.CaretPosition, "MERGEFIELD " + (name.IndexOf(' ') >= 0 ? "\"" + name + "\"" : name));
			}
		}

		/// <summary>Inserts the named field of the named table, as choosing it in the list does.</summary>
		public void InsertField(string table, string field)
		{
			foreach(TreeNode tableNode in this.fieldTree.Nodes)
			{
				foreach(TreeNode fieldNode in tableNode.Nodes)
				{
					if(tableNode.Text == table && fieldNode.Text == field)
					{
						this.fieldTree.SelectedNode = fieldNode;
						this.InsertField(fieldNode);
						return;
					}
				}
			}
		}

		#endregion
	}
}
