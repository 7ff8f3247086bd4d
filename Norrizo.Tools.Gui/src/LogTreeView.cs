/*
 * Lists log messages in a tree as the shared log raises them, nesting them under each Indent entry
 * until the matching Unindent. The log handler only filters messages and queues addMessage on the
 * control's thread with BeginInvoke. addMessage then appends each node under currentParent, or at
 * the root when there is none. Each node keeps its LogMessage in Tag, so a double-click can search
 * the raw title and message for a link.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Panel listing the log messages as they are written, indented as the log is. Debug
	/// messages show only in the advanced modes. Double-clicking a message holding a link raises
	/// LinkClicked with the link's target.
	/// </summary>
	public class LogTreeView : UserControl
	{
		public enum AdvancedMode
		{
			None,
			SomeOnly,
			All
		}

		public delegate void LinkClickedHandler(object sender, string linkData);

		/// <summary>
		/// Group 1 is the link target and group 2 is the shown text. The lazy text match lets
		/// several links in one string match separately, even across lines.
		/// </summary>
		private static readonly Regex linkRegex = new Regex("<link=([^>]*)>(.*?)</link>", RegexOptions.Singleline);

		/// <summary>
		/// Address and product name used when mailing an error to the support.
		/// </summary>
		public static string SupportMail = "";
		public static string SupportProduct = Application.ProductName;

		public event LinkClickedHandler LinkClicked;
		public event EventHandler Closing;

		private readonly TreeView treeView = new TreeView();
		private TreeNode currentParent;
		private AdvancedMode mode;
		/// <summary>
		/// Kept so that Dispose removes the same delegate the constructor added to the log's event.
		/// </summary>
		private readonly WriterHandler newMessageHandler;

		public LogTreeView(AdvancedMode mode)
		{
			this.mode = mode;
			ToolStrip toolStrip = new ToolStrip();
			toolStrip.Dock = DockStyle.Top;
			// Resetting currentParent stops new messages from being added under a node that is no
			// longer in the tree.
			toolStrip.Items.Add("Clear", null, delegate { treeView.Nodes.Clear(); currentParent = null; });
			toolStrip.Items.Add("Close", null, delegate { if (Closing != null) Closing(this, EventArgs.Empty); });
			this.treeView.Dock = DockStyle.Fill;
			this.treeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView_NodeMouseDoubleClick);
			this.Controls.Add(this.treeView);
			// Docking lays out later-added controls first, so the tool strip takes the top band
			// and the tree fills the rest.
			this.Controls.Add(toolStrip);
			this.newMessageHandler = new WriterHandler(log_NewMessage);
			Log.Singleton.NewMessage += this.newMessageHandler;
		}

		public AdvancedMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		/// <summary>
		/// Appends the text to the link label, its links as links whose data is their target.
		/// </summary>
		public static void AppendTextWithHyperlinks(LinkLabel linkLabel, string text)
		{
			if (text == null)
				return;
			int last = 0;
			foreach (Match match in linkRegex.Matches(text))
			{
				// Example on an empty label: "see <link=abc>here</link>." appends "see ", then
				// "here" as a link starting at 4 with length 4 and data abc, then ".". Start is
				// read after the preceding text is appended, so any earlier label text is counted.
				linkLabel.Text += text.Substring(last, match.Index - last);
				int start = linkLabel.Text.Length;
				linkLabel.Text += match.Groups[2].Value;
				linkLabel.Links.Add(start, match.Groups[2].Value.Length, match.Groups[1].Value);
				last = match.Index + match.Length;
			}
			linkLabel.Text += text.Substring(last);
		}

		private void log_NewMessage(object sender, LogMessage message)
		{
			// Debug messages are dropped only in None; SomeOnly and All both show them.
			if (message.Level == LogLevel.CODE_INFO_DEBUG && mode == AdvancedMode.None)
				return;
			// BeginInvoke needs a window handle, so messages that arrive before the handle exists
			// or after disposal are dropped.
			if (this.IsDisposed || !this.IsHandleCreated)
				return;
			this.BeginInvoke(new MethodInvoker(delegate { addMessage(message); }));
		}

		private void addMessage(LogMessage message)
		{
			TreeNodeCollection nodes = currentParent != null ? currentParent.Nodes : treeView.Nodes;
			switch (message.Content)
			{
				case LogActionType.Indent:
					TreeNode parent = new TreeNode(Log.RemoveLink(message.Title));
					parent.Tag = message;
					nodes.Add(parent);
					currentParent = parent;
					break;
				case LogActionType.Unindent:
					// At the top level the parent's Parent is null, which returns messages to the
					// root. An extra Unindent at the root does nothing.
					if (currentParent != null)
						currentParent = currentParent.Parent;
					break;
				default:
					string text = "[" + message.Date.ToString("HH:mm:ss") + "] " + (string.IsNullOrEmpty(message.Title) ? "" : message.Title + " : ") + message.Message;
					TreeNode node = new TreeNode(Log.RemoveLink(text));
					node.Tag = message;
					// All three error levels show in red, warnings in dark orange, and other
					// levels in the default colour.
					if (message.Level == LogLevel.CodeError || message.Level == LogLevel.Error || message.Level == LogLevel.FunctionalError)
						node.ForeColor = Color.Red;
					else if (message.Level == LogLevel.Warning)
						node.ForeColor = Color.DarkOrange;
					nodes.Add(node);
					node.EnsureVisible();
					break;
			}
		}

		private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			LogMessage message = e.Node.Tag as LogMessage;
			if (message == null || LinkClicked == null)
				return;
			// Only the first link in the title followed by the message is used. A null Title or
			// Message counts as empty text.
			Match match = linkRegex.Match((message.Title ?? "") + (message.Message ?? ""));
			if (match.Success)
				LinkClicked(this, match.Groups[1].Value);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Log.Singleton.NewMessage -= this.newMessageHandler;
			base.Dispose(disposing);
		}
	}
}
