/*
 * Gives each kind of field control a cached ImageList of plain 16×16 placeholder images, stored
 * under the keys the controls look up. Each property builds its list through create on first read
 * and returns that same instance afterwards. Four lists use the three background keys, and the
 * null-value check box list uses its own six keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Image lists shared by the field controls, each holding the images (by key) the controls
	/// read. The images are plain placeholders drawn here.
	/// </summary>
	public static class ImagesRessourcesManager
	{
		private static ImageList textBoxControl;
		private static ImageList nullValueCheckBox;
		private static ImageList nodeListControl;
		private static ImageList imageControl;
		private static ImageList dateTimeControl;

		/// <summary>
		/// Four lists share these keys, but each list gets its own ImageList and bitmaps. The
		/// spelling must match the keys the controls request.
		/// </summary>
		private static readonly string[] backgroundKeys = new string[] { "BackroundNull", "BackroundNullReadOnly", "BackroundNullClicked" };

		public static ImageList ImageListForTextBoxControl
		{
			get { return textBoxControl ?? (textBoxControl = create(backgroundKeys)); }
		}

		public static ImageList ImageListForNullValueCheckBox
		{
			get { return nullValueCheckBox ?? (nullValueCheckBox = create(new string[] { "null", "null_hover", "null_disabled", "not_null", "not_null_hover", "not_null_disabled" })); }
		}

		public static ImageList ImageListForNodeListControl
		{
			get { return nodeListControl ?? (nodeListControl = create(backgroundKeys)); }
		}

		public static ImageList ImageListForImageControl
		{
			get { return imageControl ?? (imageControl = create(backgroundKeys)); }
		}

		public static ImageList ImageListForDateTimeControl
		{
			get { return dateTimeControl ?? (dateTimeControl = create(backgroundKeys)); }
		}

		private static ImageList create(string[] keys)
		{
			ImageList imageList = new ImageList();
			imageList.ImageSize = new Size(16, 16);
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			foreach (string key in keys)
			{
				Bitmap bitmap = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(bitmap))
					g.Clear(key.IndexOf("ReadOnly", StringComparison.OrdinalIgnoreCase) >= 0 || key.EndsWith("disabled") ? SystemColors.Control : SystemColors.Window);
				imageList.Images.Add(key, bitmap);
			}
			return imageList;
		}
	}
}
