/*
 * An empty Windows Forms user control whose components container is created in InitializeComponent
 * and released by Dispose.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OptinManager.ActPlugin
{
	public class ucFormField : UserControl
	{
		#region Private members
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region CTOR
		public ucFormField()
		{
			InitializeComponent();
		}
		#endregion
		#region Protected methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Private methods
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
