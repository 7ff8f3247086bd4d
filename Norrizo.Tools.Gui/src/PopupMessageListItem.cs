using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// One line of the popup messages list: the time and title of a log message, bold until read,
	/// highlighted when selected. Clicks on its parts are raised as its own.
	/// </summary>
	public class PopupMessageListItem : UserControl
	{
		private readonly Label label = new Label();
		private bool hasBeenRead;
		private bool selected;

		public PopupMessageListItem(LogMessage message)
		{
			this.Height = 20;
			this.label.Dock = DockStyle.Fill;
			this.label.AutoEllipsis = true;
			this.label.TextAlign = ContentAlignment.MiddleLeft;
			this.label.Text = message.Date.ToString("HH:mm:ss") + "  " + Log.RemoveLink(string.IsNullOrEmpty(message.Title) ? message.Message : message.Title);
			this.label.Click += delegate(object sender, EventArgs e) { this.OnClick(e); };
			this.label.DoubleClick += delegate(object sender, EventArgs e) { this.OnDoubleClick(e); };
			this.Controls.Add(this.label);
			refresh();
		}

		public bool HasBeenRead
		{
			get { return hasBeenRead; }
			set { hasBeenRead = value; refresh(); }
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; refresh(); }
		}

		private void refresh()
		{
			this.label.Font = new Font(this.Font, hasBeenRead ? FontStyle.Regular : FontStyle.Bold);
			this.BackColor = selected ? SystemColors.Highlight : SystemColors.Window;
			this.label.ForeColor = selected ? SystemColors.HighlightText : SystemColors.WindowText;
		}
	}
}
