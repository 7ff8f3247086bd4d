/*
 * Hosts a DevExpress banded grid on the left pane of a split container, with a property grid side
 * panel on the right pane for editing the node behind the focused row. The shared private
 * constructor builds the controls and registers the grid handlers through an EventsManager. The
 * public constructors then create the DataGridManager, which maps data table rows to DataGridRow
 * objects and cell controls and decides which rows are shown. Grid events (cell editors, styles,
 * row filtering, keys and mouse clicks) look up that manager for each cell, and edits go through
 * quick edit forms, click actions or the side panel. Changed nodes are sent asynchronously through
 * their input buffers, and sendCallback reports errors and removes the status strip items. OnLoad
 * shows the grid and defers best fit to the first paint, and Dispose saves the column layout and
 * releases every resource it holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Norrizo.Ralvivia.ClientControls.DataGrid;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;
using Norrizo.Ralvivia.ClientControls.DataGrid.EventArguments;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using ApplicationException = System.ApplicationException;
using DataGridRow=Norrizo.Ralvivia.ClientControls.DataGridRow;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Field = Norrizo.Ralvivia.WritableNodeSet.Field;
using Property = Norrizo.Ralvivia.Data.Property;
using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using FileField = Norrizo.Ralvivia.WritableNodeSet.FileField;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using StringField = Norrizo.Ralvivia.WritableNodeSet.StringField;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// This is the control ShowingLeft, or ShowingRight nodes.
	/// </summary>
	public class DsetaDataGrid : System.Windows.Forms.UserControl, IViewDisplayer
	{
		/// <summary>
		/// Registers the grid's handlers by event name, so a single handler such as
		/// FocusedRowChanged or the one-shot Paint handler can later be detached by name, and all
		/// of them are released together in Dispose.
		/// </summary>
		private EventsManager eventsManager;

		/// <summary>
		/// Selection colours read in advBandedGridView1_RowCellStyle: the focused row uses the
		/// system highlight, and the focused cell and the other selected rows use blends of white
		/// and the highlight built by DrawingTools.MergeColors with the arguments shown.
		/// </summary>
		private static Color bgColorFocusedRow = SystemColors.Highlight;
		private static Color bgColorFocusedCell = DrawingTools.MergeColors(Color.White, 3, SystemColors.Highlight, 2);
		private static Color bgColorSelectedRow = DrawingTools.MergeColors(Color.White, 3, SystemColors.Highlight, 1);

		/// <summary>
		/// Foreground counterparts of the three background colours above, blending black with
		/// HighlightText instead of white with Highlight.
		/// </summary>
		private static Color fgColorFocusedRow = SystemColors.HighlightText;
		private static Color fgColorFocusedCell = DrawingTools.MergeColors(Color.Black, 3, SystemColors.HighlightText, 2);
		private static Color fgColorSelectedRow = DrawingTools.MergeColors(Color.Black, 3, SystemColors.HighlightText, 1);

		/// <summary>
		/// Background given by RowCellStyle to cells that have no control or whose column group is
		/// hidden for the row.
		/// </summary>
		private static Color colorCellDisabled = Color.LightGray;

		#region PropertyGrid

		/// <summary>
		/// Every transaction opened from the rule set's node set in the key, click and menu
		/// handlers comes from this connection, and so does the text of ConnectionDetails used in
		/// logs.
		/// </summary>
		private IActiveConnection connection;
		/// <summary>
		/// The constructors hand their node displayer to DataGridManager only; this field is filled
		/// by SetNodeDisplayer, and while it stays null the Find entry of the context menu is
		/// hidden.
		/// </summary>
		private INodeDisplayer nodeDisplayer;
		/// <summary>
		/// Appended to ConnectionDetails; it is assigned at the end of the public constructors, so
		/// anything logged before that shows an empty version.
		/// </summary>
		private string clientVersion;
		private Form ownerForm;

		/// <summary>
		/// Holds the ChangesSent and cancel handlers of the current property grid; openEditionView
		/// creates it with each new grid, and closeEditionView disposes it before the grid itself.
		/// </summary>
		private EventsManager propertyGridEventsManager = null;
		/// <summary>
		/// Remembered by ChangeGridMode and applied to each property grid that openEditionView
		/// creates, so a mode chosen while no panel is open still takes effect later.
		/// </summary>
		private GridDisplayingMode propertyGridDisplayingMode = GridDisplayingMode.GroupBox;
		/// <summary>
		/// Builds the action and update menu items, decides whether a cell can be quick edited,
		/// shows the edition form, and supplies the status strip used while a bool value is sent.
		/// </summary>
		private ContextualUpdateMenuManager contextualMenuUpdateMenuManager;
		private IPropertyGridFiller propertyGridFiller;
		/// <summary>
		/// The side panel editor; it is null whenever no node is being edited, and the key, focus
		/// and menu handlers test it to choose between opening, reusing or closing the panel.
		/// </summary>
		private DsetaPropertyGrid propertyGrid = null;
		private ColumnFactory propertyGridColumnFactory;
		private FilterPanel filterPanel;
		private DataGridManager dataGridManager;
		/// <summary>
		/// Built on the view's appearance in the constructor (it is readonly); RowCellStyle asks it
		/// for a per-cell status colour by row and column name.
		/// </summary>
		internal readonly DataGridRowsStatusUpdater DataGridRowsStatusUpdater;
		private ExtendedToolTip toolTip;

		#endregion PropertyGrid

		#region ContextMenu

		/// <summary>
		/// Created lazily by switchBoolFieldValue and set back to null by hideStatusStripItems, so
		/// they are non-null only between the start of a bool send and its callback.
		/// </summary>
		private ToolStripSeparator statusSeparator;
		private ToolStripLabel statusLabel;
		/// <summary>
		/// Built on the shared tooltip in the constructor and disposed in Dispose.
		/// </summary>
		private MessageManager messageManager;

		#endregion ContextMenu

		/// <summary>
		/// Raised through onFocusedRowChanged, and only when the new focused handle is a valid data
		/// row.
		/// </summary>
		public delegate void FocusedRowChangedHandler(object sender, FocusedRowChangedArgs e);

		public event FocusedRowChangedHandler FocusedRowChanged;

		public delegate void EventInsertNewNodeChoosen(Node insertedNode);

		/// <summary>
		/// Icon cache for the row indicator, keyed by the node Guid string; it is used only for
		/// rows not bound to a tree view node, and it is emptied only in Dispose.
		/// </summary>
		private readonly ImageList imageListFirstColumn = new ImageList();
		/// <summary>
		/// Set once in the constructor as the larger of the font's control height and the icon size
		/// plus 4; CalcRowHeight raises any smaller row to it.
		/// </summary>
		private readonly int minRowHeight = 0;

		/// <summary>
		/// Shared read-only, unfocusable repository item handed out by CustomRowCellEdit to every
		/// cell that has no visible control.
		/// </summary>
		private RepositoryItem repositoryItemOfEmptyCell = new RepositoryItem();

		/// <summary>
		/// A single layout file per Windows user under the local application data folder, shared by
		/// all instances of this control; SaveLayout writes it and RestoreLayout reads it.
		/// </summary>
		private static string dataGridLayoutFile
		{
			get
			{
				return Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
					@"Norrizo\Dseta Framework Client\UsersDataGridLayout.xml");
			}
		}

		BackgroundBusyForm switchBoolValueBusyForm = null;

		/// <summary>
		/// The last file and folder picked in this control's dialogs, so the next dialog starts
		/// from them; they live as long as the control and are not persisted.
		/// </summary>
		string previouslyChosenFile = null;
		string previouslyChosenFolder = null;

		/// <summary>
		/// Keeps the body of Dispose from running a second time.
		/// </summary>
		private bool isDisposed = false;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The editor currently open in the view, as DevExpress reports it; it is null while no
		/// cell editor is open.
		/// </summary>
		public DevExpress.XtraEditors.BaseEdit ActiveEditor
		{
			get { return advBandedGridView.ActiveEditor; }
		}

		/// <summary>
		/// Text attached to logged errors and message boxes, combining the connection's text with
		/// the client version.
		/// </summary>
		public string ConnectionDetails
		{
			get { return connection.ToString() + " Client{Version = " + clientVersion + "}"; }
		}

		public Form OwnerForm
		{
			get { return ownerForm; }
		}

		public void ShowEditor()
		{
			advBandedGridView.ShowEditor();
		}

		internal FilterPanel FilterPanel
		{
			get { return filterPanel; }
		}

		public DataGridManager DataGridManager
		{
			get { return dataGridManager; }
		}

		public MessageManager MessageManager
		{
			get { return messageManager; }
		}

		#region Init

		/// <summary>
		/// Every public constructor chains to this one; it builds the controls and events but
		/// leaves dataGridManager unset, so the public constructors create the manager afterwards
		/// and only then set IconRowIndicatorVisible, whose setter reads the manager's
		/// DefaultIconSize.
		/// </summary>
		private DsetaDataGrid(
			IActiveConnection connection,
			SubVertex subVertex,
			DataGridColumnFactory dataGridColumnFactory,
			PropertyGridColumnFactory propertyGridColumnFactory,
			IPropertyGridFiller propertyGridFiller,
			ContextualUpdateMenuManager contextualMenuUpdateMenuManager,
			bool showAutoFilterRow,
			int iconSize, int fontSize, FontFamily fontFamily,
			Orientation splitterOrientation,
			Image backgroundImage,
			ImageLayout backgroundLayout,
			ExtendedToolTip toolTip,
			Form ownerForm,
			BaseTransaction transaction)
		{
			//inits default user control. Is always called by concrete constructors.
			InitializeComponent();

			// The GuiVertex constructor passes false here, while the SuperEdge constructor passes
			// the edge's own DataGridShowAutoFilterRow setting.
			advBandedGridView.OptionsView.ShowAutoFilterRow = showAutoFilterRow;
			this.menuItemShowPanel1.BackColor = Color.Transparent;
			this.menuItemShowPanel2.BackColor = Color.Transparent;
			this.menuItemClosePanel1.BackColor = Color.Transparent;
			this.menuItemClosePanel2.BackColor = Color.Transparent;
			// The show-panel button starts disabled; the focus-change handler and
			// refreshSplitterButtons enable it later once there is a row to show.
			this.menuItemShowPanel2.Enabled = false;

			this.eventsManager = new EventsManager();
			this.connection = connection;
			this.toolTip = toolTip;

			Dock = DockStyle.Fill;

			this.ownerForm = ownerForm;
			splitContainer.Panel1.BackColor = Color.White;

			// initSplitters collapses the side panel, so the grid starts alone and the panel
			// appears only when a node is opened.
			initSplitters(splitterOrientation, backgroundImage, backgroundLayout);

			messageManager = new MessageManager(this.toolTip);

			imageListDataGrid.ImageSize = new Size(iconSize, iconSize);
			imageListFirstColumn.ImageSize = new Size(iconSize, iconSize);
			imageListFirstColumn.ColorDepth = ColorDepth.Depth32Bit;
			// Example: with a 16 pixel icon and a font that needs 18 pixels, the row height is
			// Math.Max(18, 20) = 20; with a 24 pixel font height it is 24.
			minRowHeight = Math.Max(Style.GetControlHeightFromFont(FontManager.GetFont(fontFamily.Name, fontSize, FontStyle.Regular)), iconSize + 4);
			// The band and column header rows get the same minimum height as the data rows.
			advBandedGridView.BandPanelRowHeight = minRowHeight;
			advBandedGridView.ColumnPanelRowHeight = minRowHeight;

			// In-place editing is off, so cells change only through quickEditCell, the side panel,
			// or the click actions in advBandedGridView_MouseDown.
			advBandedGridView.OptionsBehavior.Editable = false;

            
			this.contextualMenuUpdateMenuManager = contextualMenuUpdateMenuManager;
            this.DataGridRowsStatusUpdater = new DataGridRowsStatusUpdater(advBandedGridView.Appearance);
            

			this.propertyGridFiller = propertyGridFiller;
			this.propertyGridColumnFactory = propertyGridColumnFactory;

			// The empty-cell item gets the read-only style and is registered with the grid
			// control, the same path other repository items take through RegisterRepositoryItem.
			repositoryItemOfEmptyCell.AllowFocused = false;
			repositoryItemOfEmptyCell.ReadOnly = true;
			DataGridTools.SetReadOnlyStyle(repositoryItemOfEmptyCell);
			this.RegisterRepositoryItem(repositoryItemOfEmptyCell);

			// Each panel button's ToolTipText is handed to the shared ExtendedToolTip so the four
			// buttons show it instead of the default tooltip.
			foreach (var item in new ToolStripMenuItem[] { menuItemClosePanel1, menuItemClosePanel2, menuItemShowPanel1, menuItemShowPanel2 })
			{
				this.toolTip.SetToolTip(item, item.ToolTipText);
			}

			// The filter panel is added before the grid handlers are registered, and initAllEvents
			// runs last so no handler is attached before the controls it touches exist.
			initFilterPanel(connection, fontSize, fontFamily, subVertex);
			initAllEvents();
		}

		/// <summary>
		/// Builds the grid for a GuiVertex with no auto filter row, passing allowDelete through to
		/// the DataGridManager that decides delete permission.
		/// </summary>
		public DsetaDataGrid(
			IActiveConnection
				connection,
			GuiVertex guiVertex,
			bool allowDelete,
			DataGridColumnFactory dataGridColumnFactory,
			PropertyGridColumnFactory
				propertyGridColumnFactory,
			IPropertyGridFiller
				propertyGridFiller,
			ContextualUpdateMenuManager contextualMenuUpdateMenuManager,
			INodeDisplayer nodeDisplayer,
			int iconSize, int fontSize, FontFamily fontFamily,
			Orientation splitterOrientation,
			Image backgroundImage,
			ImageLayout backgroundLayout,
			ExtendedToolTip
				toolTip,
			StatusStrip parentStatusStrip,
			string clientVersion,
			Form ownerForm,
			BaseTransaction transaction) : this(connection, guiVertex.SubVertex, dataGridColumnFactory, propertyGridColumnFactory, propertyGridFiller,
				contextualMenuUpdateMenuManager, false, iconSize, fontSize, fontFamily, splitterOrientation, backgroundImage, backgroundLayout,
				toolTip, ownerForm, transaction)
		{
			// The manager receives this grid and the remaining settings; it is created only after
			// the shared constructor has registered all grid handlers.
			dataGridManager = new DataGridManager(this,
				this.connection, parentStatusStrip,
				dataGridColumnFactory,
				nodeDisplayer, guiVertex, allowDelete, iconSize, fontSize, fontFamily, backgroundImage, backgroundLayout, clientVersion, ownerForm, transaction);
			this.IconRowIndicatorVisible = true;
			this.clientVersion = clientVersion;
		}

		/// <summary>
		/// Builds the grid for a SuperEdge: the columns follow the next vertex's SubVertex, the
		/// auto filter row follows the edge, and showAllChildren goes to the manager.
		/// </summary>
		public DsetaDataGrid(
			IActiveConnection connection,
			SuperEdge superEdge,
			bool showAllChildren,
			DataGridColumnFactory dataGridColumnFactory,
			PropertyGridColumnFactory propertyGridColumnFactory,
			IPropertyGridFiller propertyGridFiller,
			INodeDisplayer nodeDisplayer,
			ContextualUpdateMenuManager contextualMenuUpdateMenuManager,
			int iconSize, int fontSize, FontFamily fontFamily,
			Orientation splitterOrientation,
			Image backgroundImage,
			ImageLayout backgroundLayout,
			ExtendedToolTip toolTip,
			StatusStrip parentStatusStrip,
			string clientVersion,
			Form ownerForm,
			BaseTransaction transaction) : this(connection, superEdge.NextVertex.SubVertex, dataGridColumnFactory, propertyGridColumnFactory, propertyGridFiller,
				contextualMenuUpdateMenuManager, superEdge.DataGridShowAutoFilterRow, iconSize, fontSize, fontFamily, splitterOrientation, backgroundImage, backgroundLayout,
				toolTip, ownerForm, transaction)
		{
			dataGridManager = new DataGridManager(this,
				connection, parentStatusStrip,
				dataGridColumnFactory,
				nodeDisplayer, superEdge, iconSize, fontSize, fontFamily, backgroundImage, backgroundLayout, showAllChildren, clientVersion, ownerForm,
				transaction);
			this.IconRowIndicatorVisible = true;
			this.clientVersion = clientVersion;
		}

		/// <summary>
		/// Setting a displayer makes the Find entry available in the context menu for cells that
		/// hold a node.
		/// </summary>
		public void SetNodeDisplayer(INodeDisplayer nodeDisplayer)
		{
			this.nodeDisplayer = nodeDisplayer;
		}

		internal void SetDataSource(DataTable dataTable)
		{
			// Resetting the data source to null before assigning the new table clears any
			// grouping; grouping must be applied again afterwards if it is wanted.
			gridControl.DataSource = null; // pour ne pas bugguer le regroupement. Il faut réappliquer "GroupBy" si on veut!
			gridControl.DataSource = dataTable;
		}


		/// <summary>
		/// WinForms docks controls from the back of the z-order, so sending the filter panel and
		/// then menuStrip1 to the back places the menu strip at the very top, the filter panel
		/// below it, and the fill-docked grid in the rest.
		/// </summary>
		private void initFilterPanel(IActiveConnection connection, int fontSize, FontFamily fontFamily, SubVertex subVertex)
		{
			filterPanel = new FilterPanel(connection, fontFamily, fontSize, subVertex);
			filterPanel.Dock = DockStyle.Top;
			filterPanel.SendToBack();
			splitContainer.Panel1.Controls.Add(filterPanel);
			menuStrip1.SendToBack();
		}

		/// <summary>
		/// The grid handlers are registered by event name; in this file only FocusedRowChanged and
		/// Paint are ever unregistered individually, the rest stay until Dispose.
		/// </summary>
		private void initAllEvents()
		{
			eventsManager.Register(advBandedGridView, "CustomRowCellEdit", (DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler)advBandedGridView1_CustomRowCellEdit);
			eventsManager.Register(advBandedGridView, "CustomDrawColumnHeader", (DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler)advBandedGridView1_CustomDrawColumnHeader);
			eventsManager.Register(advBandedGridView, "KeyDown", (System.Windows.Forms.KeyEventHandler)advBandedGridView1_KeyDown);
			eventsManager.Register(advBandedGridView, "CustomRowFilter", (DevExpress.XtraGrid.Views.Base.RowFilterEventHandler)advBandedGridView1_CustomRowFilter);
			eventsManager.Register(advBandedGridView, "RowCellStyle", (DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler)advBandedGridView1_RowCellStyle);
			eventsManager.Register(advBandedGridView, "CalcRowHeight", (DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler)advBandedGridView1_CalcRowHeight);
			eventsManager.Register(advBandedGridView, "FocusedRowChanged", (DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler)advBandedGridView1_FocusedRowChanged);
			eventsManager.Register(advBandedGridView, "MouseDown", (System.Windows.Forms.MouseEventHandler)advBandedGridView_MouseDown);
			eventsManager.Register(gridControl, "MouseDoubleClick", (System.Windows.Forms.MouseEventHandler)gridControl1_DoubleClick);
			eventsManager.Register(advBandedGridView, "CustomDrawRowIndicator", (DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler)advBandedGridView1_CustomDrawRowIndicator);
		}

		#endregion Init

		/// <summary>
		/// Takes the same lock as Dispose and does nothing once the control reports IsDisposed;
		/// otherwise the manager rebuilds the rows from the node to tree node map under the given
		/// parent.
		/// </summary>
		public void RefreshDataGridRows(Dictionary<WritableNodeSet.Node, TreeNode> nodes, Node parentNode)
		{
			lock (this)
			{
				if (!IsDisposed)
				{
					dataGridManager.RefreshDataGridRows(nodes, parentNode);
				}
			}
		}

		#region Grid general events

		/// <summary>
		/// Picks the repository item (cell editor) for each cell from the DataGridManager's control
		/// for that data row and column.
		/// </summary>
		private void advBandedGridView1_CustomRowCellEdit(
			object sender,
			CustomRowCellEditEventArgs e)
		{
			// Hidden rows and the auto filter row get no custom editor; the grid keeps its default
			// one for them.
			if (advBandedGridView.IsRowVisible(e.RowHandle) == RowVisibleState.Hidden || !isValidDataNodeRow(e.RowHandle)) return;

			try
			{
				// The data source index, not the row handle, identifies the row in the manager,
				// because handles change with sorting, grouping and filtering while the data table
				// index does not.
				int dataTableIndex = advBandedGridView.GetDataSourceRowIndex(e.RowHandle);

				// The row is initialised before its control is looked up, so getDataGridControl
				// can find a control for this data table index.
				dataGridManager.InitRowIfNecessary(dataTableIndex);

				IDataGridControl control =
					getDataGridControl(e.RowHandle, (DsetaBandedGridColumn)e.Column);
				if (control != null && control.DataGridRowColumnGroup.IsVisible)
				{
					e.RepositoryItem = control.RepositoryItem;
				}
				else
				{
					// Cells with no control, or whose column group is hidden for this row, get the
					// shared read-only, unfocusable item so they cannot be edited.
					e.RepositoryItem = repositoryItemOfEmptyCell;
				}
			} catch(Exception ex)
			{
				// On failure the error is logged and the cell keeps whatever repository item the
				// grid had already given it.
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		/// <summary>
		/// Works out each cell's appearance in three steps: start from the cell control's
		/// repository appearance, apply a status colour with a readable foreground, then apply
		/// focus and selection colours when no status colour is set.
		/// </summary>
		private void advBandedGridView1_RowCellStyle(
			object sender,
			RowCellStyleEventArgs e)
		{
			try
			{
				if (e.Column == null) return;

				// A fresh AppearanceObject is filled and then assigned to e.Appearance, so the
				// control's shared repository appearance is copied and never modified for one
				// cell.
				AppearanceObject a = new AppearanceObject();
				Color? color = null;

				IDataGridControl dataGridControl = getDataGridControl(e.RowHandle, (DsetaBandedGridColumn)e.Column);

				if (dataGridControl != null && dataGridControl.DataGridRowColumnGroup.IsVisible)
				{
					a.Assign(dataGridControl.RepositoryItem.Appearance);
					DataGridRow row = GetDataGridRow(e.RowHandle);
					// Status colours are looked up by the column's Name; a null result means the
					// cell has no status and selection colours may apply.
					color = this.DataGridRowsStatusUpdater.GetCellStatusColor(row, e.Column.Name); //Status color

					if (color != null)
					{
						a.BackColor = color.Value;
						// A status colour counts as light when R+G+B exceeds 382, half of the 765
						// maximum. Example: (200,200,0) sums to 400 and is light. The foreground
						// is only replaced when it has the same lightness as the background, so it
						// stays readable.
						bool isColorLight = ((color.Value.R + color.Value.G + color.Value.B) > 382);
						bool isFGLight = ((a.ForeColor.R + a.ForeColor.G + a.ForeColor.B) > 382);
						if (isColorLight == isFGLight)
							a.ForeColor = isColorLight ? Color.Black : Color.White;
					}
				}
				else
				{
					a.BackColor = colorCellDisabled;
				}


				// Selection colours are applied only when no status colour was found, so a status
				// colour always wins over the focus and selection highlight.
				if (color == null && getIsSelected(e.RowHandle))
				{
					if (gridControl.ContainsFocus && advBandedGridView.FocusedRowHandle == e.RowHandle)
					{
						if (e.Column == advBandedGridView.FocusedColumn)
						{
							a.BackColor = bgColorFocusedCell;
							a.ForeColor = fgColorFocusedCell;
						}
						else
						{
							a.BackColor = bgColorFocusedRow;
							a.ForeColor = fgColorFocusedRow;
						}
					}
					else
					{
						a.BackColor = bgColorSelectedRow;
						a.ForeColor = fgColorSelectedRow;
					}
				}

				// Assigning the built object replaces the grid's own appearance for this cell in
				// one step.
				e.Appearance.Assign(a);		
			}
			catch (ApplicationException dummy) { Log.CodeDebug(dummy); }
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Header text styling follows the column's DefaultStyle and HeaderAlignment; Handled is
		/// not set, so the grid still paints the header with the adjusted appearance.
		/// </summary>
		private void advBandedGridView1_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
		{
			try
			{
				if (e.Column != null)
				{
					DsetaBandedGridColumn bandedGridColumn = (DsetaBandedGridColumn)e.Column;
					DataGridTools.SetStyle(bandedGridColumn.DataGridColumn.DefaultStyle, e.Appearance);
					e.Appearance.TextOptions.HAlignment = bandedGridColumn.DataGridColumn.HeaderAlignment;
				}
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		private void advBandedGridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			try
			{
				// The icon is drawn only when the icon indicator is switched on, for indicator
				// cells of real data rows; anything else keeps the grid's default indicator.
				if (!(rowIndicatorIconVisible && e.Info.IsRowIndicator && isValidDataNodeRow(e.RowHandle)))
					return;

				// Clearing the image index before the default paint keeps the grid from drawing
				// its own indicator glyph under the node icon.
				e.Info.ImageIndex = -1;
				e.Painter.DrawObject(e.Info);

				DataRow dataTableRow = advBandedGridView.GetDataRow(e.RowHandle);
				if (dataTableRow == null)
					return;

				DataGridRow dataGridRow = dataGridManager.GetDataGridRow(dataTableRow);
				if (dataGridRow == null)
					return;

				// A read transaction is needed because the icon may be fetched from the node set
				// when it is not cached yet.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
				{
					Image img = getFirstColumnIcon(dataGridRow.CoreNode, dataGridRow.TreeViewNode, transaction);
					if (img != null)
					{
						Rectangle r = e.Bounds;
						// Centres the icon in the indicator cell. Example: a 60 pixel wide cell
						// and a 16 pixel icon give x = 22. The x offset is relative to 0, not to
						// r.X.
						r = new Rectangle(((r.Width - img.Width) / 2), r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
						e.Graphics.DrawImage(img, r);
					}
				}
				// Handled is only set after the default paint and the icon; the early returns
				// leave painting to the grid.
				e.Handled = true;
			}
			catch (Exception ex) { Log.CodeError(Resources.DataGridInternalError, ex, ConnectionDetails); }
		}

		
		/// <summary>
		/// Returns the icon shown in a row's indicator cell, either from the bound tree view or
		/// from the per-node cache.
		/// </summary>
		private Image getFirstColumnIcon(Node node, TreeNode treeViewNode, BaseTransaction transaction)
		{
			// When the row is bound to a tree node, its tree view's image list is reused;
			// otherwise icons are cached here keyed by node Guid, so each node's icon is fetched
			// only once.
			if (treeViewNode != null && treeViewNode.TreeView != null)
			{
				// The image is fetched from the tree view's own ImageList by the tree node's
				// ImageKey, so the grid shows the same icon as the tree.
				return treeViewNode.TreeView.ImageList.Images[treeViewNode.ImageKey];
			}
			else
			{
				if (!imageListFirstColumn.Images.ContainsKey(node.Guid.ToString()))
				{
					Icon icon = dataGridManager.IconManager.GetIcon(node, transaction);
					imageListFirstColumn.Images.Add(node.Guid.ToString(), icon);
				}
				return imageListFirstColumn.Images[node.Guid.ToString()];
			}

		}

		/// <summary>
		/// Keyboard map: Delete removes the selected rows, the Apps key opens the context menu, F2
		/// and Enter, E or Space quick edit the cell, Control with Enter, E or Space or F4 opens
		/// the side panel, Escape closes it or clears focus, and Control+Shift+C copies the cell.
		/// </summary>
		private void advBandedGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				switch (e.KeyCode)
				{
					case Keys.Delete:
						deleteSelectedRow();
						break;
					case Keys.Apps:
						// The menu is built inside one read transaction, then positioned at the
						// focused cell's bottom-left corner.
						DataGridColumn column = GetFocusedDataGridColumn();
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
						{
							createContextualMenu(GetFocusedDataGridRow(), column, transaction);
						}

						// This is Not totally correct. This value should be saved when the MouseDown happens (Mouse and Apps keyboard key act differently)
						int rowhandle = advBandedGridView.FocusedRowHandle;

						Rectangle rowRect;

						if (isValidDataNodeRow(rowhandle))
						{
							// When no column is focused, the first column's cell of the focused
							// row gives the position.
							int columnIndex = advBandedGridView.FocusedColumn == null ? 0 : advBandedGridView.FocusedColumn.AbsoluteIndex;
							rowRect = ((AdvBandedGridViewInfo)advBandedGridView.GetViewInfo()).GetGridCellInfo(rowhandle, columnIndex).Bounds;
						}
						else
						{
							// With no valid focused row, the menu is placed at the bottom left of
							// the grid bounds.
							rowRect = gridControl.Parent.RectangleToScreen(gridControl.Bounds);  //Right Click in no-row space
						}

						// The menu opens at the left and bottom of the computed rectangle, passed
						// as coordinates relative to gridControl.
						contextMenuStripCancelChange.Show(this.gridControl,
							rowRect.Left, rowRect.Bottom);
						break;
					case Keys.F2:
						DataGridRow row3 = GetFocusedDataGridRow();
						if (row3 != null)
						{
							DataGridColumn column3 = GetFocusedDataGridColumn();
							quickEditCell(row3, column3);
						}
						break;
					// Enter, E and Space share one branch; nothing happens when no valid data row
					// is focused.
					case Keys.Return:
					case Keys.E:
					case Keys.Space:
						DataGridRow row1 = GetFocusedDataGridRow();
						if (row1 == null)
							return;
						// With Control held the row opens in the side panel; without it only the
						// focused cell is quick edited.
						if (e.Control)
						{
							using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
							{
								openEditionView(row1.CoreNode, row1.TreeViewNode, transaction);
							}
						}
						else
						{
							DataGridColumn column1 = GetFocusedDataGridColumn();
							quickEditCell(row1, column1);
						}
						break;
					case Keys.Escape:
						if (propertyGrid != null)
						{
							closeEditionView();
						}
						else
						{
							// With no side panel open, Escape clears the focus by setting the row
							// handle to -1.
							advBandedGridView.FocusedRowHandle = -1;
						}
						break;
					case Keys.F4:
						DataGridRow row2 = GetFocusedDataGridRow();
						if (row2 != null)
						{
							using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
							{
								openEditionView(row2.CoreNode, row2.TreeViewNode, transaction);
							}
						}
						break;
					// Only Control+Shift+C copies here; plain Control+C is left to the grid's own
					// handling.
					case Keys.C:
						if (e.Control && e.Shift)
						{
							copyFocusedCellContent();
						}
						break;
				}

			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		private void gridControl1_DoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				BandedGridHitInfo hitInfo = advBandedGridView.CalcHitInfo(e.X, e.Y);
				// Right double clicks are ignored here because the right button is handled by
				// MouseDown to open the context menu.
				if (e.Button != MouseButtons.Right && hitInfo.InRowCell)
				{
					DataGridRow row = GetHitDataGridRow(hitInfo);
					DataGridColumn column = GetHitDataGridColumn(hitInfo);
					// Only Control alone opens the side panel; any other modifier combination,
					// including Control+Shift, falls through to quick edit.
					if (ModifierKeys == Keys.Control)
					{
						if (row != null)
						{
							// The lock is re-entrant on the same thread, so openEditionView taking
							// lock(this) again inside does not block.
							lock (this)
							{
								using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
								{
									openEditionView(row.CoreNode, row.TreeViewNode, transaction);
								}
								// openEditionView always leaves propertyGrid set unless it throws,
								// so moving focus into it here is valid.
								propertyGrid.SelectNextControl(propertyGrid, true, true, true, true);
							}
						}
					}
					else
					{
						// quickEditCell returns at once when the click gave no data row or no
						// column.
						quickEditCell(row, column);
					}
				}
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Right clicks build and show the context menu; other clicks outside a row cell clear
		/// selection and focus; clicks in a cell run the action tied to that cell's control.
		/// </summary>
		private void advBandedGridView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				BandedGridHitInfo hitInfo = advBandedGridView.CalcHitInfo(e.X, e.Y);
				if (e.Button == MouseButtons.Right)
				{
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
					{
						DataGridRow hitRow = GetHitDataGridRow(hitInfo);
						DataGridColumn hitColumn = GetHitDataGridColumn(hitInfo);
						// A menu opens for a data row hit on a cell or on the row indicator; right
						// clicks on a band header or the empty area below the rows also get one,
						// built for the current selection.
						if (hitRow != null && (hitColumn != null || hitInfo.HitTest == BandedGridHitTest.RowIndicator))
						{
							// Right-clicking an unselected row selects it, clearing the previous
							// selection unless Control or Shift is held; right-clicking a selected
							// row keeps a multi-row selection.
							if (!advBandedGridView.IsRowSelected(hitInfo.RowHandle))
							{
								if (ModifierKeys != Keys.Control && ModifierKeys != Keys.Shift)
								{
									foreach (int currentlySelectedRow in advBandedGridView.GetSelectedRows())
										advBandedGridView.UnselectRow(currentlySelectedRow);
								}

								advBandedGridView.SelectRow(hitInfo.RowHandle);
							}


							createContextualMenu(hitRow, hitColumn, transaction);
							contextMenuStripCancelChange.Show(gridControl, e.X, e.Y);
						}
						else if (hitInfo.HitTest == BandedGridHitTest.Band || hitInfo.HitTest == BandedGridHitTest.EmptyRow)
						{
							createContextualMenu(hitRow, hitColumn, transaction);
							contextMenuStripCancelChange.Show(gridControl, e.X, e.Y);
						}


					}
				}
				else if (!hitInfo.InRowCell)
				{
					// Any non-right click outside a row cell, such as on a header or empty space,
					// unselects every row and sets the focused handle to -1.
					foreach (int rowToDeselect in advBandedGridView.GetSelectedRows())
						advBandedGridView.UnselectRow(rowToDeselect);

					advBandedGridView.FocusedRowHandle = -1;
				}
				else
				{
					// The cast relies on the hit column being a DsetaBandedGridColumn, the type
					// createGraphicBandedGridColumn adds to the bands.
					DsetaBandedGridColumn dataGridColumn = (DsetaBandedGridColumn)hitInfo.Column;
					int rowIndex = hitInfo.RowHandle;
					IDataGridControl control = getDataGridControl(rowIndex, dataGridColumn);

					// Cell actions run only on a plain click; with Control or Shift held the
					// grid's own selection handling is left alone.
					if (control != null && ModifierKeys == Keys.None)
					{

						ConfigColumn currentNodeConfigColumn;
						Node cellNode;

						// The column configuration and the cell node are read in one transaction
						// and used after it is disposed.
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(dataGridManager.WritableNodeSet.NodeSet))
						{
							currentNodeConfigColumn = dataGridColumn.DataGridColumn.GetConfigColumn(transaction);
							// The cell's node is found through the column group's SubVertex
							// starting from the row's buffered core node, so a column of another
							// group resolves to the related node; it can be null.
							cellNode = dataGridColumn.DataGridColumn.DataGridColumnGroup.SubVertex.GetNode(GetHitDataGridRow(hitInfo).CoreNode.GetBufferedNode(), false, transaction);
						}

						// Button triggers, bool toggles, file and folder choosers all run only
						// when the column's configuration allows updates.
						if (control is DataGridButtonTriggerControl)
						{

							if (currentNodeConfigColumn.AllowUpdate)
							{
								((DataGridButtonTriggerControl)control).Click();
							}
						}
						else if (control is DataGridBoolControl)
						{
							if (currentNodeConfigColumn.AllowUpdate)
							{
								// The column's KindFeature is converted to the writable node set's
								// Field before the toggle, because node values are read and
								// written by Field.
								Field boolField = (Field)dataGridManager.WritableNodeSet.Convert((Property)currentNodeConfigColumn.KindFeature);
								switchBoolFieldValue(dataGridColumn.DataGridColumn, GetHitDataGridRow(hitInfo), boolField, cellNode);
							}
						}
						else if (control is DataGridImageControl)
						{
							// A single click shows a preview; a double click on a cell that has a
							// node opens the editor and writes the chosen bytes back.
							if (e.Clicks > 1 && cellNode != null)
							{
								// ShowEditor returns the chosen bytes, or null when nothing was
								// chosen, in which case the node is left unchanged.
								byte[] data = DataGridImageControl.ShowEditor(this);
								if (data != null)
								{
									FileField field = (FileField)cellNode.WritableNodeSet.Convert((Property)currentNodeConfigColumn.KindFeature);
									cellNode[field] = data;
									// Changes reach the server only for buffered nodes; SendAsync
									// reports back through sendCallback.
									if (cellNode.UseBuffer) cellNode.InputBuffer.SendAsync(this.DataGridManager.RoleNode, sendCallback);
								}
							}
							else
							{
								((DataGridImageControl)control).ShowPreview(this);
							}
						}
						else if (control is DataGridIconControl)
						{
							// The icon cell follows the same rule as the image cell: double click
							// on a cell with a node edits, single click previews.
							if (e.Clicks > 1 && cellNode != null)
							{
								byte[] data = DataGridIconControl.ShowEditor(this);
								if (data != null)
								{
									FileField field = (FileField)cellNode.WritableNodeSet.Convert((Property)currentNodeConfigColumn.KindFeature);
									cellNode[field] = data;
									if (cellNode.UseBuffer) cellNode.InputBuffer.SendAsync(this.DataGridManager.RoleNode, sendCallback);
								}
							}
							else
							{
								((DataGridIconControl)control).ShowPreview(this);
							}
						}
						else if (control is DataGridHyperlinkControl)
						{
							((DataGridHyperlinkControl)control).FollowTheLink();
						}
						else if (control is DataGridTextBoxControl)
						{
							// Only the file and folder browser features act on click; other text
							// box features do nothing here, and hyperlinks above are followed
							// without checking AllowUpdate.
							switch (((DataGridTextBoxControl)control).AdditionalFeature)
							{
								case TextBoxAdditionalFeature.FileBrowserButton:
									if (currentNodeConfigColumn.AllowUpdate)
									{
										StringField stringField = (StringField)dataGridManager.WritableNodeSet.Convert((Property)currentNodeConfigColumn.KindFeature);
										openFileChooser(stringField, cellNode);
									}
									break;
								case TextBoxAdditionalFeature.FolderBrowserButton:
									if (currentNodeConfigColumn.AllowUpdate)
									{
										StringField stringField = (StringField)dataGridManager.WritableNodeSet.Convert((Property)currentNodeConfigColumn.KindFeature);
										openFolderChooser(stringField, cellNode);
									}
									break;
							}
						}
					}
				}
			}
			catch (ApplicationErrorException ex){ MessageForm.Show(this.FindForm(), Resources.CannotApplyTheseChangesTitle, ex, ConnectionDetails); }
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		#endregion Grid general events

		#region View fulfil

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Bringing the grid to the front makes WinForms dock it last, so the fill-docked grid
			// takes the space left by the menu strip and filter panel.
			showDataGrid();

			// Best fit is deferred to the first paint, because column widths can only be measured
			// once rows are shown.
			eventsManager.Register(this.gridControl, "Paint", (PaintEventHandler)gridControl_Paint);
		}

		/// <summary>
		/// Runs once, on the first paint after OnLoad, then removes itself by event name.
		/// </summary>
		private void gridControl_Paint(object sender, PaintEventArgs e)
		{
			//Don't do it before the self.Onload is called, and rows displayed!
			BestFitColumns();

			// One live fixed:
			eventsManager.Unregister(gridControl, "Paint");
		}

		#endregion View fulfil

		#region Grid content events

		private void advBandedGridView1_CalcRowHeight(object sender, RowHeightEventArgs e)
		{
			try
			{
				// Rows are never drawn smaller than minRowHeight, which fits both the font and the
				// icon plus 4 pixels.
				if (e.RowHeight < minRowHeight) e.RowHeight = minRowHeight;
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Hides rows that the DataGridManager rejects; rows that are not valid data rows, such as
		/// the auto filter row, are left to the grid's default filtering.
		/// </summary>
		private void advBandedGridView1_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
			try
			{
				// The event gives a list source index, which is turned into a row handle so the
				// filter row check and GetDataRow can use it.
				int rowHandle = advBandedGridView.GetRowHandle(e.ListSourceRow);

				if (!isValidDataNodeRow(rowHandle)) return;

				DataRow dataTableRow = advBandedGridView.GetDataRow(rowHandle);

				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(dataGridManager.WritableNodeSet.NodeSet))
				{
					if (!dataGridManager.ShouldDisplayRow(dataTableRow, transaction))
					{
						// Handled must be set with Visible false, or the grid ignores the hidden
						// state.
						e.Handled = true;
						e.Visible = false;
					}
				}
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		private void advBandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			try
			{
				if (propertyGrid != null)
				{
					DataGridRow focusedRow = GetFocusedDataGridRow();
					// The side panel follows the focused row only when exactly one row is
					// selected, so multi-selection does not keep replacing the edited node.
					if (focusedRow != null && advBandedGridView.SelectedRowsCount == 1)
					{
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
						{
							openEditionView(focusedRow.CoreNode, focusedRow.TreeViewNode, transaction);
						}
					}
				}
				// The public event is raised after the side panel has switched to the new row.
				onFocusedRowChanged(e);
				refreshSplitterButtons();
				// The show-panel button is enabled only when the panel is collapsed and a real row
				// (handle >= 0) is focused.
				this.menuItemShowPanel2.Enabled = this.splitContainer.Panel2Collapsed && (e.FocusedRowHandle >= 0);
			}
			catch (Exception ex)
			{
				Log.CodeError("Error when focused row changed in dataGrid", ex, ConnectionDetails);
			}
		}


		#region Switch Bool Field Value

		/// <summary>
		/// Shows a status message naming the column, then writes the toggled value and sends it;
		/// sendCallback removes the message when the send ends.
		/// </summary>
		void switchBoolFieldValue(DataGridColumn hitDataGridColumn, DataGridRow hitDataGridRow, Field boolField, Node node)
		{
			try
			{
				if (contextualMenuUpdateMenuManager.StatusStrip != null)
				{
					// The status items are created lazily and disposed again in
					// hideStatusStripItems, so they exist only while a send is in progress.
					if (statusLabel == null)
					{
						statusSeparator = new ToolStripSeparator();
						statusLabel = new ToolStripLabel();
						contextualMenuUpdateMenuManager.StatusStrip.Items.Add(statusSeparator);
						contextualMenuUpdateMenuManager.StatusStrip.Items.Add(statusLabel);
					}
					statusSeparator.Visible = true;
					statusLabel.Visible = true;
					statusLabel.Image = Properties.Resources.gear_16;
					// The status text names the column's caption so the user sees which bool is
					// being applied.
					statusLabel.Text = Resources.ApplyingChangesMessage + " (bool " + hitDataGridColumn.Caption + ")";

					// Invalidate and Update force the message to paint at once, before the send
					// starts.
					contextualMenuUpdateMenuManager.StatusStrip.Invalidate();
					contextualMenuUpdateMenuManager.StatusStrip.Update();
				}


				// The field and node are packed together and handed to sendBoolFieldAsync.
				FieldAndNodeStruct cellIdentification = new FieldAndNodeStruct();
				cellIdentification.Field = boolField;
				cellIdentification.Node = node;
				sendBoolFieldAsync(cellIdentification);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Pairs the bool field with the node it belongs to for sendBoolFieldAsync.
		/// </summary>
		private struct FieldAndNodeStruct
		{
			public Field Field;
			public Node Node;
		}

		/// <summary>
		/// The toggle itself runs synchronously on the calling thread; only the send through the
		/// node's input buffer is asynchronous.
		/// </summary>
		private void sendBoolFieldAsync(FieldAndNodeStruct cellIdentification)
		{
			Field field = cellIdentification.Field;
			Node node = cellIdentification.Node;
			// A nullable bool cycles true -> null -> false -> true; a plain bool just flips.
			if (field is NullableBoolField)
			{
				bool? b = (bool?)node[field];
				if (b.HasValue && b.Value)
				{
					node[field] = null;
				}
				else if (!b.HasValue)
				{
					node[field] = false;
				}
				else
				{
					node[field] = true;
				}
			}
			else
			{
				// A plain bool field is cast and flipped; for example true is written back as
				// false.
				node[field] = !(bool)node[field];
			}
			// The send is asynchronous; sendCallback reports errors and removes the status items.
			node.InputBuffer.SendAsync(dataGridManager.RoleNode, sendCallback);
		}

		#endregion Switch Bool Field Value

		#region quickEdit

		/// <summary>
		/// Opens the quick edit form over one cell, after checking in a read transaction that the
		/// column has a configuration, is not a bool, resolves to a node, and can be handled by the
		/// update menu manager.
		/// </summary>
		private void quickEditCell(DataGridRow cellRow, DataGridColumn cellColumn)
		{
			if (cellRow == null || cellColumn == null) return;

			List<Node> selectedNodes = new List<Node>();
			bool updatableCell = false;
			ConfigColumn columnConfiguration;

			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(dataGridManager.WritableNodeSet.NodeSet))
			{

				// A column with no configuration for this transaction cannot be edited, so nothing
				// is shown.
				columnConfiguration = cellColumn.GetConfigColumn(transaction);
				if (columnConfiguration == null) return;

				// Bool columns are toggled by a click in MouseDown, never through the quick edit
				// form.
				if (columnConfiguration.KindFeature != null && columnConfiguration.KindFeature is Data.BoolField) return;

				// The edited node is the one the column's group resolves from the row's core node,
				// which may differ from the row's own node.
				Node node = cellColumn.DataGridColumnGroup.SubVertex.GetNode(cellRow.CoreNode, false, transaction);
				if (node == null) return;

				selectedNodes.Add(node);
				// The decision takes the node as a one-element list, the same shape
				// ShowEditionForm receives below.
				updatableCell = contextualMenuUpdateMenuManager.CanHandleColumn(columnConfiguration, selectedNodes, transaction);
			}

			if (updatableCell)
			{
				// The form is placed from the row's current handle; it is not shown when that
				// handle is not a valid data row.
				int rowHandle = cellRow.GetRowHandle();
				if (!isValidDataNodeRow(rowHandle)) return;
				int columnIndex = advBandedGridView.Columns[cellColumn.Name].AbsoluteIndex;
				AdvBandedGridViewInfo viewInfo = this.advBandedGridView.GetViewInfo() as AdvBandedGridViewInfo;
				if (viewInfo == null)
					return;
				GridCellInfo cell = viewInfo.GetGridCellInfo(rowHandle, columnIndex);
				// The cell bounds are turned into screen coordinates because the edition form is
				// placed on the screen, not inside the grid.
				Rectangle screenPosition = gridControl.RectangleToScreen(cell.Bounds);
				// Moves the edit form slightly left and adjusts it vertically by 15% of the cell
				// height minus 6.4 pixels. Example: a 20 pixel cell gives an offset of (-3, -3).
				screenPosition.Offset(-3, (int)((screenPosition.Height * 0.15) - 6.4));
				// The form copies the cell editor's colours and font so it looks like the cell it
				// covers.
				Style cellStyle = new Style();
				cellStyle.BackColor = cell.Editor.Appearance.BackColor;
				cellStyle.ForeColor = cell.Editor.Appearance.ForeColor;
				cellStyle.Font = cell.Editor.Appearance.Font;

				// The form may be 38 pixels wider than the column to leave room for its own
				// borders and buttons.
				int cellMaxWidth = advBandedGridView.Columns[cellColumn.Name].Width + 38;

				try
				{
					// Failures while showing or applying the form are shown to the user with the
					// node set and displayer rather than only logged.
					contextualMenuUpdateMenuManager.ShowEditionForm(
					screenPosition.X, screenPosition.Y, columnConfiguration, selectedNodes, false,
					cellMaxWidth,
					cellStyle);
				}
				catch (Exception ex)
				{
					MessageForm.Show(this.FindForm(), Resources.CannotApplyTheseChangesTitle, ex, dataGridManager.WritableNodeSet.NodeSet, dataGridManager.NodeDisplayer);
				}
			}
		} 

		#endregion quickEdit

		#region Open File Chooser

		/// <summary>
		/// Lets the user pick a file and stores its path in the string field; the starting folder
		/// comes from the field's current value unless a file was chosen earlier in this control.
		/// </summary>
		private void openFileChooser(StringField stringField, Node node)
		{
			try
			{
				using (OpenFileDialog openFileDialog = new OpenFileDialog())
				{
					openFileDialog.Title = Resources.BrowseForFile;

					// Initial directory
					string filePath = node[stringField];
					string initialDirectory;
					try
					{
						initialDirectory = Path.GetDirectoryName(filePath);
					}
					catch (ArgumentException)
					{
						// An invalid path makes GetDirectoryName throw ArgumentException; the
						// fallback is only used when it names an existing directory.
						initialDirectory = Environment.SpecialFolder.MyComputer.ToString();
					}
					if (!string.IsNullOrEmpty(filePath) && Directory.Exists(initialDirectory))
					{
						openFileDialog.InitialDirectory = initialDirectory;
					}


					// The last chosen file wins over the directory taken from the cell's value.
					if (!string.IsNullOrEmpty(previouslyChosenFile) && File.Exists(previouslyChosenFile))
					{
						openFileDialog.FileName = previouslyChosenFile;
					}

					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(dataGridManager.WritableNodeSet.NodeSet))
					{
						// The title from resources is replaced by the field's code.
						openFileDialog.Title = ((Property)stringField.Field_).GetCode(transaction);
					}

					// The dialog is owned by ParentForm so it stays modal over the form hosting
					// this control.
					DialogResult result = openFileDialog.ShowDialog(ParentForm);

					if (result == DialogResult.OK)
					{
						// Cancelling leaves both the remembered file and the node unchanged.
						previouslyChosenFile = openFileDialog.FileName;

						node[stringField] = openFileDialog.FileName;  //tell server to store filename (not the data)

						// For a node that does not use a buffer the value is assigned directly and
						// no send is made here.
						if (node.UseBuffer) node.InputBuffer.SendAsync(dataGridManager.RoleNode, sendCallback);
					}
				}
			}
			catch (Exception ex) { Log.CodeError(ex); }
		}

		#endregion Open File Chooser

		#region Open Folder Chooser

		/// <summary>
		/// Lets the user pick a folder and stores its path in the string field, starting from the
		/// last chosen folder or else from the field's value.
		/// </summary>
		private void openFolderChooser(StringField stringField, Node node)
		{
			try
			{
				using (FolderBrowserDialog fbd = new FolderBrowserDialog())
				{
					string value = node[stringField];

					// The last chosen folder takes priority over the cell's current value.
					if (!string.IsNullOrEmpty(previouslyChosenFolder))
					{
						fbd.SelectedPath = previouslyChosenFolder;
					}
					else if (!string.IsNullOrEmpty(value))
					{
						try
						{
							fbd.SelectedPath = value;
						}
						catch (ArgumentException)
						{
							fbd.SelectedPath = Environment.SpecialFolder.MyComputer.ToString();
						}
					}

					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(dataGridManager.WritableNodeSet.NodeSet))
					{
						// The dialog shows the property's description, or its code when the
						// description is empty.
						fbd.Description = ((Property)stringField.Field_).GetDescription(transaction);
						if (string.IsNullOrEmpty(fbd.Description))
						{
							fbd.Description = ((Property)stringField.Field_).GetCode(transaction);
						}
					}
					DialogResult result = fbd.ShowDialog(FindForm());

					if (result == DialogResult.OK)
					{
						// Only a confirmed choice is remembered and written to the node.
						previouslyChosenFolder = fbd.SelectedPath;
						node[stringField] = fbd.SelectedPath;
						if (node.UseBuffer) node.InputBuffer.SendAsync(dataGridManager.RoleNode, sendCallback);
					}
				}
			}
			catch (Exception ex) { Log.CodeError(ex); }
		}

		#endregion Open Folder Chooser

		/// <summary>
		/// Handles the end of every asynchronous send started in this control; application errors
		/// get the cannot-execute title and any other error the internal error title.
		/// </summary>
		private void sendCallback(object sender, AsyncActionsArgs args)
		{
			try
			{
				if (args.Error != null)
				{
					if (args.Error is ApplicationErrorException)
					{
						MessageForm.Show(FindForm(), Resources.CannotExecuteAction, args.Error);
					}
					else
					{
						MessageForm
							.Show(FindForm(), Resources.InternalErrorTitle, args.Error);
					}
				}
			}
			finally
			{
				// The status items are removed whether or not the send failed.
				hideStatusStripItems();
			}
		}

		#endregion Grid content events

		#region Interaction with GridView

		private void hideStatusStripItems()
		{
			// Send callbacks can arrive on a worker thread, so the status strip is only changed on
			// its own UI thread.
			if (contextualMenuUpdateMenuManager.StatusStrip.InvokeRequired)
			{
				// BeginInvoke queues the call on the status strip's thread and returns
				// immediately, so the callback does not wait for the UI.
				contextualMenuUpdateMenuManager.StatusStrip.BeginInvoke((MethodInvoker)hideStatusStripItems);
			}
			else
			{
				// Thread safe from here.
				if (statusSeparator != null)
				{
					statusSeparator.Dispose();
					statusSeparator = null;
				}
				if (statusLabel != null)
				{
					statusLabel.Dispose();
					statusLabel = null;
				}
				// Refresh repaints the strip at once without the removed items.
				contextualMenuUpdateMenuManager.StatusStrip.Refresh();
			}
		}

		/// <summary>
		/// Wraps the grid's arguments with this control and view before raising FocusedRowChanged;
		/// nothing is raised when the new handle is not a data row.
		/// </summary>
		private void onFocusedRowChanged(FocusedRowChangedEventArgs e)
		{
			if (!isValidDataNodeRow(e.FocusedRowHandle))
				return;

			FocusedRowChangedArgs args = new FocusedRowChangedArgs(this, advBandedGridView, e);
			if (FocusedRowChanged != null)
			{
				FocusedRowChanged(this, args);
			}
		}

		private void cancelFocusedRowChanged(FocusedRowChangedEventArgs e)
		{
			// The handler is removed while the previous row is focused again, so restoring it does
			// not raise another focus change.
			eventsManager.Unregister(advBandedGridView, "FocusedRowChanged");
			advBandedGridView.FocusedRowHandle = e.PrevFocusedRowHandle;
			eventsManager.Register(advBandedGridView, "FocusedRowChanged", (DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler)this.advBandedGridView1_FocusedRowChanged);
		}

		private void deleteSelectedRow()
		{
			// The Delete key reaches this handler even in a read-only view, so deletion permission
			// is checked here.
			if (!dataGridManager.AllowDelete)
			{
				// Gestion du read only (ex: noeud de service manquante...). Pb: la touche DEL est prise en compte malgré le XtraBandedGridViewreadonly...
				return;
			}

			int[] rows = advBandedGridView.GetSelectedRows();
			if (rows == null)
			{
				return;
			}
			
			// The DataRows are collected first, because row handles shift as rows are removed
			// while DataRow references stay valid.
			List<DataRow> rowsToRemove = new List<DataRow>();
			foreach (int row in rows)
			{
				// The new item row and the auto filter row hold no data and are skipped.
				if (advBandedGridView.IsNewItemRow(row) || advBandedGridView.IsFilterRow(row))
				{
					continue;
				}
				DataRow dataRow = advBandedGridView.GetDataRow(row);
				rowsToRemove.Add(dataRow);
			}


			DeleteRows(rowsToRemove);
		}

		/// <summary>
		/// Returns the manager's result, true only when something was deleted.
		/// </summary>
		private bool DeleteRows(List<DataRow> dataRowsToDelete)
		{
			bool rowDeleted = dataGridManager.DeleteRows(dataRowsToDelete);
			if(rowDeleted)
			{
				// The side panel is closed only when a deletion really happened, since it may show
				// a deleted node.
				closeEditionView();
			}

			return rowDeleted;
		}

		/// <summary>
		/// Writes through the view, so the grid and its data table stay in step; the cell is
		/// located from the control's row and column name.
		/// </summary>
		public void SetValue(IDataGridControl dataGridControl, object value)
		{
			int rowHandle; string fieldName;
			this.getRowHandleAndFieldName(dataGridControl, out rowHandle, out fieldName);

			advBandedGridView.SetRowCellValue(rowHandle, fieldName, value);
		}

		/// <summary>
		/// Returns null for a row that is not a valid data row and for database nulls.
		/// </summary>
		public object GetValue(IDataGridControl dataGridControl)
		{

			int rowHandle;
			string fieldName;
			getRowHandleAndFieldName(dataGridControl, out rowHandle, out fieldName);

			return getValue(rowHandle, fieldName);
		}

		/// <summary>
		/// Reads a named field for a DataGridRow through its current row handle.
		/// </summary>
		public object GetValue(DataGridRow dataGridRow, string fieldName)
		{
			int rowHandle = dataGridRow.GetRowHandle();
			return getValue(rowHandle, fieldName);
		}

		private object getValue(int rowHandle, string fieldName)
		{
			if (isValidDataNodeRow(rowHandle))
			{
				object ret = advBandedGridView.GetRowCellValue(rowHandle, fieldName);
				// DBNull from the data table is returned as null to callers.
				if (ret == System.DBNull.Value) ret = null;  //Databse value is NULL
				return ret;
			}
			return null;
		}

		/// <summary>
		/// True only when the focused column's FieldName equals the control's column Name and the
		/// focused row is the control's row.
		/// </summary>
		internal bool IsFocused(IDataGridControl dataGridControl)
		{
			int rowHandle; string fieldName;
			getRowHandleAndFieldName(dataGridControl, out rowHandle, out fieldName);

			if (advBandedGridView.FocusedColumn != null && advBandedGridView.FocusedColumn.FieldName == fieldName
				&& advBandedGridView.FocusedRowHandle == rowHandle)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Moves focus to the control's cell; returns false, changing nothing, when its row is not
		/// a valid data row.
		/// </summary>
		internal bool Focus(IDataGridControl dataGridControl)
		{
			int rowHandle; string fieldName;
			this.getRowHandleAndFieldName(dataGridControl, out rowHandle, out fieldName);
			if (isValidDataNodeRow(rowHandle))
			{
				advBandedGridView.FocusedRowHandle = rowHandle;
				advBandedGridView.FocusedColumn = advBandedGridView.Columns[fieldName];
				return true;
			}
			return false;
		}

		/// <summary>
		/// Focuses and selects the row and opens it in the side panel; returns false without
		/// changes when the row has no valid handle.
		/// </summary>
		internal bool Focus(DataGridRow dataGridRow)
		{

			int rowHandle = dataGridRow.GetRowHandle();

			if (isValidDataNodeRow(rowHandle))
			{
				// Only the previously focused row is unselected; other selected rows stay
				// selected.
				if(isValidDataNodeRow(advBandedGridView.FocusedRowHandle))
					advBandedGridView.UnselectRow(advBandedGridView.FocusedRowHandle);

				advBandedGridView.FocusedRowHandle = rowHandle;
				advBandedGridView.SelectRow(rowHandle);
				
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(dataGridManager.WritableNodeSet.NodeSet))
				{
					openEditionView(dataGridRow.CoreNode, dataGridRow.TreeViewNode, transaction);
				}

				return true;
			}
			return false;
		}

		/// <summary>
		/// Nothing is restored when no layout file exists yet.
		/// </summary>
		internal void RestoreLayout()
		{
			if (File.Exists(dataGridLayoutFile))
			{
				advBandedGridView.RestoreLayoutFromXml(dataGridLayoutFile);
			}
		}
		/// <summary>
		/// Saves the column layout to the per-user file shared by every instance, creating the
		/// folder and file first.
		/// </summary>
		internal void SaveLayout()
		{
			OptionsLayoutGrid options = new OptionsLayoutGrid();
			// Only column layout and visual options are stored, not data, filters or appearance.
			// Columns in the file that no longer exist are kept, and new columns are not added on
			// restore.
			options.StoreDataSettings = false;
			options.StoreVisualOptions = true;
			options.StoreAppearance = false;
			options.StoreAllOptions = false;
			options.Columns.RemoveOldColumns = false;
			options.Columns.AddNewColumns = false;
			options.Columns.StoreAppearance = false;
			options.Columns.StoreLayout = true;
			options.Columns.StoreAllOptions = false;
			string filePath = dataGridLayoutFile;

			string directory = Path.GetDirectoryName(filePath);
			if (!Directory.Exists(directory))
				Directory.CreateDirectory(directory);
			if (!File.Exists(filePath))
				File.Create(filePath).Dispose();
			advBandedGridView.SaveLayoutToXml(dataGridLayoutFile, options);
		}

		private void showDataGrid()
		{
			gridControl.Show();
			gridControl.BringToFront();
		}

		/// <summary>
		/// Returns a copy of the visible column list, so later column changes do not alter it.
		/// </summary>
		public ArrayList GetVisibleColumns()
		{
			return new ArrayList(advBandedGridView.VisibleColumns);
		}

		public void BestFitColumns()
		{
			// The grid's own best fit sets widths first; minimum widths and left fixing are then
			// applied to each visible column.
			advBandedGridView.BestFitColumns();

			int visibleColumnsCount = advBandedGridView.VisibleColumns.Count;
			// The divisor is kept between 1 and 3, so a column's minimum width is at most a third
			// of the parent's width. Example: a 900 pixel parent with 5 columns gives 300.
			visibleColumnsCount = Math.Max(1, visibleColumnsCount);
			visibleColumnsCount = Math.Min(3, visibleColumnsCount);

			int maxWidth;
			if (this.Parent != null)
			{
				maxWidth = this.Parent.Width / visibleColumnsCount;
			}
			else
			{
				// With no parent yet, the primary screen width stands in as the available width.
				maxWidth = Screen.PrimaryScreen.Bounds.Width / visibleColumnsCount;
			}
			foreach (BandedGridColumn column in new ArrayList(advBandedGridView.VisibleColumns))
			{
				// Minimum width is the header text width times 1.2 plus 14 pixels. Example: a 50
				// pixel caption gives 74.
				int targetWidth = (int)(TextRenderer.MeasureText(column.Caption, column.AppearanceHeader.Font).Width * 1.2) + 14;
				targetWidth = Math.Min(targetWidth, maxWidth);
				// Each visible column is fixed to the left, so columns do not scroll horizontally
				// out of view.
				column.Fixed = FixedStyle.Left;
				column.MinWidth = targetWidth;
			}
		}

		/// <summary>
		/// Counts the data rows visible from the top row of the view.
		/// </summary>
		public int GetVisibleRowsCount()
		{
			int visibleRowsCount = 0;
			int rowindex = advBandedGridView.GetRowHandle(advBandedGridView.TopRowIndex);
			if (isValidDataNodeRow(rowindex))
			{
				// Counts rows from the top visible row until the first hidden one; returns 0 when
				// the top row is not a data row.
				do
				{
					visibleRowsCount++;
					rowindex++;
				} while (advBandedGridView.IsRowVisible(rowindex) != RowVisibleState.Hidden);
			}
			return visibleRowsCount;
		}

		/// <summary>
		/// Reloads the view from its data source.
		/// </summary>
		internal void RefreshData()
		{
			advBandedGridView.RefreshData();
		}

		/// <summary>
		/// Takes a data table row index, not a handle; GetRowHandle converts it before the row is
		/// refreshed.
		/// </summary>
		internal void RefreshRow(int dataTableRowIndex)
		{
			int rowHandle = advBandedGridView.GetRowHandle(dataTableRowIndex);
			advBandedGridView.RefreshRow(rowHandle);
		}

		/// <summary>
		/// Reads a cell value from the DataGridRow's current values by the column's FieldName
		/// rather than from the grid; null when the row or column is missing or the field is
		/// absent.
		/// </summary>
		private object getValueAt(DataGridRow row, GridColumn column)
		{
			if (row == null || column == null) return null;

			object v;
			if (row.GetCurrentValues().TryGetValue(column.FieldName, out v))
			{
				return v;
			}
			return null;
		}

		/// <summary>
		/// Returns the cell value only when it is a Node, otherwise null.
		/// </summary>
		private Node getNodeValueAt(DataGridRow row, GridColumn column)
		{
			return getValueAt(row, column) as Node;
		}

		/// <summary>
		/// Maps a row handle to its DataGridRow through the underlying DataRow held by the manager.
		/// </summary>
		internal DataGridRow GetDataGridRow(int rowHandle)
		{
			DataRow dataRow = advBandedGridView.GetDataRow(rowHandle);
			return dataGridManager.GetDataGridRow(dataRow);
		}



		private IDataGridControl getDataGridControl(int rowHandle, DsetaBandedGridColumn bandedGridColumn)
		{
			// Controls are looked up by FieldName because captions can repeat.
			string fieldname = bandedGridColumn.FieldName; //The Caption is not unique!

			if (!isValidDataNodeRow(rowHandle))
			{
				return null;
			}

			// The manager keys controls by data table index, so the handle is converted first.
			int dataTableIndex = advBandedGridView.GetDataSourceRowIndex(rowHandle);

			return dataGridManager.GetDataGridControlAt(dataTableIndex, fieldname);
		}

		/// <summary>
		/// The field name is the DataGridColumn's Name and the row handle comes from the control's
		/// DataGridRow, both reached through the control's row column group.
		/// </summary>
		private void getRowHandleAndFieldName(IDataGridControl dataGridControl, out int rowHandle, out string fieldName)
		{
			fieldName = dataGridControl.DataGridRowColumnGroup.GetDataGridColumn(dataGridControl).Name;
			rowHandle = dataGridControl.DataGridRowColumnGroup.DataGridRow.GetRowHandle();
		}

		/// <summary>
		/// Builds a list of the selected handles on each call; RowCellStyle calls it for every
		/// cell, so its cost grows with the selection.
		/// </summary>
		private bool getIsSelected(int dataGridRowIndex)
		{
			return new List<int>(advBandedGridView.GetSelectedRows()).Contains(dataGridRowIndex);
		}

		/// <summary>
		/// A null item is ignored; any other is added to the grid control's repository.
		/// </summary>
		internal void RegisterRepositoryItem(RepositoryItem repositoryItem)
		{
			if (repositoryItem == null) return;

			gridControl.RepositoryItems.Add(repositoryItem);
		}

		/// <summary>
		/// The grid can be reused only when role, super edge and parent node all compare equal with
		/// == to the manager's current ones.
		/// </summary>
		public bool CanBeReUsed(HeapNode newRole, SuperEdge superEdge, Node parentNode)
		{
			if (
				this.dataGridManager.RoleNode == newRole
				&& this.dataGridManager.SuperEdge == superEdge
				&& this.dataGridManager.ParentNode == parentNode
				)
			{
				return true;
			}
			return false;
		}

		private bool isValidDataNodeRow(int rowHandle)
		{
			// The auto filter row has a valid handle but no data node, so it is excluded first.
			if (advBandedGridView.IsFilterRow(rowHandle))
			{
				return false;
			}
			return advBandedGridView.IsValidRowHandle(rowHandle);
		}

		/// <summary>
		/// Each call must be paired with EndGraphicalUpdate; the view holds back repainting between
		/// them.
		/// </summary>
		internal void BeginGraphicalUpdate()
		{
			advBandedGridView.BeginUpdate();
		}

		internal void EndGraphicalUpdate()
		{
			advBandedGridView.EndUpdate();
		}

		/// <summary>
		/// Each call must be paired with EndDataUpdate; the view holds back data-driven refreshes
		/// between them.
		/// </summary>
		internal void BeginDataUpdate()
		{
			advBandedGridView.BeginDataUpdate();
		}

		internal void EndDataUpdate()
		{
			advBandedGridView.EndDataUpdate();
		}

		/// <summary>
		/// The band is added to the view and then registered with its column group, which later
		/// exposes it as GraphicBand for createGraphicBandedGridColumn.
		/// </summary>
		internal DsetaGridBand createGraphicBand(DataGridColumnGroup dataGridColumnGroup)
		{
			DsetaGridBand dataGridBand = new DsetaGridBand();
			advBandedGridView.Bands.Add(dataGridBand);
			dataGridColumnGroup.RegisterGraphicBand(dataGridBand);
			return dataGridBand;
		}

		/// <summary>
		/// Requires createGraphicBand to have run for the group first, since the group's
		/// GraphicBand is cast to DsetaGridBand.
		/// </summary>
		internal DsetaBandedGridColumn createGraphicBandedGridColumn(DataGridColumnGroup dataGridColumnGroup,
			DataGridColumn dataGridColumn)
		{
			DsetaGridBand band = (DsetaGridBand)dataGridColumnGroup.GraphicBand;
			DsetaBandedGridColumn graphicColumn = new DsetaBandedGridColumn(dataGridColumn);
			if (graphicColumn.DataGridColumn.IsOnlyInsertorColumn)
			{
				// Insert-only columns always go first in their band.
				band.Columns.Insert(0, graphicColumn);
			}
			else
			{
				band.Columns.Add(graphicColumn);
			}
			dataGridColumn.RegisterGraphicColumn(graphicColumn);
			return graphicColumn;
		}

		/// <summary>
		/// Disposes the DataGridManager held by this grid.
		/// </summary>
		public void StopInit()
		{
			dataGridManager.Dispose();
		}

		/// <summary>
		/// Returns this control as the displayed view for IViewDisplayer callers.
		/// </summary>
		public System.Object GetControl()
		{
			return this;
		}

		/// <summary>
		/// This displayer reports no cache.
		/// </summary>
		public bool HasCache
		{
			get { return false; }
		}

		/// <summary>
		/// Moves focus between the grid pane and the side panel; forward needs the panel open and
		/// focus in the grid, backward needs focus in the panel, and any other case returns false.
		/// </summary>
		public bool MoveToNextMainContainer(bool forward)
		{
			if (forward && this.splitContainer.Panel1.ContainsFocus && !this.splitContainer.Panel2Collapsed)
			{
				return this.panelPropertyGrid.SelectNextControl(this.panelPropertyGrid, true, true, true, true);
			}
			else if (!forward && this.panelPropertyGrid.ContainsFocus)
			{
				return this.splitContainer.Panel1.SelectNextControl(this.splitContainer.Panel1, true, true, true, true);
			}
			return false;
		}

		/// <summary>
		/// The mode is stored for future panels and applied at once to the open panel, if any.
		/// </summary>
		public void ChangeGridMode(GridDisplayingMode mode)
		{
			propertyGridDisplayingMode = mode;
			if (propertyGrid != null)
			{
				propertyGrid.ChangeGridMode(mode);
			}
		}

		/// <summary>
		/// This displayer never reports itself obsolete.
		/// </summary>
		public bool IsObsolete
		{
			get { return false; }
		}

		/// <summary>
		/// Only repaints the grid; the transaction is not used and icons already cached in
		/// imageListFirstColumn stay as they are.
		/// </summary>
		public void RefreshTreeViewIcons(BaseTransaction transaction) { this.advBandedGridView.Invalidate(); }

		/// <summary>
		/// Reloads the view so CustomRowFilter runs again for every row.
		/// </summary>
		internal void FilterDataGridRows()
		{
			advBandedGridView.RefreshData();
		}

		/// <summary>
		/// Wraps a single condition in a one-element list so both overloads use the same manager
		/// call.
		/// </summary>
		public void AddRowFilteringCondition(DataGridManager.FilteringCondition rowFilteringCondition)
		{
			List<DataGridManager.FilteringCondition> singleton = new List<DataGridManager.FilteringCondition>();
			singleton.Add(rowFilteringCondition);
			dataGridManager.AddCustomRowFilteringCondition(singleton);
		}

		public void AddRowFilteringCondition(IEnumerable<DataGridManager.FilteringCondition> rowFilteringConditions)
		{
			dataGridManager.AddCustomRowFilteringCondition(rowFilteringConditions);
		}

		/// <summary>
		/// Returns the manager's answer on whether the condition was removed.
		/// </summary>
		public bool RemoveRowFilteringCondition(DataGridManager.FilteringCondition rowFilteringCondition)
		{
			return dataGridManager.RemoveCustomRowFilteringCondition(rowFilteringCondition);
		}

		public void ClearRowFilteringConditions()
		{
			dataGridManager.ClearCustomRowFilteringConditions();
		}
		#endregion Interaction with GridView

		#region TOOLS

		#region ContextualMenu

		/// <summary>
		/// Rebuilds the shared context menu for the current selection: delete, edit, copy and find
		/// depend on the selection count, then actions, update entries and the insert entry are
		/// filled in.
		/// </summary>
		private void createContextualMenu(DataGridRow focusedRow, DataGridColumn focusedColumn, BaseTransaction transaction)
		{
			// With nothing selected, only the insert entry can appear.
			if (advBandedGridView.SelectedRowsCount == 0)
			{
				menuItemDeleteSingle.Visible = false;
				menuItemDeleteMulti.Visible = false;
				menuItemActions.Visible = false;
				menuItemSingleUpdate.Visible = false;
				menuItemUpdateAttribute.Visible = false;
				menuItemSeparatorActions.Visible = false;
				menuItemEditRow.Visible = false;
				copyThisCellToolStripMenuItem.Visible = false;
				menuItemFind.Visible = false;

				createInsertMenu();
				menuItemSeparatorInsert.Visible = false;

			}
			else
			{
				menuItemEditRow.Visible = true;
				copyThisCellToolStripMenuItem.Visible = true;

				// Delete entries stay visible but are disabled when deletion is not allowed, so
				// menuItemDelete_Click needs no check of its own.
				if (!dataGridManager.AllowDelete)
				{
					menuItemDeleteSingle.Enabled = false;
					menuItemDeleteMulti.Enabled = false;
				}
				else
				{
					menuItemDeleteSingle.Enabled = true;
					menuItemDeleteMulti.Enabled = true;
				}

				// With several rows selected, editing is disabled and only the multi-row delete
				// entry is shown.
				if (advBandedGridView.SelectedRowsCount > 1)
				{
					menuItemEditRow.Enabled = false;

					menuItemDeleteSingle.Visible = false;
					menuItemDeleteMulti.Visible = true;

					menuItemFind.Visible = false;
				}
				else
				{
					menuItemEditRow.Enabled = true;
					// The single selected row is kept in the Tag so the Edit click uses the row
					// current when the menu was built.
					menuItemEditRow.Tag = this.GetDataGridRow(advBandedGridView.GetSelectedRows()[0]);
					menuItemDeleteSingle.Visible = true;
					menuItemDeleteMulti.Visible = false;

					// The Find entry appears only when a displayer is set and the focused cell
					// holds a node; its English label is built here, not from resources.
					Node cellNode = getNodeValueAt(focusedRow, (GridColumn)focusedColumn.GraphicColumn);
					menuItemFind.Visible = nodeDisplayer != null && cellNode != null;
					if (cellNode != null)
					{
						menuItemFind.Text = "Find '" + cellNode.ToString() + "'";
					}
				}

				Dictionary<Node, SubVertex> selectedNodes = new Dictionary<Node, SubVertex>();
				foreach (int row in advBandedGridView.GetSelectedRows())
				{
					DataGridRow datagridrow = GetDataGridRow(row);
					// Dictionary.Add throws if two selected rows share the same core node.
					selectedNodes.Add(datagridrow.CoreNode,
						dataGridManager.SubVertex);
				}


				// The actions menu is built before the update menus because createUpdateMenus
				// reads menuItemActions.Visible to decide the separator.
				createActionsMenu(selectedNodes, transaction);
				createUpdateMenus(selectedNodes, focusedColumn, transaction);

				createInsertMenu();
			}
		}

		/// <summary>
		/// Hides the insert entry first and shows it again only when insertion is allowed, a parent
		/// for insertion exists, and the insertion tools return a menu.
		/// </summary>
		private void createInsertMenu()
		{
			menuItemInsertNewRow.Visible = false;
			menuItemSeparatorInsert.Visible = false;

			if (!dataGridManager.AllowInsert || dataGridManager.ParentNodeForInsert == null || dataGridManager.InsertionManagerTools == null) return;

			// Each item of the returned menu is wired to insertMenuItem_Click, which reads the
			// chosen way from the item's Tag.
			ToolStripMenuItem tsmi = dataGridManager.InsertionManagerTools.GetInsertableMenu(
				dataGridManager.SuperEdge,
				(Data.Node)dataGridManager.ParentNodeForInsert,
				null, insertMenuItem_Click);
			if (tsmi != null)
			{
				tsmi.Text = string.Format(Resources.InsertNewNodeMenu, tsmi.Text);
				// The insert item is replaced by a fresh one each time the menu is built, placed
				// at the end of the menu.
				contextMenuStripCancelChange.Items.Remove(menuItemInsertNewRow);
				menuItemInsertNewRow = tsmi;
				contextMenuStripCancelChange.Items.Add(menuItemInsertNewRow);
				menuItemInsertNewRow.Visible = true;
				menuItemSeparatorInsert.Visible = true;
			}

		}

		/// <summary>
		/// Creates a detached node of the chosen kind under the last parent for insertion and opens
		/// it in the side panel; because the node is detached, sending it ends in
		/// propertyGrid_InsertionDone.
		/// </summary>
		private void insertMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The Tag of the clicked item holds the InsertableWay giving the edge, kind and
				// bound node.
				InsertionManagerTools.InsertableWay way = (InsertionManagerTools.InsertableWay)(sender as ToolStripMenuItem).Tag;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(dataGridManager.WritableNodeSet.NodeSet))
				{
					Node parentNode = dataGridManager.WritableNodeSet.Convert(way.Edge.GetTheLastParentNodeForInsert(dataGridManager.ParentNode.Node_, transaction));
					IKindRelation relation = way.Edge.LastFilteredRelation.Relation;
					Node node  = dataGridManager.InsertionManagerTools.CreateDetachedNode(way.Kind, relation, parentNode.GetBufferedNode(), transaction);

					openEditionView(node, way.BoundNode, transaction);
				}
			}
			catch (Exception ex)
			{
				MessageForm.Show(this.FindForm(), "Error when clicking on a choice in the InsertMenu", ex, ConnectionDetails);
			}
		}

		private void copyThisCellToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				copyFocusedCellContent();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		/// <summary>
		/// Copies the focused cell's value from the DataGridRow's current values as text; nothing
		/// happens without a focused data row and column.
		/// </summary>
		private void copyFocusedCellContent()
		{
			DataGridRow focusedRow = GetFocusedDataGridRow();
			if (focusedRow == null || advBandedGridView.FocusedColumn == null) return;

			object cellValue = getValueAt(focusedRow, advBandedGridView.FocusedColumn);

			if (cellValue == null || string.IsNullOrEmpty(cellValue.ToString()))
			{
				// An empty cell is copied as a tab character instead of empty text.
				Clipboard.SetText("\t");  //Necessary dummy tab, bidouille
			}
			else
			{
				Clipboard.SetText(cellValue.ToString());
			}
		}

		private void findInTreeViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				findFocusedCellContent();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}
		/// <summary>
		/// Asks the displayer to show the node held in the focused cell; the menu entry that leads
		/// here is visible only when a displayer is set.
		/// </summary>
		private void findFocusedCellContent()
		{
			Node cellNode = getNodeValueAt(GetFocusedDataGridRow(), advBandedGridView.FocusedColumn);

			if (cellNode != null)
			{
				nodeDisplayer.DisplayNode(cellNode.Guid);
			}
		}

		/// <summary>
		/// The actions submenu is rebuilt from scratch each time and hidden when it ends up empty.
		/// </summary>
		private void createActionsMenu(Dictionary<Node, SubVertex> selectedNodes, BaseTransaction transaction)
		{

			menuItemActions.DropDownItems.Clear();
			menuItemActions.DropDownItems.AddRange(contextualMenuUpdateMenuManager.BuildActionDropDownItems(selectedNodes, transaction).ToArray());
			menuItemActions.Visible = menuItemActions.DropDownItems.Count > 0;
		}

		/// <summary>
		/// Fills the single update entry for the focused column and the full update submenu for all
		/// selected nodes, then sets their visibility and the separator's.
		/// </summary>
		private void createUpdateMenus(Dictionary<Node, SubVertex> selectedNodes, DataGridColumn focusedColumn, BaseTransaction transaction)
		{
			bool sameTypeListNotEmpty, matchingTypeAndCloseMode;
			if (focusedColumn == null)
			{
				sameTypeListNotEmpty = false;
			}
			else
			{
				#region Construction de sameTypeList
				List<Node> sameTypeList = new List<Node>();
				foreach (Node baseNode in selectedNodes.Keys)
				{
					// Each selected node is resolved through the focused column's group; nodes
					// with no related node for that group are left out.
					Node sameType = focusedColumn.DataGridColumnGroup.SubVertex.GetNode(baseNode, false, transaction);
					if (sameType != null)
					{
						sameTypeList.Add(sameType);
					}
				}
				#endregion

				if (sameTypeList.Count > 0)
				{
					sameTypeListNotEmpty = contextualMenuUpdateMenuManager.FillUpdateMenuItem(
						focusedColumn.GetConfigColumn(transaction), sameTypeList,
						menuItemSingleUpdate, transaction);

					// The verb is the text of the attribute update item up to its first space;
					// this throws if that text has no space.
					string actionName = menuItemUpdateAttribute.Text.Substring(0, menuItemUpdateAttribute.Text.IndexOf(' '));
					// Example: an attribute item text of Update attribute and a single item text
					// of Name give Update 'Name'.
					menuItemSingleUpdate.Text = actionName + " '" + menuItemSingleUpdate.Text + "'";
				}
				else
				{
					sameTypeListNotEmpty = false;
				}
			}

			menuItemUpdateAttribute.DropDownItems.Clear();
			menuItemUpdateAttribute.DropDownItems.AddRange(contextualMenuUpdateMenuManager.BuildUpdateDropDownItems(selectedNodes, transaction).ToArray());


			// The single update entry is also among the drop-down items, so it is not counted when
			// deciding whether there are more properties.
			int matching = sameTypeListNotEmpty == true ? 1 : 0;

			// Example: with the single entry filled and three drop-down items, 3 > 1 so the
			// submenu shows; with only one item it stays hidden.
			bool moreProperties = menuItemUpdateAttribute.DropDownItems.Count > (matching);

			menuItemSingleUpdate.Visible = sameTypeListNotEmpty;
			menuItemUpdateAttribute.Visible = moreProperties;
			menuItemSeparatorActions.Visible =
				menuItemActions.Visible
				||
				sameTypeListNotEmpty
				|| moreProperties;
		}

		/// <summary>
		/// Deletes the rows selected when the menu item is clicked, through DeleteRows so the side
		/// panel closes on success.
		/// </summary>
		private void menuItemDelete_Click(object sender, EventArgs e)
		{
			try
			{
				List<DataRow> dataRowsToDelete = new List<DataRow>();

				foreach (int row in advBandedGridView.GetSelectedRows())
				{
					DataGridRow gridRow = GetDataGridRow(row);
					dataRowsToDelete.Add(gridRow.DataRow);
				}

				DeleteRows(dataRowsToDelete);
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Uses the row stored in the Tag by createContextualMenu, opens it in the side panel and
		/// moves focus into the panel.
		/// </summary>
		private void menuItemEditRow_Click(object sender, EventArgs e)
		{
			try
			{
				DataGridRow dataGridRow = (DataGridRow)menuItemEditRow.Tag;

				if (dataGridRow != null)
				{
					lock (this)
					{
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
						{
							openEditionView(dataGridRow.CoreNode, dataGridRow.TreeViewNode, transaction);
						}
						propertyGrid.SelectNextControl(propertyGrid, true, true, true, true);
					}
				}
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}
		#endregion ContextualMenu

		/// <summary>
		/// Backing field for IconRowIndicatorVisible, read by the row indicator paint handler.
		/// </summary>
		private bool rowIndicatorIconVisible;
		/// <summary>
		/// The setter reads dataGridManager.DefaultIconSize when switching on, so it can only be
		/// set once the manager exists.
		/// </summary>
		public bool IconRowIndicatorVisible
		{
			get { return rowIndicatorIconVisible; }
			set
			{
				rowIndicatorIconVisible = value;
				if (value)
				{
					// The indicator column is 30 pixels wider than the default icon size; -1
					// restores the grid's default width.
					advBandedGridView.IndicatorWidth = dataGridManager.DefaultIconSize + 30;
				}
				else
				{
					advBandedGridView.IndicatorWidth = -1;
				}
			}
		}




		/// <summary>
		/// Shows or hides the band headers; InitializeComponent hides them by default.
		/// </summary>
		public bool BandsVisible
		{
			get { return advBandedGridView.OptionsView.ShowBands; }
			set { advBandedGridView.OptionsView.ShowBands = value; }
		}

		/// <summary>
		/// Shows or hides the group panel; InitializeComponent hides it by default.
		/// </summary>
		public bool GroupPanelVisible
		{
			get { return advBandedGridView.OptionsView.ShowGroupPanel; }
			set { advBandedGridView.OptionsView.ShowGroupPanel = value; }
		}

		/// <summary>
		/// Fixes the band at the given index; an index outside the view's bands fails in the band
		/// collection.
		/// </summary>
		public void FixBand(int bandIndex, FixedStyle fixedStyle)
		{
			GridBand band = advBandedGridView.Bands[bandIndex];
			band.Fixed = fixedStyle;
		}

		/// <summary>
		/// Maps to the view's ColumnAutoWidth option, which fits the columns to the grid's width.
		/// </summary>
		public bool BestFit
		{
			get { return advBandedGridView.OptionsView.ColumnAutoWidth; }
			set { advBandedGridView.OptionsView.ColumnAutoWidth = value; }
		}

		#endregion TOOLS

		#region Look and feel

		/// <summary>
		/// Look and feel choices offered to callers of this control, mapped by SetLookAndFeel onto
		/// DevExpress settings.
		/// </summary>
		public enum LookAndFeelStyle
		{
			Default,
			WindowsXPTheme,
			Caramel,
			MoneyTwins,
			Lilian,
			iMaginary,
			TheAsphaltWorld,
			Black,
			Blue,
			Flat,
			Office2003,
			Style3D,
			UltraFlat,
		}

		/// <summary>
		/// Write-only; each assignment applies the style at once through SetLookAndFeel.
		/// </summary>
		public LookAndFeelStyle LookAndFeel
		{
			set { SetLookAndFeel(value); }
		}

		/// <summary>
		/// Default and WindowsXPTheme switch the matching flag on; the skin members set the Skin
		/// style with a skin name; the remaining members choose a plain DevExpress style.
		/// </summary>
		private void SetLookAndFeel(LookAndFeelStyle lookAndFeelStyle)
		{
			if (lookAndFeelStyle == LookAndFeelStyle.Default)
			{
				gridControl.LookAndFeel.UseDefaultLookAndFeel = true;
				gridControl.LookAndFeel.UseWindowsXPTheme = false;
			}
			else if (lookAndFeelStyle == LookAndFeelStyle.WindowsXPTheme)
			{
				gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
				gridControl.LookAndFeel.UseWindowsXPTheme = true;
			}
			else if (lookAndFeelStyle == LookAndFeelStyle.Black
				|| lookAndFeelStyle == LookAndFeelStyle.Caramel
				|| lookAndFeelStyle == LookAndFeelStyle.Lilian
				|| lookAndFeelStyle == LookAndFeelStyle.iMaginary
				|| lookAndFeelStyle == LookAndFeelStyle.Blue)
			{
				gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
				gridControl.LookAndFeel.UseWindowsXPTheme = false;
				gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
				// These enum names match the skin names as they stand; Money Twins and The Asphalt
				// World need spaces and are handled below.
				gridControl.LookAndFeel.SkinName = lookAndFeelStyle.ToString();
			}
			else if (lookAndFeelStyle == LookAndFeelStyle.MoneyTwins)
			{
				gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
				gridControl.LookAndFeel.UseWindowsXPTheme = false;
				gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
				gridControl.LookAndFeel.SkinName = "Money Twins";
			}
			else if (lookAndFeelStyle == LookAndFeelStyle.TheAsphaltWorld)
			{
				gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
				gridControl.LookAndFeel.UseWindowsXPTheme = false;
				gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
				gridControl.LookAndFeel.SkinName = "The Asphalt World";
			}
			else
			{
				// Only Flat, Office2003, Style3D and UltraFlat reach this branch, each mapped to
				// the DevExpress style of the same name.
				gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
				gridControl.LookAndFeel.UseWindowsXPTheme = false;
				if (lookAndFeelStyle == LookAndFeelStyle.Flat)
				{
					gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
				}
				else if (lookAndFeelStyle == LookAndFeelStyle.Office2003)
				{
					gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
				}
				else if (lookAndFeelStyle == LookAndFeelStyle.Style3D)
				{
					gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
				}
				else if (lookAndFeelStyle == LookAndFeelStyle.UltraFlat)
				{
					gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
				}
			}
		}

		#endregion Look and feel

		#region Focused and hit rows

		/// <summary>
		/// Returns the DataGridRow of the focused handle, or null when focus is not on a data row.
		/// </summary>
		public DataGridRow GetFocusedDataGridRow()
		{
			if (isValidDataNodeRow(advBandedGridView.FocusedRowHandle))
			{
				return GetDataGridRow(advBandedGridView.FocusedRowHandle);
			}
			return null;
		}

		/// <summary>
		/// Returns the model column behind the focused grid column, or null when no column is
		/// focused.
		/// </summary>
		public DataGridColumn GetFocusedDataGridColumn()
		{
			if (advBandedGridView.FocusedColumn != null)
			{
				return ((DsetaBandedGridColumn)advBandedGridView.FocusedColumn).DataGridColumn;
			}
			return null;
		}

		/// <summary>
		/// Returns the DataGridRow under a hit test, or null when the hit is not on a data row.
		/// </summary>
		public DataGridRow GetHitDataGridRow(BandedGridHitInfo hitInfo)
		{
			if (isValidDataNodeRow(hitInfo.RowHandle))
			{
				return GetDataGridRow(hitInfo.RowHandle);
			}
			return null;
		}

		/// <summary>
		/// Returns the model column under a hit test, or null when no column was hit.
		/// </summary>
		public DataGridColumn GetHitDataGridColumn(BandedGridHitInfo hitInfo)
		{
			if (hitInfo.Column != null)
			{
				return ((DsetaBandedGridColumn)hitInfo.Column).DataGridColumn;
			}
			return null;
		}

		#endregion Focused and hit rows

		#region Edition view

		/// <summary>
		/// Starts with the side panel collapsed and applies the caller's orientation and panel
		/// background.
		/// </summary>
		private void initSplitters(Orientation splitterOrientation, Image backgroundImage, ImageLayout backgroundLayout)
		{
			splitContainer.Panel2Collapsed = true;
			splitContainer.Orientation = splitterOrientation;
			splitContainer.Invalidate();
			panelPropertyGrid.BackgroundImageLayout = backgroundLayout;
			panelPropertyGrid.BackgroundImage = backgroundImage;
		}

		private void openEditionView(Node coreNode, TreeNode treeViewNode, BaseTransaction transaction)
		{
			// The side panel always edits a buffered node, so changes can be sent or dropped as a
			// whole.
			if (!coreNode.UseBuffer)
			{
				coreNode = coreNode.GetBufferedNode();
			}

			lock (this)
			{
				if (propertyGrid != null)
				{
					try
					{
						// A node of the same kind reuses the existing panel and only swaps its
						// node; any failure falls back to rebuilding it.
						if (propertyGrid.Node != null && propertyGrid.Node.Kind == coreNode.Kind)
						{
							propertyGrid.InactivateButtons();
							propertyGrid.PropertyGridManager.ChangeCoreNode(coreNode, transaction);
							// The cached grid is shown again in panelPropertyGrid with the new
							// node, avoiding a rebuild.
							propertyGrid.ShowCachedGrid(panelPropertyGrid, transaction);
							splitContainer.Panel2Collapsed = false;
							return;
						}
					}
					catch (Exception ex)
					{
						Log.CodeDebug(ex);
					}
					// The old panel is closed without collapsing, since a new one opens right
					// away.
					closeEditionView(false);
				}

				// Grid initialisation is suspended while the panel is built and always resumed in
				// finally.
				if (dataGridManager != null) dataGridManager.SuspendInit();
				try
				{
					// The filler builds the new grid inside panelPropertyGrid for the buffered
					// node.
					propertyGrid = propertyGridFiller.CreatePropertyGrid(coreNode, propertyGridColumnFactory, panelPropertyGrid, transaction);
					propertyGridEventsManager = new EventsManager();
					// A detached node is a new node being inserted, so its send is handled as an
					// insertion rather than an edit.
					if (coreNode.IsDetached)
					{
						propertyGridEventsManager.Register(propertyGrid.PropertyGridManager, "ChangesSent", (EventHandler)propertyGrid_InsertionDone);
					}
					else
					{
						propertyGridEventsManager.Register(propertyGrid.PropertyGridManager, "ChangesSent", (EventHandler)propertyGrid_EditionDone);
					}
					// Cancel and a finished edit both end in propertyGrid_EditionDone, which
					// closes the panel and filters the grid again.
					propertyGridEventsManager.Register(propertyGrid, "ButtonCancel_Click", (EventHandler)propertyGrid_EditionDone);

					splitContainer.Panel2Collapsed = false;
					propertyGrid.ResizeGrid();
					propertyGrid.InitAfterLayout(transaction);
					propertyGrid.ChangeGridMode(propertyGridDisplayingMode);
					// Invalidate and Update force an immediate repaint, so the new panel appears
					// before the method returns.
					this.Invalidate();
					this.Update();
				}
				finally
				{
					if (dataGridManager != null) dataGridManager.ResumeInit();
					refreshSplitterButtons();
				}
			}
		}

		/// <summary>
		/// Closes the side panel and collapses its pane.
		/// </summary>
		private void closeEditionView()
		{
			closeEditionView(true);
		}

		/// <summary>
		/// Tears down the side panel; collapsePanel2 is false only when openEditionView replaces
		/// one panel with another.
		/// </summary>
		private void closeEditionView(bool collapsePanel2)
		{
			if (collapsePanel2)
			{
				splitContainer.Panel2Collapsed = true;
			}

			if (propertyGridEventsManager != null)
			{
				// The panel's handlers are detached before the panel itself is disposed.
				propertyGridEventsManager.Dispose();
				propertyGridEventsManager = null;
			}

			if (propertyGrid != null)
			{
				if (propertyGrid.PropertyGridManager != null)
				{
					Node node = propertyGrid.Node;
					if (node != null && node.InputBuffer != null)
					{
						// Removing the buffer drops any changes in the panel that were not sent.
						node.RemoveBuffer();
					}
				}
				propertyGrid.Dispose();
				propertyGrid = null;

				Form form = this.FindForm();
				if (form != null)
				{
					// The panel may have set the form's accept button, so it is cleared with it.
					form.AcceptButton = null;
				}
				// Focus goes back to the grid once the panel is gone.
				advBandedGridView.Focus();
			}
			refreshSplitterButtons();
		}

		private void propertyGrid_ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				closeEditionView();
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// After the panel closes, the grid is filtered again so the edited row is shown or hidden
		/// by its new values.
		/// </summary>
		private void propertyGrid_EditionDone(object sender, EventArgs e)
		{
			try
			{
				closeEditionView();
				dataGridManager.FilterDataGrid();
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		private void propertyGrid_InsertionDone(object sender, EventArgs e)
		{
			try
			{
				if (propertyGrid != null)
				{
					Node insertedNode = propertyGrid.Node;
					if (insertedNode != null)
					{
						// The buffer is removed before the inserted node is shown in the grid.
						insertedNode.RemoveBuffer();
						dataGridManager.DisplayInsertedNode(insertedNode);
					}
				}
				closeEditionView();
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Shows the grid pane again and updates the pane buttons.
		/// </summary>
		private void menuItemShowPanel1_Click(object sender, EventArgs e)
		{
			try
			{
				splitContainer.Panel1Collapsed = false;
				refreshSplitterButtons();
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Opening the side pane with no panel loads the focused row into it; with no focused data
		/// row the pane opens empty.
		/// </summary>
		private void menuItemShowPanel2_Click(object sender, EventArgs e)
		{
			try
			{
				splitContainer.Panel2Collapsed = false;
				if (propertyGrid == null)
				{
					DataGridRow focusedRow = GetFocusedDataGridRow();
					if (focusedRow != null)
					{
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
						{
							openEditionView(focusedRow.CoreNode, focusedRow.TreeViewNode, transaction);
						}
					}
				}
				refreshSplitterButtons();
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Hides the grid pane and shows the side pane.
		/// </summary>
		private void menuItemClosePanel1_Click(object sender, EventArgs e)
		{
			try
			{
				// Closing the grid panel always shows the side panel, so one pane is always
				// visible.
				splitContainer.Panel2Collapsed = false;
				splitContainer.Panel1Collapsed = true;
				refreshSplitterButtons();
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Shows the grid pane, hides the side pane and closes the panel, so its node's unsent
		/// buffer is removed.
		/// </summary>
		private void menuItemClosePanel2_Click(object sender, EventArgs e)
		{
			try
			{
				splitContainer.Panel1Collapsed = false;
				splitContainer.Panel2Collapsed = true;
				closeEditionView();
				refreshSplitterButtons();
			}
			catch (Exception ex) { Log.CodeError(ex.Message, ex, ConnectionDetails); }
		}

		/// <summary>
		/// Each pane's menu strip is visible while its pane is shown; the grid's close button
		/// appears only when both panes are shown, and the grid's show button only while the grid
		/// pane is collapsed.
		/// </summary>
		private void refreshSplitterButtons()
		{
			menuStrip1.Visible = !splitContainer.Panel1Collapsed;
			menuStrip2.Visible = !splitContainer.Panel2Collapsed;
			menuItemClosePanel1.Visible = !splitContainer.Panel1Collapsed && !splitContainer.Panel2Collapsed;
			menuItemClosePanel2.Visible = !splitContainer.Panel2Collapsed;
			menuItemShowPanel1.Visible = splitContainer.Panel1Collapsed;
			// Unlike the focus handler, this checks the selection count rather than the focused
			// handle.
			menuItemShowPanel2.Enabled = splitContainer.Panel2Collapsed && advBandedGridView.GetSelectedRows().Length > 0;
		}

		#endregion Edition view

		#region Dispose

		/// <summary>
		/// Disposes everything once: layout save, events, status items, side panel, images and the
		/// manager, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				if (disposing)
				{
					lock (this)
					{
						if (components != null)
						{
							components.Dispose();
						}
						try
						{
							// The column layout is saved on every dispose; a failure is only
							// logged so disposal carries on.
							SaveLayout();
						}
						catch (Exception ex)
						{
							Log.Warning(ex);
						}
						eventsManager.Dispose();
						// The separator and label are always created together in
						// switchBoolFieldValue, so testing the label covers both.
						if (statusLabel != null)
						{
							statusSeparator.Dispose();
							statusLabel.Dispose();
						}
						this.DataGridRowsStatusUpdater.Dispose();
						if (propertyGrid != null)
						{
							propertyGrid.Dispose();
							propertyGridEventsManager.Dispose();
						}
						if (switchBoolValueBusyForm != null)
						{
							switchBoolValueBusyForm.Dispose();
							switchBoolValueBusyForm = null;
						}
						messageManager.Dispose();
						repositoryItemOfEmptyCell.Dispose();
						propertyGridColumnFactory.Dispose();
						foreach (Image image in imageListDataGrid.Images)
						{
							image.Dispose();
						}
						imageListDataGrid.Images.Clear();
						imageListDataGrid.Dispose();
						imageListFirstColumn.Images.Clear();
						imageListFirstColumn.Dispose();
					}
					// Set before the manager is disposed; RefreshDataGridRows checks the control's
					// IsDisposed under the same lock.
					isDisposed = true;
					dataGridManager.Dispose();
				}
				// base.Dispose runs inside the isDisposed check, so a second call does nothing at
				// all.
				base.Dispose(disposing);
			}
		}

		#endregion Dispose

		#region Component Designer generated code

		/// <summary>
		/// Hosts advBandedGridView as its main view inside the grid pane.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl;
		private System.Windows.Forms.ImageList imageListDataGrid;
		/// <summary>
		/// The one context menu shared by the grid, rebuilt by createContextualMenu before each
		/// Show.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripCancelChange;
		private System.Windows.Forms.ToolStripMenuItem menuItemDeleteMulti;
		private System.Windows.Forms.ToolStripMenuItem menuItemEditRow;
		/// <summary>
		/// The grid's only view; every row, column and selection call in this control goes through
		/// it.
		/// </summary>
		public DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView;
		private System.Windows.Forms.ToolStripSeparator menuItemSeparatorActions;
		private System.Windows.Forms.ToolStripMenuItem menuItemActions;
		private System.Windows.Forms.ToolStripSeparator menuItemSeparatorInsert;
		/// <summary>
		/// Replaced by createInsertMenu with the item built by the insertion tools, so this
		/// reference changes at run time.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem menuItemInsertNewRow;
		private System.Windows.Forms.ToolStripMenuItem menuItemDeleteSingle;
		private System.Windows.Forms.ToolStripMenuItem menuItemUpdateAttribute;
		private System.Windows.Forms.ToolStripMenuItem menuItemSingleUpdate;
		/// <summary>
		/// Panel1 holds the grid, menuStrip1 and the filter panel; Panel2 holds panelPropertyGrid
		/// and menuStrip2.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItemClosePanel1;
		private System.Windows.Forms.MenuStrip menuStrip2;
		private System.Windows.Forms.ToolStripMenuItem menuItemClosePanel2;
		private System.Windows.Forms.ToolStripMenuItem menuItemShowPanel2;
		private System.Windows.Forms.ToolStripMenuItem menuItemShowPanel1;
		/// <summary>
		/// Container into which the property grid filler builds the side panel editor.
		/// </summary>
		private System.Windows.Forms.Panel panelPropertyGrid;
		private System.Windows.Forms.ToolStripMenuItem copyThisCellToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuItemFind;

		/// <summary>
		/// Designer setup: applies resources, enables multi-row selection, hides bands and the
		/// group panel, removes the focus rectangle, collapses the side pane and wires the menu
		/// item click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DsetaDataGrid));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.advBandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
			this.imageListDataGrid = new System.Windows.Forms.ImageList(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuItemClosePanel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemShowPanel2 = new System.Windows.Forms.ToolStripMenuItem();
			this.panelPropertyGrid = new System.Windows.Forms.Panel();
			this.menuStrip2 = new System.Windows.Forms.MenuStrip();
			this.menuItemClosePanel2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemShowPanel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripCancelChange = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemEditRow = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDeleteSingle = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDeleteMulti = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSeparatorActions = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemFind = new System.Windows.Forms.ToolStripMenuItem();
			this.copyThisCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemActions = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSingleUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUpdateAttribute = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSeparatorInsert = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemInsertNewRow = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.advBandedGridView)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.menuStrip2.SuspendLayout();
			this.contextMenuStripCancelChange.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
			this.splitContainer.Panel1.Controls.Add(this.gridControl);
			this.splitContainer.Panel1.Controls.Add(this.menuStrip1);
			// 
			// splitContainer.Panel2
			// 
			resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
			this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
			this.splitContainer.Panel2.Controls.Add(this.panelPropertyGrid);
			this.splitContainer.Panel2.Controls.Add(this.menuStrip2);
			this.splitContainer.Panel2Collapsed = true;
			// 
			// gridControl
			// 
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl.EmbeddedNavigator.AccessibleDescription");
			this.gridControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl.EmbeddedNavigator.AccessibleName");
			this.gridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
			this.gridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImage")));
			this.gridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImageLayout")));
			this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.EmbeddedNavigator.ImeMode")));
			this.gridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl.EmbeddedNavigator.TextLocation")));
			this.gridControl.EmbeddedNavigator.ToolTip = resources.GetString("gridControl.EmbeddedNavigator.ToolTip");
			this.gridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl.EmbeddedNavigator.ToolTipTitle");
			this.gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridControl.LookAndFeel.UseWindowsXPTheme = true;
			this.gridControl.MainView = this.advBandedGridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.advBandedGridView});
			// 
			// advBandedGridView
			// 
			this.advBandedGridView.Appearance.TopNewRow.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.advBandedGridView.Appearance.TopNewRow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.advBandedGridView.Appearance.TopNewRow.Options.UseBackColor = true;
			this.advBandedGridView.Appearance.TopNewRow.Options.UseForeColor = true;
			resources.ApplyResources(this.advBandedGridView, "advBandedGridView");
			this.advBandedGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.advBandedGridView.GridControl = this.gridControl;
			this.advBandedGridView.Images = this.imageListDataGrid;
			this.advBandedGridView.Name = "advBandedGridView";
			this.advBandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.advBandedGridView.OptionsSelection.MultiSelect = true;
			this.advBandedGridView.OptionsView.ShowBands = false;
			this.advBandedGridView.OptionsView.ShowGroupPanel = false;
			this.advBandedGridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			// 
			// imageListDataGrid
			// 
			this.imageListDataGrid.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListDataGrid, "imageListDataGrid");
			this.imageListDataGrid.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemClosePanel1,
			this.menuItemShowPanel2});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// menuItemClosePanel1
			// 
			resources.ApplyResources(this.menuItemClosePanel1, "menuItemClosePanel1");
			this.menuItemClosePanel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuItemClosePanel1.AutoToolTip = true;
			this.menuItemClosePanel1.BackColor = System.Drawing.SystemColors.Control;
			this.menuItemClosePanel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuItemClosePanel1.ForeColor = System.Drawing.Color.Black;
			this.menuItemClosePanel1.Image = Properties.Resources.Cancel;
			this.menuItemClosePanel1.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.menuItemClosePanel1.Name = "menuItemClosePanel1";
			this.menuItemClosePanel1.Padding = new System.Windows.Forms.Padding(1);
			this.menuItemClosePanel1.Click += new System.EventHandler(this.menuItemClosePanel1_Click);
			// 
			// menuItemShowPanel2
			// 
			resources.ApplyResources(this.menuItemShowPanel2, "menuItemShowPanel2");
			this.menuItemShowPanel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuItemShowPanel2.AutoToolTip = true;
			this.menuItemShowPanel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuItemShowPanel2.Image = Properties.Resources.write_16;
			this.menuItemShowPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.menuItemShowPanel2.Name = "menuItemShowPanel2";
			this.menuItemShowPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.menuItemShowPanel2.Click += new System.EventHandler(this.menuItemShowPanel2_Click);
			// 
			// panelPropertyGrid
			// 
			resources.ApplyResources(this.panelPropertyGrid, "panelPropertyGrid");
			this.panelPropertyGrid.Name = "panelPropertyGrid";
			// 
			// menuStrip2
			// 
			resources.ApplyResources(this.menuStrip2, "menuStrip2");
			this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemClosePanel2,
			this.menuItemShowPanel1});
			this.menuStrip2.Name = "menuStrip2";
			// 
			// menuItemClosePanel2
			// 
			resources.ApplyResources(this.menuItemClosePanel2, "menuItemClosePanel2");
			this.menuItemClosePanel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuItemClosePanel2.AutoToolTip = true;
			this.menuItemClosePanel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuItemClosePanel2.Image = Properties.Resources.Cancel;
			this.menuItemClosePanel2.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.menuItemClosePanel2.Name = "menuItemClosePanel2";
			this.menuItemClosePanel2.Padding = new System.Windows.Forms.Padding(1);
			this.menuItemClosePanel2.Click += new System.EventHandler(this.menuItemClosePanel2_Click);
			// 
			// menuItemShowPanel1
			// 
			resources.ApplyResources(this.menuItemShowPanel1, "menuItemShowPanel1");
			this.menuItemShowPanel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuItemShowPanel1.AutoToolTip = true;
			this.menuItemShowPanel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuItemShowPanel1.Image = Properties.Resources.table_24;
			this.menuItemShowPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.menuItemShowPanel1.Name = "menuItemShowPanel1";
			this.menuItemShowPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.menuItemShowPanel1.Click += new System.EventHandler(this.menuItemShowPanel1_Click);
			// 
			// contextMenuStripCancelChange
			// 
			resources.ApplyResources(this.contextMenuStripCancelChange, "contextMenuStripCancelChange");
			this.contextMenuStripCancelChange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemEditRow,
			this.menuItemDeleteSingle,
			this.menuItemDeleteMulti,
			this.menuItemSeparatorActions,
			this.menuItemFind,
			this.copyThisCellToolStripMenuItem,
			this.menuItemActions,
			this.menuItemSingleUpdate,
			this.menuItemUpdateAttribute,
			this.menuItemSeparatorInsert,
			this.menuItemInsertNewRow});
			this.contextMenuStripCancelChange.Name = "contextMenuStripCancelChange";
			// 
			// menuItemEditRow
			// 
			resources.ApplyResources(this.menuItemEditRow, "menuItemEditRow");
			this.menuItemEditRow.Image = Properties.Resources.column_add_16;
			this.menuItemEditRow.Name = "menuItemEditRow";
			this.menuItemEditRow.Click += new System.EventHandler(this.menuItemEditRow_Click);
			// 
			// menuItemDeleteSingle
			// 
			resources.ApplyResources(this.menuItemDeleteSingle, "menuItemDeleteSingle");
			this.menuItemDeleteSingle.Image = Properties.Resources.trash_16;
			this.menuItemDeleteSingle.Name = "menuItemDeleteSingle";
			this.menuItemDeleteSingle.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItemDeleteMulti
			// 
			resources.ApplyResources(this.menuItemDeleteMulti, "menuItemDeleteMulti");
			this.menuItemDeleteMulti.Image = Properties.Resources.trash_16;
			this.menuItemDeleteMulti.Name = "menuItemDeleteMulti";
			this.menuItemDeleteMulti.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItemSeparatorActions
			// 
			resources.ApplyResources(this.menuItemSeparatorActions, "menuItemSeparatorActions");
			this.menuItemSeparatorActions.Name = "menuItemSeparatorActions";
			// 
			// menuItemFind
			// 
			resources.ApplyResources(this.menuItemFind, "findInTreeViewToolStripMenuItem");
			this.menuItemFind.Image = Properties.Resources.Zoom;
			this.menuItemFind.Name = "findInTreeViewToolStripMenuItem";
			this.menuItemFind.Click += new System.EventHandler(this.findInTreeViewToolStripMenuItem_Click);
			// 
			// copyThisCellToolStripMenuItem
			// 
			resources.ApplyResources(this.copyThisCellToolStripMenuItem, "copyThisCellToolStripMenuItem");
			this.copyThisCellToolStripMenuItem.Image = Properties.Resources.copy_16;
			this.copyThisCellToolStripMenuItem.Name = "copyThisCellToolStripMenuItem";
			this.copyThisCellToolStripMenuItem.Click += new System.EventHandler(this.copyThisCellToolStripMenuItem_Click);
			// 
			// menuItemActions
			// 
			resources.ApplyResources(this.menuItemActions, "menuItemActions");
			this.menuItemActions.Image = Properties.Resources.gear_16;
			this.menuItemActions.Name = "menuItemActions";
			// 
			// menuItemSingleUpdate
			// 
			resources.ApplyResources(this.menuItemSingleUpdate, "menuItemSingleUpdate");
			this.menuItemSingleUpdate.Name = "menuItemSingleUpdate";
			// 
			// menuItemUpdateAttribute
			// 
			resources.ApplyResources(this.menuItemUpdateAttribute, "menuItemUpdateAttribute");
			this.menuItemUpdateAttribute.Image = Properties.Resources.pen_16;
			this.menuItemUpdateAttribute.Name = "menuItemUpdateAttribute";
			// 
			// menuItemSeparatorInsert
			// 
			resources.ApplyResources(this.menuItemSeparatorInsert, "menuItemSeparatorInsert");
			this.menuItemSeparatorInsert.Name = "menuItemSeparatorInsert";
			// 
			// menuItemInsertNewRow
			// 
			resources.ApplyResources(this.menuItemInsertNewRow, "menuItemInsertNewRow");
			this.menuItemInsertNewRow.Image = Properties.Resources.Add;
			this.menuItemInsertNewRow.Name = "menuItemInsertNewRow";
			// 
			// DsetaDataGrid
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Name = "DsetaDataGrid";
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.advBandedGridView)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.menuStrip2.ResumeLayout(false);
			this.menuStrip2.PerformLayout();
			this.contextMenuStripCancelChange.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code
	}
}
