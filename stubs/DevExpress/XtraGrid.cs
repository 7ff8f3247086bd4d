// Stand-in for DevExpress XtraGrid, built on a WinForms DataGridView in virtual mode: the grid control shows its
// main view; a view lists the rows of the DataTable data source that pass CustomRowFilter (a row handle is the
// place of a row in that list), shows its columns (bands first, in order) and asks its events for each cell's
// repository item, style and row height. Only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public class GridControl : DataGridView, ISupportInitialize
	{
		GridView mainView;
		object dataSource;

		public GridControl()
		{
			VirtualMode = true;
			ReadOnly = true;
			AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			EnableHeadersVisualStyles = false;
			BackgroundColor = SystemColors.Window;
		}

		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
		public GridView MainView { get { return mainView; } set { mainView = value; value.GridControl = this; } }

		/// <summary>A DataTable; the main view follows its added, deleted and changed rows.</summary>
		public new object DataSource
		{
			get { return dataSource; }
			// Only a DataTable is read: any other source, such as a DataView, a BindingSource or a
			// list, is kept but leaves the view empty, while DevExpress binds any list or list
			// source.
			set
			{
				DataTable table = dataSource as DataTable;
				if (table != null) { table.RowChanged -= tableChanged; table.RowDeleted -= tableChanged; table.TableCleared -= tableCleared; }
				dataSource = value;
				table = value as DataTable;
				if (table != null) { table.RowChanged += tableChanged; table.RowDeleted += tableChanged; table.TableCleared += tableCleared; }
				if (mainView != null) mainView.RefreshData();
			}
		}

		void tableChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Change) Invalidate();
			else if (mainView != null) mainView.RefreshData();
		}

		void tableCleared(object sender, DataTableClearEventArgs e) { if (mainView != null) mainView.RefreshData(); }

		public void BeginUpdate() { if (mainView != null) mainView.BeginUpdate(); }
		public void EndUpdate() { if (mainView != null) mainView.EndUpdate(); }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Settings of the record navigator, kept as set (no navigator is shown).</summary>
	public class GridControlNavigator
	{
		public string AccessibleDescription { get; set; }
		public string AccessibleName { get; set; }
		public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
		public AnchorStyles Anchor { get; set; }
		public Image BackgroundImage { get; set; }
		public ImageLayout BackgroundImageLayout { get; set; }
		public ImeMode ImeMode { get; set; }
		public NavigatorButtonsTextLocation TextLocation { get; set; }
		public string ToolTip { get; set; }
		public ToolTipIconType ToolTipIconType { get; set; }
		public string ToolTipTitle { get; set; }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle { None, Left, Right }
	public enum ColumnSortMode { Default, Value, DisplayText }

	public class OptionsColumn
	{
		public DefaultBoolean AllowSort { get; set; }
	}

	public class GridColumn
	{
		internal readonly DataGridViewTextBoxColumn Cell = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable };
		string caption = "";
		bool visible;
		int visibleIndex = -1;
		string toolTip;

		public GridColumn() { Cell.Tag = this; }

		internal GridView View;
		public string Name { get; set; } = "";
		public string FieldName { get; set; } = "";
		public string Caption { get { return caption; } set { caption = value; layoutChanged(); } }
		public bool Visible { get { return visible; } set { visible = value; layoutChanged(); } }
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; layoutChanged(); } }
		public string ToolTip { get { return toolTip; } set { toolTip = value; layoutChanged(); } }
		public int Width { get { return Cell.Width; } set { Cell.Width = value; } }
		public int MinWidth { get { return Cell.MinimumWidth; } set { Cell.MinimumWidth = Math.Max(2, value); } }
		public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
		/// <summary>
		/// Fixed is only kept: no column stays in place while scrolling here, while DevExpress pins
		/// Left and Right fixed columns.
		/// </summary>
		public FixedStyle Fixed { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

		protected void layoutChanged() { if (View != null) View.LayoutChanged(); }
	}

	public class GridColumnCollection : Collection<GridColumn>
	{
		readonly GridView view;
		internal GridColumnCollection(GridView view) { this.view = view; }

		/// <summary>The column with this field name, else with this name; null if none.</summary>
		public GridColumn this[string fieldName]
		{
			get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
		}

		protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = view; view.LayoutChanged(); }
		protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.LayoutChanged(); }
		protected override void ClearItems() { foreach (GridColumn c in this) c.View = null; base.ClearItems(); view.LayoutChanged(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow }

	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public abstract void BeginInit();
		public abstract void EndInit();
	}

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; private set; }
		public int FocusedRowHandle { get; private set; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class FocusedColumnChangedEventArgs : EventArgs
	{
		public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
		public GridColumn PrevFocusedColumn { get; private set; }
		public GridColumn FocusedColumn { get; private set; }
	}
	public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

	/// <summary>Asks whether a data source row is shown: set Visible (and Handled) to decide.</summary>
	public class RowFilterEventArgs : EventArgs
	{
		public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; Visible = true; }
		public int ListSourceRow { get; private set; }
		public bool Visible { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum RowVisibleState { Hidden, Visible, Partially }
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

	public class GridOptionsView
	{
		public bool ShowAutoFilterRow { get; set; }
		/// <summary>
		/// ShowBands and ShowGroupPanel are not read, so band headers and the group panel never
		/// show here, while DevExpress shows both while these are true, as they are by default.
		/// </summary>
		public bool ShowBands { get; set; } = true;
		public bool ShowGroupPanel { get; set; } = true;
		/// <summary>
		/// ColumnAutoWidth is not read, so columns keep their own widths and may leave space or
		/// scroll, while DevExpress with it true, the default, fits the columns to the view's
		/// width.
		/// </summary>
		public bool ColumnAutoWidth { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
	}

	public class GridOptionsBehavior
	{
		public bool Editable { get; set; } = true;
	}

	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool MultiSelect { get; set; }
	}

	public class GridOptionsCustomization
	{
		/// <summary>
		/// None of these are read: the user can't move, filter, group or sort columns here, as
		/// every column is unsortable, while DevExpress allows all four by default.
		/// </summary>
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowSort { get; set; } = true;
	}

	public class GridOptionsMenu
	{
		/// <summary>
		/// No column, footer or group panel menu is ever shown here, whatever these say, while
		/// DevExpress shows them on a right click by default.
		/// </summary>
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableGroupPanelMenu { get; set; } = true;
	}

	public class CustomRowCellEditEventArgs : EventArgs
	{
		public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

	public class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}
	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

	public class RowHeightEventArgs : EventArgs
	{
		public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
		public int RowHandle { get; private set; }
		public int RowHeight { get; set; }
	}
	public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

	public class ColumnHeaderCustomDrawEventArgs : EventArgs
	{
		public ColumnHeaderCustomDrawEventArgs(GridColumn column) { Column = column; }
		public GridColumn Column { get; private set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}
	public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

	public class RowIndicatorCustomDrawEventArgs : EventArgs
	{
		internal RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds, ObjectPainter painter)
		{
			RowHandle = rowHandle; Graphics = graphics; Bounds = bounds; Painter = painter;
		}
		public int RowHandle { get; private set; }
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
		public ObjectPainter Painter { get; private set; }
		public bool Handled { get; set; }
	}
	public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

	public class GridView : BaseView
	{
		List<int> rows = new List<int>();
		readonly RepositoryItem defaultItem = new RepositoryItemTextEdit();
		GridControl grid;
		int updating, prevRow = -1, rowHeight = -1;
		GridColumn prevColumn;
		bool inFocusEvent;

		public GridView()
		{
			Columns = new GridColumnCollection(this);
			Appearance = new BandedViewAppearances(this);
		}

		public GridColumnCollection Columns { get; private set; }
		public BandedViewAppearances Appearance { get; private set; }
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public object Images { get; set; }
		public int IndicatorWidth { get; set; } = -1;
		public int ColumnPanelRowHeight { get; set; } = -1;
		public int BandPanelRowHeight { get; set; } = -1;
		public int RowSeparatorHeight { get { return 0; } }
		public int RowHeight { get { return rowHeight; } set { rowHeight = value; if (grid != null && value > 0) grid.RowTemplate.Height = value; } }
		public BaseEdit ActiveEditor { get; private set; }

		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event RowCellStyleEventHandler RowCellStyle;
		public event RowHeightEventHandler CalcRowHeight;
		public event RowFilterEventHandler CustomRowFilter;
		public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
		public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event FocusedColumnChangedEventHandler FocusedColumnChanged;
		public event KeyEventHandler KeyDown;
		public event MouseEventHandler MouseDown;

		public GridControl GridControl
		{
			get { return grid; }
			set
			{
				if (grid == value) return;
				grid = value;
				grid.CellValueNeeded += (s, e) => e.Value = GetRowCellValue(e.RowIndex, column(e.ColumnIndex).FieldName);
				grid.CellFormatting += cellFormatting;
				grid.CellPainting += cellPainting;
				grid.RowHeightInfoNeeded += (s, e) => { RowHeightEventArgs a = new RowHeightEventArgs(e.RowIndex, rowHeight > 0 ? rowHeight : e.Height); if (CalcRowHeight != null) CalcRowHeight(this, a); e.Height = a.RowHeight; };
				grid.CurrentCellChanged += (s, e) => focusChanged();
				grid.CellClick += (s, e) => ShowEditor();
				grid.Scroll += (s, e) => HideEditor();
				grid.KeyDown += (s, e) => { if (KeyDown != null) KeyDown(this, e); };
				grid.MouseDown += (s, e) => { if (MouseDown != null) MouseDown(this, e); };
				grid.MainView = this;
				RefreshData();
			}
		}

		DataTable table { get { return grid == null ? null : grid.DataSource as DataTable; } }
		GridColumn column(int gridColumnIndex) { return (GridColumn)grid.Columns[gridColumnIndex].Tag; }

		#region Update
		public override void BeginInit() { updating++; }
		public override void EndInit() { updating--; RefreshData(); }
		public void BeginUpdate() { BeginInit(); }
		public void EndUpdate() { EndInit(); }
		public void BeginDataUpdate() { BeginInit(); }
		public void EndDataUpdate() { EndInit(); }
		public void Invalidate() { if (grid != null) grid.Invalidate(); }
		public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) grid.InvalidateRow(rowHandle); }
		public bool Focus() { return grid != null && grid.Focus(); }

		internal void LayoutChanged() { if (updating == 0 && grid != null) syncColumns(); }

		/// <summary>Lists again the rows that pass CustomRowFilter; while it asks, each handle is its data source row.</summary>
		public void RefreshData()
		{
			if (grid == null || updating > 0) return;
			HideEditor();
			syncColumns();
			rows = new List<int>();
			DataTable t = table;
			if (t != null && grid.ColumnCount > 0)
			{
				for (int i = 0; i < t.Rows.Count; i++) rows.Add(i);
				List<int> shown = new List<int>();
				foreach (int i in rows)
				{
					RowFilterEventArgs e = new RowFilterEventArgs(i);
					if (t.Rows[i].RowState != DataRowState.Deleted && CustomRowFilter != null) CustomRowFilter(this, e);
					// Visible is obeyed here even when the handler leaves Handled false, while
					// DevExpress uses Visible only once Handled is set, so a handler that sets
					// Visible alone hides rows here but not in DevExpress.
					if (e.Visible && t.Rows[i].RowState != DataRowState.Deleted) shown.Add(i);
				}
				rows = shown;
			}
			grid.RowCount = rows.Count;
			grid.Invalidate();
		}

		void syncColumns()
		{
			grid.MultiSelect = OptionsSelection.MultiSelect;
			grid.RowHeadersVisible = OptionsView.ShowIndicator;
			grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
			if (IndicatorWidth > 0) grid.RowHeadersWidth = IndicatorWidth;
			if (ColumnPanelRowHeight > 0) grid.ColumnHeadersHeight = ColumnPanelRowHeight;
			if (!OptionsView.ShowHorzLines && !OptionsView.ShowVertLines) grid.CellBorderStyle = DataGridViewCellBorderStyle.None;
			Appearance.Row.ApplyTo(grid.DefaultCellStyle);
			Appearance.HeaderPanel.ApplyTo(grid.ColumnHeadersDefaultCellStyle);
			foreach (DataGridViewColumn c in grid.Columns.Cast<DataGridViewColumn>().ToList())
				if (!Columns.Contains((GridColumn)c.Tag)) grid.Columns.Remove(c);
			foreach (GridColumn c in Columns)
				if (c.Cell.DataGridView == null) grid.Columns.Add(c.Cell);
			List<GridColumn> visible = VisibleColumns;
			foreach (GridColumn c in Columns)
			{
				c.Cell.HeaderText = c.Caption;
				c.Cell.ToolTipText = c.ToolTip;
				c.Cell.Visible = visible.Contains(c);
			}
			for (int i = 0; i < visible.Count; i++) visible[i].Cell.DisplayIndex = i;
		}

		/// <summary>The shown columns in their order: by band, else by VisibleIndex.</summary>
		public List<GridColumn> VisibleColumns
		{
			get
			{
				BandedGridView banded = this as BandedGridView;
				if (banded != null && banded.Bands.Count > 0)
					return banded.Bands.Where(b => b.Visible).SelectMany(b => b.Columns).Where(c => c.Visible && Columns.Contains(c)).Cast<GridColumn>().ToList();
				return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
			}
		}
		#endregion

		#region Rows
		public int RowCount { get { return rows.Count; } }
		public int DataRowCount { get { return rows.Count; } }
		public int TopRowIndex { get { return grid == null ? -1 : grid.FirstDisplayedScrollingRowIndex; } }
		public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
		public bool IsFilterRow(int rowHandle) { return false; }
		public bool IsNewItemRow(int rowHandle) { return false; }
		public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : -1; }
		/// <summary>
		/// A data source row that is filtered out gives -1 here, where DevExpress gives
		/// GridControl.InvalidRowHandle.
		/// </summary>
		public int GetRowHandle(int dataSourceIndex) { return rows.IndexOf(dataSourceIndex); }
		public DataRow GetDataRow(int rowHandle) { return IsValidRowHandle(rowHandle) && table != null ? table.Rows[rows[rowHandle]] : null; }

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			DataRow row = GetDataRow(rowHandle);
			return row == null || !row.Table.Columns.Contains(fieldName) ? null : row[fieldName];
		}

		public void SetRowCellValue(int rowHandle, string fieldName, object value)
		{
			DataRow row = GetDataRow(rowHandle);
			if (row != null) row[fieldName] = value ?? DBNull.Value;
		}

		public RowVisibleState IsRowVisible(int rowHandle)
		{
			if (!IsValidRowHandle(rowHandle) || rowHandle < grid.FirstDisplayedScrollingRowIndex) return RowVisibleState.Hidden;
			int shown = grid.DisplayedRowCount(true);
			return rowHandle >= grid.FirstDisplayedScrollingRowIndex + shown ? RowVisibleState.Hidden
				: rowHandle == grid.FirstDisplayedScrollingRowIndex + shown - 1 && shown > grid.DisplayedRowCount(false) ? RowVisibleState.Partially : RowVisibleState.Visible;
		}
		#endregion

		#region Focus and selection
		public int FocusedRowHandle
		{
			// With no current cell, as in an empty grid, this gives -1, while DevExpress gives
			// GridControl.InvalidRowHandle and uses negative handles such as -1 for group rows.
			get { return grid == null || grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex; }
			set { setCurrentCell(value, FocusedColumn); }
		}

		public GridColumn FocusedColumn
		{
			get { return grid == null || grid.CurrentCell == null ? null : column(grid.CurrentCell.ColumnIndex); }
			set { setCurrentCell(FocusedRowHandle, value); }
		}

		/// <summary>Inside a focus event the change is posted, as the DataGridView can't move its current cell then.</summary>
		void setCurrentCell(int rowHandle, GridColumn focusedColumn)
		{
			if (grid == null) return;
			Action set = () =>
			{
				GridColumn c = focusedColumn != null && focusedColumn.Cell.Visible ? focusedColumn : VisibleColumns.FirstOrDefault();
				grid.CurrentCell = IsValidRowHandle(rowHandle) && c != null ? grid[c.Cell.Index, rowHandle] : null;
			};
			if (inFocusEvent && grid.IsHandleCreated) grid.BeginInvoke(set);
			else set();
		}

		void focusChanged()
		{
			int row = FocusedRowHandle, prev = prevRow;
			GridColumn col = FocusedColumn, prevCol = prevColumn;
			prevRow = row;
			prevColumn = col;
			inFocusEvent = true;
			try
			{
				if (row != prev && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, row));
				if (col != prevCol && FocusedColumnChanged != null) FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(prevCol, col));
			}
			finally { inFocusEvent = false; }
		}

		public int SelectedRowsCount { get { return grid == null ? 0 : grid.SelectedRows.Count; } }
		public int[] GetSelectedRows() { return grid == null ? new int[0] : grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray(); }
		public bool IsRowSelected(int rowHandle) { return IsValidRowHandle(rowHandle) && grid.Rows[rowHandle].Selected; }
		public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) grid.Rows[rowHandle].Selected = true; }
		public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) grid.Rows[rowHandle].Selected = false; }
		#endregion

		#region Cells
		/// <summary>The repository item of a cell, as CustomRowCellEdit chooses it.</summary>
		internal RepositoryItem GetRepositoryItem(int rowHandle, GridColumn gridColumn)
		{
			// Unless CustomRowCellEdit picks an item, every cell gets a text item whatever the
			// field's type, while DevExpress picks one by type, such as a check box for a bool
			// field.
			CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, gridColumn, defaultItem);
			if (CustomRowCellEdit != null) CustomRowCellEdit(this, e);
			return e.RepositoryItem ?? defaultItem;
		}

		void cellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (!IsValidRowHandle(e.RowIndex) || e.ColumnIndex < 0) return;
			GridColumn c = column(e.ColumnIndex);
			RepositoryItem item = GetRepositoryItem(e.RowIndex, c);
			e.Value = item.GetDisplayText(e.Value);
			e.FormattingApplied = true;
			item.Appearance.ApplyTo(e.CellStyle);
			RowCellStyleEventArgs style = new RowCellStyleEventArgs(e.RowIndex, c);
			if (RowCellStyle != null) RowCellStyle(this, style);
			style.Appearance.ApplyTo(e.CellStyle);
		}

		void cellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 && e.ColumnIndex >= 0 && CustomDrawColumnHeader != null)
			{
				ColumnHeaderCustomDrawEventArgs a = new ColumnHeaderCustomDrawEventArgs(column(e.ColumnIndex));
				CustomDrawColumnHeader(this, a);
				a.Appearance.ApplyTo(e.CellStyle);
			}
			else if (e.ColumnIndex < 0 && IsValidRowHandle(e.RowIndex) && CustomDrawRowIndicator != null)
			{
				RowIndicatorCustomDrawEventArgs a = new RowIndicatorCustomDrawEventArgs(e.RowIndex, e.Graphics, e.CellBounds,
					new ObjectPainter(() => e.PaintBackground(e.CellBounds, false)));
				CustomDrawRowIndicator(this, a);
				e.Handled = a.Handled;
			}
			else if (IsValidRowHandle(e.RowIndex) && e.ColumnIndex >= 0)
			{
				RepositoryItemPictureEdit item = GetRepositoryItem(e.RowIndex, column(e.ColumnIndex)) as RepositoryItemPictureEdit;
				Image image = item == null ? null : RepositoryItemPictureEdit.ToImage(GetRowCellValue(e.RowIndex, column(e.ColumnIndex).FieldName));
				if (image == null) return;
				e.PaintBackground(e.CellBounds, true);
				Rectangle r = e.CellBounds;
				float scale = Math.Min(1f, Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height));
				Size size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
				e.Graphics.DrawImage(image, new Rectangle(r.X + (r.Width - size.Width) / 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height));
				e.Handled = true;
			}
		}

		/// <summary>Puts the editor of the focused cell's repository item over the cell; its value goes to the data row.</summary>
		public void ShowEditor()
		{
			HideEditor();
			int rowHandle = FocusedRowHandle;
			GridColumn c = FocusedColumn;
			if (!OptionsBehavior.Editable || !IsValidRowHandle(rowHandle) || c == null) return;
			RepositoryItem item = GetRepositoryItem(rowHandle, c);
			if (item.ReadOnly || !item.AllowFocused) return;
			BaseEdit editor = item.CreateEditor();
			object value = GetRowCellValue(rowHandle, c.FieldName);
			editor.LoadValue(value is DBNull ? null : value);
			editor.Bounds = grid.GetCellDisplayRectangle(c.Cell.Index, rowHandle, false);
			// Each change of the editor's value is written into the data row at once, which for a
			// TextEdit means every keystroke, while DevExpress writes it only when the editor
			// closes or its value is posted.
			editor.EditValueChanged += (s, e) => { if (ActiveEditor == editor) SetRowCellValue(rowHandle, c.FieldName, editor.EditValue); };
			editor.Leave += (s, e) => HideEditor();
			ActiveEditor = editor;
			grid.Controls.Add(editor);
			editor.Focus();
		}

		public void HideEditor()
		{
			BaseEdit editor = ActiveEditor;
			if (editor == null) return;
			ActiveEditor = null;
			Action remove = () => { grid.Controls.Remove(editor); editor.Dispose(); };
			if (grid.IsHandleCreated) grid.BeginInvoke(remove);
			else remove();
		}

		/// <summary>Widens each shown column to its caption and the display texts of the shown rows (the grid is virtual: it cannot measure them itself).</summary>
		public void BestFitColumns()
		{
			if (grid == null) return;
			// Only the rows on screen, plus one more, are measured here, while DevExpress by
			// default measures every row of the view.
			int first = Math.Max(grid.FirstDisplayedScrollingRowIndex, 0), last = Math.Min(rows.Count, first + grid.DisplayedRowCount(true) + 1);
			foreach (GridColumn c in VisibleColumns)
			{
				int width = TextRenderer.MeasureText(c.Caption ?? "", grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font).Width;
				for (int row = first; row < last; row++)
					width = Math.Max(width, TextRenderer.MeasureText(GetRepositoryItem(row, c).GetDisplayText(GetRowCellValue(row, c.FieldName)) ?? "", grid.DefaultCellStyle.Font ?? grid.Font).Width);
				c.Cell.Width = Math.Max(c.Cell.MinimumWidth, width + 16);
			}
		}

		public BandedGridHitInfo CalcHitInfo(int x, int y)
		{
			DataGridView.HitTestInfo hit = grid.HitTest(x, y);
			BandedGridHitInfo info = new BandedGridHitInfo();
			info.RowHandle = hit.RowIndex;
			info.Column = hit.ColumnIndex >= 0 ? column(hit.ColumnIndex) : null;
			info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? BandedGridHitTest.RowCell
				: hit.Type == DataGridViewHitTestType.RowHeader ? BandedGridHitTest.RowIndicator
				: hit.Type == DataGridViewHitTestType.ColumnHeader ? BandedGridHitTest.Column : BandedGridHitTest.EmptyRow;
			return info;
		}

		public AdvBandedGridViewInfo GetViewInfo() { return new AdvBandedGridViewInfo(this); }
		#endregion

		#region Layout
		/// <summary>Saves the name, visibility, place and width of each column.</summary>
		public void SaveLayoutToXml(string xmlFile, OptionsLayoutGrid options)
		{
			// options is not read and only the columns are stored, in a format of their own, while
			// DevExpress stores what the options choose in its own layout format.
			new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name), new XAttribute("Visible", c.Visible),
				new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width)))).Save(xmlFile);
		}

		public void RestoreLayoutFromXml(string xmlFile)
		{
			foreach (XElement e in XElement.Load(xmlFile).Elements())
			{
				GridColumn c = Columns.FirstOrDefault(x => x.Name == (string)e.Attribute("Name"));
				if (c == null) continue;
				c.Visible = (bool)e.Attribute("Visible");
				c.VisibleIndex = (int)e.Attribute("VisibleIndex");
				c.Width = (int)e.Attribute("Width");
			}
		}
		#endregion
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class IndicatorObjectInfoArgs
	{
		public bool IsRowIndicator { get { return true; } }
		public int ImageIndex { get; set; } = -1;
	}

	/// <summary>Paints the default look of the cell being drawn.</summary>
	public class ObjectPainter
	{
		readonly Action paint;
		internal ObjectPainter(Action paint) { this.paint = paint; }
		/// <summary>
		/// info is ignored and only the cell background is painted, while the DevExpress painter
		/// draws the whole indicator as the info describes it.
		/// </summary>
		public void DrawObject(object info) { paint(); }
	}

	public class GridCellInfo
	{
		public Rectangle Bounds { get; set; }
		public RepositoryItem Editor { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	public enum BandedGridHitTest { None, RowCell, RowIndicator, Column, Band, EmptyRow }

	public class BandedGridView : GridView
	{
		public BandedGridView() { Bands = new GridBandCollection(this); }
		public GridBandCollection Bands { get; private set; }
	}

	/// <summary>
	/// It lays out as BandedGridView does here, each band's columns in one row, while DevExpress
	/// AdvBandedGridView can place a band's columns in several rows.
	/// </summary>
	public class AdvBandedGridView : BandedGridView { }

	public class BandedGridColumn : GridColumn
	{
		public GridBand OwnerBand { get; internal set; }
	}

	public class GridBand
	{
		bool visible = true;

		public GridBand() { Columns = new BandedGridColumnCollection(this); }

		internal GridView View;
		public string Name { get; set; }
		public string Caption { get; set; }
		public bool Visible { get { return visible; } set { visible = value; if (View != null) View.LayoutChanged(); } }
		public FixedStyle Fixed { get; set; }
		public string ToolTip { get; set; }
		public Image Image { get; set; }
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public BandedGridColumnCollection Columns { get; private set; }
	}

	public class GridBandCollection : Collection<GridBand>
	{
		readonly GridView view;
		internal GridBandCollection(GridView view) { this.view = view; }

		protected override void InsertItem(int index, GridBand item)
		{
			base.InsertItem(index, item);
			item.View = view;
			foreach (BandedGridColumn c in item.Columns) if (!view.Columns.Contains(c)) view.Columns.Add(c);
		}

		protected override void ClearItems()
		{
			foreach (GridBand band in this) foreach (BandedGridColumn c in band.Columns) view.Columns.Remove(c);
			base.ClearItems();
		}
	}

	/// <summary>Columns of a band; a column added here joins the band's view.</summary>
	public class BandedGridColumnCollection : Collection<BandedGridColumn>
	{
		readonly GridBand band;
		internal BandedGridColumnCollection(GridBand band) { this.band = band; }
		public int VisibleColumnCount { get { return this.Count(c => c.Visible); } }

		protected override void InsertItem(int index, BandedGridColumn item)
		{
			base.InsertItem(index, item);
			item.OwnerBand = band;
			if (band.View != null && !band.View.Columns.Contains(item)) band.View.Columns.Add(item);
			else if (band.View != null) band.View.LayoutChanged();
		}
	}

	/// <summary>Appearances of a view; EndUpdate repaints the grid.</summary>
	public class BandedViewAppearances : IEnumerable<AppearanceObject>
	{
		readonly GridView view;
		internal BandedViewAppearances(GridView view) { this.view = view; }
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject TopNewRow { get; } = new AppearanceObject();
		public void BeginUpdate() { }
		/// <summary>
		/// Row and HeaderPanel reach the grid only at the next RefreshData or column change, when
		/// syncColumns applies them, and TopNewRow never does, while DevExpress shows a changed
		/// appearance at once.
		/// </summary>
		public void EndUpdate() { view.Invalidate(); }
		public IEnumerator<AppearanceObject> GetEnumerator() { return new[] { Row, HeaderPanel, TopNewRow }.AsEnumerable().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
	public class BandedGridHitInfo
	{
		public int RowHandle { get; set; }
		public GridColumn Column { get; set; }
		public BandedGridHitTest HitTest { get; set; }
		public bool InRowCell { get { return HitTest == BandedGridHitTest.RowCell; } }
	}

	public class AdvBandedGridViewInfo
	{
		readonly GridView view;
		internal AdvBandedGridViewInfo(GridView view) { this.view = view; }

		/// <summary>Bounds (in grid coordinates) and repository item of the cell of a row and a column index of Columns.</summary>
		public GridCellInfo GetGridCellInfo(int rowHandle, int columnIndex)
		{
			GridColumn c = view.Columns[columnIndex];
			return new GridCellInfo { Bounds = view.GridControl.GetCellDisplayRectangle(c.Cell.Index, rowHandle, false), Editor = view.GetRepositoryItem(rowHandle, c) };
		}
	}
}

namespace DevExpress.Utils
{
	public class OptionsColumnLayout
	{
		public bool RemoveOldColumns { get; set; }
		public bool AddNewColumns { get; set; }
		public bool StoreAppearance { get; set; }
		public bool StoreLayout { get; set; }
		public bool StoreAllOptions { get; set; }
	}

	/// <summary>Which parts of a layout to save; the stand-in saves the column layout only.</summary>
	public class OptionsLayoutGrid
	{
		public bool StoreDataSettings { get; set; }
		public bool StoreVisualOptions { get; set; }
		public bool StoreAppearance { get; set; }
		public bool StoreAllOptions { get; set; }
		public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
	}
}
