/*
 * Checks how the main window's tab control reorders tabs by drag and drop. Two pages are added
 * directly to the control, and a drop on the second header is simulated by raising OnDragDrop with
 * a tab page as the dragged data. A page the control holds moves to the place it is dropped on and
 * becomes selected. A page the control does not hold leaves the tabs as they were.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.Communication;
using Xunit;

namespace Ralvivia.Tests
{
	public class TabDragDropTests
	{
		// A tab's content with no menus of its own.
		class Content : ITabContent
		{
			/// <summary>
			/// Every member returns null or does nothing, which is enough for the object to sit in
			/// a page's Tag.
			/// </summary>
			public TabContentProperties TabProperties { get { return null; } }
			public Control MainControl { get { return null; } }
			public MenuStrip Menu { get { return null; } }
			public ToolStrip ToolBar { get { return null; } }
			public StatusStrip StatusBar { get { return null; } }
			public void OnSelect() { }
			public void OnDeselect() { }
			public void OnClosing(CancelEventArgs args) { }
		}

		// Drops the tab page by the mouse on the header of the control's second tab.
		static void droppedOnTheSecondHeader(XtraTabControl tabs, XtraTabPage page)
		{
			Rectangle header = tabs.GetTabRect(1);
			// DragEventArgs takes screen coordinates, so the header centre, given in client
			// coordinates, is converted first.
			Point drop = tabs.PointToScreen(new Point(header.X + header.Width / 2, header.Y + header.Height / 2));
			DragEventArgs e = new DragEventArgs(new DataObject(page), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.None);
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, new object[] { e });
		}

		[Fact]
		public void TabDroppedOnAnotherTakesItsPlace()
		{
			using (MainWindowForm form = new MainWindowForm(new MainWindowFormStartOptions(), false))
			{
				form.Show();
				XtraTabControl tabs = (XtraTabControl)form.Controls.Find("pluginsTabControl", true)[0];
				XtraTabPage first = new XtraTabPage { Text = "first", Tag = new Content() };
				XtraTabPage second = new XtraTabPage { Text = "second", Tag = new Content() };
				tabs.TabPages.Add(first);
				tabs.TabPages.Add(second);
				// Lets the control lay out its headers before GetTabRect is read.
				Application.DoEvents();
				// The first tab dropped by the mouse on the second one's header.
				droppedOnTheSecondHeader(tabs, first);
				// Dropping first on second's header swaps them: second goes to index 0 and first
				// to index 1.
				Assert.Same(second, tabs.TabPages[0]);
				Assert.Same(first, tabs.TabPages[1]);
				Assert.Same(first, tabs.SelectedTabPage);
			}
		}

		[Fact]
		public void TabOfAnotherWindowDroppedOnATabChangesNothing()
		{
			using (MainWindowForm form = new MainWindowForm(new MainWindowFormStartOptions(), false))
			{
				form.Show();
				XtraTabControl tabs = (XtraTabControl)form.Controls.Find("pluginsTabControl", true)[0];
				XtraTabPage first = new XtraTabPage { Text = "first", Tag = new Content() };
				XtraTabPage second = new XtraTabPage { Text = "second", Tag = new Content() };
				tabs.TabPages.Add(first);
				tabs.TabPages.Add(second);
				Application.DoEvents();
				// A tab that this control does not hold, dropped on the second one's header.
				droppedOnTheSecondHeader(tabs, new XtraTabPage { Text = "other" });
				Assert.Equal(2, tabs.TabPages.Count);
				Assert.Same(first, tabs.TabPages[0]);
				Assert.Same(second, tabs.TabPages[1]);
			}
		}
	}
}
