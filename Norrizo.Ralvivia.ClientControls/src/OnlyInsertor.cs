/*
 * Handles inserting and deleting the single "only" child node beneath the container's parent node,
 * and exposes this as an IColumn with no displayed value. Init connects it to a ColumnContainer,
 * builds its manager and listens for the container's ResetValues event. Most operations read that
 * container, so Init must come first. Deleting first snapshots the child subtree into
 * nodesToRestore, and a later insert of the same kind replays that snapshot instead of creating
 * fresh nodes. InvalidateColumnNode records the node being shown and its guid, and HasChanged
 * compares the two. The shared state is currentNode, dataNodeGuid, nodesToRestore and columnState.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
	public class OnlyInsertor : IColumn, IDisposable
	{
		private OnlyInsertorManager onlyInsertorManager;
		private string uniqueColumnKey;

		public bool AllowInsert, AllowDelete;
		public string InsertLabel, DeleteLabel;
		public readonly OnlyKind OnlyKind;

		private ColumnContainer columnContainer;
		public IGenericIconManager iconManager;
		public IKindBaptizer KindBaptizer;

		private Node currentNode;
		private Node deletedNode;

		private EventsManager eventsManager = new EventsManager();
		/// <summary>
		/// The default instance is empty, meaning nothing is waiting to be restored.
		/// </summary>
		internal NodesRestorationStruct nodesToRestore = new NodesRestorationStruct();
		/// <summary>
		/// Guid of the last attached, non-deleted node passed to InvalidateColumnNode. HasChanged
		/// compares against it.
		/// </summary>
		private Data.NodeGuid dataNodeGuid = null;
		
		#region Constructors

		public OnlyInsertor(OnlyKind onlyKind)
		{
			OnlyKind = onlyKind;
		}
		#endregion

		public string UniqueColumnKey
		{
			get { return uniqueColumnKey; }
			set { uniqueColumnKey = value; }
		}

		internal Node CurrentNode
		{
			get { return currentNode; }
		}

		public bool IsInit
		{
			get { return columnContainer != null; }
		}

		public void Init(IColumnContainer columnContainer, Node currentNode, BaseTransaction transaction)
		{
			this.columnContainer = (ColumnContainer)columnContainer;
			iconManager = this.columnContainer.iconManager;
			onlyInsertorManager = createOnlyInsertorManager(this.columnContainer.ColumnFactory, transaction);
			// The subscription is held by eventsManager, which Dispose disposes.
			eventsManager.Register(this.columnContainer, "ResetValues", new EventHandler(groupBox_ResetValues));
		}

		private OnlyInsertorManager createOnlyInsertorManager(ColumnFactory factory, BaseTransaction transaction)
		{
			IColumnManagerBuilder builder = factory.GetBuilder(null);
			return builder.CreateManager(this, factory.ColumnFactoryType, factory.ControlMessageManager, factory.ViewDisplayerIconManager, transaction);
		}

		public void ReInit()
		{
			// Returns the column to its freshly initialised state: unchanged, with no recorded
			// guid and an empty snapshot.
			columnState = ColumnState.Unchanged;
			dataNodeGuid = null;
			deletedNode = null;
			nodesToRestore = new NodesRestorationStruct();
			if (onlyInsertorManager != null)
				onlyInsertorManager.Reinit();
		}


		/// <summary>
		/// Determines whether the specified kind can be inserted.
		/// </summary>
		/// <param name="kindToInsert">The kind to insert.</param>
		/// <param name="allowedKindsList">The allowed kinds list.</param>
		/// <param name="transaction">The transaction.</param>
		/// <returns>
		/// 	<c>true</c> if the specified kind can be inserted; otherwise, <c>false</c>.
		/// </returns>
		public static bool CanBeInserted(Data.Kind kindToInsert, List<Data.Kind> allowedKindsList, BaseTransaction transaction)
		{
			// Returns true as soon as one allowed kind matches through Is. An empty list gives
			// false.
			foreach (Data.Kind kindInList in allowedKindsList)
				if(kindToInsert.Is(kindInList, transaction))
					return true;

			return false;
		}

		/// <summary>
		/// Inserts the child node, with only children mandatory descendants for qualifying the only mode.
		/// </summary>
		/// <param name="onlyKind">Kind of the only.</param>
		/// <param name="transaction">The transaction.</param>
		internal void InsertChildNode(OnlyKind onlyKind, BaseTransaction transaction)
		{
			// A snapshot is replayed only when it exists and is of the same kind. Otherwise new
			// nodes are built, and an old snapshot of a different kind stays in place.
			if (!(this.nodesToRestore.IsEmpty) && Equals(this.nodesToRestore.KindToInsert, onlyKind))
				RestoreNodes(transaction);
			else
				insertNewNodes(onlyKind, transaction);
		}

		private void insertNewNodes(OnlyKind onlyKind, BaseTransaction transaction)
		{
			// An existing, non-deleted child of this kind is reused, so only a missing or deleted
			// child gets a new insert.
			OnlyNode childNode = this.getParentNode(transaction).Child(onlyKind);
			if (childNode == null || childNode.IsDeleted)
				childNode = this.getParentNode(transaction).InsertChild(onlyKind);
			createAllMandatoryChildrenNodes(childNode, transaction);

			// The status updater is suspended while the container refreshes. The finally block
			// resumes it even when a refresh step throws.
			columnContainer.columnsStatusUpdater.Suspend();
			try
			{
				columnContainer.ResetDisplayedValues(transaction);
				if (columnContainer.GroupBox.IsCollapsed)
					columnContainer.GroupBox.Collapse(false, transaction);
				onDisplayedValueChanged();
				columnContainer.RefreshGlobalVisibility(transaction);
			}
			finally
			{
				columnContainer.columnsStatusUpdater.Resume();
			}
		}

		private void createAllMandatoryChildrenNodes(Node currentParentNode, BaseTransaction transaction)
		{			
			createOnlyMandatoryChildrenNodes(currentParentNode, transaction);
		}

		private void createOnlyMandatoryChildrenNodes(Node currentParentNode, BaseTransaction transaction)
		{
			// For each mandatory child only kind, the parent relation must resolve to exactly one
			// only child kind. Zero or several matches throw CouldNotFindUniqueMode.
			foreach(Data.OnlyKind childOnlyKind in currentParentNode.Kind.Kind_.ChildOnlyKinds[transaction])				
				if(childOnlyKind.GetIsMandatory(transaction))
				{	
					List<Data.OnlyKind> onlyKnowledgeChildrenOnlyKindsList = currentParentNode.Kind.Kind_.ChildConstraints.GetOnlyChildren(childOnlyKind.GetParentRelation(transaction), transaction);
					if (onlyKnowledgeChildrenOnlyKindsList.Count != 1)
						throw new Data.ApplicationErrorException("CouldNotFindUniqueMode", childOnlyKind, currentParentNode);

					OnlyKind onlyChildKind = (OnlyKind)currentParentNode.WritableNodeSet.Convert(onlyKnowledgeChildrenOnlyKindsList[0]);
					OnlyNode childNode = currentParentNode.Child(onlyChildKind);
					// Nodes are created only where the child is missing or deleted. An existing
					// child of the base kind is deleted first, so at most one mode sits under the
					// parent. Recursing through createAllMandatoryChildrenNodes builds the whole
					// mandatory chain beneath each new node, while existing children are not
					// descended into.
					if (childNode == null || childNode.IsDeleted)
					{
						OnlyNode otherChildNode = currentParentNode.Child((OnlyKind)onlyChildKind.BaseKind);
						if(otherChildNode!=null)
							otherChildNode.Delete(this.ColumnContainer.RoleNode);

						childNode = currentParentNode.InsertChild(onlyChildKind);
						createAllMandatoryChildrenNodes(childNode, transaction);
					}
				}
		}

		internal void RestoreNodes(BaseTransaction transaction)
		{
			try
			{
				// Replays the snapshot under the current parent, then refreshes visibility, marks
				// the restored nodes as edited and raises DisplayedValueChanged. The snapshot
				// itself is not cleared here; InvalidateColumnNode, ReInit and the ResetValues
				// handler clear it.
				List<Node> restoredNodes = nodesToRestore.RestoreNodes(getParentNode(transaction));
				columnContainer.RefreshGlobalVisibility(transaction);
				columnContainer.TagColumnsAsEdited(restoredNodes, transaction);
				onDisplayedValueChanged();
				if (columnContainer.GroupBox.IsCollapsed)
					columnContainer.GroupBox.Collapse(false, transaction);
			}
			catch (Exception e)
			{
				// Any failure is logged and swallowed, so callers get no exception and the display
				// may not be refreshed.
				Log.CodeError(e);
			}
		}

		/// <summary>
		/// Registers the restoration datas of the current Node.
		/// </summary>
		/// <param name="transaction">The transaction.</param>
		private void registerNodes(BaseTransaction transaction)
		{
			// Starting from an empty parent snapshot makes the child node the root that is stored
			// in nodesToRestore. A null child leaves any earlier snapshot untouched.
			registerNode(getChildNode(transaction), new NodesRestorationStruct(), transaction);
		}



		/// <summary>
		/// Registers the specified node for restoration, with all of its descendants.
		/// </summary>
		/// <param name="currentNode">The current node.</param>
		/// <param name="parentNodesRestorationStruct">The parent nodes restoration struct.</param>
		/// <param name="transaction">The transaction.</param>
		private void registerNode(Node currentNode, NodesRestorationStruct parentNodesRestorationStruct, BaseTransaction transaction)
		{
			if (currentNode != null)
			{
				NodesRestorationStruct nodesRestorationStruct =
					new NodesRestorationStruct(currentNode.Kind, currentNode.GetPropertyObjects(transaction));
				// The root replaces nodesToRestore. Every deeper node is added to its parent's
				// list, which is shared with the copy already stored, so the stored tree fills in
				// as the recursion goes.
				if (parentNodesRestorationStruct.IsEmpty)
					nodesToRestore = nodesRestorationStruct;
				else
					parentNodesRestorationStruct.NextNodesRestorations.Add(nodesRestorationStruct);

				// Only children are visited before heap children, and this order is the order
				// RestoreNodes later inserts them. Null children are skipped by the check at the
				// top.
				foreach (OnlyKind onlyKind in currentNode.Kind.ChildOnlyKinds(transaction))
					registerNode(currentNode.Child(onlyKind), nodesRestorationStruct, transaction);

				foreach (HeapKind heapKind in currentNode.Kind.ChildHeapKinds(transaction))
					registerNode(currentNode.Child(heapKind), nodesRestorationStruct, transaction);
			}
		}


		#region deletion
		internal void DeletionRequired(BaseTransaction transaction)
		{	
			try
			{
				// The node properties buffer is reset only when a node was actually deleted.
				// Visibility is refreshed and DisplayedValueChanged is raised in both cases.
				if (deleteChildNode(transaction))
					columnContainer.ResetNodePropertiesBuffer(transaction);
				columnContainer.RefreshGlobalVisibility(transaction);
				onDisplayedValueChanged();
			}
			catch (Exception e)
			{
				Log.CodeError(e);
			}
	}

	private bool deleteChildNode(BaseTransaction transaction)
	{
		OnlyNode childNode = getChildNode(transaction);
		if (childNode != null && !childNode.IsDeleted)
		{			
			// The snapshot is taken before Delete, so it reads the property objects from the node
			// as it was.
			registerNodes(transaction);
			childNode.Delete(columnContainer.RoleNode);
			deletedNode = childNode;
			return true;
		}
		return false;
	}
		#endregion

	internal Node getParentNode(BaseTransaction transaction)
	{
		if (columnContainer == null)
			return null;
		
		return columnContainer.GetParentNode(transaction);
	}

	internal OnlyNode getChildNode(BaseTransaction transaction)
	{
		Node parentNode = getParentNode(transaction);
		if (parentNode == null)
			return null;

		// Returns null when the parent is not of the only kind's parent kind. The lookup uses
		// OnlyKind.BaseKind rather than OnlyKind itself.
		if(!parentNode.Kind.Kind_.Is(((Data.OnlyKind)OnlyKind.Kind_).GetParentKind(transaction), transaction))
				return null;
		return parentNode.Child((OnlyKind)OnlyKind.BaseKind);
	}

	internal bool NodeExists
	{
		get { return currentNode != null && !currentNode.IsDeleted; }
	}


	#region IColumn Members

		public IColumnContainer ColumnContainer
		{
			get{	return columnContainer; }
		}

		private void groupBox_ResetValues(object sender, EventArgs e)
		{
			// A reset marks the column unchanged and drops any pending snapshot. The transaction
			// is opened just for this call and disposed by the using block.
			using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(OnlyKind.WritableNodeSet.NodeSet))
			{
				OnTransactionCommitted(transaction);
				nodesToRestore = new NodesRestorationStruct();
			}
		}

		public string NameIndexer(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
		{
			return OnlyKind.Code + "_Insertor";
		}

		public bool IsMandatory(BaseTransaction transaction)
		{
			return false;
		}

		public bool IsCollapsable(BaseTransaction transaction)
		{
			return false;
		}
		
	public string Error { get { return null; } }

	ColumnState columnState = ColumnState.Unchanged;
	public void OnTransactionCommitted(BaseTransaction transaction)
	{
		columnState = ColumnState.Unchanged;
	}

	public void OnAnyDisplayedValueChanged(BaseTransaction transaction)
	{		
	}

	public void OnColumnControlValidated(BaseTransaction transaction)
	{
	}

	public void ResetStyles(BaseTransaction transaction)
	{
	}

	public void InitNodeSelector()
	{ }

	public object DisplayedValue
	{
		get { return null; }
	}

	public ColumnState ColumnState
	{
		get { return columnState; }
		set { columnState = value; }
	}

	public Data.Kind UsableKind
	{
		get { return OnlyKind.Kind_; }
		// The kind is fixed by the constructor, so assigning it always throws.
		set { throw new NotSupportedException(); }
	}


	public event EventHandler DisplayedValueChanged;
	public event EventHandler ColumnStateChanged;

	public event EventHandler ColumnContentsInvalidated;


	private void onDisplayedValueChanged()
	{
		if (DisplayedValueChanged != null)
			DisplayedValueChanged(this, EventArgs.Empty);
	}

	private void onColumnStateChanged()
	{
		if (ColumnStateChanged != null)
			ColumnStateChanged(this, EventArgs.Empty);
	}

	private void onColumnContentsInvalidated()
	{
		if (ColumnContentsInvalidated != null)
			ColumnContentsInvalidated(this, EventArgs.Empty);
	}

	/// <summary>
	/// Invalidates the Node to select, and resets the restoration datas.
	/// </summary>
	/// <param name="currentNode">The current Node.</param>
	/// <param name="transaction">The transaction.</param>
	public void InvalidateColumnNode(Node currentNode, BaseTransaction transaction)
	{
		this.currentNode = currentNode;
		// The guid is recorded only for an attached, live node, so a detached node keeps the
		// previous guid. The snapshot is cleared only for a live node, so after a deletion it
		// survives and can still be restored.
		if (currentNode != null && !currentNode.IsDeleted)
		{
			if (!currentNode.IsDetached)
				dataNodeGuid = currentNode.NodeGuid;
			nodesToRestore = new NodesRestorationStruct();
		}
		if (onlyInsertorManager != null)
			onlyInsertorManager.Refresh(transaction);
	}

	public bool GroupBoxVisibility
	{
		get
		{
			if (currentNode != null && !currentNode.IsDeleted)
				return true;
			// A live current node always shows the group box. Otherwise the box is hidden before
			// Init or for a data-grid insertor, and in all remaining cases it depends on whether
			// another only mode can be selected.
			if (!IsInit || onlyInsertorManager.IsDataGridOnlyInsertor)
				return false;
			return onlyInsertorManager.CanSelectAnotherOnlyMode;
		}
	}

	public bool HasChanged(BaseTransaction transaction)
	{
		// With no live node, the column has changed only if a guid was recorded and that node
		// still exists. With a live node and no usable guid, it counts as changed. Otherwise it
		// has changed when the kinds differ: a guid recorded for kind A with kind B now shown
		// gives true.
		if (currentNode == null || currentNode.IsDeleted)
			return dataNodeGuid != null && dataNodeGuid.Exists.GetValue(transaction);
		if (dataNodeGuid == null || dataNodeGuid.IsNull)
			return true;
		return !currentNode.Kind.Kind_.Equals(dataNodeGuid.Kind);
	}

	public bool IsACloneOf(IColumn anotherColumn)
	{
		if (anotherColumn is OnlyInsertor)
		{
			OnlyInsertor typedColumn = (OnlyInsertor) anotherColumn;
			// Two insertors count as clones when they handle equal only kinds.
			return OnlyKind.Equals(typedColumn.OnlyKind);
		}
		return false;
	}

	#endregion

	#region IDisposable Members

	public void Dispose()
	{
		eventsManager.Dispose();
		onlyInsertorManager = null;
	}

	public string ToString(BaseTransaction transaction)
	{
		return NameIndexer(transaction) + " [" + GetType().Name + "]";
	}

	#endregion
}
}
