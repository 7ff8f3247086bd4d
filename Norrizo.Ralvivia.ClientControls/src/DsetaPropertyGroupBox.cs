/*
 * A collapsible property group box shown inside a DsetaPropertyGrid, whose rows are built and
 * filled by a ColumnContainer created for one vertex. Node access, clicks, scrolling and
 * visibility refreshes are passed up to the parent grid and its PropertyGridManager, while rows
 * are appended to ContentPanel whenever the container asks for a GUI container. Work on the node
 * set runs inside a BaseTransaction; the public Collapse and IsVisible open their own readable
 * transaction when none is supplied. Displayed values are loaded lazily, on the first expansion
 * only. A disabled check box sits next to the icon and becomes the tab page header when the grid
 * switches to tab mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;

using Norrizo.Ralvivia.ClientControls.ControlTools;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.ClientControls.Properties;
using Color = System.Drawing.Color;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Trigger = Norrizo.Ralvivia.WritableNodeSet.Trigger;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Description résumée de DsetaPropertyGroupBox.
	/// </summary>
	public class DsetaPropertyGroupBox : Norrizo.Ralvivia.ClientControls.ExtendedGroupBox, Norrizo.Ralvivia.RuleSetProcessor.IRalviviaGroupBox
	{
		#region Private variables

		/// <summary>
		/// The parent grid.
		/// </summary>
		private readonly DsetaPropertyGrid				parentGrid;

		/// <summary>
		/// Set on the first expansion so that ResetDisplayedValues runs once; later expansions keep
		/// the values already shown.
		/// </summary>
		private bool									hasBeenUncollapsed = false;
		/// <summary>
		/// The node displayer.
		/// </summary>
		private INodeDisplayer                          nodeDisplayer;

		/// <summary>
		/// Checked but disabled, so it only displays state; it is handed to createTabPage in tab
		/// mode and disposed with the box.
		/// </summary>
		private CheckBox checkBox = new CheckBox();

		private IStyleSelector nodeLabelStyleManager;

		private ColumnContainer					columnContainer;

		/// <summary>
		/// Last value given to IsVisible; the setter compares against this field, not against
		/// Control.Visible.
		/// </summary>
		private bool isVisible = false;

		#endregion

		public IViewDisplayer ViewDisplayer
		{
			get{ return parentGrid; }
		}
		public INodeDisplayer NodeDisplayer
		{
			get{ return nodeDisplayer; }
		}

		public IColumnContainer ColumnContainer
		{
			get{ return columnContainer; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal DsetaPropertyGroupBox(DsetaPropertyGrid parentGrid, ISubVertex vertexWrapper, MessageManager messageManager, IGenericIconManager iconManager, IWritableNodeBaptizer nodeBaptizer, NodeLabelStyleManager nodeLabelStyleManager, IKindBaptizer kindBaptizer, ColumnFactory columnFactory, INodeDisplayer nodeDisplayer, bool isFirstGroupBox)
		{
			// Double-buffering.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Applies the double-buffering flags right away instead of waiting for the next style
			// refresh.
			this.UpdateStyles();

			this.parentGrid						= parentGrid;
			this.nodeDisplayer					= nodeDisplayer;

			// Built before Clear and initCheckBox run; it takes this box as its owner, along with
			// the grid manager's foreground colour and font style.
			columnContainer						= new ColumnContainer(this, vertexWrapper, messageManager, iconManager, nodeBaptizer, nodeLabelStyleManager, kindBaptizer, columnFactory, parentGrid.PropertyGridManager.ForegroundColor, parentGrid.PropertyGridManager.FontStyle, nodeDisplayer, isFirstGroupBox);

			this.nodeLabelStyleManager			= nodeLabelStyleManager;
			
			// Starts from an empty ContentPanel; rows are added later through CreateGuiContainer.
			Clear();

			initCheckBox();
		}

		public override void EndInit(BaseTransaction transaction)
		{
			// A collapsed box that holds only a single button is expanded before base
			// initialisation finishes, which also triggers the first value reset below.
			if(IsCollapsed && columnContainer.IsASingleButtonGroupBox())
			{
				Collapse(false, transaction);
			}
			base.EndInit (transaction);
		}

		public override void Collapse(bool collapse, BaseTransaction transaction) 
		{
			// Without a caller transaction, a readable transaction on the connection's node set is
			// opened for the length of the call, and the method re-enters itself with it.
			if(transaction == null)
			{
				using(ReadableUsableTransaction t = new ReadableUsableTransaction(parentGrid.Connection.RuleSet.WritableNodeSet.NodeSet))
				{
					Collapse(collapse, t);
				}
			}
			else
			{
				// The base class collapses or expands first; the value reset and scroll below
				// apply only when expanding.
				base.Collapse (collapse, transaction);

				if(!collapse)
				{
					if(!hasBeenUncollapsed)
					{
						columnContainer.ResetDisplayedValues(transaction);

						hasBeenUncollapsed = true;
					}

					// Every expansion, not just the first, scrolls the grid so this box comes into
					// view.
					EnsureGroupBoxIsVisible();
				}
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return (base.ReadOnly);
			}
		}

		public override void SetReadOnly(bool value, BaseTransaction transaction)
		{
			// Acts only on an actual change, so the column container's node and control refresh is
			// not repeated for the same value.
			if(value != base.ReadOnly)
			{
				base.SetReadOnly (value, transaction);
				columnContainer.RefreshNodesAndControls(transaction);
			}
		}

		#region Background manager
		/// <summary>
		/// Back color
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
				// The content panel follows the box colour so rows do not show a different
				// background.
				ContentPanel.BackColor = value;
			}
		}		
		#endregion

		#region Scrolling

		public void ScrollGrid(Control control)
		{
			if(control != null)
			{
				// Converts the control's top and bottom edges to screen Y; a control 20 px high
				// whose top is at screen Y 100 passes 100 and 120 to the grid.
				int controlBottom	= control.PointToScreen(new System.Drawing.Point(0, control.Height)).Y;
				int controlTop		= control.PointToScreen(new System.Drawing.Point(0, 0)).Y;

				ScrollGrid(controlTop, controlBottom);
			}
		}

		public void ScrollGrid(int top, int bottom)
		{
			parentGrid.ScrollGrid(top, bottom);
		}

		#endregion Scrolling

		#region Interface IRalviviaGroupBox
		Form IRalviviaGroupBox.ParentForm
		{
			get{ return this.ParentForm; }
		}

		public Node CoreNode
		{
			get{ return parentGrid.PropertyGridManager.Node; }
		}

		public HeapNode RoleNode
		{
			get{ return parentGrid.PropertyGridManager.RoleNode; }
		}
    
		public void SetToolTip(MessageManager messageManager, string caption)
		{
			// When called from a non-UI thread the tool tip is not set at all; nothing is
			// marshalled to the UI thread.
			if (!InvokeRequired)
				SetIconToolTip(messageManager, caption);
		}

		public void ClickAndSend(Trigger trigger, Node triggedNode, string columnName)
		{
			parentGrid.PropertyGridManager.ClickAndSend(trigger, triggedNode, columnName);
		}

		public void EnsureGroupBoxIsVisible()
		{
			ScrollGrid(this);
		}

		public void ForbidScrolling()
		{
			// Sets the scroll flag that this box inherits; this method and AllowScrolling are the
			// only code here that changes it.
			isScrollable = false;
		}

		public void AllowScrolling()
		{
			isScrollable = true;
		}

		public void ChangeMedianLine(int value)
		{
			ContentPanel.MedianPosition = value;
		}

		public void TagColumnsAsEdited(List<Node> editedGroupBoxesNodes, BaseTransaction transaction)
		{
			parentGrid.PropertyGridManager.TagGroupBoxesColumnsAsEditable(editedGroupBoxesNodes, transaction);
		}

		public void RefreshGlobalVisibility(BaseTransaction transaction)
		{
			parentGrid.RefreshVisibility(transaction);
		}

		int IRalviviaGroupBox.Height
		{
			get{ return this.Height; }
			set{ this.Height = value; }
		}
		#endregion Interface IRalviviaGroupBox
        
		#region IMedianHeaderContent implementation
		public event EventHandler MedianPositionChangedEvent
		{
			add{ ContentPanel.MedianPositionChangedEvent += value; }
			remove{ ContentPanel.MedianPositionChangedEvent -= value; }
		}

		public int MedianPosition
		{
			get{ return ContentPanel.MedianPosition; }
		}

		public Control GetControl()
		{
			return this;
		}

		public object CreateGuiContainer()
		{
			// Each call appends a new empty row to ContentPanel and returns it to the caller.
			return AddLine();
		}

		public Rectangle GetWorkingArea()
		{
			return Screen.GetWorkingArea(this);
		}

		public void ForceToBeVisible(bool value)
		{
			// Only turning the flag on forces a header relayout; turning it off leaves the current
			// layout until the next refresh.
			if(value)
			{
				forceToBeVisible = true;
				refreshHeaderLayout();
			}
			else
			{
				forceToBeVisible = false;
			}
		}

		public bool IsInActiveTabPage
		{
			get 
			{
				// True only when the tab page sits in a TabControl and is its selected tab; the
				// parent is cast directly to TabControl.
				if(TabPage != null && TabPage.Parent != null)
				{
					return ((TabControl)TabPage.Parent).SelectedTab == TabPage;
				}

				return false;
			}
		}

		#endregion

		/// <summary>
		/// Adds a line.
		/// </summary>
		private GridPanelRow AddLine()
		{
			return ContentPanel.AddEmptyRow();
		}

		/// <summary>
		/// Clears this group box.
		/// </summary>
		public void Clear()
		{
			ContentPanel.Clear();
		}

		private void initCheckBox()
		{
			checkBox.CheckAlign		= ContentAlignment.MiddleCenter;
			// Keeps the box at 14×14 pixels whatever its default size would be.
			checkBox.MaximumSize	= new Size(14, 14);
			checkBox.Checked		= true;
			checkBox.Enabled		= false;

			refreshCheckBoxLocation();
		}

		public override void SetIconSize(int value)
		{
			base.SetIconSize (value);
			refreshCheckBoxLocation();
		}

		private void refreshCheckBoxLocation()
		{
			// The margin follows the icon size: a 16 px icon gives 16 / 2 + 5 = 13, placing the
			// box at (3, 13).
			int iconTopMargin = (iconSize / 2) + 5;

			CheckBox.Margin		= new Padding(3, iconTopMargin, 0, 0);
			CheckBox.Location	= new Point(3,   iconTopMargin);
		}

		public CheckBox CheckBox
		{
			get { return checkBox; }
		}

		public void ChangeDisplayingMode(GridDisplayingMode mode)
		{
			// GroupBox mode removes an existing tab page and TabControl mode creates one headed by
			// the check box; each does nothing if already in that state, and any other mode
			// throws.
			if(mode == GridDisplayingMode.GroupBox)
			{
				if(TabPage != null)
				{
					removeTabPage();
				}
			}
			else if(mode == GridDisplayingMode.TabControl)
			{
				if(TabPage == null)
				{
					createTabPage(checkBox);
				}
			}
			else
			{
				throw new NotImplementedException("Unexepcted displaying mode.");
			}
		}

		public bool IsVisible
		{
			get{ return isVisible; }
			set 
			{
				// Only a real change is applied; the control, the check box, the collapse state
				// and the height are updated together.
				if(isVisible != value)
				{
					Visible = value;
					isVisible = value;

					if(checkBox != null)
					{
						checkBox.Visible = value;
					}

					// The readable transaction is opened on the node set of the vertex's kind for
					// the duration of the update.
					using(ReadableUsableTransaction t = new ReadableUsableTransaction(columnContainer.Vertex.Kind.WritableNodeSet.NodeSet))
					{
						// base.Collapse is called directly, so this class's first-expansion reset
						// and scroll do not run here; the box returns to the container's default
						// collapse state.
						base.Collapse(columnContainer.CollapsedByDefault(t), t);
						
						if(value)
						{
							// Only a box being shown re-reads the current core node; hiding skips
							// this refresh.
							columnContainer.AfterCoreNodeChanged(t);
						}
					}

					RefreshHeight();
				}
			}
		}

		/// <summary>
		/// Overridden Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Fields are set to null after disposal, and the null check on checkBox in
				// IsVisible covers a call made after disposal.
				if(columnContainer != null)
				{
					columnContainer.Dispose();
					columnContainer = null;
				}

				if(checkBox != null)
				{
					checkBox.Dispose();
					checkBox = null;
				}
			}

			base.Dispose (disposing);
		}
	}
}
