/*
 * Shows the nodes of a writable node set in a banded grid, one DataGridRow per node, each paired
 * with a DataRow in a private DataTable. The columns come from the kinds found in the subgraphs of
 * those nodes under SubVertex. RefreshDataGridRows builds the column groups and rows. After that,
 * node-set events only mark rows or the node list as invalidated, and a 500 ms UI timer runs
 * onNodeSetChangeEvent to insert, update and delete rows in one batch; if the last refresh is more
 * than five seconds old, a direct Invoke runs it instead. Filtering combines the filter panel's
 * choices with caller predicates to hide columns and rows. Rows are filled lazily by
 * InitRowIfNecessary, which also drives a status-strip progress bar.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Norrizo.Tools.Common;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Kind = Norrizo.Ralvivia.Data.Kind;
using Node = Norrizo.Ralvivia.Data.Node;
using AfterNodeActionDelegate = Norrizo.Ralvivia.CommunicationData.AfterNodeActionDelegate;
using AfterTransactionCommitDelegate = Norrizo.Ralvivia.CommunicationData.AfterTransactionCommitDelegate;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using NodeSetEventArgs = Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs;
using TransactionCommitEventArgs = Norrizo.Ralvivia.CommunicationData.TransactionCommitEventArgs;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Node-set event handlers, the refresh and Dispose all lock on this instance, so the row
    /// dictionaries and invalidation lists are changed under one lock whenever those paths touch
    /// them.
    /// </summary>
    public class DataGridManager : IDisposable
    {
        /// <summary>
        /// Every event subscription goes through this manager, so Dispose can drop all of them with
        /// one call; dataGrid_Load also uses it to unsubscribe itself after its first run.
        /// </summary>
        private EventsManager eventsManager;
        /// <summary>
        /// Guards initRowsThread; Dispose aborts that thread under this lock if it is still alive.
        /// </summary>
        private object initRowsThreadLocker = new object();
        /// <summary>
        /// Manual-reset handle created by SuspendInit and signalled by ResumeInit or Dispose; while
        /// it is non-null, further SuspendInit calls are ignored.
        /// </summary>
        private System.Threading.EventWaitHandle waitForPropertyGrid = null;
        private System.Threading.Thread initRowsThread;
        private StatusStrip parentStatusStrip;
        private ToolStripProgressBar progressBar;
        private ToolStripLabel progressInfo;
        /// <summary>
        /// Count of rows filled by InitRowIfNecessary, compared with the grid's visible row count
        /// to get the progress percentage.
        /// </summary>
        private int initRowsCount;
        /// <summary>
        /// Rows created but not yet added to the table. RefreshDataGridRows and the commit handler
        /// add to it; onNodeSetChangeEvent and the grid's Load event clear it.
        /// </summary>
        private List<DataGridRow> rowsToInit = new List<DataGridRow>();
        /// <summary>
        /// Predicates checked by ShouldDisplayRow before the filter panel; a row stays visible only
        /// if every one returns true.
        /// </summary>
        private List<FilteringCondition> customRowFilteringConditions = new List<FilteringCondition>();
        /// <summary>
        /// Set at the start of each onNodeSetChangeEvent. If a commit arrives more than
        /// maxRefreshTime (5 s) later, the commit handler refreshes at once through Invoke instead
        /// of waiting for the timer.
        /// </summary>
        private DateTime lastRefreshTime = DateTime.Now;
        private static TimeSpan maxRefreshTime = new TimeSpan(0, 0, 5);
        /// <summary>
        /// Rows to update or delete at the next refresh; filled by the node-set handlers and
        /// emptied at the end of onNodeSetChangeEvent.
        /// </summary>
        private IndexedCollection<DataGridRow> invalidatedRows = new IndexedCollection<DataGridRow>();
        private Form ownerForm;
        /// <summary>
        /// System.Windows.Forms timer, so its Tick runs on the UI thread; the commit handler stops
        /// it and restarts it through Invoke.
        /// </summary>
        private Timer timerRefreshFrequency;
        /// <summary>
        /// Set by every commit and consumed by the next timer tick, so several commits within one
        /// interval cause a single refresh.
        /// </summary>
        private bool invalidatedContent;
        /// <summary>
        /// Set when a node is inserted or deleted, or after RefreshDataGridRows. On the next commit
        /// with showAllChildren, it makes the handler rescan for deleted rows and new child nodes;
        /// onNodeSetChangeEvent clears it.
        /// </summary>
        private bool invalidatedNodeList = false;
        /// <summary>
        /// While true, the commit handler neither invokes a refresh nor restarts the timer;
        /// invalidatedContent is still set, so a refresh follows once the timer runs again.
        /// </summary>
        private bool isFrozen = false;
        private bool isDisposed = false;
        public readonly HeapNode RoleNode;
        public readonly IGenericIconManager IconManager;
        public readonly IWritableNodeBaptizer NodeBaptizer;
        public readonly NodeLabelStyleManager NodeLabelStyleManager;
        public readonly IKindBaptizer KindBaptizer;
        public readonly WritableNodeSet.WritableNodeSet WritableNodeSet;

        private readonly DsetaDataGrid dataGrid;
        /// <summary>
        /// Rows and columns of this table mirror dataGridRows and displayedColumns; it is bound to
        /// the grid by SetDataSource in RefreshDataGridRows.
        /// </summary>
        private readonly DataTable dataTable;
        
        // Add dataRow and newend datarows by splitting the insert row
        private Dictionary<WritableNodeSet.Node, DataGridRow> dataGridRowsByCoreNode = new Dictionary<WritableNodeSet.Node, DataGridRow>();
        /// <summary>
        /// Same rows keyed by their DataRow, used for lookups coming from the grid; RegisterNewRow
        /// and UnRegisterRow keep this map and dataGridRowsByCoreNode in step.
        /// </summary>
        private Dictionary<DataRow, DataGridRow> dataGridRows = new Dictionary<DataRow, DataGridRow>();
        /// <summary>
        /// One column group per SubVertex left after compressEquivalentVertices, so equivalent
        /// vertices share one band.
        /// </summary>
        private Dictionary<SubVertex, DataGridColumnGroup> dataGridColumnGroupsDico = new Dictionary<SubVertex, DataGridColumnGroup>();
        /// <summary>
        /// Returned by GetInsertRow; disposed by ClearDataGrid and Dispose when set.
        /// </summary>
        private DataGridRow insertDataGridRow = null;

        /// <summary>
        /// Kind list last used to build the columns; it starts null, and refreshKindsToDisplay
        /// rebuilds columns and combo boxes only when a new list is not equal to it.
        /// </summary>
        private UniqueList<Kind> kindsToDisplay = null;
        /// <summary>
        /// Unique column keys in creation order; after a rebuild it holds only keys that became
        /// table columns, and it is the column list handed to DataGridRow.InitGui.
        /// </summary>
        private IndexedCollection<string> displayedColumns = new IndexedCollection<string>();

        /// <summary>
        /// Null when the manager is built from a GuiVertex; the commit handler then never adds rows
        /// for new child nodes.
        /// </summary>
        public readonly SuperEdge SuperEdge;
        private readonly bool showAllChildren;

        public readonly bool AllowInsert;
        public readonly bool AllowDelete;

        public readonly SubVertex SubVertex;

        /// <summary>
        /// Null when SuperEdge cannot provide a parent for insert from the given parent node (see
        /// checkAndSetParentNodeForInsert).
        /// </summary>
        public WritableNodeSet.Node ParentNodeForInsert;
        /// <summary>
        /// Parent whose next nodes along SuperEdge are re-read by the commit handler when
        /// showAllChildren is set.
        /// </summary>
        public WritableNodeSet.Node ParentNode;

        private readonly FilterManager filterManager;

        /// <summary>
        /// Set by DisplayInsertedNode; the first refresh in which this node has a row focuses that
        /// row and clears the field.
        /// </summary>
        private WritableNodeSet.Node nodeToFocus = null;

        /// <summary>
        /// Last filter read from the panel; null until FilterDataGrid runs. Each row's
        /// ShouldBeDisplayed receives it.
        /// </summary>
        private IEnumerable<ComboBoxChoice> currentFilterElements = null;

        private int defaultIconSize;
        public readonly Style DefaultStyle;

        public DsetaDataGrid DataGrid { get { return dataGrid; } }
        public MessageManager MessageManager { get { return dataGrid.MessageManager; } }
        public Form OwnerForm { get { return ownerForm; } }
        public PropertyGridColumnsGenerator PropertyGridColumnGenerator { get { return propertyGridColumnGenerator; } }
        public InsertionManagerTools InsertionManagerTools { get { return insertionManagerTools; } }
        public IEnumerable<DataGridRow> DataGridRows { get { return dataGridRows.Values; } }
        public IEnumerable<DataGridColumnGroup> DataGridColumnGroups { get { return dataGridColumnGroupsDico.Values; } }
        public int DefaultIconSize { get { return defaultIconSize; } }
        public float DefaultFontSize { get { return DefaultStyle.FontSize; } }
        public FontFamily DefaultFontFamily { get { return DefaultStyle.Font.FontFamily; } }
        public Font DefaultFont { get { return DefaultStyle.Font; } }
        private IViewDisplayerIconManager viewDisplayerIconManager;
        public readonly ColumnFactory ColumnFactory;
        public readonly INodeDisplayer NodeDisplayer;
        private PropertyGridColumnsGenerator propertyGridColumnGenerator;
        private InsertionManagerTools insertionManagerTools;
        private readonly IActiveConnection connection;
        /// <summary>
        /// The connection's text plus the client version; passed with logged errors and with the
        /// delete-failure message box.
        /// </summary>
        public string ConnectionDetails { get { return connection +" Client{Version = "+clientVersion+"}"; } }
        private readonly string clientVersion;
        /// <summary>
        /// Order matters here: dataGrid is assigned before columnFactory.Init, which needs its
        /// MessageManager, and the node-set hooks are plugged last, once every field they use is
        /// set.
        /// </summary>
        private DataGridManager(DsetaDataGrid dataGrid, IActiveConnection connection, StatusStrip parentStatusStrip, ColumnFactory columnFactory,
            INodeDisplayer nodeDisplayer,
            SuperEdge superEdge, SubVertex subVertex, bool allowInsert, bool allowDelete, int iconSize, int fontSize, FontFamily fontFamily,
            Image backgroundImage, ImageLayout backgroundLayout, bool showAllChildren, string clientVersion, Form ownerForm, BaseTransaction transaction)
        {
            this.eventsManager = new EventsManager();
            this.connection = connection;
            this.clientVersion = clientVersion;
            this.ownerForm = ownerForm;
            this.WritableNodeSet = connection.RuleSet.WritableNodeSet;
            this.RoleNode = connection.WRole;
            this.IconManager = connection.GenericIconManager;
            this.NodeBaptizer = connection.NodeLabelBaptizer;
            this.NodeLabelStyleManager = connection.NodeLabelStyleManager;
            this.KindBaptizer = connection.KindBaptizer;
            this.NodeDisplayer = nodeDisplayer;
            // Icon manager built with the caller's transaction; it is handed to the column factory
            // and disposed in Dispose.
            this.viewDisplayerIconManager = new ViewDisplayerIconManager(IconManager, transaction);
            this.defaultIconSize = iconSize;
            this.DefaultStyle = new Style();
            DefaultStyle.Font = FontManager.GetFont(fontFamily.Name, fontSize, FontStyle.Regular);
            this.ColumnFactory = columnFactory;
            this.SuperEdge = superEdge;
            this.AllowDelete = allowDelete;
            this.AllowInsert = allowInsert;
            this.showAllChildren = showAllChildren;
            this.parentStatusStrip = parentStatusStrip;

            this.SubVertex = subVertex;

            // One generator per manager for this SubVertex; getKindColumns asks it for the columns
            // of each kind.
            this.propertyGridColumnGenerator = new PropertyGridColumnsGenerator(this.connection, this.SubVertex); // we need a DataGridManager to access insertActions, and a dataGridRows list that we obvisouly don't havevs so we need to give it to it already filled
            this.insertionManagerTools = new InsertionManagerTools(this.connection);
            this.dataGrid = dataGrid; // dataGrid has to be built after the init        
            this.dataTable = new DataTable();

            // The filter manager belongs to the grid's filter panel, yet Dispose disposes it along
            // with this manager.
            this.filterManager = this.dataGrid.FilterPanel.FilterManager;
            // Any change in the panel reruns FilterDataGrid for columns and rows.
            eventsManager.Register(filterManager, "FilterChanged", new EventHandler(FilterManager_FilterChanged));

            columnFactory.Init(this.dataGrid.MessageManager, viewDisplayerIconManager);

            // Progress bar and label are added right-aligned to the caller's status strip;
            // InitRowIfNecessary updates them and Dispose disposes them.
            this.progressBar = new ToolStripProgressBar();
            this.progressBar.Alignment = ToolStripItemAlignment.Right;
            this.parentStatusStrip.Items.Add(progressBar);
            this.progressInfo = new ToolStripLabel();
            this.progressInfo.Alignment = ToolStripItemAlignment.Right;
            this.parentStatusStrip.Items.Add(progressInfo);

            plugNodeSetTransactionCommit();
        }
        /// <summary>
        /// Vertex-based manager: no SuperEdge, insert disabled and showAllChildren false, so
        /// commits only refresh existing rows and never add new child rows.
        /// </summary>
        internal DataGridManager(DsetaDataGrid dataGrid, IActiveConnection connection, StatusStrip parentStatusStrip, ColumnFactory columnFactory,
            INodeDisplayer nodeDisplayer,
            GuiVertex guiVertex, bool allowDelete, int iconSize, int fontSize, FontFamily fontFamily,
            Image backgroundImage, ImageLayout backgroundLayout, string clientVersion, Form ownerForm, BaseTransaction transaction):this(
                dataGrid, connection, parentStatusStrip, columnFactory, nodeDisplayer, null, guiVertex.SubVertex, false, allowDelete, iconSize, fontSize, fontFamily,
                backgroundImage, backgroundLayout, false, clientVersion, ownerForm, transaction)
        {
        }
        /// <summary>
        /// Edge-based manager: the vertex and the insert and delete rights come from the edge's
        /// next vertex and flags.
        /// </summary>
        internal DataGridManager(DsetaDataGrid dataGrid, IActiveConnection connection, StatusStrip parentStatusStrip, ColumnFactory columnFactory,
            INodeDisplayer nodeDisplayer,
            SuperEdge superEdge, int iconSize, int fontSize, FontFamily fontFamily,
            Image backgroundImage, ImageLayout backgroundLayout, bool showAllChildren, string clientVersion, Form ownerForm, BaseTransaction transaction)
                : this(
                dataGrid, connection, parentStatusStrip, columnFactory, nodeDisplayer, superEdge, superEdge.NextVertex.SubVertex, superEdge.AllowInsert, superEdge.AllowDelete, iconSize, fontSize, fontFamily,
                backgroundImage, backgroundLayout, showAllChildren, clientVersion, ownerForm, transaction)
        {
        }

        // called also when nodes are edited in an other datagridmanager, so we need the current tranaction
        // we cannot create a new transaction cause we are in a eventhook: we are in the middle of a write transaction
        // we cannot even start a transaction: transaction are started and commited in a row.
        private void refreshKindsToDisplay(IEnumerable<WritableNodeSet.Node> nodes, BaseTransaction readingTransaction)
        {
            // The nodes come from the current transaction because this also runs from the commit
            // refresh. Only when the resulting ordered list differs from kindsToDisplay are the
            // column groups rebuilt, the filter combo boxes refilled and the panel height
            // recomputed.
            UniqueList<Kind> newKindsToDisplay = getKindsToDisplay(nodes, readingTransaction);

            // condition for <equals>: the kinds order has changed -> recreate all the things below.
            if (!newKindsToDisplay.Equals(kindsToDisplay))
            {
                kindsToDisplay = newKindsToDisplay;

                // The whole static subgraph is passed as the set of allowed vertices, so any
                // vertex under SubVertex may contribute columns.
                createDataGridColumnGroups(newKindsToDisplay, this.SubVertex.GetSubGraph(), readingTransaction);

                // Must follow createDataGridColumnGroups: the combo boxes are built from the
                // column groups just created.
                fillSelectKindComboBoxes(newKindsToDisplay, readingTransaction);

                this.dataGrid.FilterPanel.RefreshHeight();
            }
        }

        // should be able to set columns so the user has the choice to have a different subset of visibleColumnSubVertices.
        private void createDataGridColumnGroups(UniqueList<Kind> kindsToDisplay, IndexedCollection<SubVertex> verticesToDisplay, BaseTransaction transaction)
        {
            // Works in two passes. The first keeps, for each unique column key, the first column
            // met across kindsToDisplay. The second groups the kept columns by their SubVertex.
            // For example, if kinds A and B both offer key "Name" on vertex V, only A's column is
            // kept, since A comes first.
            Dictionary<SubVertex, IndexedCollection<IColumn>> kindsColumnSubVertices = new Dictionary<SubVertex, IndexedCollection<IColumn>>();
            Dictionary<string, IColumn> columnsByuniqueFieldNames = new Dictionary<string, IColumn>();
            Dictionary<string, ISubVertex> subVerticesByUniqueFieldNames = new Dictionary<string, ISubVertex>();

            displayedColumns.Clear();
            foreach (Kind kind in kindsToDisplay)
            {
                Dictionary<IColumn, ISubVertex> columnsBySubVertices = getKindColumns(kind, kindsToDisplay, transaction);
                foreach (IColumn iColumn in columnsBySubVertices.Keys)
                {
                    string columnUniqueFieldName = iColumn.UniqueColumnKey;
                    SubVertex thisColumnSubVertex = (SubVertex)columnsBySubVertices[iColumn];
                    // A key already taken or a column whose vertex is outside verticesToDisplay is
                    // skipped.
                    if (!displayedColumns.Contains(columnUniqueFieldName) && verticesToDisplay.Contains(thisColumnSubVertex))
                    {
                        displayedColumns.Add(columnUniqueFieldName);
                        columnsByuniqueFieldNames[columnUniqueFieldName] = iColumn;
                        subVerticesByUniqueFieldNames[columnUniqueFieldName] = thisColumnSubVertex;
                    }
                }
            }
            // With no column at all, the existing bands and table columns are left unchanged.
            if (displayedColumns.Count == 0)
            {
                return;
            }

            foreach (string uniqueFieldName in displayedColumns)
            {
                IColumn iColumn = columnsByuniqueFieldNames[uniqueFieldName];
                SubVertex thisColumnSubVertex = (SubVertex)subVerticesByUniqueFieldNames[uniqueFieldName];
                if (!kindsColumnSubVertices.ContainsKey(thisColumnSubVertex))
                {
                    kindsColumnSubVertices.Add(thisColumnSubVertex, new IndexedCollection<IColumn>());
                }
                kindsColumnSubVertices[thisColumnSubVertex].Add(iColumn);
            }

            // Both update modes are ended in the finally block, so the grid leaves them even if a
            // column creation throws.
            dataGrid.BeginGraphicalUpdate();
            dataGrid.BeginDataUpdate();
            try
            {
                dataGrid.advBandedGridView.Bands.Clear();
                this.dataTable.Columns.Clear();
                this.dataGridColumnGroupsDico.Clear();
                // Cleared again because createDataGridColumns re-adds each key it actually turns
                // into a table column.
                this.displayedColumns.Clear();

                // Only one representative per class of equivalent vertices gets a band, and only
                // that representative's own column list is used, since the lookup below is by that
                // exact vertex.
                foreach (SubVertex subVertex in compressEquivalentVertices(kindsColumnSubVertices.Keys, transaction))
                {
                    DataGridColumnGroup dataGridColumnGroup = new DataGridColumnGroup(this, subVertex, subVertex.Kind.Code, transaction);
                    dataGridColumnGroupsDico.Add(dataGridColumnGroup.SubVertex, dataGridColumnGroup);
                    dataGrid.createGraphicBand(dataGridColumnGroup);
                    createDataGridColumns(dataGridColumnGroup, kindsColumnSubVertices[subVertex], transaction);
                }
            }
            finally
            {
                dataGrid.EndDataUpdate();
                dataGrid.EndGraphicalUpdate();
            }
        }

        /// <summary>
        /// Gathers every node in the subgraphs of the given nodes. It then walks each vertex of the
        /// static subgraph, each column kind of that vertex and each mode kind of that column kind,
        /// and keeps the mode kind if any gathered node is of it. The result's order follows
        /// vertex, column and mode order, and that order is what refreshKindsToDisplay compares.
        /// Duplicates are dropped by UniqueList.
        /// </summary>
        private UniqueList<Kind> getKindsToDisplay(IEnumerable<WritableNodeSet.Node> nodes, BaseTransaction transaction)
        {
            UniqueList<WritableNodeSet.Node> allNodes = new UniqueList<WritableNodeSet.Node>();
            foreach (WritableNodeSet.Node node in nodes)
            {
                // UniqueList drops nodes reached from more than one input node.
                allNodes.AddRange(this.SubVertex.GetSubGraph(node, transaction));
            }
            UniqueList<Kind> kindsToDisplay = new UniqueList<Kind>();
            IndexedCollection<WritableNodeSet.Kind> kindsToDisplayWithSubKind = new IndexedCollection<WritableNodeSet.Kind>();

            foreach (SubVertex subVertex in this.SubVertex.GetSubGraph())
            {
                {
                    foreach (Kind kind in subVertex.GetColumns(transaction).Keys)
                    {
                        foreach (Kind kindMode in kind.GetAllModeKinds(transaction))
                        {
                            foreach (WritableNodeSet.Node node in allNodes)
                            {
                                // One matching node is enough; for example, a node whose kind Is
                                // both Vehicle and Car adds both mode kinds, each on its own pass.
                                if (node.Kind.Kind_.Is(kindMode, transaction))
                                {
                                    kindsToDisplay.Add(kindMode);
                                    kindsToDisplayWithSubKind.Add(this.WritableNodeSet.Convert(kindMode));
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return kindsToDisplay;
        }

        // nedd kinds to know which comboboxes must be filled: columns must be filtered directly on node
        private Dictionary<IColumn, ISubVertex> getKindColumns(Kind kind, UniqueList<Kind> filter, BaseTransaction transaction)
        {
            // Returns an empty map for an abstract kind or one not in the filter. Otherwise it
            // keeps the generated columns except hidden or Virtual-getter Column instances, and
            // only those whose UsableKind is in the filter.
            Dictionary<IColumn, ISubVertex> columnsBySubVertices = new Dictionary<IColumn, ISubVertex>();
            if (!kind.GetIsAbstract(transaction) && filter.Contains(kind))
            {
                {
                    foreach (KeyValuePair<IColumn, ISubVertex> kvp in PropertyGridColumnGenerator.CreateColumns(kind))
                    {
                        IColumn iColumn = kvp.Key;

                        // Both checks apply only to Column; other IColumn types such as
                        // OnlyInsertor pass them.
                        if (iColumn is Column && !((Column)iColumn).IsDisplayed)
                        {
                            continue;
                        }
                        if (iColumn is Column && ((Column)iColumn).GetterExpressionCategory == GetterExpressionCategory.Virtual)
                        {
                            continue;
                        }
                        if (filter.Contains(iColumn.UsableKind))
                        {
                            columnsBySubVertices.Add(iColumn, kvp.Value);
                        }
                    }
                }
            }
            return columnsBySubVertices;
        }

        /// <summary>
        /// For each column: the group creates a DataGridColumn (null means no band column and no
        /// table column), the graphic column is added, visibility is set, and a DataColumn of the
        /// same name and type is added to the table.
        /// </summary>
        private void createDataGridColumns(DataGridColumnGroup dataGridColumnGroup, IndexedCollection<IColumn> columns, BaseTransaction transaction)
        {
            foreach (IColumn iColumn in columns)
            {
                DataGridColumn dataGridColumn = dataGridColumnGroup.addDataGridColumn(iColumn, transaction);
                if (dataGridColumn == null)
                {
                    continue;
                }

                dataGrid.createGraphicBandedGridColumn(dataGridColumnGroup, dataGridColumn);

                // Insert-only columns are always shown; Column follows IsDisplayed; any other
                // IColumn type throws.
                if (iColumn is OnlyInsertor)
                {
                    dataGridColumn.Show();
                }
                else
                {
                    if (iColumn is Column)
                    {
                        if (((Column)iColumn).IsDisplayed)
                        {
                            dataGridColumn.Show();
                        }
                        else
                        {
                            dataGridColumn.Hide();
                        }
                    }
                    else
                    {
                        throw new ApplicationException("iColumn of type '" + iColumn.GetType().Name + "' in  unexpected");
                    }
                }

                // add colomn data table
                if (dataTable.Columns.Contains(dataGridColumn.Name))
                {
                    // A second column with the same name throws; columns added earlier in this
                    // rebuild stay in the table.
                    throw new ApplicationException("The column '" + dataGridColumn.Name + "' was found twice in dataGrid.");
                }
                DataColumn newColumn = new DataColumn(dataGridColumn.Name, dataGridColumn.DataType);
                dataTable.Columns.Add(newColumn);
                this.displayedColumns.Add(iColumn.UniqueColumnKey);
                // end
            }
        }

        private void checkAndSetParentNodeForInsert(WritableNodeSet.Node parentNode, BaseTransaction transaction)
        {
            // With a SuperEdge, the parent is kept only if the edge can find a last parent node
            // for insert from it; without a SuperEdge, any parent is accepted.
            if (SuperEdge != null && SuperEdge.GetTheLastParentNodeForInsert(parentNode, transaction)==null)
            {
                ParentNodeForInsert = null;
                Log.CodeDebug("ParentNode given does not provide a Child Node for insert for the SuperEdge of the dataGrid");
            }
            else
            {
                ParentNodeForInsert = parentNode;
            }
        }

        /// <summary>
        /// Runs on the UI thread inside one read transaction. It refreshes the kinds and columns,
        /// sets the parent, queues rows for new nodes, removes rows of nodes no longer given, adds
        /// the queued rows to the table, and flags the node list for the next commit.
        /// </summary>
        public void RefreshDataGridRows(Dictionary<WritableNodeSet.Node, TreeNode> nodes, WritableNodeSet.Node parentNode)
        {
            using (ReadableUsableTransaction readingTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                // Columns are rebuilt before the isDisposed check, so this call can reach the grid
                // even on a disposed manager.
                refreshKindsToDisplay(nodes.Keys, readingTransaction);

                if (isDisposed)
                {
                    return;
                }
                // A null parent leaves ParentNodeForInsert as it was, while ParentNode is still
                // overwritten.
                if (parentNode != null)
                {
                    checkAndSetParentNodeForInsert(parentNode, readingTransaction);
                }
                this.ParentNode = parentNode;
                // Starts from a copy of all current rows and removes each node still given. For
                // example, current {A, B} and given {B, C} leaves A to remove, B kept untouched
                // and C queued as a new row.
                Dictionary<WritableNodeSet.Node, DataGridRow> removedNodes = new Dictionary<WritableNodeSet.Node, DataGridRow>(this.dataGridRowsByCoreNode);
                foreach (WritableNodeSet.Node coreNode in nodes.Keys)
                {
                    removedNodes.Remove(coreNode);

                    if (dataGridRowsByCoreNode.ContainsKey(coreNode))
                    {
                        continue;
                    }

                    // An unexpected kind throws before the grid is touched, but rows already
                    // queued for earlier nodes stay in rowsToInit.
                    if (!coreNode.Kind.Is(SubVertex.Kind))
                    {
                        throw new ApplicationException("the node '" + coreNode + "' given to the dataGrid if not of the kind of the dataGrid's vertex '" + SubVertex.Kind + "'");
                    }
                    // The tree node given with each node is stored in its row.
                    rowsToInit.Add(createDataGridRow(coreNode, nodes[coreNode], readingTransaction));
                }

                //first deleted from datagridrow: it's an incoherent state for a moment
                dataGrid.BeginGraphicalUpdate();
                // Grid and table stay in bulk-update mode until every removal and insertion below
                // is done, then all modes are ended.
                dataGrid.BeginDataUpdate();
                dataTable.BeginLoadData();
                dataGrid.SetDataSource(dataTable);
                foreach (WritableNodeSet.Node toRemoveNode in removedNodes.Keys)
                {
                    // Throws if a node in the removal set has no row.
                    RemoveDataGridRow(toRemoveNode);
                }

                foreach (DataGridRow dataGridRow in rowsToInit)
                {
                    // Rows queued earlier and already mapped are skipped, since RegisterNewRow
                    // refuses duplicate nodes.
                    if (dataGridRowsByCoreNode.ContainsKey(dataGridRow.CoreNode))
                    {
                        continue;
                    }
                    DataRow dataRow = createDataRow(dataGridRow);
                    RegisterNewRow(dataRow, dataGridRow, true);
                }

                dataTable.EndLoadData();
                dataGrid.EndDataUpdate();
                dataGrid.EndGraphicalUpdate();

                // Makes the next commit with showAllChildren rescan for deleted and newly expanded
                // children.
                invalidatedNodeList = true;
                // Registered on every call; the handler unregisters itself on its first run.
                eventsManager.Register(dataGrid, "Load", new EventHandler(dataGrid_Load));
            }
            // we cannot destroy row. datas will come back after the load
            // At the moment only new datarow that are set Sorted will not be rememberd, that's fine.
        }

        void dataGrid_Load(object sender, EventArgs e)
        {
            // Unregistering by event name lets the next RefreshDataGridRows register again without
            // stacking handlers.
            eventsManager.Unregister(dataGrid, "Load");
            // By now the queued rows are in the table, so the queue is emptied.
            rowsToInit.Clear();
        }

        private DataGridRow createDataGridRow(WritableNodeSet.Node node, TreeNode treeViewNode, BaseTransaction transaction)
        {
            // The tree node is null when the commit handler creates rows for new child nodes.
            DataGridRow dataGridRow = new DataGridRow(this, node, treeViewNode, transaction);

            return dataGridRow;
        }

        public void RemoveDataGridRow(WritableNodeSet.Node coreNode)
        {
            // Throws for a null node or one without a row. Removal itself is left to the row's
            // PrepareDelete; this method does not call UnRegisterRow.
            DataGridRow dataGridRow = getDataGridRow(coreNode);
            dataGridRow.PrepareDelete();
        }

        public void ClearDataGrid()
        {
            // Rows and table contents are emptied while columns and groups stay; each group is
            // re-initialized instead of rebuilt.
            dataGrid.BeginGraphicalUpdate();
            dataGrid.BeginDataUpdate();

            // Row objects in both maps are dropped without Dispose; only the insert row is
            // disposed.
            dataGridRowsByCoreNode.Clear();
            dataGridRows.Clear();
            if (insertDataGridRow != null)
            {
                insertDataGridRow.Dispose();
            }
            foreach (DataGridColumnGroup iDataGridColumnGroup in this.DataGridColumnGroups)
            {
                iDataGridColumnGroup.ReInit();
            }

            dataTable.BeginLoadData();
            dataTable.Rows.Clear();
            dataTable.EndLoadData();

            dataGrid.EndDataUpdate();
            dataGrid.EndGraphicalUpdate();
        }

        public DataGridColumnGroup GetDataGridColumnGroup(DataGridRowColumnsGroup dataGridRowColumnGroup, BaseTransaction transaction)
        {
            // Matching is by vertex equivalence, not identity, because each band stands for a
            // whole class of equivalent vertices; throws when no group matches.
            foreach (DataGridColumnGroup iDataGridColumnGroup in this.DataGridColumnGroups)
            {
                if (iDataGridColumnGroup.SubVertex.IsEquivalent(dataGridRowColumnGroup.SubVertex, transaction))
                {
                    return iDataGridColumnGroup;
                }
            }
            throw new ApplicationException("No DataGridColumnGroup have been found for this dataGridRowColumnGroup '" + dataGridRowColumnGroup + "'");
        }
        
        private void plugNodeSetTransactionCommit()
        {
            // hook all columns
            eventsManager.Register(this.WritableNodeSet.Writer.NodeChangeEvents, "AfterNodeAction", new AfterNodeActionDelegate(NodeChangeEvents_AfterNodeAction));
            // Both hooks are raised by the writer, so their handlers run on the writing thread and
            // must not start a transaction of their own.
            eventsManager.Register(this.WritableNodeSet.Writer.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate(NodeChangeEvents_AfterTransactionCommit));
            this.timerRefreshFrequency = new Timer();
            // The 500 ms interval is the pace of regular refreshes; Tick does work only when a
            // commit set invalidatedContent.
            this.timerRefreshFrequency.Interval = 500;
            this.timerRefreshFrequency.Start();
            eventsManager.Register(this.timerRefreshFrequency, "Tick", new EventHandler(timerRefreshFrequency_Tick));
        }

        /// <summary>
        /// Runs inside the write transaction. Inserts and deletes only flag the node list; any
        /// other action flags the first row whose subgraph, read with the event's transaction,
        /// contains the changed node.
        /// </summary>
        void NodeChangeEvents_AfterNodeAction(Data.Node node, NodeSetEventArgs args)
        {
            try
            {
                if (args.Action is InsertNodeAction || args.Action is DeleteNodeAction)
                {
                    invalidatedNodeList = true;
                    return;
                }
                WritableNodeSet.Node coreNode = this.WritableNodeSet.Convert(node);
                // Same lock as the refresh, so invalidatedRows is not changed while
                // onNodeSetChangeEvent walks it.
                lock (this)
                {
                    // Iterates a copy so the row set may change while the scan runs.
                    foreach (DataGridRow dataGridRow in new List<DataGridRow>(DataGridRows))
                    {
                        //on limite le refresh à l'onglet courant
                        if (!dataGridRow.CoreNode.IsDeleted && this.SubVertex.GetSubGraph(dataGridRow.CoreNode, args.Transaction).Contains(coreNode))
                        {
                            invalidatedRows.Add(dataGridRow);
                            // Only the first row whose subgraph holds the node is flagged, even if
                            // others share it.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed so a grid failure cannot break the writer's
                // transaction.
                Log.CodeDebug("An error occurs when refreshing DataGrid", e);
            }
        }

        /// <summary>
        /// Runs on the writing thread after commit. It stops the timer, flags the content, and,
        /// when showAllChildren is set with a SuperEdge and the node list changed, queues deleted
        /// rows and rows for new children of ParentNode. The finally block then refreshes through
        /// Invoke if the last refresh is over 5 s old and restarts the timer on the UI thread; for
        /// example, a last refresh 7 s ago refreshes now, while one 2 s ago waits for the next
        /// tick.
        /// </summary>
        void NodeChangeEvents_AfterTransactionCommit(TransactionCommitEventArgs args)
        {
            try
            {
                timerRefreshFrequency.Stop();
                try
                {
                    invalidatedContent = true;
                    // The early return still passes through the finally block, so the timer is
                    // restarted.
                    if (!showAllChildren || SuperEdge == null)
                    {
                        return;
                    }
                    if (invalidatedNodeList)
                    {
                        using (ReadableUsableTransaction readingTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
                        {
                            lock (this)
                            {
                                //On ajoute les lignes supprimées
                                foreach (WritableNodeSet.Node coreNode in new List<WritableNodeSet.Node>(dataGridRowsByCoreNode.Keys))
                                {
                                    if (coreNode.IsDeleted)
                                    {
                                        // Deleted nodes are flagged so the refresh calls
                                        // PrepareDelete on their rows.
                                        invalidatedRows.Add(dataGridRowsByCoreNode[coreNode]);
                                    }
                                }
                                //On rajoute les nouveaux noeuds expansés
                                foreach (WritableNodeSet.Node node in this.WritableNodeSet.Convert(SuperEdge.GetNextNodes(ParentNode, RoleNode, readingTransaction), readingTransaction))
                                {
                                    // New children go both to rowsToInit, to be added to the
                                    // table, and to invalidatedRows, to be updated once
                                    // registered.
                                    if (!dataGridRowsByCoreNode.ContainsKey(node))
                                    {
                                        DataGridRow dataGridRow = createDataGridRow(node, null, readingTransaction);
                                        rowsToInit.Add(dataGridRow);
                                        invalidatedRows.Add(dataGridRow);
                                    }
                                }
                            }
                        }
                        // invalidatedNodeList is left set here and cleared by the refresh.
                        return;
                    }
                }
                finally
                {
                    if (!(isFrozen || isDisposed))
                    {
                        // Invoke blocks until the UI thread runs the call, so this checks that the
                        // writer's transaction is already closed.
                        NodeSet.AssertOutOfTransaction(this.WritableNodeSet.NodeSet);
                        if (DateTime.Now - lastRefreshTime > maxRefreshTime)
                        {
                            dataGrid.Invoke(new MethodInvoker(onNodeSetChangeEvent));
                        }
                        dataGrid.Invoke(new MethodInvoker(timerRefreshFrequency.Start));
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
                // Ignore: Invoke throw error if dataGrid is not initialized in the UI Thread
            }
            catch (Exception error)
            {
                Log.CodeError(error.Message, error, this.ConnectionDetails);
            }
        }

        /// <summary>
        /// Stops the timer and blocks commit-triggered refreshes; changes still set
        /// invalidatedContent and are shown after Unfreeze.
        /// </summary>
        public void Freeze()
        {
            isFrozen = true;
            timerRefreshFrequency.Stop();
        }

        public void Unfreeze()
        {
            // From a worker thread, the timer is started on the UI thread through Invoke; isFrozen
            // is cleared only afterwards.
            if (dataGrid.InvokeRequired)
            {
                NodeSet.AssertOutOfTransaction(this.WritableNodeSet.NodeSet);
                dataGrid.Invoke(new MethodInvoker(timerRefreshFrequency.Start));
            }
            else
            {
                timerRefreshFrequency.Start();
            }
            isFrozen = false;
        }
        
        void timerRefreshFrequency_Tick(object sender, EventArgs args)
        {
            try
            {
                // The flag is cleared before the refresh, so a commit arriving during the refresh
                // sets it again for the next tick.
                if (invalidatedContent)
                {
                    invalidatedContent = false;
                    onNodeSetChangeEvent();
                }
            }
            catch (Exception e)
            {
                Log.CodeDebug("An error occurs when refreshing DataGrid", e);
            }
        }

        /// <summary>
        /// Batch refresh on the UI thread under the instance lock. It adds queued rows to the
        /// table, then deletes or updates every invalidated row, refreshes the grid data, and
        /// recomputes kinds if any row was invalidated. It ends by clearing the queues and focusing
        /// a pending inserted node.
        /// </summary>
        private void onNodeSetChangeEvent()
        {
            try
            {
                lock (this)
                {
                    lastRefreshTime = DateTime.Now;
                    // lastRefreshTime is updated even when the manager is disposed, so the commit
                    // handler stops forcing refreshes.
                    if (isDisposed)
                    {
                        return;
                    }

                    this.DataGrid.SuspendLayout();
                    this.DataGrid.BeginGraphicalUpdate();
                    // Iterates a copy; null entries and rows whose node already has a row are
                    // skipped, so a queue replayed twice adds nothing twice.
                    foreach (DataGridRow dataGridRow in new List<DataGridRow>(rowsToInit))
                    {
                        if (dataGridRow != null)
                        {
                            if (!dataGridRowsByCoreNode.ContainsKey(dataGridRow.CoreNode))
                            {
                                DataRow dataRow = createDataRow(dataGridRow);
                                RegisterNewRow(dataRow, dataGridRow, true);
                                // New rows are reported to the grid's status updater as inserted.
                                dataGrid.DataGridRowsStatusUpdater.RegisterInsertedRow(dataGridRow);
                            }
                        }
                    }
                    // The snapshot is taken after the new rows are registered, so their nodes take
                    // part in the kind recomputation.
                    List<WritableNodeSet.Node> allNodes = invalidatedRows.Count > 0 ? new List<WritableNodeSet.Node>(this.dataGridRowsByCoreNode.Keys) : null;
                    foreach (DataGridRow dataGridRow in invalidatedRows)
                    {
                        // For example, rows X, Y and Z with Z deleted: Z leaves the snapshot, its
                        // row is asked to delete itself, and kinds are then recomputed from X and
                        // Y only.
                        if ((dataGridRow.CoreNode == null) || dataGridRow.CoreNode.IsDeleted)
                        {
                            allNodes.Remove(dataGridRow.CoreNode);
                            dataGridRow.PrepareDelete();
                        }
                        else
                        {
                            // Values are read before the update so GetModifiedFields can report
                            // exactly which fields changed.
                            Dictionary<string, object> oldValues = dataGridRow.GetCurrentValues();
                            this.updateDataGridRow(dataGridRow);
                            dataGrid.DataGridRowsStatusUpdater.RegisterUpdatedRow(dataGridRow, dataGridRow.GetModifiedFields(oldValues));
                        }
                    }

                    dataGrid.RefreshData();

                    if (allNodes != null)
                    {
                        using (ReadableUsableTransaction readingTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
                        {
                            // Runs while the graphical update is still open, so a column rebuild
                            // is painted together with the row changes.
                            refreshKindsToDisplay(allNodes, readingTransaction);
                        }
                    }
                    this.DataGrid.EndGraphicalUpdate();
                    this.DataGrid.ResumeLayout();

                    this.invalidatedRows.Clear();
                    this.invalidatedNodeList = false;
                    this.rowsToInit.Clear();

                    // If the inserted node has no row yet, nodeToFocus stays set and is tried
                    // again at the next refresh.
                    if (nodeToFocus != null && dataGridRowsByCoreNode.ContainsKey(nodeToFocus))
                    {
                        dataGrid.Focus(dataGridRowsByCoreNode[nodeToFocus]);
                        nodeToFocus = null;
                    }
                }
            }
            catch (Exception e)
            {
                Log.CodeError(e.Message, e, ConnectionDetails);
            }
        }

        /// <summary>
        /// Lets the grid paint once in the middle of a batch. It closes the update and layout
        /// suspension, pumps pending messages, and then reopens both, so the caller must already be
        /// inside a Begin/Suspend pair for the counts to stay balanced.
        /// </summary>
        void refreshGridWhileSuspendLayout()
        {
            this.DataGrid.EndGraphicalUpdate();
            this.DataGrid.ResumeLayout();
            Application.DoEvents();
            this.DataGrid.SuspendLayout();
            this.DataGrid.BeginGraphicalUpdate();
        }

        private void updateDataGridRow(DataGridRow dataGridRow)
        {
            // A deleted node takes the removal path, which throws if the node has no row.
            if (dataGridRow.CoreNode.IsDeleted)
            {
                RemoveDataGridRow(dataGridRow.CoreNode);
            }
            else
            {
                dataGridRow.OnTransactionCommit();
            }
        }

        // ---------------------------------------------------------------------

        public void RefreshRow(DataGridRow dataGridRow)
        {
            // -1 means the DataRow is no longer in the table; nothing is refreshed.
            int rowIndex = dataGridRow.GetDataRowIndex();
            if (rowIndex == -1)
            {
                return;
            }
            dataGrid.RefreshRow(rowIndex);
        }

        public IDataGridControl GetDataGridControlAt(int rowIndex, String fieldName)
        {
            // The field name is checked against the table columns before the row is resolved; the
            // index is a DataTable row index.
            if (!dataTable.Columns.Contains(fieldName))
            {
                throw new ApplicationErrorException("DataGridInternalError", "the column '" + fieldName + "' was not found");
            }
            DataGridRow dataGridRow = getDataGridRow(rowIndex);
            return dataGridRow.GetDataGridControl(fieldName);
        }

        private DataGridRow getDataGridRow(WritableNodeSet.Node coreNode)
        {
            // Throws for a null node or one without a registered row.
            if (coreNode == null)
            {
                throw new ApplicationException("Can't find dataGridRow for a null coreNode");
            }
            if (!dataGridRowsByCoreNode.ContainsKey(coreNode))
            {
                throw new ApplicationException("dataGridRow not found for coreNode " + coreNode);
            }
            return dataGridRowsByCoreNode[coreNode];
        }

        private DataGridRow getDataGridRow(int dataTableRowIndex)
        {
            // The indexer throws for an index outside the table's rows.
            DataRow dataRow = dataTable.Rows[dataTableRowIndex];
            DataGridRow dataGridRow = GetDataGridRow(dataRow);
            // we cannot get dataGridRows[dataTableRowIndex], cause all rows are not inited in vectors
            return dataGridRow;
        }

        public DataGridRow GetDataGridRow(DataRow dataRow)
        {
            // Throws for a null DataRow or one not registered through RegisterNewRow.
            if (dataRow == null)
            {
                throw new ApplicationException("Can't find dataGridRow for a null dataRow");
            }
            if (!dataGridRows.ContainsKey(dataRow))
            {
                throw new ApplicationException("dataGridRow not found for dataRow");
            }
            return dataGridRows[dataRow];
        }

        public DataGridRow GetInsertRow()
        {
            return this.insertDataGridRow;
        }

        /// <summary>
        /// Returns -1 for a row not currently in the table.
        /// </summary>
        public int GetDataRowIndex(DataRow dataRow)
        {
            return dataTable.Rows.IndexOf(dataRow);
        }

        /// <summary>
        /// Returns a new list with each group's columns, group after group, in dictionary order.
        /// </summary>
        public IEnumerable<DataGridColumn> GetAllDataGridColumns()
        {
            List<DataGridColumn> dataGridColumns = new List<DataGridColumn>();
            foreach (DataGridColumnGroup dataGridColumnGroup in this.DataGridColumnGroups)
            {
                dataGridColumns.AddRange(dataGridColumnGroup.DataGridColumns);
            }
            return dataGridColumns;
        }

        /// <summary>
        /// Used by SetFontAndIconSize to reach every cell container of every row.
        /// </summary>
        private IEnumerable<DataGridRowColumnsGroup> getAllDataGridRowColumnGroups()
        {
            List<DataGridRowColumnsGroup> dataGridRowColumnsGroups = new List<DataGridRowColumnsGroup>();
            foreach (DataGridColumnGroup dataGridColumnGroup in this.DataGridColumnGroups)
            {
                dataGridRowColumnsGroups.AddRange(dataGridColumnGroup.DataGridRowColumnGroups);
            }
            return dataGridRowColumnsGroups;
        }

        private void FilterManager_FilterChanged(object sender, EventArgs e)
        {
            FilterDataGrid();
        }

        /// <summary>
        /// Reads the panel's current filter, sets column visibility from it, asks the grid to
        /// filter the rows, and then notifies every row. The filter panel and each change to the
        /// custom conditions call it.
        /// </summary>
        public void FilterDataGrid()
        {
            this.currentFilterElements = filterManager.GetCurrentFilter();
            filterDataGridColumns(this.currentFilterElements);
            filterDataGridRows();
            foreach (DataGridRow dataGridRow in dataGridRows.Values)
            {
                dataGridRow.OnTransactionCommit();
            }
        }

        private void filterDataGridRows()
        {
            this.dataGrid.FilterDataGridRows();
        }

        /// <summary>
        /// Custom conditions run first and the first false one hides the row; with none registered,
        /// only the row's own check against the panel filter decides. Throws if the DataRow is not
        /// registered.
        /// </summary>
        public bool ShouldDisplayRow(DataRow dataRow, BaseTransaction transaction)
        {
            DataGridRow dataGridRow = GetDataGridRow(dataRow);
            foreach (FilteringCondition filteringCondition in customRowFilteringConditions)
            {
                bool conditionIsTrue = filteringCondition(dataGridRow.CoreNode);
                if (!conditionIsTrue)
                {
                    return false;
                }
            }
            return dataGridRow.ShouldBeDisplayed(this.currentFilterElements, transaction);
        }

        /// <summary>
        /// Builds a map from vertex to filter choice, where a null value marks a sibling vertex
        /// without its own choice, and then lets each column decide its visibility from that map. A
        /// null filter leaves every column as it is.
        /// </summary>
        private void filterDataGridColumns(IEnumerable<ComboBoxChoice> currentFilterElements)
        {
            if (currentFilterElements == null)
            {
                return;
            }

            Dictionary<SubVertex, ComboBoxChoice> filteredSubEdges = new Dictionary<SubVertex, ComboBoxChoice>();
            foreach (ComboBoxChoice filterElement in currentFilterElements)
            {
                if (new List<ComboBoxChoice>(filterElement.FilterComboBox.Items).Count == 1)
                {
                    // seul NoFilter et là, ce qui ne permettrait de rien faire
                    continue;
                }

                SubVertex currentSubVertex = filterElement.FilterComboBox.SelectedSubVertex;
                // A choice counts only when its combo box follows the root or its vertex is a next
                // vertex of the previous combo box's selection.
                if (filterElement.FilterComboBox.PreviousComboBox.IsRoot || currentSubVertex.IsNextVertexOf(filterElement.FilterComboBox.PreviousComboBox.SelectedSubVertex))
                {
                    // Only the selected vertex is checked here; a sibling added twice makes
                    // Dictionary.Add throw an ArgumentException.
                    if (filteredSubEdges.ContainsKey(currentSubVertex))
                    {
                        throw new ApplicationException("the filterElement '" + filterElement + "' was encountered twice");
                    }

                    // For example, with siblings S1, S2 and S3 and exclusive value S2, the map
                    // gets S1 and S3 with null values.
                    if (filterElement.ChoiceType == ComboBoxChoice.ChoiceTypes.ExclusiveVertex) // do not show exclusive siblings of selected ExclusiveVertex
                    {
                        foreach (ISubEdge subEdge in filterElement.FilterComboBox.PreviousComboBox.SelectedSubVertex.NextEdges)
                        {
                            SubVertex sibling = (SubVertex)subEdge.NextVertex;
                            if (!object.Equals(sibling, filterElement.ExclusiveVertexValue))
                            {
                                filteredSubEdges.Add(sibling, null);
                            }
                        }
                    }
                    else if (filterElement.ChoiceType == ComboBoxChoice.ChoiceTypes.IgnoreExclusiveVertex) // show all siblings
                    {
                        // All siblings are added with null values, with no choice attached.
                        foreach (ISubEdge subEdge in filterElement.FilterComboBox.PreviousComboBox.SelectedSubVertex.NextEdges)
                        {
                            SubVertex sibling = (SubVertex)subEdge.NextVertex;
                            filteredSubEdges.Add(sibling, null);
                        }
                    }
                    else
                    {
                        // An ordinary choice maps its own vertex to that choice.
                        filteredSubEdges.Add(currentSubVertex, filterElement);
                    }
                }
            }

            // Visibility is decided for every column of every group within one read transaction.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                foreach (DataGridColumn dataGridColumn in GetAllDataGridColumns())
                {
                    if (dataGridColumn.IsShown(filteredSubEdges, transaction))
                    {
                        dataGridColumn.Show();
                    }
                    else
                    {
                        dataGridColumn.Hide();
                    }
                }
            }
        }

        public void AddCustomRowFilteringCondition(IEnumerable<FilteringCondition> filteringConditions)
        {
            // Conditions are appended, never replaced, and the grid is refiltered at once.
            customRowFilteringConditions.AddRange(filteringConditions);
            FilterDataGrid();
        }

        public bool RemoveCustomRowFilteringCondition(FilteringCondition filteringCondition)
        {
            // Removal uses delegate equality (same method and target). The grid is refiltered even
            // when nothing was removed, and false is returned then.
            bool removed = customRowFilteringConditions.Remove(filteringCondition);
            FilterDataGrid();
            return removed;
        }

        public void ClearCustomRowFilteringConditions()
        {
            customRowFilteringConditions.Clear();
            FilterDataGrid();
        }

        private void fillSelectKindComboBoxes(UniqueList<Kind> displayableKinds, BaseTransaction transaction)
        {
            // Combo boxes are built from the vertices of the current column groups, so this must
            // run after createDataGridColumnGroups.
            this.filterManager.CreateAllComboBoxes(new IndexedCollection<SubVertex>(dataGridColumnGroupsDico.Keys), displayableKinds, transaction);
            FilterDataGrid();
        }

        private static List<SubVertex> compressEquivalentVertices(IEnumerable<SubVertex> visibleColumnSubVertices, BaseTransaction transaction)
        {
            // Keeps the first vertex met of each equivalence class; the flag stays true only when
            // no kept vertex is equivalent. For example, V1, V2 and V3 with V2 equivalent to V1
            // keep V1 and V3, which are then sorted. The check compares each input with every kept
            // vertex.
            UniqueList<SubVertex> equivalentSubVertices = new UniqueList<SubVertex>();
            foreach (SubVertex subVertex in visibleColumnSubVertices)
            {
                bool equivalentFound = true;
                foreach (SubVertex equivalentSubVertex in equivalentSubVertices)
                {
                    if (equivalentSubVertex.IsEquivalent(subVertex, transaction))
                    {
                        equivalentFound = false;
                        break;
                    }
                }
                if (equivalentFound)
                {
                    equivalentSubVertices.Add(subVertex);
                }
            }
            // it's absolutlly necessary that equivalentSubVertices be sorted as the graphs show the branches in the aphabetical (SubVertexOrder) order
            List<SubVertex> equivalentSortedSubVertices = equivalentSubVertices.ToList();
            // The sort is done with the transaction because vertex order is read from the node
            // set.
            SubVertex.Sort(equivalentSortedSubVertices,transaction);
            return equivalentSortedSubVertices;
        }


        // ---------------------------------------------------------------------
        // new Methods
        // ---------------------------------------------------------------------
        private DataRow createDataRow(DataGridRow dataGridRow)
        {
            // The new row has the table's schema but is not yet in the table; the DataGridRow
            // links itself to it, and RegisterNewRow adds it to the table later.
            DataRow newDataRow = dataTable.NewRow();
            dataGridRow.SetDataRow(newDataRow);
            return newDataRow;
        }

        // ---------------------------------------------------------------------

        public void InitRowIfNecessary(int rowIndex)
        {
            // Fills a row on first use. An uninitialized row gets its cells from displayedColumns
            // and the table columns in a read transaction, and the progress bar advances. An
            // already initialized row that has gained column groups gets only those groups filled,
            // followed by a data refresh and a best fit of the columns.
            DataGridRow metaBNodeRow = getDataGridRow(rowIndex);

            if (metaBNodeRow.InitNeeded)
            {
                DataRow dataRow = metaBNodeRow.DataRow;
                using (UsableTransaction readingTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
                {
                    metaBNodeRow.InitGui(this.displayedColumns, dataTable.Columns, dataRow, readingTransaction);
                }
                initRowsCount++;
                //Progress bar
                int rowsCount = dataGrid.GetVisibleRowsCount();
                if (rowsCount > 0)
                {
                    // The percentage is capped at 100; for example, 30 filled rows with 120
                    // visible rows gives 25.
                    this.progressBar.Value = Math.Min(100, 100 * initRowsCount / rowsCount);
                    this.progressBar.Invalidate();
                    this.progressBar.Owner.Update();
                }
                // Bar and label are hidden once the count reaches the visible row count, including
                // when no row is visible.
                if (initRowsCount >= rowsCount && !progressBar.IsDisposed)
                {
                    this.progressBar.Visible = false;
                    this.progressInfo.Visible = false;
                    this.progressBar.Owner.Update();
                }
            }
            else
            {
                // Covers a row already initialized that receives new column groups after the
                // column layout was rebuilt.
                if (metaBNodeRow.HasNewColumnsGroups())
                {
                    //Cas d'un node initialisé, qui reçoit une column nécessitant une refresh, suite à une reconfiguration DsetaCLient
                    using (UsableTransaction readingTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
                    {
                        metaBNodeRow.InitNewColumnsGroups(readingTransaction);
                    }
                    dataGrid.RefreshData();
                    dataGrid.BestFitColumns();
                }
            }
        }

        public void SetFontAndIconSize(int iconSize, int fontSize, FontFamily fontFamily)
        {
            // Applies the sizes to each cell container of each row; DefaultStyle and
            // DefaultIconSize keep their old values.
            foreach (DataGridRowColumnsGroup dataGridRowColumnGroup in getAllDataGridRowColumnGroups()) // no cellule is initialized
            {
                IColumnContainer columnContainer = dataGridRowColumnGroup.ColumnContainer;
                columnContainer.GroupBox.SetIconSize(iconSize);
                columnContainer.SetFontSize(fontSize);
                columnContainer.SetFontFamily(fontFamily);
            }
        }

        public void SuspendInit()
        {
            // Ignored when disposed or already suspended. Otherwise it creates an unsignalled
            // handle and freezes refreshes until ResumeInit.
            if (isDisposed || waitForPropertyGrid != null) return;
            waitForPropertyGrid = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.ManualReset);
            Freeze();
        }

        public void ResumeInit()
        {
            // Does nothing unless SuspendInit ran. It unfreezes, then signals the handle to
            // release any waiters, and drops it so a later SuspendInit creates a fresh one.
            if (waitForPropertyGrid == null) return;
            Unfreeze();
            waitForPropertyGrid.Set();
            waitForPropertyGrid = null;
        }

        public void DisplayInsertedNode(WritableNodeSet.Node insertedNode)
        {
            // Only stores the node; the focus happens at the next refresh in which the node has a
            // row.
            nodeToFocus = insertedNode;
        }

        public void RegisterNewRow(DataRow newDataRow, DataGridRow newDataGridRow, bool addToDataTable)
        {
            // Dictionary.Add throws for a DataRow or core node already registered, so callers
            // check dataGridRowsByCoreNode first.
            dataGridRows.Add(newDataRow, newDataGridRow);

            this.dataGridRowsByCoreNode.Add(newDataGridRow.CoreNode, newDataGridRow);

            // With false, the row is mapped but the table is left as is, for a row the caller adds
            // to the table itself.
            if (addToDataTable)
            {
                dataTable.Rows.Add(newDataRow);
            }
        }

        public void UnRegisterRow(DataGridRow dataGridRow)
        {
            DataRow dataRow = dataGridRow.DataRow;
            // The table row is removed only when present; both maps are cleaned either way, and a
            // missing key is ignored by Remove.
            int rowIndex = GetDataRowIndex(dataRow);
            if (!(rowIndex < 0))
            {
                dataTable.Rows.RemoveAt(rowIndex);
            }

            dataGridRows.Remove(dataRow);
            dataGridRowsByCoreNode.Remove(dataGridRow.CoreNode);
        }

        public bool DeleteRows(List<DataRow> dataRowsToDelete)
        {
            // Cancels each row's pending input buffer, asks the user to confirm the nodes to
            // delete, and then deletes them through ViewDisplayerManager.
            List<Node> coreNodesToDelete = new List<Node>();
            List<DataGridRow> dataGridRows = new List<DataGridRow>();

            foreach (DataRow dataRow in dataRowsToDelete)
            {
                DataGridRow dataGridRow = GetDataGridRow(dataRow);
                dataGridRows.Add(dataGridRow);
                // Buffered edits are cancelled before the confirmation, so they are gone even if
                // the user declines.
                if (dataGridRow.CoreNode.UseBuffer)
                {
                    dataGridRow.CoreNode.InputBuffer.Cancel();
                }
                coreNodesToDelete.Add(dataGridRow.CoreNode.Node_);
            }
            // For an empty list, no confirmation is asked and nothing is deleted, but the grid is
            // updated and true is returned.
            bool doDelete = true;
            if (coreNodesToDelete.Count > 0)
            {
                doDelete = ViewDisplayerManager.ConfirmDeletionAction(coreNodesToDelete, this.WritableNodeSet, this.RoleNode, IconManager, NodeBaptizer, NodeDisplayer, dataGrid.FindForm());
            }
            if (doDelete)
            {
                try
                {
                    if (coreNodesToDelete.Count > 0)
                    {
                        ViewDisplayerManager.DeleteNodes(coreNodesToDelete, this.WritableNodeSet, this.RoleNode, NodeDisplayer, dataGrid.FindForm());
                    }
                    //refresh is done by the nodeSetChangeEvents.
                    this.DataGrid.Update();
                    // True means the delete call returned without error; the rows leave the grid
                    // later through the node-set events.
                    return true;
                }
                catch (Exception e)
                {
                    // Any failure is shown in a message box with the connection details, and false
                    // is returned.
                    MessageForm.Show(dataGrid.FindForm(), Resources.DeleteFailedTitle, e, this.ConnectionDetails);
                    return false;
                }
            }
            return false;
        }

        public static String DisplayDataTable(DataTable dataTable)
        {
            // Writes each cell followed by ";" and ends each row with a newline; for example, a
            // row with 1 and "a" gives "1;a;". DBNull cells come out empty.
            string tableText = "";
            foreach (DataRow dataRow in dataTable.Rows)
            {
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    tableText += dataRow[dataColumn] + ";";
                }
                tableText += Environment.NewLine;
            }
            return tableText;
        }

        /// <summary>
        /// Returns true to keep the row with this core node visible; see ShouldDisplayRow.
        /// </summary>
        public delegate bool FilteringCondition(WritableNodeSet.Node rowCoreNode);

        public void Dispose()
        {
            // The finalizer is suppressed because every release happens on this path.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

            // Runs only once. With disposing false, as from the finalizer, nothing is released.
            if (!isDisposed)
            {
                if (disposing)
                {
                    // Events are dropped first so no new node-set or timer callback starts during
                    // the teardown.
                    eventsManager.Dispose();
                    // isDisposed is set under the refresh lock, so a running onNodeSetChangeEvent
                    // completes before the grid is disposed, and later ones return early.
                    lock (this)
                    {
                        isDisposed = true;
                        this.dataGrid.Dispose();
                        this.timerRefreshFrequency.Dispose();
                    }

                    // Signalling the handle releases anything waiting on a suspended init before
                    // the manager goes away.
                    if (waitForPropertyGrid != null)
                    {
                        waitForPropertyGrid.Set();
                        waitForPropertyGrid = null;
                    }
                    // Same lock that guards initRowsThread; a live thread is aborted and the field
                    // cleared.
                    lock (initRowsThreadLocker)
                    {
                        if (initRowsThread != null && initRowsThread.IsAlive)
                        {
                            initRowsThread.Abort();
                            initRowsThread = null;
                        }
                    }
                    if (progressBar != null)
                    {
                        progressBar.Dispose();
                    }
                    if (progressInfo != null)
                    {
                        progressInfo.Dispose();
                    }
                    // Queues and conditions are cleared before the owned helpers, the table, the
                    // rows and the column groups are disposed.
                    rowsToInit.Clear();
                    invalidatedRows.Clear();
                    this.customRowFilteringConditions.Clear();
                    this.viewDisplayerIconManager.Dispose();
                    this.propertyGridColumnGenerator.Dispose();
                    this.filterManager.Dispose();
                    this.ColumnFactory.Dispose();
                    this.dataTable.Dispose();

                    // Rows are disposed through the core-node map, then both maps are cleared.
                    foreach (DataGridRow dataGridRowOnDico in dataGridRowsByCoreNode.Values)
                    {
                        dataGridRowOnDico.Dispose();
                    }
                    dataGridRowsByCoreNode.Clear();
                    dataGridRows.Clear();
                    foreach (DataGridColumnGroup dataGridColumnGroupOnDico in dataGridColumnGroupsDico.Values)
                    {
                        dataGridColumnGroupOnDico.Dispose();
                    }
                    dataGridColumnGroupsDico.Clear();
                    if (insertDataGridRow != null)
                    {
                        insertDataGridRow.Dispose();
                    }
                    insertionManagerTools.Dispose();

                    displayedColumns.Clear();
                }
            }
        }
        /// <summary>
        /// Finalizer path: Dispose(false) releases nothing.
        /// </summary>
        ~DataGridManager()
        {
            Dispose(false);
        }
    }
}
