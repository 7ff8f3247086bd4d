/*
 * Holds the colors and font for drawing a control and compares them by value. Changing FontSize
 * swaps in a font from FontManager, and Clone copies every field into a new style.
 */
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class Style
	{
		public float FontSize
		{
			get
			{
				return this.Font.SizeInPoints;
			}
			set
			{
				// Setting the same size keeps the current font object, so assigning FontSize in
				// Clone does not replace the copied font.
				if (this.FontSize != value)
				{
					this.Font = FontManager.GetFont(this.Font, value);
				}
			}
		}

		public Style Clone()
		{
			return new Style()
			{
				BackColor = this.BackColor,
				Font = this.Font,
				ForeColor = this.ForeColor,
				FontSize = this.FontSize
			};
		}

		public static int GetControlHeightFromFont(Font font)
		{
			// Truncates 1.54 times the font's line height; a font 13 pixels high gives 20.02, so
			// 20.
			return (int) (1.54 * font.Height);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is Style))
			{
				return false;
			}
			Style toCompare = (Style) obj;

			return 
				object.Equals(this.BackColor, toCompare.BackColor) &&
				object.Equals(this.ForeColor, toCompare.ForeColor) &&
				object.Equals(this.Font, toCompare.Font);
		}
			
		public override int GetHashCode()
		{
			// Hash codes are built from the same fields as Equals, so equal styles hash alike.
			unchecked
			{
				int hash = this.BackColor.GetHashCode();
				hash = hash * 31 + this.ForeColor.GetHashCode();
				hash = hash * 31 + (this.Font == null ? 0 : this.Font.GetHashCode());
				return hash;
			}
		}
		
		public Color? BackColor = null;
		public Color ForeColor = Control.DefaultForeColor;
		public Font Font = FontManager.GetFont(SystemFonts.DefaultFont);
	}
}
