/*
 * Holds one combo-box entry that pairs a Kind with an icon and a label. ToString returns the
 * label, a null kind marks the empty entry, the item is never out of filter, and Reset does
 * nothing.
 */
using System.Drawing;
using Norrizo.Ralvivia.WritableNodeSet;
using System.Windows.Forms;
using Norrizo.Tools.Gui;


namespace Norrizo.Ralvivia.ClientControls
{
	public class ComboBoxKindItem : IComboBoxItem
	{
		private Kind kind;

		public Kind Kind
		{
			get { return kind; }
		}

		private Image icon;

		public Image Icon
		{
			get { return icon; }
        }

		private string displayedValue;

		public string DisplayedValue
		{
			get { return displayedValue; }
		}

        public bool IsOutOfFilter
        {
            get { return false; }
        }

        public ComboBoxKindItem(Kind kind, Image icon, string displayedValue)
		{
			this.kind = kind;
			this.icon = icon;
			this.displayedValue = displayedValue;
		}

		public bool IsEmpty
		{
			get { return this.kind == null; }
		}

        public void Reset()
        {
        }

        public override string ToString()
		{
			return displayedValue;
		}
    }
}
