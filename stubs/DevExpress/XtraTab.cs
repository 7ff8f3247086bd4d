// Stand-in for DevExpress XtraTab, built on WinForms TabControl/TabPage: only the members this program calls.
// The control keeps all pages in TabPages and shows the ones whose PageVisible is true.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage
	{
		bool pageVisible = true;
		Image image;
		internal XtraTabControl Owner;
		public DefaultBoolean ShowCloseButton { get; set; }
		public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
		public bool PageVisible { get { return pageVisible; } set { pageVisible = value; if (Owner != null) Owner.Sync(); } }
		public Image Image { get { return image; } set { image = value; if (Owner != null) Owner.Sync(); } }
	}

	public class XtraTabPageCollection : Collection<XtraTabPage>
	{
		readonly XtraTabControl owner;
		internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
		public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage page in pages) Add(page); }
		protected override void InsertItem(int index, XtraTabPage page) { base.InsertItem(index, page); page.Owner = owner; owner.Sync(); }
		protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.Sync(); }

		/// <summary>Puts the page at the given place of the list as it was before the move.</summary>
		public void Move(int newIndex, XtraTabPage page)
		{
			int old = IndexOf(page);
			Items.RemoveAt(old);
			if (old < newIndex) newIndex--;
			Items.Insert(Math.Min(newIndex, Count), page);
			owner.Sync();
		}
	}

	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
		public XtraTabPage PrevPage { get; private set; }
		public XtraTabPage Page { get; private set; }
	}
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class TabPageEventArgs : EventArgs
	{
		public TabPageEventArgs(XtraTabPage page) { Page = page; }
		public XtraTabPage Page { get; private set; }
	}
	public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		XtraTabPage previous;

		public XtraTabControl()
		{
			TabPages = new XtraTabPageCollection(this);
			ShowToolTips = true;
		}

		public new XtraTabPageCollection TabPages { get; private set; }
		public DefaultBoolean ShowTabHeader { get; set; }
		public XtraTabPage SelectedTabPage { get { return (XtraTabPage)SelectedTab; } set { SelectedTab = value; } }
		public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
		public event TabPageChangedEventHandler SelectedPageChanged;
		public new event TabPageEventHandler Selected;
		public new event TabPageEventHandler Deselected;
		/// <summary>Raised with ClosePageButtonEventArgs on a double click on the header of a page that shows a close button.</summary>
		public event EventHandler CloseButtonClick;

		protected XtraTabViewInfo ViewInfo { get { return new XtraTabViewInfo(this); } }

		public XtraTabHitInfo CalcHitInfo(Point point)
		{
			XtraTabHitInfo info = new XtraTabHitInfo();
			for (int i = 0; i < base.TabPages.Count; i++)
				if (GetTabRect(i).Contains(point))
					info.Page = (XtraTabPage)base.TabPages[i];
			return info;
		}

		/// <summary>Makes the WinForms pages the visible pages of TabPages, in their order, leaving the selected page
		/// selected and shown. Under Mono a selected page taken out of the WinForms pages stays hidden when it comes
		/// back, and a page put before the selected one takes its selection: the selected page is never taken out
		/// and is selected again after each move.</summary>
		internal void Sync()
		{
			List<XtraTabPage> shown = new List<XtraTabPage>();
			foreach (XtraTabPage page in TabPages)
				if (page.PageVisible) shown.Add(page);
			// A selected page no longer shown gives the selection to the next page left (the last one when none
			// follows, none when no page is left) before the pages no longer shown are removed.
			if (SelectedTabPage != null && !shown.Contains(SelectedTabPage))
			{
				XtraTabPage next = null;
				for (int i = base.TabPages.Count - 1; i >= 0; i--)
					if (shown.Contains((XtraTabPage)base.TabPages[i]) && (next == null || i > SelectedIndex)) next = (XtraTabPage)base.TabPages[i];
				SelectedTabPage = next;
			}
			XtraTabPage selected = SelectedTabPage;
			for (int i = base.TabPages.Count - 1; i >= 0; i--)
				if (!shown.Contains((XtraTabPage)base.TabPages[i])) base.TabPages.RemoveAt(i);
			// A page in the way of the selected one goes last.
			for (int i = 0; i < shown.Count; i++)
				while (i >= base.TabPages.Count || base.TabPages[i] != shown[i])
				{
					XtraTabPage page = shown[i] == selected ? (XtraTabPage)base.TabPages[i] : shown[i];
					base.TabPages.Remove(page);
					base.TabPages.Insert(page == shown[i] ? i : base.TabPages.Count, page);
					if (selected != null) SelectedTabPage = selected;
				}
			foreach (XtraTabPage page in shown)
				if (page.Image != null)
				{
					if (ImageList == null) ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
					string key = page.Image.GetHashCode().ToString();
					if (!ImageList.Images.ContainsKey(key)) ImageList.Images.Add(key, page.Image);
					page.ImageKey = key;
				}
				else if (page.ImageIndex >= 0 || page.ImageKey != "") page.ImageIndex = -1;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(previous, SelectedTabPage));
			previous = SelectedTabPage;
		}

		protected override void OnSelected(TabControlEventArgs e)
		{
			base.OnSelected(e);
			if (Selected != null) Selected(this, new TabPageEventArgs((XtraTabPage)e.TabPage));
		}

		protected override void OnDeselected(TabControlEventArgs e)
		{
			base.OnDeselected(e);
			if (Deselected != null) Deselected(this, new TabPageEventArgs((XtraTabPage)e.TabPage));
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			XtraTabPage page = CalcHitInfo(e.Location).Page;
			if (page != null && page.ShowCloseButton == DefaultBoolean.True && CloseButtonClick != null)
				CloseButtonClick(this, new ClosePageButtonEventArgs(page));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraTab.ViewInfo
{
	public class XtraTabHitInfo
	{
		public XtraTabPage Page { get; set; }
		public bool InPageCloseButton { get { return false; } }
	}

	public class ClosePageButtonEventArgs : EventArgs
	{
		public ClosePageButtonEventArgs(XtraTabPage page) { Page = page; }
		public XtraTabPage Page { get; private set; }
	}

	public class BoundsInfo
	{
		public Rectangle Bounds { get; set; }
	}

	public class TabHeaderInfo : BoundsInfo
	{
		public Dictionary<XtraTabPage, BoundsInfo> AllPages { get; } = new Dictionary<XtraTabPage, BoundsInfo>();
	}

	/// <summary>Header geometry of the tab control, read from the WinForms tab rectangles.</summary>
	public class XtraTabViewInfo
	{
		public XtraTabViewInfo(TabControl tabControl)
		{
			Rectangle all = Rectangle.Empty;
			for (int i = 0; i < tabControl.TabPages.Count; i++)
			{
				Rectangle r = tabControl.GetTabRect(i);
				HeaderInfo.AllPages[(XtraTabPage)tabControl.TabPages[i]] = new BoundsInfo { Bounds = r };
				all = all.IsEmpty ? r : Rectangle.Union(all, r);
			}
			HeaderInfo.Bounds = all;
		}
		public TabHeaderInfo HeaderInfo { get; } = new TabHeaderInfo();
	}
}
