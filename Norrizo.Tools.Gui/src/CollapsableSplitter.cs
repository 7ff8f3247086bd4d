using System;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Lets the user collapse or restore the first panel of a split container by double-clicking
	/// its splitter.
	/// </summary>
	public static class CollapsableSplitter
	{
		public static void PlugToSplitContainer(SplitContainer splitContainer, bool panel1Collapsed, bool panel2Collapsed, bool fixedSplitter, ToolTip toolTip)
		{
			splitContainer.Panel1Collapsed = panel1Collapsed;
			splitContainer.Panel2Collapsed = panel2Collapsed;
			splitContainer.IsSplitterFixed = fixedSplitter;
			splitContainer.DoubleClick += delegate
			{
				splitContainer.Panel1Collapsed = !splitContainer.Panel1Collapsed;
			};
			if (toolTip != null)
				toolTip.SetToolTip(splitContainer, "Double-click to collapse or restore");
		}
	}
}
