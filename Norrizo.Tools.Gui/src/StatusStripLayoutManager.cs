using System;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Keeps the first label of a status strip spring-sized, so the other items stay on the right.
	/// </summary>
	public static class StatusStripLayoutManager
	{
		public static void Plug(StatusStrip statusStrip)
		{
			statusStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			foreach (ToolStripItem item in statusStrip.Items)
			{
				if (item is ToolStripStatusLabel)
				{
					((ToolStripStatusLabel)item).Spring = true;
					((ToolStripStatusLabel)item).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
					break;
				}
			}
		}
	}
}
