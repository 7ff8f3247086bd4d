using System;
using System.Collections.Generic;
using System.Drawing;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Shares one Font object per family, size and style, so that the many controls asking the
	/// same font do not each create one.
	/// </summary>
	public static class FontManager
	{
		private static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

		public static Font GetFont(string familyName, float size, FontStyle style)
		{
			string key = familyName + "|" + size + "|" + (int)style;
			lock (fonts)
			{
				Font font;
				if (!fonts.TryGetValue(key, out font))
				{
					font = new Font(familyName, size, style);
					fonts[key] = font;
				}
				return font;
			}
		}

		public static Font GetFont(Font font)
		{
			return GetFont(font.FontFamily.Name, font.Size, font.Style);
		}

		public static Font GetFont(Font font, FontStyle style)
		{
			return GetFont(font.FontFamily.Name, font.Size, style);
		}

		public static Font GetFont(Font font, float size)
		{
			return GetFont(font.FontFamily.Name, size, font.Style);
		}

		public static Font GetFont(Font font, float size, FontStyle style)
		{
			return GetFont(font.FontFamily.Name, size, style);
		}
	}
}
