/*
 * A label used as a column header. Init stores the column, applies its header style and alignment
 * through ResetStyle, then shows the column name. The Style and Alignment properties convert
 * between the column's style and alignment objects and the label's own colors, font, height and
 * TextAlign. ResetStyle can be called again later to reapply the column's current header style.
 */
using System.Windows.Forms;
using System.Drawing;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls
{
public class ColumnHeaderControl : Label
{
	public ColumnHeaderControl():
		base()
	{
		// The text starts left-aligned in the middle row and stays that way until Init applies the
		// column's header alignment.
		TextAlign = ContentAlignment.MiddleLeft;
		AutoEllipsisManager.PlugControl(this);
	}
	/// <summary>
	/// Set by Init. While it is null, ResetStyle does nothing and setColumnFontHeight leaves the
	/// style's font size alone.
	/// </summary>
	Column column;
	public void Init(Column column, BaseTransaction transaction)
	{
		this.column = column;
		ResetStyle(transaction);
		Text = column.Name;
	}

	public void ResetStyle(BaseTransaction transaction)
	{
		if (column != null)
		{
			Style = column.GetHeaderStyle(transaction);
			Alignment = column.HeaderTextAlignment;
		}
	}

	public Style Style
	{
		get
		{
			// Each read builds a new Style from the label's current colors and font. Changing the
			// returned object has no effect on the label until it is assigned back.
			Style style = new Style();
			style.BackColor = this.BackColor;			
			style.Font = this.Font;
			style.ForeColor = this.ForeColor;
			return style;
		}
		set
		{
			if (value != null)
			{
				// BackColor is applied only when the style carries one, while ForeColor and the
				// font are always applied.
				if (value.BackColor != null)
					this.BackColor = (Color)value.BackColor;
				ForeColor = value.ForeColor;
				// The group box header size is written into the style first, so the height check
				// and the Font assignment below read the style after that change.
				setColumnFontHeight(value);
				// The control height is recomputed only when the new font's height differs from
				// the current one. The comparison has to run before Font is replaced on the next
				// line, or it would always find the heights equal.
				if (Font.Height != value.Font.Height)
				{
					Height = Style.GetControlHeightFromFont(value.Font);
				}
				Font = value.Font;
			}
			else
			{
				// A null style reapplies the label's current font with the group box header size,
				// and leaves the colors as they are.
				Style style = Style;
				setColumnFontHeight(style);
				Font = style.Font;
			}
		}
	}

	private void setColumnFontHeight(Style style)
	{
			if (column != null)
				style.FontSize = column.ColumnContainer.GroupBox.HeaderFont.SizeInPoints;
	}

	public HorizontalAlignment? Alignment
	{
		get
		{
			// Each of the nine single positions maps to its column. Any other value, such as
			// combined flags, gives null.
			switch (TextAlign)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					return HorizontalAlignment.Left;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					return HorizontalAlignment.Center;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					return HorizontalAlignment.Right;
			}
			return null;
		}
		set
		{
			// A null value leaves TextAlign unchanged. Any other value always lands in the middle
			// row, so Right becomes MiddleRight even if the text was bottom-aligned before.
			if (value != null)
			{
				switch (value)
				{
					case HorizontalAlignment.Left:
						SetContentAlignment(ContentAlignment.MiddleLeft);
						break;
					case HorizontalAlignment.Center:
						SetContentAlignment(ContentAlignment.MiddleCenter);
						break;
					case HorizontalAlignment.Right:
						SetContentAlignment(ContentAlignment.MiddleRight);
						break;
				}
			}
		}
	}

	/// <summary>
	/// These three helpers report which row TextAlign lies in: bottom, middle or top.
	/// </summary>
	private bool isBottomAligned
	{
		get { return TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomRight ; }
	}

	private bool isMiddleAligned
	{
		get { return TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.MiddleRight; }
	}

	private bool isTopAligned
	{
		get { return TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.TopRight; }
	}

	public void SetContentAlignment(ContentAlignment contentAlignment)
	{
			TextAlign = contentAlignment;
	}
}
}
