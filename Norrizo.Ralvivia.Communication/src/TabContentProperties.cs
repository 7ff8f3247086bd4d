/*
 * Plain data holder for one tab's identifiers, title, icon, tooltip and flags; Hidable and
 * IsVisibleAtFirst default to true.
 */
using System.Drawing;
using Norrizo.Ralvivia.ClientControls;

namespace Norrizo.Ralvivia.Communication
{
	/// <summary>Contains all the properties of a tab</summary>
	public class TabContentProperties
	{
		public  string Id;
		public  string DisplayableId;
		public  string Title;
		public Icon Icon;
		public  string ToolTip;
		public bool Closable;
        public bool Hidable = true;
		public bool IsVisibleAtFirst = true;
	}
}
