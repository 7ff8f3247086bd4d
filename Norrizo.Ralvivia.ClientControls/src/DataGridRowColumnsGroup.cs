/*
 * Represents one row's share of a data grid band: the columns of a SubVertex for a single
 * DataGridRow, held in a ColumnContainer, together with the grid editor controls created for them.
 * The constructor builds the container from the row's DataGridManager services, then obtains the
 * shared DataGridColumnGroup from the manager and registers itself with it. InitGui fills the
 * container a single time. Controls are then registered per column in two mirrored dictionaries,
 * which let a field name or a control be resolved back to its column and its DataGridColumn. Most
 * IRalviviaGroupBox members return fixed values or do nothing, while visibility refresh and
 * ClickAndSend are passed on to the DataGridRow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Gui;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Trigger = Norrizo.Ralvivia.WritableNodeSet.Trigger;

namespace Norrizo.Ralvivia.ClientControls
{
    public class DataGridRowColumnsGroup : System.IDisposable, IRalviviaGroupBox
    {
        /// <summary>
        /// Tracks InitGui: NotCreated before the first call, BeingCreated while it runs, Created
        /// afterwards.
        /// </summary>
        private enum CreationStatus
        {
            NotCreated,
            BeingCreated,
            Created
        }

        private CreationStatus creationStatus = CreationStatus.NotCreated;
        private DataGridRow dataGridRow;
        private DataGridColumnGroup dataGridColumnGroup = null;
        private SubVertex subVertex;
        private ColumnContainer columnContainer;

        /// <summary>
        /// Column-to-control and control-to-column maps; RegisterDataGridControl, Delete and
        /// Dispose update both together, so a control maps back to the column it was registered
        /// under.
        /// </summary>
        private Dictionary<IColumn, IDataGridControl> dataGridControlColumns = new Dictionary<IColumn, IDataGridControl>();
        private Dictionary<IDataGridControl, IColumn> columnOfDataGridControls = new Dictionary<IDataGridControl, IColumn>();

        /// <summary>
        /// Casts the manager's grid and throws InvalidCastException if the view displayer is not a
        /// DsetaDataGrid.
        /// </summary>
        public DsetaDataGrid DataGrid
        {
            get { return (DsetaDataGrid)ViewDisplayer; }
        }

        public IViewDisplayer ViewDisplayer
        {
            get { return DataGridRow.DataGridManager.DataGrid; }
        }

        public DataGridRow DataGridRow
        {
            get { return dataGridRow; }
        }

        public SubVertex SubVertex
        {
            get { return subVertex; }
        }

        public IColumnContainer ColumnContainer
        {
            get { return columnContainer; }
        }

        public DataGridColumnGroup DataGridColumnGroup
        {
            get { return dataGridColumnGroup; }
        }

        public IEnumerable<IColumn> Columns
        {
            get { return columnContainer.Columns; }
        }

        public System.Windows.Forms.Form ParentForm
        {
            get
            {
                return DataGridRow.DataGridManager.DataGrid.FindForm();
            }
        }

        public Node CoreNode
        {
            get
            {
                return dataGridRow.CoreNode;
            }
        }

        public HeapNode RoleNode
        {
            get
            {
                return dataGridRow.DataGridManager.RoleNode;
            }
        }

        bool visible = true;

        public bool IsVisible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool IsCollapsed
        {
            get
            {
                return false;
            }
        }

        public void Collapse(bool value, BaseTransaction transaction)
        {
            // faire rien
        }

        bool readOnly = false;

        // constructors

        public DataGridRowColumnsGroup(DataGridRow dataGridRow, SubVertex subVertex, bool isFirstColumnContainer, BaseTransaction transaction)
        {
            this.dataGridRow = dataGridRow;
            this.subVertex = subVertex;

            columnContainer = new ColumnContainer(this, subVertex,
                DataGridRow.DataGridManager.MessageManager,
                DataGridRow.DataGridManager.IconManager,
                DataGridRow.DataGridManager.NodeBaptizer,
                DataGridRow.DataGridManager.NodeLabelStyleManager,
                DataGridRow.DataGridManager.KindBaptizer,
                DataGridRow.DataGridManager.ColumnFactory,
                Color.Black, FontStyle.Regular,
                DataGridRow.DataGridManager.NodeDisplayer, 
                isFirstColumnContainer);

            // Runs after the container is created, so the manager receives a complete instance
            // when it supplies the shared column group. Registering makes that group dispose this
            // instance in its own Dispose.
            dataGridColumnGroup = this.dataGridRow.DataGridManager.GetDataGridColumnGroup(this, transaction);
            dataGridColumnGroup.RegisterDataGridRowColumnGroup(this);
        }

        public void AddColumn(IColumn column)
        {
            columnContainer.AddColumn(column);
        }

        public bool InitNeeded
        {
            get { 
                return creationStatus == CreationStatus.NotCreated; 
            }
        }

        /// <summary>
        /// The finally sets Created even if refreshNodes or InitGui throws, so InitNeeded turns
        /// false after the first attempt and a failed init is not retried through it. Nodes are
        /// refreshed before the container builds its GUI.
        /// </summary>
        public void InitGui(BaseTransaction transaction)
        {
            creationStatus = CreationStatus.BeingCreated;
            try
            {
                columnContainer.refreshNodes(transaction);
                columnContainer.InitGui(transaction);
            }
            finally
            {
                creationStatus = CreationStatus.Created;
            }
        }

        /// <summary>
        /// Throws ApplicationException when the control has no RepositoryItem. A control already
        /// registered for the same column is removed from both maps, without being disposed, before
        /// the new pair is added. Adding a control already mapped to another column makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public void RegisterDataGridControl(IDataGridControl dataGridControl, IColumn column)
        {
            if (dataGridControl.RepositoryItem == null)
            {
                throw new System.ApplicationException("RepositoryItem should be not null when registering");
            }

            try
            {
                if (dataGridControlColumns.ContainsKey(column))
                {
                    IDataGridControl oldDataGridControl = dataGridControlColumns[column];
                    dataGridControlColumns.Remove(column);
                    columnOfDataGridControls.Remove(oldDataGridControl);
                }
                DataGrid.RegisterRepositoryItem(dataGridControl.RepositoryItem);
                    
                dataGridControlColumns.Add(column, dataGridControl);
                columnOfDataGridControls.Add(dataGridControl, column);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Succeeds only if some container column has UniqueColumnKey equal to fieldName. Example:
        /// the container holds a column keyed "A" and a control was registered under a different
        /// IColumn object also keyed "A"; the direct lookup misses, the scan of registered keys
        /// finds it, and the method returns true. If no container column is keyed "A", it returns
        /// false even when a control is registered under that key.
        /// </summary>
        internal bool TryGetDataGridControl(string fieldName, out IDataGridControl dataGridControl)
        {
            dataGridControl = null;

            foreach (IColumn column in Columns)
            {
                if (column.UniqueColumnKey == fieldName)
                {
                    if (dataGridControlColumns.ContainsKey(column))
                    {
                        dataGridControl = dataGridControlColumns[column];
                    }
                    else
                    {
                        bool found = false;
                        // on peut avoir une colonne non déclarée dans la liste des colonnes
                        foreach (IColumn registeredColumn in dataGridControlColumns.Keys)
                        {
                            if (registeredColumn.UniqueColumnKey == fieldName)
                            {
                                dataGridControl = dataGridControlColumns[registeredColumn];
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            return false;
                        }
                    }
                    
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Throws ApplicationException for a control that was never registered; returns null when
        /// the column group holds no DataGridColumn with that column's key.
        /// </summary>
        public DataGridColumn GetDataGridColumn(IDataGridControl datagridControl)
        {
            if (!columnOfDataGridControls.ContainsKey(datagridControl))
            {
                throw new System.ApplicationException("Could not find dataGrid column (RuleSetProcessor.IColumn not found)");
            }
            IColumn column = columnOfDataGridControls[datagridControl];
            DataGridColumn result = dataGridColumnGroup.GetDataGridColumn(column);

            return result;
        }

        /// <summary>
        /// Detaches from the shared column group and forgets the controls without disposing them or
        /// the container; Dispose does the disposing but does not unregister.
        /// </summary>
        public void Delete()
        {
            dataGridControlColumns.Clear();
            columnOfDataGridControls.Clear();

            dataGridColumnGroup.UnRegisterDataGridRowColumnGroup(this);
        }

        #region IDisposable Members

        private bool isDisposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Controls are disposed before the container, and isDisposed makes repeated calls do
        /// nothing. On the finalizer path (disposing false) nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!isDisposed)
                {
                    // nettoyer les colonnes du datagridrow
                    foreach (IDataGridControl dataGridControl in dataGridControlColumns.Values)
                    {
                        dataGridControl.Dispose();
                    }
                    dataGridControlColumns.Clear();
                    columnOfDataGridControls.Clear();

                    columnContainer.Dispose();

                    isDisposed = true;
                }
            }
        }

        ~DataGridRowColumnsGroup()
        {
            Dispose(false);           
        }

        #endregion




        #region IRalviviaGroupBox Members

        public void SetToolTip(MessageManager messageManager, string caption)
        {
            // faire rien
        }

        /// <summary>
        /// Forwarded unchanged to the owning DataGridRow.
        /// </summary>
        public void ClickAndSend(Trigger trigger, Node triggedNode, string columnName)
        {
            DataGridRow.ClickAndSend(trigger, triggedNode, columnName);
        }

        public void EnsureGroupBoxIsVisible()
        {
            // faire rien
        }

        public void ForbidScrolling()
        {
            // faire rien
        }

        public void AllowScrolling()
        {
            // faire rien
        }

        public object CreateGuiContainer()
        {
            // faire rien
            return null;
        }

        public void TagColumnsAsEdited(List<Node> editedGroupBoxesNodes, BaseTransaction transaction)
        {
        }

        /// <summary>
        /// Visibility is recomputed for the whole DataGridRow, not for this group alone.
        /// </summary>
        public void RefreshGlobalVisibility(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            DataGridRow.RefreshVisibility(transaction);
        }

        public void RefreshHeaderAndIcon(ContentState groupBoxState)
        {
            // faire rien
        }

        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
        }
        /// <summary>
        /// Only stores the flag returned by ReadOnly; the transaction is not used.
        /// </summary>
        public void SetReadOnly(bool value, BaseTransaction transaction)
        {
            readOnly = value;
        }
        /// <summary>
        /// Returns the working area of the screen that contains the grid control.
        /// </summary>
        public System.Drawing.Rectangle GetWorkingArea()
        {
            return System.Windows.Forms.Screen.GetWorkingArea(DataGrid);
        }
        
        public event EventHandler MedianPositionChangedEvent;

        private void onMedianPositionChangedEvent()
        {
            if (this.MedianPositionChangedEvent != null)
            {
                this.MedianPositionChangedEvent(this, EventArgs.Empty);
            }
        }

        public int MedianPosition
        {
            get { return 0; }
        }

        public void SetTabPageVisibility(bool visible)
        {
            // rien
        }
        public void SetIconSize(int value)
        {
            // rien
        }
        public void ComputeLayoutInTabPage()
        {
            // rien
        }
        public bool TabControlMode
        {
            get { return false; }
        }

        public void ForceToBeVisible(bool value)
        {
            // rien
        }

        public string Header
        {
            set { }
        }

        public string HeaderShort
        {
            set { }
        }

        /// <summary>
        /// Taken from the shared column group's band, so that band must already be registered
        /// through RegisterGraphicBand.
        /// </summary>
        public Font HeaderFont
        {
            get { return dataGridColumnGroup.HeaderFont; }
        }

        public Color BackColor
        {
            get { return dataGridColumnGroup.BackColor; }
        }

        public Color ForeColor
        {
            set { }
        }

        public Image Icon
        {
            set { }
        }

        public void SetFontStyle(FontStyle fontStyle)
        {
            // rien
        }

        public void SetFontFamily(FontFamily value)
        {
            // rien
        }

        public void SetFontSize(int value)
        {
            // rien
        }

        /// <summary>
        /// Always reports a height of 1 and ignores assignments.
        /// </summary>
        public int Height
        {
            get
            {
                return 1;
            }
            set
            {
            }
        }

        public void RefreshHeight()
        {
        }

        
        public bool IsInActiveTabPage
        {
            get 
            {
                return true;            
            }
        }

        #endregion

        /// <summary>
        /// Built from the ToString of the column group and of the row, for example
        /// DataGridRowColumnGroup[DataGridColumnGroup[caption]; followed by the row's text.
        /// </summary>
        public override string ToString()
        {
            return "DataGridRowColumnGroup[" + dataGridColumnGroup + "; " + dataGridRow + "]";
        }

    }
}
