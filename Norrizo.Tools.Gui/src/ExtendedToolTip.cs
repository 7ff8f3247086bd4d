using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// A tool tip built from its delays, optionally drawn with its own font, that can also serve
	/// the items of a tool strip.
	/// </summary>
	public class ExtendedToolTip : ToolTip
	{
		private Font font;

		public ExtendedToolTip(int initialDelay, int autoPopDelay) : this(initialDelay, autoPopDelay, null)
		{
		}

		public ExtendedToolTip(int initialDelay, int autoPopDelay, Font font)
		{
			this.InitialDelay = initialDelay;
			this.AutoPopDelay = autoPopDelay;
			this.ShowAlways = true;
			if (font != null)
			{
				this.font = font;
				this.OwnerDraw = true;
				this.Popup += new PopupEventHandler(onPopup);
				this.Draw += new DrawToolTipEventHandler(onDraw);
			}
		}

		/// <summary>
		/// Draws the texts with the current font at the given size.
		/// </summary>
		public void ChangeFontSize(float size)
		{
			Font current = this.font != null ? this.font : SystemFonts.DefaultFont;
			bool first = this.font == null;
			this.font = new Font(current.FontFamily, size, current.Style);
			if (first)
			{
				this.OwnerDraw = true;
				this.Popup += new PopupEventHandler(onPopup);
				this.Draw += new DrawToolTipEventHandler(onDraw);
			}
		}

		/// <summary>
		/// Sets the control's text and the delays this tool tip waits before showing and hiding it.
		/// </summary>
		public void SetToolTip(Control control, string caption, int initialDelay, int autoPopDelay)
		{
			this.InitialDelay = initialDelay;
			this.AutoPopDelay = autoPopDelay;
			this.SetToolTip(control, caption);
		}

		/// <summary>
		/// Shows the given text through this tool tip while the mouse is over the item.
		/// </summary>
		public void SetToolTip(ToolStripItem item, string caption)
		{
			item.AutoToolTip = false;
			item.MouseEnter += delegate(object sender, EventArgs e)
			{
				ToolStrip strip = item.GetCurrentParent();
				if (strip != null && !string.IsNullOrEmpty(caption))
					this.Show(caption, strip, item.Bounds.Left, item.Bounds.Bottom + 2, this.AutoPopDelay);
			};
			item.MouseLeave += delegate
			{
				ToolStrip strip = item.GetCurrentParent();
				if (strip != null)
					this.Hide(strip);
			};
		}

		/// <summary>
		/// Shows the tool tip texts of the strip's items through this tool tip.
		/// </summary>
		public void PlugToolStrip(ToolStrip toolStrip)
		{
			toolStrip.ShowItemToolTips = false;
			foreach (ToolStripItem item in toolStrip.Items)
			{
				item.MouseEnter += delegate(object sender, EventArgs e)
				{
					ToolStripItem i = (ToolStripItem)sender;
					if (!string.IsNullOrEmpty(i.ToolTipText))
						this.Show(i.ToolTipText, toolStrip, i.Bounds.Left, i.Bounds.Bottom + 2, this.AutoPopDelay);
				};
				item.MouseLeave += delegate { this.Hide(toolStrip); };
			}
		}

		private void onPopup(object sender, PopupEventArgs e)
		{
			string text = this.GetToolTip(e.AssociatedControl);
			if (!string.IsNullOrEmpty(text))
			{
				Size size = TextRenderer.MeasureText(text, this.font);
				e.ToolTipSize = new Size(size.Width + 6, size.Height + 4);
			}
		}

		private void onDraw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			TextRenderer.DrawText(e.Graphics, e.ToolTipText, this.font, new Point(e.Bounds.X + 3, e.Bounds.Y + 2), SystemColors.InfoText);
		}
	}
}
