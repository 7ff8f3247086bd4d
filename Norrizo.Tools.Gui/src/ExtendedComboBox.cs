/*
 * Draws each item itself: the icon of an IComboBoxItem, scaled to the row height, then the item
 * text, with an ellipsis when the text is too long.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Combo box drawing the icon of its IComboBoxItem items before their text.
	/// </summary>
	public class ExtendedComboBox : ComboBox
	{
		public ExtendedComboBox()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			// Index is -1 when the box draws an empty selection; only the background and the focus
			// rectangle are drawn then.
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				object item = Items[e.Index];
				int left = e.Bounds.Left + 2;
				IComboBoxItem comboBoxItem = item as IComboBoxItem;
				Image icon = comboBoxItem != null ? comboBoxItem.Icon : null;
				if (icon != null)
				{
					e.Graphics.DrawImage(icon, left, e.Bounds.Top + 1, e.Bounds.Height - 2, e.Bounds.Height - 2);
					// With rows 16 pixels high, the icon is drawn 14 by 14 at left plus 2, and the
					// text starts 16 pixels further on.
					left += e.Bounds.Height;
				}
				TextRenderer.DrawText(e.Graphics, GetItemText(item), this.Font, new Rectangle(left, e.Bounds.Top, e.Bounds.Right - left, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
