/*
 * Manages the editable columns shown inside one group box for a single vertex of a rule set,
 * measured against a core node. The constructor takes the group box's core and role nodes and the
 * helper services. Columns are then added with AddColumn, and InitGui initializes each one and
 * subscribes to its change events. refreshNodes asks the vertex for the matching node, once
 * including deleted nodes and once excluding them, and pushes the result to every column.
 * Visibility, header, icon and style refreshes all read that resolved node. The shared
 * isBeingRefreshingColumns flag blocks re-entrant change handling while columns are reset or
 * revalidated, and ChangeCoreNode must be followed by AfterCoreNodeChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;

using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// A group box that contains several editable columns
    /// </summary>
    public class ColumnContainer : IColumnContainer, IDisposable
	{
        #region Variables

        /// <summary>
        /// Holds the handler registrations made in addColumnControls; disposing it in Dispose
        /// releases every column subscription at once.
        /// </summary>
        private EventsManager eventsManager = new EventsManager( );

        // Node on which the column is updating
        private Node coreNode;
        // RoleNode that links the ColumnNode to the RuleSetNode
        private readonly HeapNode roleNode;
        // Ruleset associated to the ColumnNode
        public readonly ISubVertex Vertex;
        /// <summary>
        /// Set only by ChangeCoreNode; used as the fallback label source for the first container in
        /// getHeaderBasis and released in Dispose.
        /// </summary>
        private Node fromNode;
        /// <summary>
        /// Set only by ChangeCoreNode and passed to the icon manager in GetIcon.
        /// </summary>
        private IKindRelation fromRelation;

        // Image provider
        internal readonly IGenericIconManager iconManager;
        internal readonly IWritableNodeBaptizer nodeBaptizer; 
        internal readonly IKindBaptizer kindBaptizer;
        // Node style manager that will tell what is the style to apply to the internal controls
        NodeLabelStyleManager nodeLabelStyleManager;
        // Default foreColor for controls that have style (links) to be specified
        public readonly Color DefaultForeColor;
        // Default Font style for controls that have style (links) to be specified
        public readonly FontStyle DefaultFontStyle;
        // Generate columns for each property of the node
        readonly ColumnFactory columnFactory;
        // Is this ColumnContainer the main one?
        bool isFirstColumnContainer;

        // The last node corresponding to that ColumnNode :
        internal Node nodeNotDeleted = null;
        // The last removed node corresponding to that ColumnNode :
        private Node nodePotentiallyDeleted = null;

        // List of columns contained in the group box
        private List<IColumn> columnList = new List<IColumn>( );

        // Is the frame to be read only ?
        bool isFrozen=false;

        // A column receiver
        OnlyInsertor onlyInsertor = null;

        // If the columnecontainer is beeing refreshed : don't do anything :
        internal bool isBeingRefreshingColumns = false;

        // Node of this controller have been destroyed
        bool isDisposed = false;
        // Give error messages
        internal readonly MessageManager MessageManager = null;

        /// <summary>
        /// Column factory, node displayer and group box are handed in by the constructor and only
        /// read afterwards.
        /// </summary>
        INodeDisplayer nodeDisplayer;
        IRalviviaGroupBox groupBox;
        /// <summary>
        /// Tracks which columns the user has updated; it is filled through RegisterUpdateOnColumn
        /// and cleared in AfterCoreNodeChanged.
        /// </summary>
        internal readonly PropertyGridColumnsStatusUpdater columnsStatusUpdater;

        #endregion
        #region Events / Delegggates
        // Dispatched when ANY column has anything changed
        public event EventHandler UserValuesChanged;
        /// <summary>
        /// Raised by InitGui, AfterCoreNodeChanged and ResetDisplayedValues, each time only when a
        /// non-deleted node exists.
        /// </summary>
        public event EventHandler ResetValues;
        /// <summary>
        /// Relayed from a column's ColumnContentsInvalidated event; the sender is the column when
        /// it is an IColumn, otherwise this container.
        /// </summary>
        public event EventHandler ColumnContentsInvalidate;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        internal ColumnContainer( IRalviviaGroupBox groupBox, ISubVertex vertexWrapper, MessageManager messageManager, IGenericIconManager iconManager, IWritableNodeBaptizer nodeBaptizer, NodeLabelStyleManager nodeLabelStyleManager,
            IKindBaptizer kindBaptizer, ColumnFactory columnFactory, Color defaultForeColor, FontStyle defaultFontStyle, INodeDisplayer nodeDisplayer, bool isFirstColumnContainer )
        {
            this.groupBox = groupBox;
            // Core and role nodes are copied from the group box here; ChangeCoreNode can replace
            // coreNode later, but roleNode stays fixed for the container's life.
            this.coreNode = groupBox.CoreNode;
            this.roleNode = groupBox.RoleNode;
            this.Vertex = vertexWrapper;
            this.iconManager = iconManager;

            this.kindBaptizer = kindBaptizer;
            this.nodeLabelStyleManager = nodeLabelStyleManager;
            this.nodeBaptizer = nodeBaptizer;
            this.columnFactory = columnFactory;
            this.MessageManager = messageManager;
            this.DefaultForeColor = defaultForeColor;
            this.DefaultFontStyle = defaultFontStyle;
            this.nodeDisplayer = nodeDisplayer;
            this.isFirstColumnContainer = isFirstColumnContainer;
            // The status updater is bound to the node set of the core node given at construction;
            // ChangeCoreNode does not rebuild it.
            columnsStatusUpdater = new PropertyGridColumnsStatusUpdater( coreNode.WritableNodeSet.NodeSet );
        }

        #endregion
        #region Methods

        /// <summary>
        /// is it a read only control
        /// </summary>
        public bool IsFrozen
        {
            get
            {
                return isFrozen;
            }
        }

        /// <summary>
        /// Columns contained in the container
        /// </summary>
        public IEnumerable<IColumn> Columns
        {
            get
            {
                return columnList;
            }
        }

        public ColumnFactory ColumnFactory
        {
            get
            {
                return columnFactory;
            }
        }

        public INodeDisplayer NodeDisplayer
        {
            get
            {
                return nodeDisplayer;
            }
        }

        public IRalviviaGroupBox GroupBox
        {
            get
            {
                return groupBox;
            }
        }

        /// <summary>
        /// Only swaps references. Nodes, visibility and values stay stale until
        /// AfterCoreNodeChanged is called.
        /// </summary>
        internal void ChangeCoreNode( Node coreNode, Node fromNode, IKindRelation fromRelation )
        {
            this.coreNode = coreNode;
            this.fromNode = fromNode;
            this.fromRelation = fromRelation;
        }

        /// <summary>
        /// Order matters here. Update tracking and the insert column are reset first, then
        /// RefreshVisibility re-resolves the nodes, and only then are the column values reset.
        /// </summary>
        internal void AfterCoreNodeChanged( BaseTransaction transaction )
        {
            columnsStatusUpdater.ResetAll();
            if( onlyInsertor != null )
                onlyInsertor.ReInit();

            RefreshVisibility( transaction );

            // The flag makes column change handlers ignore the reset, so they neither re-enter the
            // container nor register user updates.
            isBeingRefreshingColumns = true;
            try
            {
                if( ResetValues != null && nodeNotDeleted != null )
                    ResetValues( this, EventArgs.Empty );
            }
            finally
            {
                isBeingRefreshingColumns = false;
            }
        }

        /// <summary>
        /// Initializes the controls bound to the columns
        /// </summary>
        public void InitGui( BaseTransaction transaction )
        {
            // The flag is raised before Init so that values written by columns during setup are
            // not taken as user edits in RegisterUpdateOnColumn or column_DisplayedValueChanged.
            isBeingRefreshingColumns = true;
            try
            {
                // Uses nodeNotDeleted as last resolved; if refreshNodes has not run yet, columns
                // are initialized with null.
                addColumnControls( transaction );

                if( nodeNotDeleted != null && ResetValues != null )
                    ResetValues( this, EventArgs.Empty );
            }
            finally
            {
                isBeingRefreshingColumns = false;
            }
        }

        /// <summary>
        /// Selects the first writable column
        /// </summary>
        public void FocusOnInsert()
        {
            // Acts only while the core node is detached. The first Column that is visible and not
            // read-only gets focus; IColumn entries that are not Column are skipped.
            if( !coreNode.IsDetached )
                return;

            foreach( IColumn column in columnList )
            {
                Column nmsColumn = column as Column;
                if( nmsColumn != null && nmsColumn.Visible && !nmsColumn.ReadOnly )
                {
                    nmsColumn.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Use it only at design time
        /// </summary>
        public bool IsASingleButtonGroupBox()
        {
            // True only when exactly one Column is visible and its feature is a Trigger. Example:
            // [hidden Field, visible Trigger] gives true; [visible Trigger, visible Field] gives
            // false at the second column; no visible column gives false.
            bool foundOneVisible = false;
            foreach( IColumn column in columnList )
            {
                if( !( column is Column ) || !( (Column)column ).Visible )
                    continue;

                if( foundOneVisible ) return false;

                IKindFeature kindFeature = ( (Column)column ).KindFeature;
                if( kindFeature is Norrizo.Ralvivia.Data.Trigger )
                {
                    foundOneVisible = true;
                    continue;
                }
                else
                {
                    return false;
                }
            }
            return foundOneVisible;
        }
        #region Node management
        /// <summary>
        /// Re determines the nodes corresponding to the current ColumnNode
        /// </summary>
        internal void refreshNodes( BaseTransaction transaction )
        {
            // The two lookups are kept apart: GetNode(true) returns the first result as stored,
            // and GetNode(false) re-filters the second.
            nodePotentiallyDeleted = Vertex.GetNode( coreNode, true, transaction );
            nodeNotDeleted = Vertex.GetNode( coreNode, false, transaction );

            if( nodeNotDeleted != null )
            {
                refreshKindDescription( nodeNotDeleted.Kind, transaction );
                // A container with no live node is never frozen.
                isFrozen = nodeNotDeleted.IsFrozen();
            }
            else
            {
                isFrozen = false;
            }

            foreach( IColumn column in columnList )
            {
                // Every column, Column or not, receives the new node, which may be null.
                column.InvalidateColumnNode( nodeNotDeleted, transaction );
            }
        }

        /// <summary>
        /// Gets the RuleSetNode associated to this ColumnContainer
        /// </summary>
        /// <returns>null if no RuleSetNode match RuleSetNodeCode</returns>
        public Node GetNode( bool lookAtDeletedNodes )
        {
            // The deleted-inclusive branch returns the stored value as is. The other branch
            // rechecks IsDeleted at call time, so a node deleted since the last refreshNodes
            // yields null.
            if( lookAtDeletedNodes )
            {
                return nodePotentiallyDeleted;
            }
            else
            {
                if( nodeNotDeleted != null && !nodeNotDeleted.IsDeleted )
                {
                    return nodeNotDeleted;
                }
                else
                {
                    return null;
                }
            }
        }
        public Node GetParentNode( BaseTransaction transaction )
        {
            // Resolves the previous vertex against the same core node, excluding deleted nodes;
            // null when this vertex has no previous edge.
            if( Vertex.PreviousEdge != null )
            {
                return Vertex.PreviousEdge.PreviousVertex.GetNode( coreNode, false, transaction );
            }
            else
                return null;
        }
        /// <summary>
        /// Core node associated to the ColumnNode
        /// </summary>
        public Node CoreNode
        {
            get
            {
                return coreNode;
            }
        }
        /// <summary>
        /// RoleNode connecting the column node to the
        /// ruleset node
        /// </summary>
        public HeapNode RoleNode
        {
            get
            {
                return roleNode;
            }
        }
        #endregion

        /// <summary>
        /// Method called by the ClientNodeCollection before null values
        /// are send to the server :
        /// </summary>
        public void SetEmptyValues( BaseTransaction transaction )
        {
            // Flushing runs as its own loop, so every Column is flushed before any of them is told
            // that displayed values changed.
            foreach( IColumn column in columnList )
            {
                if( column is Column )
                {
                    ( (Column)column ).FlushContent();
                }
            }

            foreach( IColumn column in columnList )
            {
                if( column is Column )
                {
                    ( (Column)column ).OnAnyDisplayedValueChanged( transaction );
                }
            }

            // Now, modify the InverseVertexNode if it exists:
            Node node = GetNode( true );
            if( node != null && node.IsDetached )
            {
                // fix shortcoming in columns
                foreach( IColumn column in columnList )
                {
                    if( !( column is Column ) )
                        continue;
                    Column nmsColumn = (Column)column;
                    // Columns with MergeParentView write into their own property node rather than
                    // the container's node.
                    Node nodeToBeFilled = (nmsColumn.MergeParentView ? nmsColumn.GetPropertyNode() : node);

                    // Writes back only columns that are visible, applicable, Attribute-based,
                    // mandatory, allow null and still Unchanged; changed columns are left to their
                    // own handling.
                    if( nmsColumn.ComputeVisible( transaction ) && nmsColumn.Applicable
                        && ( nmsColumn.KindFeature is Norrizo.Ralvivia.Data.Attribute )
                        && ( (Norrizo.Ralvivia.Data.Attribute)nmsColumn.KindFeature ).GetIsMandatory( transaction )
                        && ( (Norrizo.Ralvivia.Data.Attribute)nmsColumn.KindFeature ).GetAllowNull( transaction )
                        && nmsColumn.ColumnState == ColumnState.Unchanged )
                    {
                        if( nmsColumn.KindFeature is Norrizo.Ralvivia.Data.Field )
                        {
                            // set new value to the node, null value if text is null or empty
                            nodeToBeFilled[nodeToBeFilled.Kind.Field( nmsColumn.KindFeature.GetCode( transaction ) )] = nmsColumn.DisplayedValue;
                        }
                        else if( nmsColumn.KindFeature is Norrizo.Ralvivia.Data.State )
                        {
                            // The state kind is converted into the target node's writable node set
                            // before lookup. The displayed value is cast to Node, so any non-null
                            // value of another type throws.
                            Kind kind = nodeToBeFilled.WritableNodeSet.Convert( ( (Norrizo.Ralvivia.Data.State)nmsColumn.KindFeature ).GetStateKind( transaction ) );
                            string version = ( (Norrizo.Ralvivia.Data.State)nmsColumn.KindFeature ).GetVersion( transaction );
                            nodeToBeFilled[nodeToBeFilled.Kind.State( kind, version )] = (Node)nmsColumn.DisplayedValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tells the column ancestors to throw a database event
        /// </summary>
        public void ClickAndSend( Norrizo.Ralvivia.WritableNodeSet.Trigger trigger, Node triggedNode, string columnName )
        {
            // Trigger handling is delegated entirely to the group box.
            groupBox.ClickAndSend( trigger, triggedNode, columnName );
        }

        /// <summary>
        /// Checks if this ColumnNode is still consistent
        /// </summary>
        public bool CheckConsistency()
        {
            // Checks inside its own readable transaction. It throws ApplicationErrorException when
            // the kind or any column's Property is deleted, and otherwise always returns true.
            Kind kind = GetKind();
            using( ReadableUsableTransaction ruTransaction = new ReadableUsableTransaction( kind.WritableNodeSet.NodeSet ) )
            {
                if( kind.Kind_.GetIsDeleted( ruTransaction ) )
                {
                    throw new ApplicationErrorException( "ColumnContainerKindJustDeleted", ToString( ruTransaction ), GetKind().Code );
                }
                foreach( IColumn column in columnList )
                {
                    if( !( column is Column ) )
                        continue;
                    IKindFeature kindFeature = ( (Column)column ).KindFeature;
                    if( kindFeature is Norrizo.Ralvivia.Data.Property && ( (Norrizo.Ralvivia.Data.Property)kindFeature ).GetIsDeleted( ruTransaction ) )
                    {
                        throw new ApplicationErrorException( "ColumnContainerPropertyJustDeleted", ToString( ruTransaction ), kindFeature.GetCode( ruTransaction ) );
                    }
                }
            }

            // no changes
            return true;
        }

        /// <summary>
        /// Kind of the node that should have been created
        /// </summary>
        public Kind GetKind()
        {
            // Prefers the live node's kind and falls back to the vertex kind when no live node
            // exists.
            Node node = GetNode( false );
            if( node != null )
                return node.Kind;
            else
                return Vertex.Kind;
        }

        /// <summary>
        /// Sets the tool tip text
        /// </summary>
        void refreshKindDescription( Kind kind, BaseTransaction transaction )
        {
            // The tool tip gets null when there is no live node, since getKindDescription only
            // asks the vertex when nodeNotDeleted is set.
            string description = getKindDescription( kind, transaction );
            groupBox.SetToolTip( MessageManager, description );
        }
        /// <summary>
        /// Sets the tool tip text
        /// </summary>
        string getKindDescription( Kind kind, BaseTransaction transaction )
        {
            string description = null;
            if( nodeNotDeleted != null )
            {
                // The kind parameter is not used; the tool tip comes from the vertex for the live
                // node and role node.
                description = Vertex.GetNodeToolTip( nodeNotDeleted, roleNode, transaction );
            }
            return description;
        }

        void ensureGroupBoxIsVisible()
        {
            groupBox.EnsureGroupBoxIsVisible();
        }

        public void ForbidScrolling()
        {
            groupBox.ForbidScrolling();
        }

        public void AllowScrolling()
        {
            groupBox.AllowScrolling();
        }

        #region Get Info
        /// <summary>
        /// Errors in the fields controlled by this ColumnContainer
        /// </summary>
        public string GetErrors( BaseTransaction transaction )
        {
            // Builds one line per column whose Error is non-null, separated by newlines; with no
            // errors the result stays empty.
            string ret = "";
            foreach( IColumn column in columnList )
            {
                if( column.Error != null )
                {
                    if( ret.Length > 0 )
                        ret += Environment.NewLine;
                    ret += String.Format( Resources.ClientErrorListOneLineCommon, column.NameIndexer( transaction ), column.Error );
                }
            }
            return formatErrorString( ret );
        }
        /// <summary>
        /// Fields that have to be filled
        /// </summary>
        public string GetMandatoryColumns( BaseTransaction transaction )
        {
            // Same line building as GetErrors, listing each column that reports itself as
            // mandatory.
            string ret = "";
            foreach( IColumn column in columnList )
            {
                if( column.IsMandatory( transaction ) )
                {
                    if( ret.Length > 0 )
                        ret += Environment.NewLine;
                    ret += String.Format( Resources.ClientErrorListOneLineMandatory, column.NameIndexer( transaction ) );
                }
            }
            return formatErrorString( ret );
        }
        /// <summary>
        /// Formats the list for a tool tip
        /// </summary>
        string formatErrorString( string str )
        {
            // An empty string is returned unchanged; otherwise the text goes through
            // StringTools.FormatStringForToolTip with a limit of 300.
            if( str.Length > 0 )
            {
                str = str.Substring( 1 );
                str = StringTools.FormatStringForToolTip( str, 300 );
            }
            return str;
        }
        #endregion
        #endregion

        #region Columns

        /// <summary>
        /// Adds a column to the column container
        /// </summary>
        public void AddColumn( IColumn column )
        {
            // If several OnlyInsertor columns are added, the last one is kept. It alone decides
            // visibility in shouldBeVisible and is reinitialized in AfterCoreNodeChanged.
            if( column is OnlyInsertor )
                onlyInsertor = (OnlyInsertor)column;

            columnList.Add( column );
        }

        internal GridPanelRow CreateGuiContainer()
        {
            // The cast throws if the group box creates anything other than a GridPanelRow.
            return (GridPanelRow)groupBox.CreateGuiContainer( );
        }

        /// <summary>
        /// Add the controls managing columns
        /// </summary>
        private void addColumnControls( BaseTransaction transaction )
        {
            // They will call the method DisplayedValueChanged when the value change
            foreach( IColumn column in columnList )
            {
                // Each column gets the container and the current node before any handler is
                // attached.
                column.Init( this, nodeNotDeleted, transaction );

                // For DataGridRowColumnsGroup boxes no handlers are registered, so their column
                // changes neither refresh the header nor raise UserValuesChanged or
                // ColumnContentsInvalidate.
                if( !AlwaysReadOnly )
                {
                    eventsManager.Register( column, "DisplayedValueChanged", new EventHandler( column_DisplayedValueChanged ) );
                    eventsManager.Register( column, "ColumnContentsInvalidated", new EventHandler( column_ContentsInvalidated ) );
                }
            }
        }

        /// <summary>
        /// Checks if there is at least one visible column
        /// </summary>
        public bool HasVisibleColumns
        {
            get
            {
                // Reads the stored Visible flag of each Column rather than ComputeVisible;
                // non-Column entries never count.
                foreach( IColumn column in columnList )
                {
                    if( !( column is Column ) || !( (Column)column ).Visible )
                        continue;

                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Informs the column control that it is editable
        /// </summary>
        public void RegisterUpdateOnColumn( Column column )
        {
            // Updates are recorded only outside refreshes and only for an existing, non-detached
            // node. Programmatic resets and new unsaved nodes are therefore not tracked.
            if( !isBeingRefreshingColumns && nodeNotDeleted != null && !nodeNotDeleted.IsDetached )
            {
                columnsStatusUpdater.RegisterUpdatedPVColumn( column );
            }
        }

        public bool AlwaysReadOnly
        {
            get
            {
                if( groupBox is DataGridRowColumnsGroup )
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Stops at the first column that reports a change.
        /// </summary>
        public bool HasChanged( BaseTransaction transaction )
        {
            foreach( IColumn column in columnList )
            {
                if( column.HasChanged( transaction ) )
                    return true;
            }
            return false;
        }

        public void TagColumnsAsEdited( List<Node> editedGroupBoxesNodes, BaseTransaction transaction )
        {
            // The overload with a node list is delegated to the group box, which decides how the
            // tagging is spread.
            groupBox.TagColumnsAsEdited( editedGroupBoxesNodes, transaction );
        }

        public void TagColumnsAsEdited( BaseTransaction transaction )
        {
            // Nodes are refreshed first. Then every column except read-only Column instances is
            // marked Modified; non-Column entries are always marked.
            refreshNodes( transaction );

            foreach( IColumn column in columnList )
            {
                if( column is Column && ( (Column)column ).ReadOnly )
                    continue;
                column.ColumnState = ColumnState.Modified;
            }
        }

        /// <summary>
        /// by default, collapse by their own rules all subObjects.
        /// </summary>
        public bool CollapsedByDefault( BaseTransaction transaction )
        {
            // Without a live node the container is always collapsed; otherwise the vertex decides
            // from the node's kind.
            if( nodeNotDeleted == null )
                return true;
            return Vertex.GetCollapsedByDefault( nodeNotDeleted.Kind.Kind_, transaction );
        }
        #endregion
        #region Refresh / Validate Values / NullPointer code
        public void RefreshGlobalVisibility( BaseTransaction transaction )
        {
            // The group box is refreshed first, then each Column refreshes its GUI messages; other
            // IColumn entries are skipped.
            groupBox.RefreshGlobalVisibility( transaction );

            foreach( IColumn column in columnList )
            {
                if( !( column is Column ) )
                    continue;
                Column nmsColumn = (Column)column;
                nmsColumn.RefreshGuiMessages( transaction );
            }
        }

        public void RefreshVisibility( BaseTransaction transaction )
        {
            // Re-resolves the nodes first, because shouldBeVisible, the colors and the header all
            // depend on nodeNotDeleted.
            refreshNodes( transaction );

            bool visible = shouldBeVisible( transaction );

            groupBox.SetTabPageVisibility( visible );

            if( visible )
            {
                groupBox.IsVisible = true;

                // Black marks a container without a node and royal blue one with a node;
                // refreshHeader may then override the color from the read-only state or the style.
                if( nodeNotDeleted == null )
                {
                    groupBox.ForeColor = Color.Black;                }
                else
                {
                    groupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                }
                groupBox.ForceToBeVisible( true );

                // In tab mode an inactive page returns here. That skips the style refresh, the tab
                // layout and the header and icon refresh for this call.
                if( groupBox.TabControlMode && !groupBox.IsInActiveTabPage )
                    return;

                // Expanded boxes refresh every Column's style and then recompute their height.
                if( !groupBox.IsCollapsed )
                {
                    foreach( IColumn column in columnList )
                    {
                        if( column is Column )
                            ( (Column)column ).RefreshControlStyle( transaction );
                    }

                    groupBox.RefreshHeight();
                }
                else
                {
                    // A collapsed box gets Collapse(false) only when it has no node; a collapsed
                    // box with a node is left as it is.
                    if( nodeNotDeleted == null )
                        groupBox.Collapse( false, transaction );
                }
            }
            else
            {
                groupBox.ForceToBeVisible( false );
                groupBox.IsVisible = false;

                // by default, clear contents every time
                // it is hidden
                ResetNodePropertiesBuffer( transaction );

                // Height 0 is the signal that refreshHeader and RefreshIcon check to skip work for
                // hidden boxes that have a node.
                groupBox.Height = 0;
            }

            if( groupBox.TabControlMode )
                groupBox.ComputeLayoutInTabPage();

            // Passing Normal clears any Modified, Saving or CouldNotSave suffix from the header.
            RefreshHeaderAndIcon( ContentState.Normal, transaction );
        }

        bool shouldBeVisible( BaseTransaction transaction )
        {
            // Allow filtering by display rules 
            if( nodeNotDeleted != null && !Vertex.IsDisplayed( roleNode, coreNode, transaction ) ) return false;

            if( onlyInsertor != null ) return onlyInsertor.GroupBoxVisibility;

            foreach( IColumn column in columnList )
            {
                if( column is Column && ( (Column)column ).ComputeVisible( transaction ) )
                    return true;
            }
            return false;
        }

        public void ResetNodePropertiesBuffer( BaseTransaction transaction )
        {
            // Refreshes nodes before clearing so that each Column clears its buffer against the
            // current node.
            refreshNodes( transaction );
            foreach( IColumn column in columnList )
            {
                if( !( column is Column ) )
                    continue;
                Column nmsColumn = (Column)column;
                nmsColumn.ClearBuffer( transaction );
            }
        }

        public void ResetDisplayedValues( BaseTransaction transaction )
        {
            // RefreshVisibility may itself clear buffers when the box is hidden. ResetValues is
            // then raised only when a live node exists.
            RefreshVisibility( transaction );


            if( ResetValues != null && nodeNotDeleted != null )
                ResetValues( this, EventArgs.Empty );
        }

        public void OnColumnControlValidated( IColumn startColumn, bool refreshPreviousColumns, BaseTransaction transaction )
        {
            // Throwing activities while refreshing columns will produce unstoppable bad behavior :
            if( isBeingRefreshingColumns ) return;
            isBeingRefreshingColumns = true;
            try
            {
                // refreshOtherColumn turns true once startColumn is passed, and a column is
                // handled when it differs from refreshPreviousColumns. With A, B, C and start B:
                // false handles only C, true handles only A. With a null start, false handles all
                // and true handles none; the start column is never handled.
                bool refreshOtherColumn = startColumn == null;
                foreach( IColumn column in columnList )
                {
                    if( column.Equals( startColumn ) )
                    {
                        refreshOtherColumn = true;
                    }
                    else
                    {
                        if( refreshOtherColumn != refreshPreviousColumns )
                        {
                            column.OnColumnControlValidated( transaction );
                            column.ResetStyles( transaction );
                        }
                    }
                }
            }
            catch( Exception e )
            {
                Log.CodeError( e );
            }
            finally
            {
                isBeingRefreshingColumns = false;
            }
        }

        public void OnTransactionCommitted( BaseTransaction transaction )
        {
            // Throwing activities while refreshing columns will produce unstoppable bad behavior :
            if( isBeingRefreshingColumns ) return;
            isBeingRefreshingColumns = true;
            try
            {
                // Visibility is refreshed first so that nodePotentiallyDeleted is current before
                // the check below.
                RefreshVisibility( transaction );

                // Columns are notified only when a node exists and is no longer detached. Each
                // column is validated before it is told about the commit.
                if( nodePotentiallyDeleted != null && !nodePotentiallyDeleted.IsDetached )
                {
                    foreach( IColumn column in columnList )
                    {
                        column.OnColumnControlValidated( transaction );
                        column.OnTransactionCommitted( transaction );
                    }
                }
            }
            catch( ApplicationErrorException e )
            {
                // Application errors and other exceptions are logged through different channels;
                // neither propagates.
                Log.DsetaError( e );
            }
            catch( Exception e )
            {
                Log.CodeError( e );
            }
            finally
            {
                isBeingRefreshingColumns = false;
            }
        }

        public void OnAnyDisplayedValueChanged( IColumn startColumn, bool refreshPreviousColumns, BaseTransaction transaction )
        {
            if( isBeingRefreshingColumns ) return;
            isBeingRefreshingColumns = true;
            try
            {
                // Uses the same before/after walk as OnColumnControlValidated. HasChanged is
                // checked on every column, the start column included, so any change sets the
                // header state to Modified.
                bool refreshOtherColumn = startColumn == null;
                ContentState state = ContentState.Normal;
                foreach( IColumn column in columnList )
                {
                    if( column.HasChanged( transaction ) )
                    {
                        state = ContentState.Modified;
                    }
                    if( column.Equals( startColumn ) )
                    {
                        refreshOtherColumn = true;
                    }
                    else
                    {
                        if( refreshOtherColumn != refreshPreviousColumns )
                        {
                            column.OnAnyDisplayedValueChanged( transaction );
                        }
                    }
                }
                RefreshHeaderAndIcon( state, transaction );
            }
            catch( Exception e )
            {
                Log.CodeError( e );
            }
            finally
            {
                isBeingRefreshingColumns = false;
            }
        }

        /// <summary>
        /// One of the columns value changed and the columnContainer should be refit
        /// to give some visibility to the users
        /// </summary>
        private void column_DisplayedValueChanged( object sender, System.EventArgs e )
        {
            // Changes raised during refreshes are ignored. Otherwise the header is reset to Normal
            // inside a readable transaction over the vertex kind's node set, and the column is
            // passed on as sender.
            if( isBeingRefreshingColumns ) return;

            using( ReadableUsableTransaction ruTransaction = new ReadableUsableTransaction( Vertex.Kind.Kind_.NodeSet ) )
            {
                RefreshHeaderAndIcon( ContentState.Normal, ruTransaction );
            }
            if( UserValuesChanged != null )
            {
                UserValuesChanged( sender, EventArgs.Empty );
            }
        }

        private void column_ContentsInvalidated( object sender, EventArgs e )
        {
            Object obj;
            // A sender that is not an IColumn is replaced by this container.
            if( sender != null && sender is IColumn )
            {
                obj = sender;
            }
            else
            {
                obj = this;
            }

            if( ColumnContentsInvalidate != null )
            {
                ColumnContentsInvalidate( obj, e );
            }
        }

        /// <summary>
        /// Sets approppriate style to ColumnContaine models (The value being edited is
        /// not the value the nodes hold, so...)
        /// </summary>
        public void RefreshHeaderAndIcon( ContentState groupBoxState, BaseTransaction transaction )
        {
            refreshHeader( groupBoxState, transaction );
            RefreshIcon( transaction );
        }

        private void refreshHeader( ContentState groupBoxState, BaseTransaction transaction )
        {
            // With no node the header comes from the kind name, with no state suffix and no height
            // check.
            if( nodeNotDeleted == null )
            {
                groupBox.Header = kindBaptizer.GetName( Vertex.Kind, Vertex, transaction );
                groupBox.HeaderShort = GetHeaderShortBasis( transaction );
            }
            else
            {
                // Hidden boxes that have a node, marked by height 0, keep their previous header.
                if( GroupBox.Height == 0 )
                    return;

                String additionalStateString = "";
                string additionalStateShortString = "";
                // Modified appends two spaces and the parenthesized Resources.Modified text to the
                // header and "*" to the short header. Saving also gives "*", CouldNotSave gives
                // "!", and Normal adds nothing.
                switch( groupBoxState )
                {
                    case ContentState.Saving:
                        additionalStateString = "  (" + Resources.ApplyingChangesMessage + "...)";
                        additionalStateShortString = "*";
                        break;

                    case ContentState.Modified:
                        additionalStateString = "  (" + Resources.Modified + ")";
                        additionalStateShortString = "*";
                        break;

                    case ContentState.CouldNotSave:
                        additionalStateString = "  (" + Resources.CouldNotApply + ")";
                        additionalStateShortString = "!";
                        break;
                }

                String basis = GetHeaderBasis( transaction );

                groupBox.Header = basis + additionalStateString;
                groupBox.HeaderShort = GetHeaderShortBasis( transaction ) + additionalStateShortString;

                // Read-only boxes are regular gray. Otherwise the node label style decides, with
                // regular royal blue when no style is returned.
                if( groupBox.ReadOnly )
                {
                    groupBox.SetFontStyle( FontStyle.Regular );
                    groupBox.ForeColor = Color.Gray;
                }
                else
                {
                    Style style = GetStyle( transaction );
                    if( style != null )
                    {
                        groupBox.SetFontStyle( style.Font.Style );
                        groupBox.ForeColor = style.ForeColor;
                    }
                    else
                    {
                        groupBox.SetFontStyle( FontStyle.Regular );
                        groupBox.ForeColor = Color.RoyalBlue;
                    }
                }
            }
        }

        public void RefreshIcon( BaseTransaction transaction )
        {
            // Is there a nodeNotDeleted yet? (you know, the prompting empty line before any row, this is not yet a node)
            if( nodeNotDeleted == null )
            {
                groupBox.Icon = null;
            }
            else
            {
                if( GroupBox.Height == 0 )
                {
                    return;
                }

                try
                {
                    // A failed lookup is only logged at debug level and keeps the previous icon.
                    groupBox.Icon = GetIcon( transaction );
                }
                catch( Exception e )
                {
                    Log.CodeDebug( "Could not find icon for " + GetHeaderBasis( transaction ) + ":\n" + e );
                }
            }
        }

        public string GetHeaderBasis( BaseTransaction transaction )
        {
            return getHeaderBasis( nodeNotDeleted, transaction );
        }

        private string getHeaderBasis( Node currentNode, BaseTransaction transaction )
        {
            try
            {
                string text = "";

                // When we are working with a dataset, there is no current node:
                if( currentNode == null )
                {
                    // With no node, the configured group box header is used. If it is blank and
                    // the previous edge allows inserts, the kind name is used, falling back to the
                    // kind code; otherwise the header stays blank.
                    text = Vertex.GetGroupBoxHeader();

                    if( ( text ?? "" ).TrimStart( ' ' ).Length == 0 )
                    {
                        if( Vertex.PreviousEdge != null && Vertex.PreviousEdge.AllowInsert )
                        {
                            Kind kind = GetKind( );
                            text = kindBaptizer.GetName( kind, Vertex, transaction ) ?? kind.Code;
                        }
                    }
                }
                // When the header is normal, it is never the node code that we are given :
                else
                {
                    // If it is the first container of the page, try to be user friendly
                    // but if the node do not have any label, get technical information:
                    if( isFirstColumnContainer )
                        text = Vertex.GetNodeLabel( currentNode, roleNode, transaction )
                            ?? Vertex.GetGroupBoxHeader()
                            ?? nodeBaptizer.GetNodeLabel( roleNode, currentNode, fromNode, transaction );

                    // Else, search for as many labels as possible, most relevant label are
                    // normally the good ones, the last resource being to display the kind.
                    else
                    {
                        // Other containers prefer the configured header, then the node label, then
                        // the rule-set label, and finally the kind name.
                        text = Vertex.GetGroupBoxHeader()
                            ?? Vertex.GetNodeLabel( currentNode, roleNode, transaction )
                            ?? nodeBaptizer.GetNodeLabelByRuleSet( roleNode, currentNode, transaction );

                        if( text == null )
                            text = kindBaptizer.GetName( currentNode.Kind, Vertex, transaction );
                    }
                }

                // Null becomes empty and leading spaces are removed.
                return ( text ?? "" ).TrimStart( ' ' );
            }
            catch( ApplicationErrorException e )
            {
                Log.DsetaError( e );
                return "< " + Resources.ColumnContainerDefaultHeader + " >";
            }
            catch( Exception e )
            {
                Log.CodeError( e );
                return "< " + Resources.ColumnContainerDefaultHeader + " >";
            }
        }

        public string GetHeaderShortBasis( BaseTransaction transaction )
        {
            return getHeaderShortBasis( nodeNotDeleted, transaction );
        }

        private string getHeaderShortBasis( Node currentNode, BaseTransaction transaction )
        {

            // The currentNode argument is not used; the short header always comes from GetKind,
            // falling back to the kind code.
            Kind kind = GetKind( );
            string text = kindBaptizer.GetHeader( kind, Vertex, transaction ) ?? kind.Code;
            text = ( text ?? "" ).TrimStart( ' ' );
            // Texts over 16 characters are cut. Example: a 20-character name becomes its first 13
            // characters plus "...", 16 in all; a 16-character name is kept whole.
            if( text.Length > 16 )
                text = text.Substring( 0, 13 ) + "...";
            return text;
        }

        public Image GetIcon( BaseTransaction transaction )
        {
            // May throw when no icon is found; RefreshIcon catches that.
            return iconManager.GetIcon( nodeNotDeleted, Vertex, fromRelation, transaction ).ToBitmap();
        }

        public void RefreshNodesAndControls( BaseTransaction transaction )
        {
            // Refreshes nodes and each Column's style without touching visibility, height or
            // header.
            refreshNodes( transaction );

            foreach( IColumn column in columnList )
            {
                if( column is Column )
                    ( (Column)column ).RefreshControlStyle( transaction );
            }
        }
        #endregion
        #region Style
        /// <summary>
        /// Tells you how the fields contained in the column container should look like
        /// </summary>
        public Style GetStyle( BaseTransaction transaction )
        {
            // Style is resolved from the live node, which may be null, together with the role node
            // and vertex.
            return nodeLabelStyleManager.GetStyle( nodeNotDeleted, roleNode, Vertex, transaction );
        }

        /// <summary>
        /// The font family
        /// </summary>
        public void SetFontFamily( FontFamily value )
        {
            groupBox.SetFontFamily( value );
        }
        /// <summary>
        /// The font size
        /// </summary>
        public void SetFontSize( int value )
        {
            groupBox.SetFontSize( value );
        }
        #endregion
        #region Destruction
        /// <summary>
        /// Disposal
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
        /// <summary>
        /// Cleanup runs only on explicit disposal. The finalizer path does nothing, and isDisposed
        /// makes repeated calls harmless. Every column must implement IDisposable, or the cast
        /// throws.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( !isDisposed )
                {
                    eventsManager.Dispose();
                    columnsStatusUpdater.Dispose();

                    foreach( IColumn column in columnList )
                    {
                        // the column should automatically unsubscribe itself
                        // from eletric events of the core node
                        ( (IDisposable)column ).Dispose();
                    }
                    // Clearing the list empties Columns, so loops over it after disposal do
                    // nothing.
                    columnList.Clear();

                    fromNode = null;
                    isDisposed = true;
                }
            }
        }

        /// <summary>
        /// Calls Dispose(false), which releases nothing; cleanup relies on Dispose being called.
        /// </summary>
        ~ColumnContainer()
        {
            Dispose( false );
        }
        #endregion
        /// <summary>
        /// Prefixes the resource message to the full header computed for the current node.
        /// </summary>
        public string ToString( BaseTransaction transaction )
        {
            return Resources.ColumnContainerToStringMessage + GetHeaderBasis( transaction );
        }

        public override string ToString()
        {
            // Opens its own readable transaction on the core node's node set, since the header
            // lookup needs one.
            using( ReadableUsableTransaction ruTransaction = new ReadableUsableTransaction( CoreNode.WritableNodeSet.NodeSet ) )
            {
                return ToString( ruTransaction );
            }
        }
    }
}
