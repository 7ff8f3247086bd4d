using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Rich text box showing the links of a text (written &lt;link=target&gt;label&lt;/link&gt;) as
	/// underlined labels; clicking one raises LinkClicked with "label#target", which GetLink splits.
	/// </summary>
	public class ExtendedRichTextBox : RichTextBox
	{
		private static readonly Regex linkRegex = new Regex("<link=([^>]*)>(.*?)</link>", RegexOptions.Singleline);

		/// <summary>
		/// A link of the text: its label and what it points at (a node Guid, a file, a URL).
		/// </summary>
		public class Link
		{
			public readonly string Label;
			public readonly string Data;

			public Link(string label, string data)
			{
				this.Label = label;
				this.Data = data;
			}
		}

		private class LinkRange
		{
			public int Start;
			public int Length;
			public Link Link;
		}

		private readonly List<LinkRange> links = new List<LinkRange>();
		private RtfColor higlightColor = RtfColor.White;
		private RtfColor textColor = RtfColor.Black;

		public RtfColor HiglightColor
		{
			get { return higlightColor; }
			set { higlightColor = value; }
		}

		public RtfColor TextColor
		{
			get { return textColor; }
			set
			{
				textColor = value;
				this.ForeColor = Color.FromName(value.ToString());
			}
		}

		/// <summary>
		/// Appends the text to the box, its links as underlined blue labels.
		/// </summary>
		public static void AppendTextWithExternalLinks(RichTextBox richTextBox, string text, Font font)
		{
			if (text == null)
				return;
			ExtendedRichTextBox extended = richTextBox as ExtendedRichTextBox;
			if (richTextBox.TextLength == 0 && extended != null)
				extended.links.Clear();
			int last = 0;
			foreach (Match match in linkRegex.Matches(text))
			{
				appendText(richTextBox, text.Substring(last, match.Index - last), font, richTextBox.ForeColor);
				string label = match.Groups[2].Value;
				int start = richTextBox.TextLength;
				appendText(richTextBox, label, new Font(font, font.Style | FontStyle.Underline), Color.Blue);
				if (extended != null)
					extended.links.Add(new LinkRange { Start = start, Length = label.Length, Link = new Link(label, match.Groups[1].Value) });
				last = match.Index + match.Length;
			}
			appendText(richTextBox, text.Substring(last), font, richTextBox.ForeColor);
		}

		/// <summary>
		/// The link of a LinkClicked text ("label#target").
		/// </summary>
		public static Link GetLink(string linkText)
		{
			int index = linkText.LastIndexOf('#');
			if (index < 0)
				return new Link(linkText, linkText);
			return new Link(linkText.Substring(0, index), linkText.Substring(index + 1));
		}

		private static void appendText(RichTextBox richTextBox, string text, Font font, Color color)
		{
			if (text.Length == 0)
				return;
			richTextBox.SelectionStart = richTextBox.TextLength;
			richTextBox.SelectionLength = 0;
			richTextBox.SelectionFont = font;
			richTextBox.SelectionColor = color;
			richTextBox.AppendText(text);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int index = this.GetCharIndexFromPosition(e.Location);
			foreach (LinkRange range in links)
			{
				if (index >= range.Start && index < range.Start + range.Length)
				{
					OnLinkClicked(new LinkClickedEventArgs(range.Link.Label + "#" + range.Link.Data));
					break;
				}
			}
		}
	}
}
