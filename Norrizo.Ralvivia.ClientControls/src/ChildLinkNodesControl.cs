/*
 * A user control that lets the user tick, in a checked list box, which nodes from a selectable set
 * are linked, with an optional buffered text filter above the list. Init supplies the role node,
 * icon manager and label provider, and UpdateNodes does nothing until both of the last two are
 * set. UpdateNodes builds sorted, iconed items, highlights committed nodes and sets aside
 * committed nodes that are no longer selectable; performFilter then fills the visible list from
 * those items. User ticks go through control_ItemCheck into the pending inserted and deleted sets
 * and raise ValueChanged. Code that sets check marks itself unregisters that handler first, so
 * those changes are not recorded as edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls.Properties;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls
{
	public class ChildLinkNodesControl : UserControl, IChildLinkNodesControl, IPropertyGridControl, IColumnControl, IDisposable
	{
		private ImagesSuppliedCheckedListBox control;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem selectAllToolStripMenuItem;
		private ToolStripMenuItem unselectAllToolStripMenuItem;
		private BufferedTextBox textBoxFilter;
		private IContainer components = null;
		/// <summary>
		/// Pending changes against the committed state; addDisplayedNode and removeDisplayedNode
		/// cancel a node out of one set before adding it to the other.
		/// </summary>
		private IndexedCollection<Node> deletedNodes = new IndexedCollection<Node>();
		private IndexedCollection<Node> insertedNodes = new IndexedCollection<Node>();
		private IndexedCollection<Node> selectableNodes = new IndexedCollection<Node>();
		/// <summary>
		/// Ticked nodes among the selectable ones only; committed nodes outside the selectable set
		/// live in outOfFilterNodes instead.
		/// </summary>
		private IndexedCollection<Node> displayedValue = new IndexedCollection<Node>();
		private IndexedCollection<Node> outOfFilterNodes = new IndexedCollection<Node>();
		private HeapNode roleNode;
		private IGenericIconManager iconManager;
		private IWritableNodeBaptizer nodeBaptizer;
		private EventsManager eventsManager = new EventsManager();
		/// <summary>
		/// Items from the last UpdateNodes, sorted by label; while null, performFilter returns
		/// without touching the list.
		/// </summary>
		private IEnumerable<ImageSuppliedListBoxItem> unfilteredItems = null;
		public ChildLinkNodesControl(bool textFilteringEnabled)
		{
			InitializeComponent();
			// With the filter box hidden, the list moves to the top and takes the control's full
			// height.
			if (!textFilteringEnabled)
			{
				hideFilterTextBox();
			}
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ChildLinkNodesControl));
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.selectAllToolStripMenuItem = new ToolStripMenuItem();
			this.unselectAllToolStripMenuItem = new ToolStripMenuItem();
			this.textBoxFilter = new BufferedTextBox();
			this.control = new ImagesSuppliedCheckedListBox();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.selectAllToolStripMenuItem,
				this.unselectAllToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
			this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// unselectAllToolStripMenuItem
			// 
			this.unselectAllToolStripMenuItem.Name = "unselectAllToolStripMenuItem";
			resources.ApplyResources(this.unselectAllToolStripMenuItem, "unselectAllToolStripMenuItem");
			this.unselectAllToolStripMenuItem.Click += new EventHandler(this.unselectAllToolStripMenuItem_Click);
			// 
			// textBoxFilter
			// 
			resources.ApplyResources(this.textBoxFilter, "textBoxFilter");
			this.textBoxFilter.BufferDelay = 150;
			this.textBoxFilter.Name = "textBoxFilter";
			this.textBoxFilter.Tag = "";
			this.textBoxFilter.BufferedTextChanged += new EventHandler(this.textBoxFilter_TextChanged);
			// 
			// control
			// 
			resources.ApplyResources(this.control, "control");
			this.control.CheckOnClick = true;
			this.control.ContextMenuStrip = this.contextMenuStrip1;
			this.control.FormattingEnabled = true;
			this.control.Name = "control";
			// 
			// ChildLinkNodesControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.textBoxFilter);
			this.Controls.Add(this.control);
			this.Name = "ChildLinkNodesControl";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void Init(HeapNode roleNode, IGenericIconManager iconManager, IWritableNodeBaptizer nodeBaptizer)
		{
			this.roleNode = roleNode;
			this.iconManager = iconManager;
			this.nodeBaptizer = nodeBaptizer;
			// Registration goes through eventsManager so the same handler can be detached by name
			// around programmatic check changes.
			plugToEvents();
		}

		private void plugToEvents()
		{
			eventsManager.Register(control, "ItemCheck", new ItemCheckEventHandler(control_ItemCheck));
		}

		/// <summary>
		/// outOfFilterNodes is left as is because UpdateNodes rebuilds it.
		/// </summary>
		public void Reinit()
		{
			textBoxFilter.ClearBufferedMessage();
			unfilteredItems = null;
			deletedNodes.Clear();
			insertedNodes.Clear();
			// Replaced rather than cleared, since UpdateNodes may have stored the caller's own
			// collection here and clearing it would empty that collection.
			selectableNodes = new IndexedCollection<Node>();
			displayedValue.Clear();
			control.Items.Clear();
		}
		#region IChildLinkNodesControl Members

		public event EventHandler ValueChanged;
		public event EventHandler HeightChanged;

		private void control_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			try
			{
				ImageSuppliedListBoxItem item = (ImageSuppliedListBoxItem)control.Items[e.Index];
				Node node = (Node)item.Tag;
				// ItemCheck fires before the state changes, so NewValue gives the new state; any
				// state other than Checked counts as a removal.
				if (e.NewValue != CheckState.Checked)
				{
					removeDisplayedNode(node);
				}
				else
				{
					addDisplayedNode(node);
				}
				if (ValueChanged != null)
				{
					ValueChanged(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void control_Leave(object sender, EventArgs e)
		{
			try
			{
				OnLeave(e);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void control_Enter(object sender, EventArgs e)
		{
			try
			{
				OnEnter(e);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			control.Focus();
			// Each SetItemChecked passes through control_ItemCheck, so these changes are recorded
			// as user edits.
			for (int i = 0; i < control.Items.Count; i++)
			{
				control.SetItemChecked(i, true);
			}
		}

		private void unselectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			control.Focus();
			for (int i = 0; i < control.Items.Count; i++)
			{
				control.SetItemChecked(i, false);
			}
		}


		private void textBoxFilter_TextChanged(object sender, EventArgs e)
		{
			try
			{
				performFilter();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		public IndexedCollection<Node> DisplayedValue
		{
			get
			{
				// Returns a new collection: ticked nodes plus the hidden committed ones. For
				// example, with committed {A,B}, selectable {A,C} and A and C ticked, the result
				// is {A,C,B}.
				IndexedCollection<Node> result = new IndexedCollection<Node>(displayedValue);
				result.AddRange(outOfFilterNodes);
				return result;
			}
			set
			{
				if (object.Equals(value, displayedValue))
					return;
				if (value == null)
				{
					displayedValue.Clear();
				}
				else
				{
					displayedValue = new IndexedCollection<Node>(value);
					// Out-of-filter nodes are stripped because the getter adds them back, which
					// keeps them out of displayedValue.
					foreach (Node outOfFilterNode in outOfFilterNodes)
					{
						displayedValue.Remove(outOfFilterNode);
					}
				}
				// Detached so syncing the check marks does not change the pending sets or raise
				// ValueChanged.
				eventsManager.Unregister(control, "ItemCheck");
				for (int i = 0; i < control.Items.Count; i++)
				{
					ImageSuppliedListBoxItem item = (ImageSuppliedListBoxItem)control.Items[i];
					Node node = (Node)item.Tag;
					bool exists = displayedValue.Contains(node);
					control.SetItemChecked(i, exists);
				}
				eventsManager.Register(control, "ItemCheck", new ItemCheckEventHandler(control_ItemCheck));
			}
		}

		public IndexedCollection<Node> InsertedNodes
		{
			get
			{
				return this.insertedNodes;
			}
		}

		public IndexedCollection<Node> DeletedNodes
		{
			get
			{
				return this.deletedNodes;
			}
		}

		public void UpdateNodes(IndexedCollection<Node> selectableNodes, IndexedCollection<Node> committedNodes, BaseTransaction transaction)
		{
			if ((iconManager == null || nodeBaptizer == null))
			{
				return;
			}

			// Committed nodes that are no longer selectable are moved aside and dropped from
			// pending changes and from the ticked set, so they stay in the value without showing
			// in the list.
			outOfFilterNodes.Clear();
			foreach (Node node in committedNodes)
			{
				if (!selectableNodes.Contains(node))
				{
					outOfFilterNodes.Add(node);
					deletedNodes.Remove(node);
					insertedNodes.Remove(node);
					displayedValue.Remove(node);
				}
			}
			// With the same selectable set, the item list is not rebuilt.
			if (object.Equals(selectableNodes, this.selectableNodes))
			{
				return;
			}
			this.selectableNodes = selectableNodes;

			control.Items.Clear();
			ImageList imageList = new ImageList();
			SortedList<string, ImageSuppliedListBoxItem> sortedItems = new SortedList<string, ImageSuppliedListBoxItem>();
			eventsManager.Unregister(control, "ItemCheck");
			control.HighlightedItems.Clear();
			foreach (Node node in this.selectableNodes)
			{
				Icon icon = iconManager.GetIcon(node, transaction);
				int index = -1;
				if (icon == null)
				{
					index = -1;
				}
				else
				{
					// Images are keyed by the icon's hash code, so nodes sharing one icon share
					// one image slot.
					if (!imageList.Images.ContainsKey(icon.GetHashCode().ToString()))
					{
						imageList.Images.Add(icon.GetHashCode().ToString(), icon);
						index = imageList.Images.Count - 1;
					}
					else
					{
						index = imageList.Images.IndexOfKey(icon.GetHashCode().ToString());
					}
				}
				string name = nodeBaptizer.GetNodeLabel(roleNode, node, null, transaction);
				string key = name;
				// Duplicate labels get underscores appended to stay unique keys, so two "Foo"
				// nodes become "Foo" and "Foo_"; the SortedList then orders items by key.
				while (sortedItems.ContainsKey(key))
				{
					key += "_";
				}
				ImageSuppliedListBoxItem item = new ImageSuppliedListBoxItem(name, index, node);
				sortedItems.Add(key, item);
				if (committedNodes.Contains(node))
				{
					control.HighlightedItems.Add(item);
				}
				if (displayedValue.Contains(node))
				{
					if (index >= 0 && control.Items.Count > index)
					{
						control.SetItemChecked(index, true);
					}
				}
			}
			eventsManager.Register(control, "ItemCheck", new ItemCheckEventHandler(control_ItemCheck));

			foreach (ImageSuppliedListBoxItem item in sortedItems.Values)
			{
				control.Items.Add(item);
			}
			DisplayedValue = displayedValue;
			unfilteredItems = sortedItems.Values;
			// performFilter replaces the items just added with the ones matching the current
			// filter text and re-ticks the nodes in displayedValue.
			performFilter();
			refreshHeight();

			control.ImageList = imageList;
		}

		private void removeDisplayedNode(Node node)
		{
			if (insertedNodes.Remove(node))
			{
				//they must no be added to deleted nodes if they were never persisted
			}
			else
			{
				deletedNodes.Add(node);
			}
			displayedValue.Remove(node);
		}

		/// <summary>
		/// A node deleted earlier in this session and ticked again cancels the deletion instead of
		/// becoming an insertion.
		/// </summary>
		private void addDisplayedNode(Node node)
		{
			if (deletedNodes.Remove(node))
			{
			}
			else
			{
				insertedNodes.Add(node);
			}
			displayedValue.Add(node);
		}

		public Style Style
		{
			get
			{
				Style result = new Style();
				result.BackColor = control.BackColor;
				result.ForeColor = control.ForeColor;
				result.Font = control.Font;
				return result;
			}
			set
			{
				if (!object.Equals(value, Style))
				{
					control.Font = value.Font;
					// A positive Top means the filter box is showing, since hideFilterTextBox
					// moves the list to 0; the box takes the new font and the list is kept 2
					// pixels below it.
					if (control.Top > 0)
					{
						textBoxFilter.Font = value.Font;
						if (control.Top != textBoxFilter.Bottom + 2)
						{
							control.Location = new Point(0, textBoxFilter.Bottom + 2);
						}
					}
					control.ForeColor = value.ForeColor;
					// A null BackColor leaves the current background unchanged.
					if (value.BackColor.HasValue)
					{
						control.BackColor = value.BackColor.Value;
					}
					control.Invalidate();
					refreshHeight();
				}

			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			control.Focus();
		}

		public override bool Focused
		{
			get
			{
				return control.Focused;
			}
		}

		public string Filter
		{
			get
			{
				return textBoxFilter.BufferedText;
			}
		}

		private int computeLinesCount()
		{
			// Clamps the value count to 2..10, so 1 node gives 2 and 15 nodes give 10.
			if (DisplayedValue == null || DisplayedValue.Count < 2)
			{
				return 2;
			}
			if (DisplayedValue.Count > 10)
			{
				return 10;
			}

			return DisplayedValue.Count;
		}

		private void refreshHeight()
		{
			try
			{
				// The height is 12 plus the heights of at most the first 10 items, with a floor of
				// two lines: a 13-pixel font gives 2*(13+1)+12 = 40, and three 15-pixel items give
				// 12+45 = 57.
				int height = 12;
				if (control.Items.Count > 0)
				{
					for (int i = 0; i < control.Items.Count && i < 10; i++)
					{
						height += control.GetItemHeight(i);
					}
				}
				height = Math.Max(height, 2 * (control.Font.Height + 1) + 12);
				control.Height = height;
				// The user control is resized to the list's bottom, and HeightChanged is raised
				// only when that outer height changes.
				if (Height != control.Bottom)
				{
					Height = control.Bottom;
					control.Height = Height - control.Top;
					if (HeightChanged != null)
					{
						HeightChanged(this, EventArgs.Empty);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		public List<string> GetCheckedNodeLabels()
		{
			List<string> result = new List<string>();
			foreach (ImageSuppliedListBoxItem item in control.CheckedItems)
			{
				result.Add(item.Text);
			}
			return result;
		}

		private void hideFilterTextBox()
		{
			textBoxFilter.ClearBufferedMessage();
			textBoxFilter.Hide();
			control.Location = new Point(0, 0);
			control.Height = Height;
		}

		private void performFilter()
		{
			if (unfilteredItems == null)
			{
				return;
			}
			List<object> filteredItems = new List<object>();
			List<int> checkedIndices = new List<int>();
			// A null BufferedText means no filter, so every item is kept.
			if (textBoxFilter.BufferedText != null)
			{
				foreach (ImageSuppliedListBoxItem unfilteredItem in unfilteredItems)
				{
					if (textBoxFilter.MatchesFilter(unfilteredItem.Text))
					{
						if (displayedValue.Contains((Node)unfilteredItem.Tag))
						{
							// The position the item will have in the filtered list, used to
							// re-tick it after the list is rebuilt.
							checkedIndices.Add(filteredItems.Count);
						}
						filteredItems.Add(unfilteredItem);
					}
				}
			}
			else
			{
				foreach (ImageSuppliedListBoxItem unfilteredItem in unfilteredItems)
				{
					if (displayedValue.Contains((Node)unfilteredItem.Tag))
					{
						checkedIndices.Add(filteredItems.Count);
					}
					filteredItems.Add(unfilteredItem);
				}
			}
			control.Items.Clear();
			control.HighlightedItems.Clear();
			control.Items.AddRange(filteredItems.ToArray());
			// Re-ticking restores shown state only; it must not be recorded as an edit.
			eventsManager.Unregister(control, "ItemCheck");
			foreach (int index in checkedIndices)
			{
				control.SetItemChecked(index, true);
			}
			eventsManager.Register(control, "ItemCheck", new ItemCheckEventHandler(control_ItemCheck));
		}

		public bool AlwaysReadOnly
		{
			get
			{
				return false;
			}
		}

		public object GetValue()
		{
			return DisplayedValue;
		}

		public Control GetControl()
		{
			return this;
		}

		public Control GetControlForMessages()
		{
			return this;
		}

		/// <summary>
		/// The explicit interface members forward to the underlying Control members.
		/// </summary>
		int IChildLinkNodesControl.Height
		{
			get => Height;
		}

		bool IChildLinkNodesControl.Focus() => Focus();
		event EventHandler IChildLinkNodesControl.Enter
		{
			add { Enter += value; }
			remove { Enter -= value; }
		}
		event EventHandler IChildLinkNodesControl.Leave
		{
			add { Leave += value; }
			remove { Leave -= value; }
		}

		bool IChildLinkNodesControl.Enabled { set => Enabled = value; }

		#endregion
		#region IDisposable Members

		~ChildLinkNodesControl()
		{
			// Called with false, so only the base cleanup runs here.
			Dispose(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Clears the node sets and drops the icon manager and label provider references.
				deletedNodes.Clear();
				insertedNodes.Clear();
				selectableNodes = new IndexedCollection<Node>();
				displayedValue.Clear();
				outOfFilterNodes.Clear();
				iconManager = null;
				nodeBaptizer = null;
				eventsManager.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
