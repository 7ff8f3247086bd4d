/*
 * Scrolls a single content control by moving it inside a clipping view port to a negative top
 * equal to the scroll bar value. RefreshScrollBarProperties decides whether the bar is needed and
 * sets its range whenever the panel or the content changes size, then places the content. Init
 * must be called first; until then these methods return early. The top strip holds a 0–100 track
 * bar and a collapse toggle whose changes are raised as events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Panel scrolling one content control vertically. On top, an optional track bar sets a
	/// median line position (in percent) and a button collapses or expands the content.
	/// </summary>
	public class ScrollablePanel : UserControl
	{
		private readonly Panel viewPort = new Panel();
		private readonly VScrollBar scrollBar = new VScrollBar();
		private readonly Panel topPanel = new Panel();
		private readonly TrackBar trackBar = new TrackBar();
		private readonly CheckBox checkBoxCollapse = new CheckBox();
		private Control content;
		private Control lastActiveControl;
		private bool scrollable = true;

		public event EventHandler Collapsed;
		public event EventHandler UnCollapsed;
		public event EventHandler TrackBarScrolled;

		public ScrollablePanel()
		{
			this.trackBar.Minimum = 0;
			this.trackBar.Maximum = 100;
			this.trackBar.TickStyle = TickStyle.None;
			this.trackBar.Dock = DockStyle.Fill;
			this.trackBar.Scroll += delegate { if (TrackBarScrolled != null) TrackBarScrolled(this, EventArgs.Empty); };
			this.checkBoxCollapse.Appearance = Appearance.Button;
			this.checkBoxCollapse.Text = "-";
			this.checkBoxCollapse.Width = 24;
			this.checkBoxCollapse.Dock = DockStyle.Left;
			this.checkBoxCollapse.CheckedChanged += new EventHandler(checkBoxCollapse_CheckedChanged);
			this.topPanel.Height = 26;
			this.topPanel.Dock = DockStyle.Top;
			this.topPanel.Controls.Add(this.trackBar);
			this.topPanel.Controls.Add(this.checkBoxCollapse);
			this.scrollBar.Dock = DockStyle.Right;
			this.scrollBar.Visible = false;
			this.scrollBar.Scroll += delegate { placeContent(); };
			this.viewPort.Dock = DockStyle.Fill;
			this.Controls.Add(this.viewPort);
			this.Controls.Add(this.scrollBar);
			// Docking lays out later-added controls first, so the top strip and the scroll bar
			// take their edges and the view port fills the rest.
			this.Controls.Add(this.topPanel);
		}

		/// <summary>
		/// Sets the scrolled control.
		/// </summary>
		public void Init(Control content)
		{
			this.content = content;
			this.viewPort.Controls.Add(content);
			content.Location = Point.Empty;
			content.Width = viewPort.ClientSize.Width;
			// Any change in the content's height re-evaluates the scroll bar.
			content.SizeChanged += delegate { RefreshScrollBarProperties(); };
			RefreshScrollBarProperties();
		}

		public bool UseTrackBar
		{
			get { return topPanel.Visible; }
			set { topPanel.Visible = value; }
		}

		public int TrackBarValue
		{
			get { return trackBar.Value; }
			// TrackBar.Value throws outside its range, so the value is clamped to 0..100.
			set { trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, value)); }
		}

		public int MedianLinePosition
		{
			get { return trackBar.Value; }
		}

		public bool IsCollapsed
		{
			get { return checkBoxCollapse.Checked; }
			set { checkBoxCollapse.Checked = value; }
		}

		/// <summary>
		/// When false, the content fills the panel instead of scrolling.
		/// </summary>
		public bool Scrollable
		{
			get { return scrollable; }
			set
			{
				scrollable = value;
				if (content != null)
					content.Dock = value ? DockStyle.None : DockStyle.Fill;
				RefreshScrollBarProperties();
			}
		}

		public bool ScrollBarVisible
		{
			get { return scrollBar.Visible; }
		}

		/// <summary>
		/// Shows the scroll bar when the content is higher than the panel, and fits its range.
		/// </summary>
		public void RefreshScrollBarProperties()
		{
			if (content == null)
				return;
			// Example: content 500 px high in a 200 px view port gives an overflow of 300. When
			// not scrollable, the overflow is taken as 0, so the bar hides.
			int overflow = scrollable ? content.Height - viewPort.ClientSize.Height : 0;
			scrollBar.Visible = overflow > 0;
			if (overflow > 0)
			{
				scrollBar.Minimum = 0;
				scrollBar.LargeChange = Math.Max(viewPort.ClientSize.Height, 1);
				scrollBar.SmallChange = 20;
				// With LargeChange 200 and Maximum 500, the user can reach values 0 to 301
				// (Maximum - LargeChange + 1). Maximum is set before Value, which must stay within
				// the range.
				scrollBar.Maximum = content.Height;
				// Keeps the position inside the range when the content shrinks.
				scrollBar.Value = Math.Min(scrollBar.Value, overflow);
			}
			else
			{
				scrollBar.Value = 0;
			}
			placeContent();
		}

		public void PerformScrollBarLayout()
		{
			this.PerformLayout();
			RefreshScrollBarProperties();
		}

		/// <summary>
		/// Scrolls so that the content part from top to bottom is seen, its top first.
		/// </summary>
		public void ScrollTo(int top, int bottom)
		{
			if (!scrollBar.Visible)
				return;
			int value = scrollBar.Value;
			// Example with a 200 px view port at value 0: top 350 and bottom 420 give 220, showing
			// 220 to 420. When the part is taller than the view port, the top wins: top 100 and
			// bottom 500 end at 100.
			if (bottom - value > viewPort.ClientSize.Height)
				value = bottom - viewPort.ClientSize.Height;
			if (top < value)
				value = top;
			// Clamped to the highest value the bar itself lets the user reach.
			scrollBar.Value = Math.Max(0, Math.Min(value, scrollBar.Maximum - scrollBar.LargeChange + 1));
			placeContent();
		}

		/// <summary>
		/// Gives the focus back to the last control focused in the content.
		/// </summary>
		public void RestoreLastActiveControl()
		{
			if (lastActiveControl != null && !lastActiveControl.IsDisposed && lastActiveControl.CanFocus)
				lastActiveControl.Focus();
			else if (content != null)
				content.Focus();
		}

		protected override void OnLeave(EventArgs e)
		{
			Form form = FindForm();
			// Recorded on leaving so that RestoreLastActiveControl can focus it again. Focus
			// outside the content isn't recorded.
			if (form != null && form.ActiveControl != null && content != null && content.Contains(form.ActiveControl))
				lastActiveControl = form.ActiveControl;
			base.OnLeave(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			RefreshScrollBarProperties();
		}

		private void placeContent()
		{
			if (content == null || !scrollable)
				return;
			content.SetBounds(0, -scrollBar.Value, viewPort.ClientSize.Width, content.Height);
		}

		private void checkBoxCollapse_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxCollapse.Text = checkBoxCollapse.Checked ? "+" : "-";
			// The panel only changes the button text and raises the event; handlers decide what
			// collapsing does.
			EventHandler handler = checkBoxCollapse.Checked ? Collapsed : UnCollapsed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
