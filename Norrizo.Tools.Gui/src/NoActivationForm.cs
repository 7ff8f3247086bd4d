using System;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Borderless floating form owned by a form, shown without taking the focus from it.
	/// </summary>
	public class NoActivationForm : Form
	{
		public NoActivationForm(Form owner)
		{
			this.Owner = owner;
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}
	}
}
