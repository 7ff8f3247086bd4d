using System;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Shows in a tool tip the whole text of a control whose text does not fit in it.
	/// </summary>
	public static class AutoEllipsisManager
	{
		private static readonly ToolTip toolTip = new ToolTip();

		public static void PlugControl(Control control)
		{
			PlugControl(control, 5000);
		}

		public static void PlugControl(Control control, int autoPopDelay)
		{
			control.MouseEnter += delegate
			{
				if (TextRenderer.MeasureText(control.Text, control.Font).Width > control.ClientSize.Width)
				{
					toolTip.AutoPopDelay = autoPopDelay;
					toolTip.SetToolTip(control, control.Text);
				}
				else
				{
					toolTip.SetToolTip(control, null);
				}
			};
		}
	}
}
