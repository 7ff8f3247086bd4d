/*
 * An immutable combo box entry that pairs an arbitrary tag object with an icon and display text,
 * which ToString returns.
 */
namespace Norrizo.Ralvivia.ClientControls
{
	using System;
	using System.Drawing;

	using Norrizo.Ralvivia.RuleSetProcessor;
	using Norrizo.Ralvivia.Data;
	using Norrizo.Tools.Gui;
	
	public class ComboBoxObjectItem : Norrizo.Tools.Gui.IComboBoxItem
	{
		private Object tag;
		private Image icon;
		private string displayedValue;
		
		public object Tag
		{
			get{ return tag; }
		}

		public Image Icon
		{
			get{ return icon; }
		}

		public string DisplayedValue
		{
			get{ return displayedValue; }
		}

		public bool IsOutOfFilter
		{
			// Constant false, so this item is never treated as filtered out.
			get{ return false; }
		}

		public ComboBoxObjectItem(Object tag, Image icon, string displayedValue)
		{
			this.tag			= tag;
			this.icon			= icon;
			this.displayedValue = displayedValue;
		}

		public bool IsEmpty
		{
			// An item built with a null tag counts as the empty entry, whatever its text or icon.
			get { return tag == null;}
		}

		/// <summary>
		/// Empty, because the item has no mutable state to reset.
		/// </summary>
		public void Reset(){}

		public override string ToString()
		{
			return displayedValue;
		}
	}
}
