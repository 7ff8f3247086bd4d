/*
 * Draws list items as an optional image followed by text, for a plain list box and a checked list
 * box. Both boxes draw through ImageSuppliedListBoxItem.Draw, which takes the image from the
 * item's key or index in the box's ImageList and draws text only when none is found. The checked
 * box paints its own check glyph first and passes Draw a narrowed rectangle. It also shows the
 * items listed in HighlightedItems in bold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Item of the image list boxes: a text, its image (by index or key in the box's ImageList)
	/// and a tag.
	/// </summary>
	public class ImageSuppliedListBoxItem
	{
		public string Text;
		/// <summary>
		/// -1 means no image by index. The key constructor leaves it at -1, so those items depend
		/// on ImageKey alone.
		/// </summary>
		public int ImageIndex = -1;
		public string ImageKey;
		public object Tag;

		public ImageSuppliedListBoxItem(string text, int imageIndex) : this(text, imageIndex, null)
		{
		}

		public ImageSuppliedListBoxItem(string text, int imageIndex, object tag)
		{
			this.Text = text;
			this.ImageIndex = imageIndex;
			this.Tag = tag;
		}

		public ImageSuppliedListBoxItem(string text, string imageKey, object tag)
		{
			this.Text = text;
			this.ImageKey = imageKey;
			this.Tag = tag;
		}

		internal Image GetImage(ImageList imageList)
		{
			if (imageList == null)
				return null;
			// A set key wins over the index. An unknown key, an index out of range, or a null list
			// all give no image instead of an exception.
			if (ImageKey != null)
				return imageList.Images.ContainsKey(ImageKey) ? imageList.Images[ImageKey] : null;
			return ImageIndex >= 0 && ImageIndex < imageList.Images.Count ? imageList.Images[ImageIndex] : null;
		}

		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// Draws an item (an ImageSuppliedListBoxItem or any object) with its image, then its text.
		/// </summary>
		internal static void Draw(DrawItemEventArgs e, object item, ImageList imageList, Font font, bool autoEllipsis, int textLeft)
		{
			e.DrawBackground();
			ImageSuppliedListBoxItem imageItem = item as ImageSuppliedListBoxItem;
			Image image = imageItem != null ? imageItem.GetImage(imageList) : null;
			int left = e.Bounds.Left + textLeft;
			if (image != null)
			{
				// Centres the image vertically in the row; a 16 px image in an 18 px row sits 1 px
				// below the row top.
				e.Graphics.DrawImage(image, left, e.Bounds.Top + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
				left += image.Width + 2;
			}
			// Text starts 2 px after the image, or at the left offset when there is no image. The
			// width never goes below 0 for very narrow rows.
			Rectangle textBounds = new Rectangle(left, e.Bounds.Top, Math.Max(e.Bounds.Right - left, 0), e.Bounds.Height);
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | (autoEllipsis ? TextFormatFlags.EndEllipsis : TextFormatFlags.Default);
			// Convert.ToString calls the item's ToString, so an ImageSuppliedListBoxItem shows its
			// Text and any other object shows its own text.
			TextRenderer.DrawText(e.Graphics, Convert.ToString(item), font, textBounds, e.ForeColor, flags);
			e.DrawFocusRectangle();
		}
	}

	/// <summary>
	/// List box drawing each item with its image from ImageList.
	/// </summary>
	public class ImagesSuppliedListBox : ListBox
	{
		private ImageList imageList;
		private bool autoEllipsis = true;

		public ImagesSuppliedListBox()
		{
			// Owner drawing makes the list call OnDrawItem for each row. The 18 px rows leave room
			// for the 16 px images.
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.ItemHeight = 18;
		}

		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; Invalidate(); }
		}

		public bool AutoEllipsis
		{
			get { return autoEllipsis; }
			set { autoEllipsis = value; Invalidate(); }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// DrawItem can arrive with index -1, for example on an empty list, so only existing
			// rows are drawn.
			if (e.Index >= 0 && e.Index < Items.Count)
				ImageSuppliedListBoxItem.Draw(e, Items[e.Index], imageList, this.Font, autoEllipsis, 0);
			base.OnDrawItem(e);
		}
	}

	/// <summary>
	/// Checked list box showing each item's image, and in bold the items of HighlightedItems.
	/// </summary>
	public class ImagesSuppliedCheckedListBox : CheckedListBox
	{
		private ImageList imageList = new ImageList();
		private readonly List<object> highlightedItems = new List<object>();

		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; Invalidate(); }
		}

		public List<object> HighlightedItems
		{
			get { return highlightedItems; }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= Items.Count)
				return;
			object item = Items[e.Index];
			Size box = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
			e.DrawBackground();
			CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 1, e.Bounds.Top + (e.Bounds.Height - box.Height) / 2),
				GetItemChecked(e.Index) ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
			// Contains compares with Equals, so an item equal to a listed one is also bolded.
			Font font = highlightedItems.Contains(item) ? new Font(this.Font, FontStyle.Bold) : this.Font;
			Rectangle bounds = new Rectangle(e.Bounds.Left + box.Width + 3, e.Bounds.Top, e.Bounds.Width - box.Width - 3, e.Bounds.Height);
			// The new event args start 3 px after the check glyph. Draw therefore paints the
			// background, image, text and focus rectangle only to the right of the check box.
			ImageSuppliedListBoxItem.Draw(new DrawItemEventArgs(e.Graphics, font, bounds, e.Index, e.State, e.ForeColor, e.BackColor), item, imageList, font, true, 0);
		}
	}
}
