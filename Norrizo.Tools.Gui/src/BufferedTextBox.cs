using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Text box raising BufferedTextChanged only once the user has stopped typing for BufferDelay
	/// milliseconds, e.g. to filter a list. When empty it can show a grey message instead.
	/// </summary>
	public class BufferedTextBox : TextBox
	{
		private readonly Timer timer = new Timer();
		private string emptyMessage;
		private bool showingMessage;
		private Color normalForeColor;

		public event EventHandler BufferedTextChanged;

		/// <summary>
		/// Raised when the user pastes into the box, just before the pasted text is inserted.
		/// </summary>
		public event EventHandler PasteDone;

		private const int WM_PASTE = 0x0302;

		public BufferedTextBox()
		{
			this.timer.Interval = 300;
			this.timer.Tick += delegate { Flush(); };
		}

		public int BufferDelay
		{
			get { return timer.Interval; }
			set { timer.Interval = Math.Max(value, 1); }
		}

		/// <summary>
		/// The typed text, or null when there is none.
		/// </summary>
		public string BufferedText
		{
			get { return showingMessage || this.Text.Length == 0 ? null : this.Text; }
		}

		/// <summary>
		/// Raises BufferedTextChanged now if a change is waiting.
		/// </summary>
		public void Flush()
		{
			if (!timer.Enabled)
				return;
			timer.Stop();
			if (BufferedTextChanged != null)
				BufferedTextChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// True when the text holds the typed text, ignoring case, or when nothing is typed.
		/// </summary>
		public bool MatchesFilter(string text)
		{
			string filter = BufferedText;
			return filter == null || (text != null && text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0);
		}

		/// <summary>
		/// Shows message in grey while the box is empty and not focused (null or "" for none).
		/// </summary>
		public void DisplayMessageIfEmpty(string message, bool displayNow)
		{
			emptyMessage = message;
			if (displayNow || !this.Focused)
				showMessageIfEmpty();
		}

		/// <summary>
		/// Empties the box without raising BufferedTextChanged.
		/// </summary>
		public void ClearBufferedMessage()
		{
			hideMessage();
			this.Text = "";
			timer.Stop();
		}

		/// <summary>
		/// Pressing key in control gives the focus to this box.
		/// </summary>
		public void BindTo(Control control, Keys key)
		{
			control.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyData == key)
				{
					this.Show();
					this.Focus();
					e.Handled = true;
				}
			};
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (showingMessage)
				return;
			timer.Stop();
			timer.Start();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
				onPaste();
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PASTE)
				onPaste();
			base.WndProc(ref m);
		}

		private void onPaste()
		{
			if (PasteDone != null)
				PasteDone(this, EventArgs.Empty);
		}

		protected override void OnEnter(EventArgs e)
		{
			hideMessage();
			base.OnEnter(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			Flush();
			showMessageIfEmpty();
		}

		private void showMessageIfEmpty()
		{
			if (string.IsNullOrEmpty(emptyMessage) || this.Text.Length > 0 || showingMessage)
				return;
			normalForeColor = this.ForeColor;
			showingMessage = true;
			this.ForeColor = SystemColors.GrayText;
			this.Text = emptyMessage;
		}

		private void hideMessage()
		{
			if (!showingMessage)
				return;
			this.Text = "";
			this.ForeColor = normalForeColor;
			showingMessage = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
