/*
 * Behaves as a string field manager bound to a hyperlink control, except that the read-only
 * padlock step is left empty.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.ClientControls
{
	internal class HyperlinkFieldManager : StringFieldManager
	{
		public HyperlinkFieldManager(Column column, Norrizo.Ralvivia.Data.StringField field, IHyperlinkControl hyperlinkControl, BaseTransaction transaction) : base(column, field, hyperlinkControl, transaction)
		{
		}

		protected override void showOrHideROPadlock()
		{			
		}
	}
}
