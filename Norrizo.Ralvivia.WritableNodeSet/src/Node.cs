/*
 * Wraps a stored node as an editable object that either applies each change at once or collects
 * changes in an input buffer until the buffer is sent. In buffered mode, field and state writes,
 * child inserts and deletes are kept in per-node dictionaries and child registries.
 * bufferToNodeActions later walks those registries and turns them into insert, update and delete
 * actions. In direct mode, a write, delete, click or insert builds a small ActionsList inside a
 * short read transaction and hands it to WritableNodeSet.Execute. Single-child lookups check
 * buffered children before the store, and NewNode keeps one wrapper per stored node in each
 * buffer. Features written through the locking indexers ignore any later writes on that wrapper.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    /// <summary>
    /// The debugger display calls GetPKString, which opens a read transaction on the node set for
    /// an attached node and returns an empty string for a detached one.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{GetPKString()}")]
    public abstract class Node : IDisposable
    {
        /// <summary>
        /// Single-valued enum that only selects the locking indexer overloads; a write through
        /// those overloads locks the feature on this wrapper against all later writes.
        /// </summary>
        public enum LockStatusType { Locking };

        #region Members

        /// <summary>
        /// Data-layer kind given at construction and replaceable by ChangeKind while the node is
        /// detached; Is, the lock filtering on insert and the mandatory-child scan of the buffered
        /// constructor read it.
        /// </summary>
        protected Data.Kind kind_;
        /// <summary>
        /// Wrapper kind built from kind_ at construction and returned by Kind; SetKind replaces it
        /// and ChangeKind does not, so after ChangeKind the two can differ.
        /// </summary>
        Kind kind;
        /// <summary>
        /// Identity of the node in the store; a new node starts with NodeGuid.GetDetached, and
        /// IsDetached asks the store whether this guid currently exists.
        /// </summary>
        protected NodeGuid nodeGuid;
        /// <summary>
        /// Null means direct mode, where each write is executed at once; non-null means changes are
        /// recorded until the buffer is sent. The direct-mode inserts set it on a temporary copy
        /// and null it again before returning the child.
        /// </summary>
        private InputBuffer inputBuffer = null;
        /// <summary>
        /// Set by a buffered Delete and cleared by undoDeleteInBuffer; ClearBuffer resets it to
        /// whether the stored node is missing.
        /// </summary>
        protected bool isDeletedInBuffer;
        /// <summary>
        /// Set when the delete came through a parent's cascade; bufferToNodeActions then sends such
        /// a stored node through the update branch instead of emitting its own DeleteNodeAction.
        /// </summary>
        protected bool isDeletedInBufferWithCascade;

        /// <summary>
        /// Pending field and state values keyed by feature; a present key wins over the stored
        /// value on read, even when the value held is null.
        /// </summary>
        protected Dictionary<Data.INodeValueIndexer, Object> valuesBuffer = new Dictionary<Data.INodeValueIndexer, Object>();
        /// <summary>
        /// Features whose buffered value is only a client-side default from
        /// SetTempClientDefaultValue; both action builders skip them, and a real write through
        /// setValueInBuffer removes the mark.
        /// </summary>
        private IndexedCollection<Data.INodeValueIndexer> virtualFeatures = new IndexedCollection<Data.INodeValueIndexer>();

        /// <summary>
        /// One buffered only child per base kind, so two modes of the same base kind share one
        /// slot; lookups tolerate a null entry.
        /// </summary>
        private Dictionary<Data.OnlyKind, OnlyNode> onlyNodeBuffer = new Dictionary<Data.OnlyKind, OnlyNode>();
        /// <summary>
        /// Buffered link children grouped by key kind; several coexist as long as their key parent
        /// nodes differ or the earlier one is deleted in buffer.
        /// </summary>
        private Dictionary<Data.KeyKind, UniqueList<LinkNode>> linkNodeBuffer = new Dictionary<Data.KeyKind, UniqueList<LinkNode>>();
        /// <summary>
        /// Buffered tree children grouped by exact tree kind, unique by Key value within one kind.
        /// </summary>
        private Dictionary<Data.TreeKind, UniqueList<TreeNode>> treeNodeBuffer = new Dictionary<Data.TreeKind, UniqueList<TreeNode>>();
        /// <summary>
        /// One buffered heap child per heap kind, keyed by the exact kind rather than its base
        /// kind.
        /// </summary>
        private Dictionary<Data.HeapKind, HeapNode> heapNodeBuffer = new Dictionary<Data.HeapKind, HeapNode>();
        public readonly WritableNodeSet WritableNodeSet;
        /// <summary>
        /// Used as a set, since every Add stores null. A feature listed here makes lockValue reject
        /// further writes, and it is copied into the generated actions' ToLock lists.
        /// </summary>
        private Dictionary<Data.INodeValueIndexer, Object> toLockList = new Dictionary<Data.INodeValueIndexer, Object>();

        #endregion Members

        #region Properties

        /// <summary>
        /// Each concrete subclass builds the insert action for its own node type;
        /// bufferToInsertNodeAction then fills it with buffered values and locked features.
        /// </summary>
        protected abstract InsertNodeAction CreateInsertNodeAction(BaseTransaction transaction);

        public InputBuffer InputBuffer
        {
            get
            {
                // A disposed buffer is still returned after the warning is logged, so callers get
                // no exception from this getter.
                if (inputBuffer != null && inputBuffer.Disposed)
                {
                    Log.Warning("Illegal use of a disposed buffer", "After a buffer has been commited or disposed, it is no more usable. Please create a new one");
                }
                return inputBuffer;
            }
        }

        /// <summary>
        /// Reference comparison; two nulls match, so a node in direct mode matches a null argument.
        /// </summary>
        public bool MatchesInputBuffer(InputBuffer inputBuffer)
        {
            return ReferenceEquals(this.inputBuffer, inputBuffer);
        }

        public bool UseBuffer
        {
            get
            {
                return inputBuffer != null;
            }
        }

        public Data.Node Node_
        {
            get
            {
                // Opens its own read transaction and returns null while the guid has no stored
                // node, which is how a new node reads until its insert has run.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                {
                    if (!nodeGuid.Exists.GetValue(transaction))
                    {
                        return null;
                    }
                    return nodeGuid.GetNode(transaction);
                }
            }
        }

        public NodeGuid NodeGuid
        {
            get
            {
                return nodeGuid;
            }
            set
            {
                nodeGuid = value;
            }
        }

        public Kind Kind
        {
            get
            {
                return kind;
            }
        }

        public bool IsDetached
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                {
                    return !nodeGuid.Exists.GetValue(transaction);
                }
            }
        }

        /// <summary>
        /// Order matters: a delete pending in the buffer wins; a detached node otherwise counts as
        /// not deleted because there is no stored flag to read; only an attached node consults the
        /// store.
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                if (UseBuffer && isDeletedInBuffer)
                {
                    return true;
                }
                if (IsDetached)
                {
                    return false;
                }
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                {
                    return Node_.GetIsDeleted(transaction);
                }
            }
        }

        /// <summary>
        /// True for a node that is not stored and not deleted in buffer. ClearBuffer on such a node
        /// sets isDeletedInBuffer, so it stops being new and bufferToNodeActions emits nothing for
        /// it.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return IsDetached && !IsDeleted;
            }
        }

        public bool IsFrozen()
        {
            if (IsDetached)
            {
                return false;
            }
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return Node_.IsFrozen(transaction);
            }
        }

        public Guid Guid
        {
            get
            {
                return nodeGuid.Guid;
            }
        }

        #endregion Properties

        #region Conversion between node and writablenode

        /// <summary>
        /// Wraps an existing stored node in direct mode, with no buffer. A node flagged deleted
        /// gets its guid through the node set's deleted-node lookup; any other node gets it through
        /// the node set of its kind.
        /// </summary>
        protected Node(Data.Kind kind_, Data.Node node_, WritableNodeSet writableNodeSet, BaseTransaction transaction)
        {
            this.WritableNodeSet = writableNodeSet;
            if (WritableNodeSet == null)
				throw new ArgumentException("Null WritableNodeSet");
			this.kind_ = kind_;
			if (this.kind_ == null)
				throw new ArgumentException("Null kind_");

			if (node_.GetIsDeleted(transaction))
				nodeGuid = WritableNodeSet.NodeSet.GetDeletedNodeGuid(node_.Guid, transaction);
			else
			nodeGuid = this.kind_.NodeSet.GetNodeGuid(node_.Guid, transaction);

			kind = Kind.NewKind(this.kind_, WritableNodeSet);
		}

		/// <summary>
		/// Builds a new detached node inside inputBuffer: it takes a detached guid, registers
		/// itself with the buffer, then creates an empty child for every heap kind of its kind and
		/// for every mandatory only kind. Registration happens before these children are built.
		/// </summary>
		protected Node(Data.Kind kind_, InputBuffer inputBuffer, BaseTransaction transaction)
		{
			this.kind_ = kind_;
			if (this.kind_ == null)
				throw new ArgumentException("Null kind_");

			this.WritableNodeSet = inputBuffer.WritableNodeSet;
			if (WritableNodeSet == null)
				throw new ArgumentException("Null WritableNodeSet");

				kind = Kind.NewKind(this.kind_, WritableNodeSet);
			nodeGuid = NodeGuid.GetDetached(kind_);
			this.inputBuffer = inputBuffer;
			InputBuffer.registerNode(this, transaction);
			foreach (Data.HeapKind hKind in this.kind_.ChildHeapKinds[transaction])
			{
				HeapNode h = new HeapNode(hKind, this, new PropertyObject[0], inputBuffer, transaction);
			}
			foreach (Data.OnlyKind oKind in this.kind_.ChildOnlyKinds[transaction])
			{
                // A mandatory only relation must resolve to exactly one concrete child kind; a
                // relation allowing two kinds, or none, throws ArgumentException instead of
                // picking one.
                if (oKind.GetIsMandatory(transaction))
				{
					var onlyChilds = kind_.ChildConstraints.GetOnlyChildren(oKind.GetParentRelation(transaction), transaction);
					if (onlyChilds.Count != 1)
					{
						throw new ArgumentException("Cannot create mandatory child '" + oKind.ToString(transaction) + "' because more than one kind is possible");
					}
					OnlyNode o = new OnlyNode(onlyChilds[0], this, new PropertyObject[0], inputBuffer, transaction);
				}
			}
        }

        /// <summary>
        /// Runs the buffered constructor first, so mandatory children already exist when
        /// setProperties writes the given values into the buffer.
        /// </summary>
        protected Node(Data.Kind kind_, PropertyObject[] propertyObjects, InputBuffer inputBuffer, BaseTransaction transaction)
			: this(kind_, inputBuffer, transaction)
        {
            setProperties(propertyObjects, transaction);
        }


        /// <summary>
        /// FieldValue entries go through the internal field indexer; every other entry is cast to
        /// StateNode, and its target is wrapped by NewNode without a buffer before going through
        /// the state indexer. With a buffer both writes land in valuesBuffer; without one each
        /// write is executed at once.
        /// </summary>
        protected void setProperties(PropertyObject[] propertyObjects, BaseTransaction transaction)
            {
			foreach (PropertyObject propertyObject in propertyObjects)
				if (propertyObject is FieldValue)
				{
					Object value = ((FieldValue)propertyObject).Value;
					Data.Field field = (Data.Field)((FieldValue)propertyObject).Field;
					this[field] = value;
                }
                else
                {
					Data.Node node = (Data.Node)((StateNode)propertyObject).Node;
					Data.State state = (Data.State)((StateNode)propertyObject).State;
                    Node nodes = NewNode(node, WritableNodeSet, null, transaction);
                    this[state] = nodes;
                }
		}


		/// <summary>
		/// Returns the single wrapper a buffer holds for a stored node, creating it when absent.
		/// The runtime type of node_ picks the subclass, and any other type throws
		/// NotImplementedException. A new wrapper joins the buffer, but registerNode is skipped
		/// when the stored node is already deleted.
		/// </summary>
		internal static Node NewNode(Data.Node node_, WritableNodeSet writableNodeSet, InputBuffer inputBuffer, BaseTransaction transaction)
		{
			if (node_ == null) return null;
			if (inputBuffer != null)
			{
				Node n = inputBuffer.retrieveNode(node_);
				if (n != null)
				{
					// A wrapper that was both created and deleted within this buffer reads as
					// null, so callers treat it as gone rather than as a new node.
					if (n.IsDetached && n.IsDeleted)
						return null;
					return n;
				}

			}
			Node newTypedNode = null;
			if (node_ is Data.TreeNode)
			{
				newTypedNode = new TreeNode(((Data.TreeNode)node_).GetTreeKind(transaction), (Data.TreeNode)node_, writableNodeSet, transaction);
			}
			else if (node_ is Data.OnlyNode)
			{
				newTypedNode = new OnlyNode(((Data.OnlyNode)node_).GetOnlyKind(transaction), (Data.OnlyNode)node_, writableNodeSet, transaction);
			}
			else if (node_ is Data.LinkNode)
			{
				newTypedNode = new LinkNode(((Data.LinkNode)node_).GetLinkKind(transaction), (Data.LinkNode)node_, writableNodeSet, transaction);
			}
			else if (node_ is Data.HeapNode)
			{
				newTypedNode = new HeapNode(((Data.HeapNode)node_).GetHeapKind(transaction), (Data.HeapNode)node_, writableNodeSet, transaction);
			}
			else
			{
				throw new NotImplementedException();
			}
			if (inputBuffer != null)
			{
				newTypedNode.inputBuffer = inputBuffer;
				if (!node_.GetIsDeleted(transaction))
				{
					inputBuffer.registerNode(newTypedNode, transaction);
				}
			}
			return newTypedNode;
		}
		/// <summary>
		/// Typed shortcuts over NewNode; a null or created-and-deleted result stays null through
		/// the cast.
		/// </summary>
		internal static TreeNode NewTreeNode(Data.TreeNode treeNode_, WritableNodeSet writableNodeSet, InputBuffer inputBuffer, BaseTransaction transaction)
		{
			return (TreeNode)NewNode(treeNode_, writableNodeSet, inputBuffer, transaction);
		}
		internal static OnlyNode NewOnlyNode(Data.OnlyNode onlyNode_, WritableNodeSet writableNodeSet, InputBuffer inputBuffer, BaseTransaction transaction)
		{
			return (OnlyNode)NewNode(onlyNode_, writableNodeSet, inputBuffer, transaction);
		}
		internal static LinkNode NewLinkNode(Data.LinkNode linkNode_, WritableNodeSet writableNodeSet, InputBuffer inputBuffer, BaseTransaction transaction)
		{
			return (LinkNode)NewNode(linkNode_, writableNodeSet, inputBuffer, transaction);
		}
		internal static HeapNode NewHeapNode(Data.HeapNode heapNode_, WritableNodeSet writableNodeSet, InputBuffer inputBuffer, BaseTransaction transaction)
		{
			return (HeapNode)NewNode(heapNode_, writableNodeSet, inputBuffer, transaction);
		}
        #endregion Conversion between node and writablenode

        #region Buffer Handling

        /// <summary>
        /// Creates a fresh buffer on every call, so two calls give two independent buffered copies
        /// of this node.
        /// </summary>
        public Node GetBufferedNode()
        {
            InputBuffer inputBuffer = new InputBuffer(WritableNodeSet);
            return GetBufferedNode(inputBuffer);
        }

        /// <summary>
        /// Returns this node when it already belongs to existingInputBuffer; otherwise finds or
        /// creates the wrapper of the same stored node in that buffer. A detached node has no
        /// stored node, so NewNode gets null and the result is null.
        /// </summary>
        public Node GetBufferedNode(InputBuffer existingInputBuffer)
        {
            if (MatchesInputBuffer(existingInputBuffer))
                return this;
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				return NewNode(Node_, WritableNodeSet, existingInputBuffer, myTransaction);
			}
		}


        /// <summary>
        /// Discards pending changes and buffered children, then switches to direct mode; a node
        /// already in direct mode is left untouched.
        /// </summary>
        public void RemoveBuffer()
        {
            if (inputBuffer != null)
            {
                ClearBuffer();
                inputBuffer = null;
            }
        }

 
        /// <summary>
        /// Always leaves the node with a new empty buffer; an old buffer is cleared first but is
        /// not disposed here.
        /// </summary>
        public void ResetBuffer()
        {
            if (inputBuffer != null)
            {
                ClearBuffer();
            }
            inputBuffer = new InputBuffer(WritableNodeSet);
        }

 
		/// <summary>
		/// Writes the parsed default of a field or state, or a computed rank key for a tree node,
		/// and then marks the feature virtual. The mark has to follow the write because
		/// setValueInBuffer clears it. A virtual value reads through the indexers but stays out of
		/// insert and update actions. When the default is not a static expression nothing is
		/// written, yet the feature is still marked.
		/// </summary>
		public void SetTempClientDefaultValue(Data.INodeValueIndexer feature, BaseTransaction readingTransaction)
		{
			if (feature is Data.Field)
			{
				IStaticExpression parsed = ((Data.Attribute)((Data.Field)feature)).GetParsedDefaultValue(readingTransaction) as IStaticExpression;
				if (parsed != null)
				{
					this[(Data.Field)feature] = parsed.UntypedEvaluate(readingTransaction);
				}
			}
			else if (feature is Data.State)
			{
				IStaticExpression parsed = ((Data.Attribute)((Data.State)feature)).GetParsedDefaultValue(readingTransaction) as IStaticExpression;
				if (parsed != null)
				{
					this[(Data.State)feature] = parsed.UntypedEvaluate(readingTransaction) as Node;
				}
			}
			else if (feature is Data.RankKey && this is TreeNode)
			{
				TreeNode		treeNode	= (TreeNode)this;
				// The rank key default is computed from the parent and the tree kind and is
				// assigned through the Key property rather than through the indexers.
				RankKeyDefaultValue	rkdv		= new RankKeyDefaultValue(treeNode.Parent, treeNode.TreeKind);
				treeNode.Key			= rkdv.UntypedEvaluate(readingTransaction);
			}
			MarkFeatureAsVirtual(feature);
		}

        /// <summary>
        /// A real write, so any virtual mark left by a client default is removed and the value will
        /// reach the generated actions.
        /// </summary>
        protected void setValueInBuffer(Data.INodeValueIndexer feature, Object value)
        {
            valuesBuffer[feature] = value;
            MarkFeatureAsPersistent(feature);
        }


        public void MarkFeatureAsVirtual(Data.INodeValueIndexer feature)
        {
            virtualFeatures.Add(feature);
        }


        public void MarkFeatureAsPersistent(Data.INodeValueIndexer feature)
        {
            virtualFeatures.Remove(feature);
        }


        /// <summary>
        /// Forgets one pending value and its virtual mark; reads then fall back to the stored
        /// value, or to null for a detached node.
        /// </summary>
        public void ClearBuffer(Data.INodeValueIndexer feature)
        {
            valuesBuffer.Remove(feature);
            virtualFeatures.Remove(feature);
        }


        /// <summary>
        /// Discards every pending value and child registration. Each buffered child is cleared and
        /// disposed before the four registries are emptied.
        /// </summary>
        public void ClearBuffer()
        {
			virtualFeatures.Clear();
			valuesBuffer.Clear();
            // True exactly when no stored node exists: a never-inserted node becomes
            // created-and-deleted, while a stored node loses any pending delete.
            isDeletedInBuffer = Node_ == null;

			// Iterates a copy of the values, so the loop is unaffected if clearing or disposing a
			// child changes this collection; the link and tree loops copy each list with ToArray.
			foreach (OnlyNode onlyNode in new List<OnlyNode>(onlyNodeBuffer.Values))
				if (onlyNode != null)
				{
					onlyNode.ClearBuffer();
					onlyNode.Dispose();
				}
			foreach (Data.KeyKind keyKind in linkNodeBuffer.Keys)
				foreach (LinkNode linkNode in linkNodeBuffer[keyKind].ToArray())
					if (linkNode != null)
					{
						linkNode.ClearBuffer();
						linkNode.Dispose();
					}
			foreach (Data.TreeKind treeKind in treeNodeBuffer.Keys)
				foreach (TreeNode treeNode in treeNodeBuffer[treeKind].ToArray())
					if (treeNode != null)
					{
						treeNode.ClearBuffer();
						treeNode.Dispose();
					}

			foreach (HeapNode node in new List<HeapNode>(heapNodeBuffer.Values))
				if (node != null)
				{
					node.ClearBuffer();
					node.Dispose();
				}
			onlyNodeBuffer.Clear();
			treeNodeBuffer.Clear();
			linkNodeBuffer.Clear();
			heapNodeBuffer.Clear();
        }

        #endregion - Buffer

		#region B2N/N2B actions Method

		/// <summary>
		/// Copies non-virtual buffered fields and states onto the insert action. A state target is
		/// sent as that wrapper's NodeGuid, which for a node inserted in the same buffer is still
		/// its detached guid; a null target is sent as a null node. Buffered features that are
		/// neither fields nor states are not copied.
		/// </summary>
		private void addUpdateFieldOnInsert(InsertNodeAction nodeAction, BaseTransaction transaction)
        {
			foreach (Data.INodeValueIndexer feature in valuesBuffer.Keys)
            {
				if (virtualFeatures.Contains(feature))
                {
                    continue;
                }
				object value = valuesBuffer[feature];
                if (feature is Data.Field)
				{
					nodeAction.FieldValueList.Add(new Data.FieldValue((Data.Field)feature, value));
                }
                else if (feature is Data.State)
                {
					if (value == null)
					{
						nodeAction.StateNodeGuidsList.Add(new StateNodeGuid((Data.State)feature, (Data.Node)null, transaction));
					}
					else
					{
						nodeAction.StateNodeGuidsList.Add(new StateNodeGuid((Data.State)feature, ((Node)value).NodeGuid));
					}
                }
            }
        }
 
		/// <summary>
		/// Emits one update action per non-virtual buffered feature against the stored node: a
		/// field value, a state target or a tree key. A feature that matches none of the three
		/// types produces no action.
		/// </summary>
		private void addUpdateFieldOnUpdate(ActionsList nodeActionList, BaseTransaction transaction)
        {
			foreach (Data.INodeValueIndexer feature in valuesBuffer.Keys)
            {
				if (virtualFeatures.Contains(feature))
					continue;

				UpdateNodeAction nodeAction = null;
				object value = valuesBuffer[feature];
                
				if (feature is Data.Field)
				{
					nodeAction = new UpdateFieldNodeAction(Node_, new Data.FieldValue((Data.Field)feature, value), transaction);
				}
				else if (feature is Data.State)
				{
					// The cast to Data.Node goes through the implicit conversion, so a null or
					// not-yet-stored target becomes a null node.
					StateNodeGuid stateNodeGuid = new StateNodeGuid((Data.State)feature, (Data.Node)(Node)value, transaction);
					nodeAction = new UpdateStateNodeAction(Node_, stateNodeGuid, transaction);
				}
				else if (feature is Data.Key)
				{
					nodeAction = new UpdateTreeKeyNodeAction(WritableNodeSet.NodeSet, (Data.TreeNode)Node_, value, transaction);
				}
                    
				if (nodeAction != null)
				{
					// A feature locked through a locking indexer carries its lock into the action
					// that updates it.
					if (toLockList.ContainsKey(feature))
					{
						nodeAction.ToLock.Add(feature);
					}
					nodeActionList.Add(nodeAction, transaction);
				}
			}
		}

		/// <summary>
		/// Turns this node's buffered state into actions grouped under the role's stored heap node.
		/// The branch order matters: new nodes insert; nodes created and deleted in the buffer
		/// produce nothing; explicitly deleted stored nodes delete; every other node,
		/// cascade-deleted ones included, produces updates and recurses into its deleted children.
		/// </summary>
		internal ActionsList bufferToNodeActions(IndexedCollection<Node> processedNodes, HeapNode role, BaseTransaction transaction)
		{
			Data.HeapNode roleNode_ = role == null ? null : (Data.HeapNode)role.Node_;
			ActionsList returned = new ActionsList(roleNode_);

			// processedNodes lets each node contribute once per run; a node reached a second time
			// yields the empty list.
			if (!processedNodes.Contains(this))
			{
				processedNodes.Add(this);
				if (IsNew)
				{
					bufferToInsertNodeAction(returned, processedNodes, transaction);
				}
				else if (IsDetached && IsDeleted)
				{
					//nothing special to do
				}
				else if (IsDeleted && !isDeletedInBufferWithCascade)
				{
					bufferToDeleteNodeAction(returned, processedNodes, transaction);
				}
				else
				{
					bufferToUpdateNodeAction(returned, processedNodes, role, transaction);
				}
            }
			return returned;
		}

		/// <summary>
		/// The insert may turn into an update only when this node has a buffer whose
		/// allowConvertToUpdate flag was raised by an InsertChild call.
		/// </summary>
		protected void bufferToInsertNodeAction(ActionsList returned, IndexedCollection<Node> processedNodes, BaseTransaction transaction)
		{
			InsertNodeAction insertAction = CreateInsertNodeAction(transaction);

			// inputBuffer can be null when WritableNodeSet.Convert() is called when IsNew is true
			if (UseBuffer && InputBuffer.allowConvertToUpdate)
			{
					insertAction.AllowConvertToUpdate = true;
			}
			completeInsertNodeAction(insertAction, returned, processedNodes, transaction);
		}

		/// <summary>
		/// Adds the buffered values first, then the locks.
		/// </summary>
		protected void completeInsertNodeAction(InsertNodeAction insertAction, ActionsList returned, IndexedCollection<Node> processedNodes, BaseTransaction transaction)
		{
			addUpdateFieldOnInsert(insertAction, transaction);
			foreach (Data.INodeValueIndexer feature in toLockList.Keys)
			{
				// A locked feature is passed only if it belongs to a kind this node's kind_ is,
				// and only if its value is not a virtual default.
				if (kind_.Is(((Data.IKindFeature)feature).Kind, transaction) && !virtualFeatures.Contains(feature))
				{
					insertAction.ToLock.Add(feature);
			    }
			}

			// PS: Ne pas faire de nodeActionList.AddRange Sinon on casse le nodeactionList en deux à la racine du node insert => l'action suivante n'aura pas le même heapNode comme parent (pour remonter de la racine du node insert).
			returned.Add(insertAction, transaction);
		}

		/// <summary>
		/// A delete needs only the guid; buffered values of the node are not sent, and its children
		/// are not visited here.
		/// </summary>
		protected void bufferToDeleteNodeAction(ActionsList returned, IndexedCollection<Node> processedNodes, BaseTransaction transaction)
		{
			DeleteNodeAction deleteAction = new DeleteNodeAction(WritableNodeSet.NodeSet, nodeGuid);
			returned.Add(deleteAction, transaction);
		}

		/// <summary>
		/// After this node's own updates, a stored node walks its buffered children in the order
		/// only, link, heap, tree. Buffered children that are new or only modified are not reached
		/// from here.
		/// </summary>
		protected void bufferToUpdateNodeAction(ActionsList returned, IndexedCollection<Node> processedNodes, HeapNode role, BaseTransaction transaction)
		{
			addUpdateFieldOnUpdate(returned, transaction);
			if (!IsDetached)
			{
				foreach (OnlyNode onlyNode in onlyNodeBuffer.Values)
				{
					// Followed only when the child is deleted in the buffer while it still exists
					// and is undeleted in the store, so each pending child delete is emitted once.
					if (onlyNode.isDeletedInBuffer && !onlyNode.IsDetached && !onlyNode.Node_.GetIsDeleted(transaction))
					{
						returned.AddRange(onlyNode.bufferToNodeActions(processedNodes, role, transaction), transaction);
					}
				}
				foreach (UniqueList<LinkNode> list in linkNodeBuffer.Values)
					foreach (LinkNode linkNode in list)
					{
						if (linkNode.isDeletedInBuffer && !linkNode.IsDetached && !linkNode.Node_.GetIsDeleted(transaction))
						{
							returned.AddRange(linkNode.bufferToNodeActions(processedNodes, role, transaction), transaction);
						}
					}

				foreach (HeapNode heapNode in heapNodeBuffer.Values)
				{
					if (heapNode.isDeletedInBuffer && !heapNode.IsDetached && !heapNode.Node_.GetIsDeleted(transaction))
					{
						returned.AddRange(heapNode.bufferToNodeActions(processedNodes, role, transaction), transaction);
					} 
				}
				foreach (UniqueList<TreeNode> list in treeNodeBuffer.Values)
					foreach (TreeNode treeNode in list)
					{
						if (treeNode.isDeletedInBuffer && !treeNode.IsDetached && !treeNode.Node_.GetIsDeleted(transaction))
						{
							returned.AddRange(treeNode.bufferToNodeActions(processedNodes, role, transaction), transaction);
						}
					}
			}
		}
        #endregion B2N/N2B actions Method

        #region node API

        #region basic access functions

        #region fields and states
        /// <summary>
        /// Validates a write in its own read transaction: the feature must belong to a kind this
        /// node is, else ArgumentException. A stored node already deleted, in the buffer or in the
        /// store, rejects the write with WritableNodeSetDeletedNode; a detached node passes that
        /// test even when deleted in buffer.
        /// </summary>
        private void checkValueOnSet(Data.INodeValueIndexer index, Object value)
        {
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				if (!this.Kind.Kind_.Is(((Data.IKindFeature)index).Kind, myTransaction))
				{
					throw new ArgumentException("Can not apply " + index + " to " + Kind.Kind_.ToString(myTransaction));
				}
				if (!IsDetached && IsDeleted)
				{
					throw new ApplicationErrorException("WritableNodeSetDeletedNode", Node_);
				}
			}
        }

        /// <summary>
        /// Reports whether a feature is already locked, and with tolock true locks it on first use.
        /// Example: node[field, Locking] = 5 finds no entry, adds it and returns false, so 5 is
        /// written; a later node[field] = 6 or node[field, Locking] = 7 finds the entry, returns
        /// true, and the setter drops the value without an error.
        /// </summary>
        private bool lockValue(Data.INodeValueIndexer index, bool tolock)
        {
			if (!toLockList.ContainsKey(index))
            {
				if (tolock)
				{
					toLockList.Add(index, null);
				}
                return false;
            }
            return true;
		}

        internal Object this[Data.Field field_]
        {
			get
            {
				// The pending buffered value wins even when it is null; only without one does a
				// detached node read null and an attached node read the store.
				if (valuesBuffer.ContainsKey(field_))
                {
					return valuesBuffer[field_];
                }
                if (IsDetached)
                {
                    return null;
                }
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					return Node_.GetValue(field_, transaction);
				}
            }
            set
            {
                this[field_, (Data.HeapNode)null] = value;
            }

        }

		/// <summary>
		/// Single write path for fields: a locked field is skipped, then the value is validated.
		/// With a buffer the value is only recorded; without one, a one-action ActionsList tagged
		/// with roleNode is built inside a read transaction.
		/// </summary>
		private Object this[Data.Field field_, Data.HeapNode roleNode]
        {
            set
            {
				if (!lockValue(field_, false))
				{
					checkValueOnSet(field_, value);
                    if (UseBuffer)
                    {
						setValueInBuffer(field_, value);
					}
					else
					{
						ActionsList actionsList = null;
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
						{
							UpdateFieldNodeAction action = new UpdateFieldNodeAction(nodeGuid, new Data.FieldValue(field_, value), transaction);
							actionsList = new ActionsList(roleNode);
							actionsList.Add(action, transaction);
						}
						// Execute runs after the read transaction has been disposed.
						WritableNodeSet.Execute(actionsList);
					}
                }
            }
        }

        /// <summary>
        /// Reads the pending value first, then null when detached, then the stored target. A live
        /// target is wrapped through NewNode in this node's buffer, so repeated reads share one
        /// wrapper.
        /// </summary>
        internal Node this[Data.State state_]
        {
			get
            {
                if (valuesBuffer.ContainsKey(state_))
                {
					return (Node)valuesBuffer[state_];
                }
                if (IsDetached)
                {
                    return null;
                }
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					Data.Node node = Node_.GetNode(state_, myTransaction);
					// A missing or deleted target reads as null instead of as a wrapper of a
					// deleted node.
					if (node == null || node.GetIsDeleted(myTransaction))
					{
						return null;
					}
					return NewNode(node, WritableNodeSet, InputBuffer, myTransaction);
				}
            }
            set
            {
                this[state_, (Data.HeapNode)null] = value;
            }

        }

		/// <summary>
		/// Same flow as the field setter, except that validation runs before the lock test, so a
		/// write to a locked state still throws when the kind is wrong or the node is deleted. A
		/// null value is sent as a null target.
		/// </summary>
		private Node this[Data.State state_, Data.HeapNode roleNode]
		{
			set
			{
				checkValueOnSet(state_, value);
				if (!lockValue(state_, false))
				{
					if (UseBuffer)
					{
						setValueInBuffer(state_, value);
					}
					else
					{
						ActionsList actionsList = null;
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
						{
							Data.Node nodes = value == null ? null : value.Node_;
							UpdateStateNodeAction action = new UpdateStateNodeAction(nodeGuid, new StateNodeGuid(state_, nodes, transaction), transaction);
							actionsList = new ActionsList(roleNode);
							actionsList.Add(action, transaction);
						}
						WritableNodeSet.Execute(actionsList);
					}
				}
            }
        }
        #endregion fields and states
        #endregion basic access functions

        #region manipulational access functions for fields, features and kind

        /// <summary>
        /// Raised by the non-nullable typed getters when a detached node has no value yet for the
        /// field; two suggestion keys are attached to the error.
        /// </summary>
        private void throwExceptionForNotDefinedNotNullableFeature(Data.Attribute attribute_)
        {
            ApplicationErrorException exception = new ApplicationErrorException("DefaultValueNotSetYet", attribute_.ToString(), this.ToString());
            exception.AddSuggestion("DefaultValueNodeSetYetSuggestion1");
            exception.AddSuggestion("DefaultValueNodeSetYetSuggestion2");
            throw exception;
        }

        /// <summary>
        /// Public write that also locks the field; DateTime values are relabelled first. The first
        /// such write is recorded or executed with the field in ToLock, and any later write to the
        /// field on this wrapper is dropped.
        /// </summary>
        public Object this[Field field, Node.LockStatusType locking]
        {
            set
            {
                if (field is DateTimeField)
                    value = SpecifyDateTimeKind((DateTimeField)field, value);
				if (!lockValue(field.Field_, true))
				{
					checkValueOnSet(field.Field_, value);
					if (UseBuffer)
					{
						setValueInBuffer(field.Field_, value);
					}
					else
					{
						ActionsList actionsList = new ActionsList((Data.HeapNode)null);
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
						{
							UpdateFieldNodeAction action = new UpdateFieldNodeAction(nodeGuid, new Data.FieldValue(field.Field_, value), transaction);
							action.ToLock.Add(field.Field_);
							actionsList.Add(action, transaction);
						}
						WritableNodeSet.Execute(actionsList);
					}
				}
            }
        }

        /// <summary>
        /// Locking write for a state; as in the internal state setter, validation comes before the
        /// lock test. In direct mode the action runs without a role.
        /// </summary>
        public Node this[State state, Node.LockStatusType locking]
        {
            set
            {
                checkValueOnSet(state.State_, value);
				if (!lockValue(state.State_, true))
				{
					if (UseBuffer)
					{
						setValueInBuffer(state.State_, value);
					}
					else
					{
						ActionsList actionsList = new ActionsList((Data.HeapNode)null);
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
						{
							UpdateStateNodeAction action = new UpdateStateNodeAction(nodeGuid, new StateNodeGuid(state.State_, value == null ? null : value.Node_, transaction), transaction);
							action.ToLock.Add(state.State_);
							actionsList.Add(action, transaction);
						}
						WritableNodeSet.Execute(actionsList);
					}
				}
            }
        }

        #region typed indexer for fields

        /// <summary>
        /// Public field access goes through the internal indexers; the setter passes a null role.
        /// </summary>
        public Object this[Field field]
        {
            get
            {
                return this[field.Field_];
            }
            set
            {
                this[field, (HeapNode)null] = value;
            }
        }

        /// <summary>
        /// Relabels DateTime values, then converts the role wrapper to its stored heap node before
        /// writing; a null role stays null.
        /// </summary>
        public Object this[Field field, HeapNode roleNode]
        {
            set
            {
                if (field is DateTimeField)
                    value = SpecifyDateTimeKind((DateTimeField)field, value);
                Data.HeapNode roleNode_ = roleNode == null ? null : roleNode.HeapNode_;
                this[field.Field_, roleNode_] = value;
            }
        }

        public Node this[State state]
        {
            get
            {
                return this[state.State_];
            }
            set
            {
                this[state, (HeapNode)null] = value;
            }
        }

        public Node this[State state, HeapNode roleNode]
        {
            set
            {
                Data.HeapNode roleNode_ = roleNode == null ? null : roleNode.HeapNode_;
                this[state.State_, roleNode_] = value;
            }
        }

		/// <summary>
		/// Read-only dispatch on the attribute's runtime type; an attribute that is neither a State
		/// nor a Field reads as null.
		/// </summary>
		public object this[Attribute attribute]
		{
			get 
			{
				if (attribute is State)
				{
					return this[((State)attribute).State_];
				}
				else if (attribute is Field)
				{
					return this[((Field)attribute).Field_];
				}
				else return null;
			}
		}
        #endregion typed indexer for fields
        #endregion

        #region kind-specific hierarchical access functions

        #region Delete
        /// <summary>
        /// Cancels a buffered delete on this node; nothing happens when the node is not marked.
        /// </summary>
        private void undoDeleteInBuffer()
        {
            if (isDeletedInBuffer)
            {
                // Both flags are cleared first, then each heap child and each mandatory only child
                // that Child returns gets its delete undone too. Link and tree children are not
                // visited.
                isDeletedInBuffer = false;
                isDeletedInBufferWithCascade = false;
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					foreach (HeapKind hKind in this.Kind.ChildHeapKinds(myTransaction))
					{
						Node child = Child(hKind);
						if (child != null)
						{
							child.undoDeleteInBuffer();
						}
					}
			        
					foreach (OnlyKind oKind in this.Kind.ChildOnlyKinds(myTransaction))
					{
						if (oKind.OnlyKind_.GetIsMandatory(myTransaction))
						{
							Node child = Child(oKind);
							if (child != null)
							{
								child.undoDeleteInBuffer();
							}
						}
					}
				}
            }
        }

        public void Delete()
        {
            Delete(null);
        }

        /// <summary>
        /// Deletes as usual, then sets the cascade flag. Because the flag is set after Delete
        /// returns, a node deleted explicitly earlier is flagged as well, and it then emits no
        /// DeleteNodeAction of its own.
        /// </summary>
        private void deleteCascade(HeapNode role)
        {
            Delete(role);
            isDeletedInBufferWithCascade = true;
        }

        /// <summary>
        /// In buffered mode only marks the node and cascades, with the same role, to children
        /// reached through states that have DeleteCascade and to all only, link, tree and heap
        /// children. In direct mode a single DeleteNodeAction is executed at once under the role.
        /// </summary>
        public void Delete(HeapNode role)
        {
            if (UseBuffer)
            {
                // Returning on an already-marked node also stops cascades that lead back to a node
                // already visited.
                if (isDeletedInBuffer)
                {
                    return;
                }
                isDeletedInBuffer = true;
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					foreach (Data.State stateKind in this.Kind.Kind_.ChildStates[myTransaction])
					{
						if (stateKind.GetDeleteCascade(myTransaction))
						{
							// The stored state is converted to its wrapper so Children can
							// dispatch on the state's subtype.
							State state = (State)WritableNodeSet.Convert((Data.Property)stateKind);
							foreach (Node child in Children(state))
							{
								if (child != null)
								{
									child.deleteCascade(role);
								}
							}
						}
					}
					foreach (OnlyKind cKind in this.Kind.ChildOnlyKinds(myTransaction))
					{
						Node child = Child(cKind);
						if (child != null)
						{
							child.deleteCascade(role);
						}
					}
					foreach (KeyKind cKind in this.Kind.ChildLinkKinds(myTransaction))
					{
						foreach (Node child in Children(cKind))
						{
							if (child != null)
							{
								child.deleteCascade(role);
							}
						}
					}
					foreach (TreeKind cKind in this.Kind.ChildTreeKinds(myTransaction))
					{
						foreach (Node child in Children(cKind))
						{
							if (child != null)
							{
								child.deleteCascade(role);
							}
						}
					}
					foreach (HeapKind cKind in this.Kind.ChildHeapKinds(myTransaction))
					{
						Node child = Child(cKind);
						if (child != null)
						{
							child.deleteCascade(role);
						}
					}
				}
            }
            else
            {
                ActionsList returned = new ActionsList((Data.HeapNode)role);
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					DeleteNodeAction delete = new DeleteNodeAction(WritableNodeSet.NodeSet, nodeGuid);
					returned.Add(delete, myTransaction);
				}
                WritableNodeSet.Execute(returned);
            }
        }
        #endregion Delete

		#region Click

		public void Click(Trigger trigger)
		{
			Click(trigger, null, null);
		}

		public void Click(Trigger trigger, string[] parameters)
		{
			Click(trigger, parameters, null);
		}

		public void Click(Trigger trigger, HeapNode role)
		{
            Click(trigger, null, role);
        }

		/// <summary>
		/// With a buffer, the trigger goes to the buffer's clickAndSend together with this node and
		/// the role; otherwise one trigger action with the parameters, which may be null, is
		/// executed at once under the role.
		/// </summary>
		public void Click(Trigger trigger, string[] parameters, HeapNode role)
		{
			if (UseBuffer)
			{
				InputBuffer.clickAndSend(trigger, this, parameters, role);
            }
            else
            {
                ActionsList returned = new ActionsList((Data.HeapNode)role);
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					UpdateTriggerNodeAction update = new UpdateTriggerNodeAction(nodeGuid, (Data.Trigger)trigger, parameters);
					returned.Add(update, myTransaction);
				}
                WritableNodeSet.Execute(returned);
            }
        }
		#endregion Click

		#region register/unregister methods
        /// <summary>
        /// Preconditions shared by every register overload: a non-null child, a buffer on this
        /// parent, and the same buffer on the child.
        /// </summary>
        private void checkBeforeRegister(object relation, Node childNode)
        {
            if (childNode == null)
            {
                throw new ArgumentException(this + " try to register a null child for '" + relation + "'");
            }
            if (!UseBuffer)
            {
                throw new ArgumentException(this + " try to register in buffer '" + childNode + "' while does not have one !");
            }
            if (childNode != null && this.InputBuffer != childNode.InputBuffer)
            {
                throw new ArgumentException(this + " try to register '" + childNode + "' but buffers mismatch");
            }
        }

        private void checkBeforeUnregister(object relation)
        {
            if (!UseBuffer)
            {
                throw new ArgumentException(this + " try to unregister from buffer while does not have one !");
            }
        }

        /// <summary>
        /// Only children are keyed by base kind, so at most one only child per base relation is
        /// buffered.
        /// </summary>
        internal void registerInBuffer(Data.OnlyKind onlyKind, OnlyNode childNode, BaseTransaction transaction)
        {
            checkBeforeRegister(onlyKind, childNode);
			Data.OnlyKind baseKind = (Data.OnlyKind)((Data.Kind)onlyKind).GetBaseKind(transaction);
            // Registering the same node again is allowed; a different node under a non-null entry
            // throws.
            if (onlyNodeBuffer.ContainsKey(baseKind) && onlyNodeBuffer[baseKind] != null && onlyNodeBuffer[baseKind] != childNode)
            {
                throw new ArgumentException(this + " try to re-insert onlyNode '" + childNode + "'");
            }
            onlyNodeBuffer[baseKind] = childNode;
        }

        /// <summary>
        /// The same instance already listed returns without change. A different live node with the
        /// same key parent nodes throws, while a deleted one with those parents does not block the
        /// new registration, so both stay listed.
        /// </summary>
        internal void registerInBuffer(Data.KeyKind keyKind, LinkNode childNode, BaseTransaction transaction)
        {
            checkBeforeRegister(keyKind, childNode);
            if (!linkNodeBuffer.ContainsKey(keyKind))
            {
                linkNodeBuffer.Add(keyKind, new UniqueList<LinkNode>());
            }
            foreach (LinkNode linkNode in linkNodeBuffer[keyKind])
            {
                if (childNode == linkNode)
                {
                    return;
                }
                if (!linkNode.isDeletedInBuffer && linkNode.HasSameKeyParentNodeAs(childNode))
                {
                    throw new ArgumentException(this + " try to re-insert linkNode '" + childNode + "'");
                }
            }
            linkNodeBuffer[keyKind].Add(childNode);
        }

        /// <summary>
        /// Any listed node with an equal Key throws, including the same instance and nodes deleted
        /// in buffer; Equals compares the key values, so two separately boxed keys of 3 collide.
        /// </summary>
        internal void registerInBuffer(Data.TreeKind treeKind, TreeNode childNode, BaseTransaction transaction)
        {
            checkBeforeRegister(treeKind, childNode);
            if (!treeNodeBuffer.ContainsKey(treeKind))
            {
                treeNodeBuffer.Add(treeKind, new UniqueList<TreeNode>());
            }
            foreach (TreeNode treeNode in treeNodeBuffer[treeKind])
            {
                if (Equals(treeNode.Key, childNode.Key))
                {
                    throw new ArgumentException(this + " try to re-insert treeNode '" + childNode + "'");
                }
            }
            treeNodeBuffer[treeKind].Add(childNode);
        }

        internal void registerInBuffer(Data.HeapKind heapKind, HeapNode childNode, BaseTransaction transaction)
        {
            checkBeforeRegister(heapKind, childNode);
            if (heapNodeBuffer.ContainsKey(heapKind) && heapNodeBuffer[heapKind] != null && heapNodeBuffer[heapKind] != childNode)
            {
                throw new ArgumentException(this + " try to reinsert HeapNode '" + childNode + "'");
            }
            heapNodeBuffer[heapKind] = childNode;
        }


        /// <summary>
        /// Fails when nothing is registered for the base kind; otherwise drops the entry whichever
        /// node it holds.
        /// </summary>
        internal void unregisterFromBuffer(Data.OnlyKind onlyKind, BaseTransaction transaction)
        {
            checkBeforeUnregister(onlyKind);
            Data.OnlyKind baseKind = (Data.OnlyKind)((Data.Kind)onlyKind).GetBaseKind(transaction);
            if (!onlyNodeBuffer.ContainsKey(baseKind) || onlyNodeBuffer[baseKind] == null)
            {
                throw new ArgumentException(this?.ToString() + " try to unregister a not-existing only of kind '" + onlyKind + "'");
            }
            onlyNodeBuffer.Remove(baseKind);
        }


        /// <summary>
        /// Existence is judged by matching key parent nodes; the given childNode is then removed
        /// from the list of that key kind.
        /// </summary>
        internal void unregisterFromBuffer(Data.KeyKind keyKind, LinkNode childNode)
        {
            checkBeforeUnregister(keyKind);
            if (childNode == null)
            {
                throw new ArgumentException(this?.ToString() + " try to unregister a null link node for keykind '" + keyKind + "'");
            }
            if (!linkNodeBuffer.ContainsKey(keyKind))
            {
                throw new ArgumentException(this?.ToString() + " try to unregister a not-existing link '" + childNode + "'");
            }
            bool foundExistant = false;
            foreach (LinkNode childNode_ in linkNodeBuffer[keyKind])
            {
                if (childNode_.HasSameKeyParentNodeAs(childNode))
                {
                    foundExistant = true;
                    break;
                }
            }
            if (!foundExistant)
            {
                throw new ArgumentException(this?.ToString() + " try to unregister a not-existing link '" + childNode + "'");
            }
            linkNodeBuffer[keyKind].Remove(childNode);
        }

        /// <summary>
        /// Existence is judged by key equality; the given childNode is then removed from the list
        /// of that tree kind.
        /// </summary>
        internal void unregisterFromBuffer(Data.TreeKind treeKind, TreeNode childNode)
        {
            checkBeforeUnregister(treeKind);
            if (childNode == null)
            {
                throw new ArgumentException(this?.ToString() + " try to unregister a null tree node of kind '" + treeKind + "'");
            }
            if (!treeNodeBuffer.ContainsKey(treeKind))
            {
                throw new ArgumentException(this?.ToString() + "try to unregister a not-existing tree '" + childNode + "'");
            }
            bool foundExistant = false;
            foreach (TreeNode childNode_ in treeNodeBuffer[treeKind])
            {
                if (Equals(childNode_.Key, childNode.Key))
                {
                    foundExistant = true;
                    break;
                }
            }
            if (!foundExistant)
            {
                throw new ArgumentException(this?.ToString() + "try to unregister a not-existing tree '" + childNode + "'");
            }
            treeNodeBuffer[treeKind].Remove(childNode);
        }

        internal void unregisterFromBuffer(Data.HeapKind heapKind)
        {
            checkBeforeUnregister(heapKind);
            if (!heapNodeBuffer.ContainsKey(heapKind) || heapNodeBuffer[heapKind] == null)
            {
                throw new ArgumentException(this?.ToString() + "try to unregister a not-existing heap of kind '" + heapKind + "'");
            }
            heapNodeBuffer.Remove(heapKind);
        }


        /// <summary>
        /// Needs buffered mode; the lookup uses the base kind, as registration does, and null means
        /// no buffered only child.
        /// </summary>
        internal Node retrieveFromBuffer(Data.OnlyKind dKind, BaseTransaction transaction)
        {
            if (!UseBuffer)
            {
                throw new ArgumentException(this + " try to retrieve from buffer while does not have one !");
            }
			Data.OnlyKind baseKind = (Data.OnlyKind)((Data.Kind)dKind).GetBaseKind(transaction);

            if (onlyNodeBuffer.ContainsKey(baseKind))
            {
                return onlyNodeBuffer[baseKind];
            }
            return null;
        }


        /// <summary>
        /// Returns the live buffered list, so changes made by the caller alter this node's buffer;
        /// an unknown key kind gives a new empty list that is not stored.
        /// </summary>
        internal UniqueList<LinkNode> retrieveFromBuffer(Data.KeyKind keyKind)
        {
            if (!UseBuffer)
            {
                throw new ArgumentException(this + " try to retrieve from buffer while does not have one !");
            }
            if (linkNodeBuffer.ContainsKey(keyKind))
            {
                return linkNodeBuffer[keyKind];
            }
            return new UniqueList<LinkNode>();
        }
        /// <summary>
        /// Same contract as the link lookup: the live list, or a new unstored empty list.
        /// </summary>
        internal UniqueList<TreeNode> retrieveFromBuffer(Data.TreeKind treeKind)
        {
            if (!UseBuffer)
            {
                throw new ArgumentException(this + " try to retrieve from buffer while does not have one !");
            }
            if (treeNodeBuffer.ContainsKey(treeKind))
            {
                return treeNodeBuffer[treeKind];
            }
            return new UniqueList<TreeNode>();
        }

		internal Node retrieveFromBuffer(Data.HeapKind dKind)
        {
            if (!UseBuffer)
            {
                throw new ArgumentException(this + " try to retrieve from buffer while does not have one !");
            }
            if (heapNodeBuffer.ContainsKey(dKind))
            {
				return heapNodeBuffer[dKind];
			}
            return null;
		}
		#endregion register/unregister methods

        #region Child retrieval method
        /// <summary>
        /// Searches the buffer first across every buffered tree kind that is the requested kind or
        /// derives from it. A detached parent has no stored children; otherwise the store lookup by
        /// parent relation and key is wrapped in this node's buffer, and a missing child gives
        /// null.
        /// </summary>
        public TreeNode Child(TreeKind treeKind, object keyValue)
        {
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				foreach (Data.TreeKind kindInBuffer in treeNodeBuffer.Keys)
				{
					if (kindInBuffer.Is(treeKind.Kind_, myTransaction))
					{
						foreach (TreeNode treeNode in treeNodeBuffer[kindInBuffer])
						{
							if (Equals(treeNode.Key, keyValue))
							{
                                // A match deleted in buffer returns null without consulting the
                                // store, so a pending delete hides the stored child.
                                if (treeNode.IsDeleted)
                                {
                                    return null;
                                }
                                return treeNode;
							}
						}
					}
				}
				if (IsDetached)
				{
					return null;
				}
				Data.TreeNode treeNode_ = Node_.Child(treeKind.TreeKind_.GetParentRelation(myTransaction), keyValue, myTransaction);
				return NewTreeNode(treeNode_, WritableNodeSet, InputBuffer, myTransaction);
			}
		}
		/// <summary>
		/// Same lookup as the keyed Child, but matches buffered nodes by the value of an attribute
		/// unique within the parent, read through the attribute indexer.
		/// </summary>
		public TreeNode FindChild(TreeKind treeKind, Attribute uniqueInParentAttribute, object attributeValue)
		{
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				foreach (Data.TreeKind kindInBuffer in treeNodeBuffer.Keys)
				{
					if (kindInBuffer.Is(treeKind.Kind_, myTransaction))
					{
						foreach (TreeNode treeNode in treeNodeBuffer[kindInBuffer])
						{
							if (Equals(treeNode[uniqueInParentAttribute], attributeValue))
							{
                                if (treeNode.IsDeleted)
                                {
                                    return null;
                                }
                                return treeNode;
							}
						}
					}
				}

				if (IsDetached)
				{
					return null;
				}
				Data.TreeNode treeNode_ = Node_.Child(treeKind.TreeKind_.GetParentRelation(myTransaction), (Data.Attribute)uniqueInParentAttribute, attributeValue, myTransaction);
				return NewTreeNode(treeNode_, WritableNodeSet, InputBuffer, myTransaction);
			}
		}
		/// <summary>
		/// Buffered link nodes are matched only under the exact key kind, then by attribute value;
		/// a match deleted in buffer reads as null, and the store is read only for an attached
		/// parent.
		/// </summary>
		public LinkNode FindChild(KeyKind keyKind, Attribute uniqueInParentAttribute, object attributeValue)
		{
			foreach (Data.KeyKind key in linkNodeBuffer.Keys)
			{
				if (key == keyKind.KeyKind_)
				{
					foreach (LinkNode linkNode in linkNodeBuffer[key])
					{
						if (Equals(linkNode[uniqueInParentAttribute], attributeValue))
						{
                            if (linkNode.IsDeleted)
                            {
                                return null;
                            }
                            return linkNode;
						}
					}
				}
			}

			if (IsDetached) return null;
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				Data.LinkNode linkNode = Node_.Child(keyKind.KeyKind_, (Data.Attribute)uniqueInParentAttribute, attributeValue, myTransaction);
				return NewLinkNode(linkNode, WritableNodeSet, InputBuffer, myTransaction);
			}
		}
		public TreeNodeList Children(TreeKind treeKind)
        {
            return ChildrenFilter(treeKind, treeKind);
        }

		/// <summary>
		/// Merges buffer and store: buffered nodes of exactly treeKind that pass filteringKind are
		/// collected first when new and live, and stored ones deleted in buffer are remembered.
		/// Stored children of treeKind, in the store's order, follow unless remembered. Example:
		/// buffered new A plus stored B and C, with C deleted in buffer, gives A, B.
		/// </summary>
		public TreeNodeList ChildrenFilter(TreeKind treeKind, TreeKind filteringKind)
		{
			TreeNodeList listSorted = new TreeNodeList();
			List<Data.Node> listSorted_notR = new List<Data.Node>();
			UniqueList<TreeNode> list_notR;

			if (treeNodeBuffer.TryGetValue((Data.TreeKind)treeKind, out list_notR))
				foreach (TreeNode node in list_notR)
					if (node.TreeKind.Is(filteringKind))
					{
						// Attached buffered nodes that are still live are not added here; they
						// arrive with the stored pass below, wrapped through NewTreeNode.
						if (node.IsDetached && !node.IsDeleted)
							listSorted.add(node);

						if (!node.IsDetached && node.IsDeleted)
							listSorted_notR.Add(node.Node_);
					}
				
			if (Node_ != null)
			{
		        using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				    foreach(Data.TreeNode node_ in Node_.ChildrenFilteredAndSorted(treeKind.TreeKind_, myTransaction))
				    	if (listSorted_notR.Contains(node_) == false)
					    {
					    	TreeNode node = NewTreeNode(node_, WritableNodeSet, InputBuffer, myTransaction);
					    	listSorted.add(node);
					    }
			}

			return listSorted;        
			}

        /// <summary>
        /// Looks up the buffered only child by base kind first, and one deleted in buffer reads as
        /// null. Otherwise the stored child for the kind is wrapped in this node's buffer, or null
        /// when the parent is detached or has none.
        /// </summary>
        public OnlyNode Child(OnlyKind onlyKind)
        {
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				Data.OnlyKind baseKind = (Data.OnlyKind)((Data.Kind)onlyKind.OnlyKind_).GetBaseKind(myTransaction);
				OnlyNode onlyNode = null;
				if (onlyNodeBuffer.TryGetValue(baseKind, out onlyNode) && onlyNode != null)
				{
					if (onlyNode.IsDeleted)
                    {
                        return null;
					}
					return onlyNode;
                }
                if (IsDetached)
                {
                    return null;
                }
				Data.OnlyNode onlyNode_ = Node_.ChildFiltered(onlyKind.OnlyKind_, myTransaction);
				onlyNode = NewOnlyNode(onlyNode_, WritableNodeSet, InputBuffer, myTransaction);

				return onlyNode;
			}
		}

		/// <summary>
		/// otherKeyNodes holds the key parents other than this node, in the link kind's key order.
		/// The buffer under keyKind is searched with match first; a match deleted in buffer reads
		/// as null.
		/// </summary>
		public LinkNode Child(KeyKind keyKind, params Node[] otherKeyNodes)
		{
			UniqueList<LinkNode> uniqueList;
			if (linkNodeBuffer.TryGetValue((Data.KeyKind)keyKind, out uniqueList))
			{
				foreach (LinkNode linkNode in uniqueList)
				{
					if (match(linkNode, keyKind, otherKeyNodes))
					{
                        if (linkNode.IsDeleted)
                        {
                            return null;
                        }
                        return linkNode;
					}
				}
			}
            if (IsDetached)
            {
                return null;
            }
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				Node[] allKeyNodes = getAllKeyParentNodes(keyKind, this, otherKeyNodes, myTransaction);

                Data.Node[] parentNodes = new Data.Node[allKeyNodes.Length];
                // Any detached key parent has no stored node to pass, so no stored link can be
                // found and the result is null.
                for (int i = 0; i < allKeyNodes.Length; i++) {
                    if (allKeyNodes[i].IsDetached)
                        return null;
                    parentNodes[i] = allKeyNodes[i].Node_;
                }
				Data.LinkNode linkNode = keyKind.KeyKind_.LinkKind.GetNode(myTransaction, parentNodes);
				return NewLinkNode(linkNode, WritableNodeSet, InputBuffer, myTransaction);
			}
		}

		public LinkNodeList Children(KeyKind keyKind)
        {
            return ChildrenFilter(keyKind, keyKind.LinkKind);
        }

		/// <summary>
		/// Same merge as the tree version, filtering buffered nodes by link kind; here the stored
		/// query receives both the key kind and filteringKind.
		/// </summary>
		public LinkNodeList ChildrenFilter(KeyKind keyKind, LinkKind filteringKind)
		{
			LinkNodeList listSorted = new LinkNodeList();
			List<Data.Node> listSorted_notR = new List<Data.Node>();
			UniqueList<LinkNode> list_notR;

			if (linkNodeBuffer.TryGetValue((Data.KeyKind)keyKind, out list_notR))
				foreach (LinkNode node in list_notR)
					if (node.LinkKind.Is(filteringKind))
					{
						if (node.IsDetached && !node.IsDeleted)
							listSorted.add(node);

						if (!node.IsDetached && node.IsDeleted)
							listSorted_notR.Add(node.LinkNode_);
					}
				
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach(Data.LinkNode node_ in Node_.ChildrenFilteredAndSorted(keyKind.KeyKind_, filteringKind.LinkKind_, myTransaction))
						if (listSorted_notR.Contains(node_) == false)
						{
							LinkNode node = NewLinkNode(node_, WritableNodeSet, InputBuffer, myTransaction);
							listSorted.add(node);
						}
			}

			return listSorted;        
		}

		/// <summary>
		/// Walks the link kind's key kinds, skipping keyKind, and compares each other key parent
		/// with otherKeyNodes in order. Example: keys [A, B, C] with keyKind B compares A with
		/// otherKeyNodes[0] and C with otherKeyNodes[1].
		/// </summary>
		private static bool match(LinkNode linkNode, KeyKind keyKind, Node[] otherKeyNodes)
        {
            int index = 0;
            foreach (KeyKind otherKeyKind in linkNode.LinkKind.KeyKinds)
            {
                if (otherKeyKind == keyKind)
                    continue;

                if (linkNode.KeyNode(otherKeyKind) != otherKeyNodes[index])
                {
                    return false;
                }
                index++;
            }
            return true;
        }

		/// <summary>
		/// Buffered heap child by exact kind, null when deleted in buffer; otherwise the stored
		/// child wrapped in this node's buffer, or null when detached.
		/// </summary>
		public HeapNode Child(HeapKind heapKind)
		{
			HeapNode child;
			if (heapNodeBuffer.TryGetValue(heapKind.HeapKind_, out child) && child != null)
			{
				if (child.IsDeleted)
					return null;
                else return child;
			}

			if (IsDetached)
                return null;
			
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				return NewHeapNode(Node_.ChildFiltered(heapKind.HeapKind_, myTransaction), WritableNodeSet, InputBuffer, myTransaction);
		}
		#endregion Child retrieval method

        #region ChildrenByState retrieval
        /// <summary>
        /// Dispatches on the state wrapper's runtime subtype to the typed overloads; an
        /// unrecognised subtype throws ArgumentException.
        /// </summary>
        public NodeList Children(State state)
        {
			if (state is Tree____State)
			{
				return Children((Tree____State)state);
			}
			else if (state is Only____State)
			{
				return Children((Only____State)state);
			}
			else if (state is Link____State)
			{
				return Children((Link____State)state);
			}
			else if (state is Heap____State)
			{
				return Children((Heap____State)state);
			}
			else 
				throw new ArgumentException("Unknown Type of State.");
        }

		/// <summary>
		/// Lists only stored children reached through the state, in the store's sort order. A child
		/// whose buffered wrapper is deleted is skipped, and children that exist only in the buffer
		/// are not included. A detached node yields an empty list.
		/// </summary>
		internal TreeNodeList Children(Tree____State state)
		{
			TreeNodeList nodeList = new TreeNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenSorted(((State)state).State_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewTreeNode((Data.TreeNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}

		/// <summary>
		/// Same listing as the tree overload, for only children.
		/// </summary>
		internal OnlyNodeList Children(Only____State state)
		{
			OnlyNodeList nodeList = new OnlyNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenSorted(((State)state).State_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewOnlyNode((Data.OnlyNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}

		/// <summary>
		/// Same listing as the tree overload, for link children.
		/// </summary>
		internal LinkNodeList Children(Link____State state)
		{
			LinkNodeList nodeList = new LinkNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenSorted(((State)state).State_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewLinkNode((Data.LinkNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}

		/// <summary>
		/// Same listing as the tree overload, for heap children.
		/// </summary>
		internal HeapNodeList Children(Heap____State state)
		{
			HeapNodeList nodeList = new HeapNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenSorted(((State)state).State_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewHeapNode((Data.HeapNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}

		/// <summary>
		/// Filtered counterpart of the state dispatch; an unrecognised subtype throws
		/// ArgumentException.
		/// </summary>
		public NodeList ChildrenFilter(State state, Kind filteringKind)
		{
			if (state is Tree____State)
			{
				return ChildrenFilter((Tree____State)state, filteringKind);
			}
			else if (state is Only____State)
			{
				return ChildrenFilter((Only____State)state, filteringKind);
			}
			else if (state is Link____State)
			{
				return ChildrenFilter((Link____State)state, filteringKind);
			}
			else if (state is Heap____State)
			{
				return ChildrenFilter((Heap____State)state, filteringKind);
			}
			else 
				throw new ArgumentException("Unknown Type of State.");
        }

		/// <summary>
		/// Like the unfiltered overload, but the store also filters the children by filteringKind
		/// before sorting.
		/// </summary>
		internal TreeNodeList ChildrenFilter(Tree____State state, Kind filteringKind)
		{
			TreeNodeList nodeList = new TreeNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenFilteredAndSorted(((State)state).State_, filteringKind.Kind_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewTreeNode((Data.TreeNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}

		/// <summary>
		/// Filtered listing as in the tree overload, for only children.
		/// </summary>
		internal OnlyNodeList ChildrenFilter(Only____State state, Kind filteringKind)
		{
			OnlyNodeList nodeList = new OnlyNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenFilteredAndSorted(((State)state).State_, filteringKind.Kind_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewOnlyNode((Data.OnlyNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}

		/// <summary>
		/// Filtered listing as in the tree overload, for link children.
		/// </summary>
		internal LinkNodeList ChildrenFilter(Link____State state, Kind filteringKind)
		{
			LinkNodeList nodeList = new LinkNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenFilteredAndSorted(((State)state).State_, filteringKind.Kind_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewLinkNode((Data.LinkNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}

		/// <summary>
		/// Filtered listing as in the tree overload, for heap children.
		/// </summary>
		internal HeapNodeList ChildrenFilter(Heap____State state, Kind filteringKind)
		{
			HeapNodeList nodeList = new HeapNodeList();
			if (!IsDetached)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (Data.Node node_ in Node_.ChildrenFilteredAndSorted(((State)state).State_, filteringKind.Kind_, myTransaction))
					{
						if (UseBuffer)
						{
							Node node = InputBuffer.retrieveNode(node_);
							if (node != null && node.IsDeleted)
								continue;
						}
						nodeList.add(NewHeapNode((Data.HeapNode)node_, WritableNodeSet, InputBuffer, myTransaction));
					}
			}
			return nodeList;
		}
        #endregion ChildrenByState retrieval

        #region Insert
        /// <summary>
        /// In buffered mode the child is only created in the buffer. In direct mode a buffered copy
        /// of this node is made with a fresh buffer, the child is built there, and the buffer is
        /// sent under role.
        /// </summary>
        public TreeNode InsertChild(HeapNode role, TreeKind treeKind, object keyValue, bool allowConvertToUpdate, params PropertyObject[] propertyObjects)
		{
			if (UseBuffer)
			{
				// The flag is only ever raised here; it stays on the buffer until the buffer is
				// sent.
				if (allowConvertToUpdate) InputBuffer.allowConvertToUpdate = true;
                
                if (treeNodeBuffer.ContainsKey((Data.TreeKind)treeKind) && treeNodeBuffer[(Data.TreeKind)treeKind] != null)
                {
                    foreach (TreeNode node in treeNodeBuffer[(Data.TreeKind)treeKind])
                    {
                        // A buffered child with the same key is revived and returned when it is
                        // deleted in buffer, and otherwise causes ArgumentException.
                        if (Equals(node.Key, keyValue))
                        {
                            if (node.IsDeleted)
                            {
                                node.undoDeleteInBuffer();
                                return node;
                            }
                            throw new ArgumentException(this + " try to insert already existing tree node");
                        }
                    }
                }
                

                using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                {
                    TreeNode treeNode = new TreeNode(treeKind.TreeKind_, this, keyValue, propertyObjects, InputBuffer, myTransaction);
                    InputBuffer.registerNode(treeNode, myTransaction);
                    return treeNode;
                }
			}
			else
			{
				Node role_ = GetBufferedNode();
				TreeNode result = null;
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					result = new TreeNode((Data.TreeKind)treeKind, role_, keyValue, propertyObjects, role_.InputBuffer, myTransaction);
				}
				role_.InputBuffer.allowConvertToUpdate |= allowConvertToUpdate;
				role_.InputBuffer.Send(role);
				// The child's buffer is disposed after Send, and clearing the field puts the
				// returned wrapper in direct mode.
				result.inputBuffer.Dispose();
				result.inputBuffer = null;
				return result;
			}
		}

		public TreeNode InsertChild(TreeKind treeKind, object keyValue, params PropertyObject[] propertyObjects)
		{
			return InsertChild(null, treeKind, keyValue, false, propertyObjects);
		}

        /// <summary>
        /// An existing buffered only child of the same base kind blocks the insert unless it is
        /// deleted in buffer; then its registration is removed and a new node is built in its
        /// place. The allowConvertToUpdate flag is OR-ed into the buffer in both modes.
        /// </summary>
        public OnlyNode InsertChild(HeapNode role, OnlyKind onlyKind, bool allowConvertToUpdate, params PropertyObject[] propertyObjects)
		{
            if (UseBuffer)
			{
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					InputBuffer.allowConvertToUpdate |= allowConvertToUpdate;
					Data.OnlyKind baseKind = (Data.OnlyKind)((Data.Kind)onlyKind.OnlyKind_).GetBaseKind(myTransaction);
					if (onlyNodeBuffer.ContainsKey(baseKind) && onlyNodeBuffer[baseKind] != null)
					{
						if (onlyNodeBuffer[baseKind].IsDeleted)
						{
							onlyNodeBuffer.Remove(baseKind);
						}
						else
						{
							throw new ArgumentException(this + " try to insert already existing only node");
						}
					}
					OnlyNode onlyNode = new OnlyNode(onlyKind.OnlyKind_, this, propertyObjects, InputBuffer, myTransaction);
					InputBuffer.registerNode(onlyNode, myTransaction);
					return onlyNode;
				}
			}
			else
			{
				Node role_ = GetBufferedNode();
				OnlyNode result = null;
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					result = new OnlyNode(onlyKind.OnlyKind_, role_, propertyObjects, role_.InputBuffer, myTransaction);
				}
				role_.InputBuffer.allowConvertToUpdate |= allowConvertToUpdate;
				role_.InputBuffer.Send(role);
				result.inputBuffer.Dispose();
				result.inputBuffer = null;
				return result;
			}
		}

		public OnlyNode InsertChild(OnlyKind onlyKind, bool allowConvertToUpdate, params PropertyObject[] propertyObjects)
        {
			return InsertChild(null, onlyKind, allowConvertToUpdate, propertyObjects);
		}

        public OnlyNode InsertChild(OnlyKind onlyKind, params PropertyObject[] propertyObjects)
        {
            return InsertChild(null, onlyKind, false, propertyObjects);
        }

		/// <summary>
		/// When linkKind is null or abstract, the concrete mode kind is chosen from the kinds of
		/// all key parents through the link kind's parent constraints. Buffered mode then revives a
		/// deleted buffered link with the same parents or rejects a live duplicate. Direct mode
		/// builds the link in a fresh buffer, sends it under role and returns it in direct mode;
		/// this overload takes no allowConvertToUpdate flag.
		/// </summary>
		public LinkNode InsertChild(HeapNode role, LinkKind linkKind, KeyKind keyKind, Node[] otherKeyNodes, params PropertyObject[] propertyObjects)
		{
            LinkKind newModeKind = linkKind;
            // cas ou on détermine le type terminal du noeud en fonction des (potentiels) noeuds parents.
			if (linkKind == null || linkKind.IsAbstract)
            {
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					Node[] allKeyNodes = getAllKeyParentNodes(keyKind, this, otherKeyNodes, myTransaction);
					List<Data.Kind> allParentNodeKinds = new List<Data.Kind>();
					foreach (Node node in allKeyNodes) allParentNodeKinds.Add(node.Kind.Kind_);
					Data.Kind newModeKind_ = keyKind.LinkKind.LinkKind_.LinkParentConstraints.FindModeLinkKind(allParentNodeKinds, myTransaction);
					newModeKind = (LinkKind)WritableNodeSet.Convert(newModeKind_);
				}
            }


            if (UseBuffer)
			{
				Node[] allKeyNodes = null;
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					allKeyNodes = getAllKeyParentNodes(keyKind, this, otherKeyNodes, myTransaction);
				}

				if (linkNodeBuffer.ContainsKey(keyKind.KeyKind_) && linkNodeBuffer[keyKind.KeyKind_] != null)
				{
					foreach (LinkNode node in linkNodeBuffer[keyKind.KeyKind_])
					{
						if (node.HasSameKeyParentNodesAs(allKeyNodes))
						{
							if (node.IsDeleted)
							{
								node.undoDeleteInBuffer();
								return node;
							}
							throw new ArgumentException(this + " try to insert already existing link node");
						}
					}
				}
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					LinkNode linkNode = new LinkNode(newModeKind.LinkKind_, allKeyNodes, propertyObjects, inputBuffer, myTransaction);
                    InputBuffer.registerNode(linkNode, myTransaction);
					return linkNode;
				}
			}
			else
            {
				Node role_ = GetBufferedNode();
				LinkNode result = null;
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					// Key parents are gathered around role_, so this node's slot in the key list
					// is filled by the wrapper that belongs to the buffer being sent.
					Node[] allKeyNodes = getAllKeyParentNodes(keyKind, role_, otherKeyNodes, myTransaction);
					result = new LinkNode(newModeKind.LinkKind_, allKeyNodes, propertyObjects, role_.InputBuffer, myTransaction);
				}
				role_.InputBuffer.Send(role);
				result.inputBuffer.Dispose();
				result.inputBuffer = null;
				return result;
			}
		}

		public LinkNode InsertChild(LinkKind linkKind, KeyKind keyKind, Node otherKeyNode, params PropertyObject[] propertyObjects)
		{
			return InsertChild(null, linkKind, keyKind, new Node[] { otherKeyNode }, propertyObjects);
		}

		public LinkNode InsertChild(LinkKind linkKind, KeyKind keyKind, Node[] otherKeyNodes, params PropertyObject[] propertyObjects)
		{
			return InsertChild(null, linkKind, keyKind, otherKeyNodes, propertyObjects);
		}

		public LinkNode InsertChild(KeyKind keyKind, Node[] otherKeyNodes, params PropertyObject[] propertyObjects)
		{
			return InsertChild((HeapNode)null, keyKind, otherKeyNodes, propertyObjects);
		}

		public LinkNode InsertChild(HeapNode role, KeyKind keyKind, Node[] otherKeyNodes, params PropertyObject[] propertyObjects)
		{
			return InsertChild(role, (LinkKind)null, keyKind, otherKeyNodes, propertyObjects);
		}


		/// <summary>
		/// Builds the full key parent array in the link kind's key order, putting currentNode at
		/// keyKind's slot and filling the other slots from otherKeyNodes in order. Example: keys
		/// [A, B, C], keyKind B and otherKeyNodes [x, z] give [x, currentNode, z]. otherKeyNodes
		/// needs one entry per other key.
		/// </summary>
		private Node[] getAllKeyParentNodes(KeyKind keyKind, Node currentNode, Node[] otherKeyNodes, BaseTransaction transaction)
		{
			Node[] allKeyNodes = new Node[keyKind.KeyKind_.LinkKind.KeyKinds.GetCount(transaction)];
			int indexAll = 0, indexOther = 0;
			foreach (Data.KeyKind otherKeyKind in keyKind.KeyKind_.LinkKind.KeyKinds[transaction])
			{
				if (otherKeyKind == keyKind.KeyKind_)
				{
					allKeyNodes[indexAll] = currentNode;
				}
				else
				{
					allKeyNodes[indexAll] = otherKeyNodes[indexOther];
					indexOther++;
				}
				indexAll++;
			}
			return allKeyNodes;
		}

		/// <summary>
		/// Buffered mode reuses an existing buffered heap child: one deleted in buffer is revived
		/// and gets the new properties; a live one gets them only when allowConvertToUpdate is true
		/// and otherwise throws. With no buffered child a new one is built and registered. Direct
		/// mode uses the same fresh buffer and send steps as the other inserts.
		/// </summary>
		public HeapNode InsertChild(HeapNode role, HeapKind heapKind, bool allowConvertToUpdate, params PropertyObject[] propertyObjects)
		{
			if (UseBuffer)
			{
				InputBuffer.allowConvertToUpdate |= allowConvertToUpdate;
                using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                {
                    HeapNode result = null;
                    if (heapNodeBuffer.ContainsKey((Data.HeapKind)heapKind) && heapNodeBuffer[(Data.HeapKind)heapKind] != null)
                    {
                        if (heapNodeBuffer[(Data.HeapKind)heapKind].IsDeleted)
                        {
                            heapNodeBuffer[(Data.HeapKind)heapKind].undoDeleteInBuffer();
                            heapNodeBuffer[(Data.HeapKind)heapKind].setProperties(propertyObjects, myTransaction);
                        }
                        else
                        {
                            if (allowConvertToUpdate)
                            {
                                heapNodeBuffer[(Data.HeapKind)heapKind].setProperties(propertyObjects, myTransaction);
                            }
                            else
                            {
                                throw new ArgumentException(this + " try to insert already existing heap node");
                            }
                        }
                        result = heapNodeBuffer[(Data.HeapKind)heapKind];
                    }
                    else
                    {
                        HeapNode heapNode = new HeapNode(heapKind.HeapKind_, this, propertyObjects, InputBuffer, myTransaction);
                        InputBuffer.registerNode(heapNode, myTransaction);
                        result = heapNode;
                    }
                    return result;
                }
			}
			else
			{
				Node role_ = GetBufferedNode();
				HeapNode result = null;
				using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					result = new HeapNode(heapKind.HeapKind_, role_, propertyObjects, role_.InputBuffer, myTransaction);
				}
				role_.InputBuffer.allowConvertToUpdate |= allowConvertToUpdate;
				role_.InputBuffer.Send(role);
				result.inputBuffer.Dispose();
				result.inputBuffer = null;
				return result;
			}
		}

		public HeapNode InsertChild(HeapKind heapKind, params PropertyObject[] propertyObjects)
		{
			return InsertChild(null, heapKind, false, propertyObjects);
		}

		public HeapNode InsertChild(HeapKind heapKind, bool allowConvertToUpdate, params PropertyObject[] propertyObjects)
		{
			return InsertChild(null, heapKind, allowConvertToUpdate, propertyObjects);
		}
		#endregion Insert
		#endregion kind-specific hierarchic access functions
		#endregion node API

        #region wrapper to node functions
        /// <summary>
        /// A detached node converts to null, since Node_ is null until the node exists in the
        /// store; each conversion opens a read transaction.
        /// </summary>
        public static implicit operator Data.Node(Node node)
        {
            if (node == null)
                return null;
            return node.Node_;
        }


        /// <summary>
        /// object.Equals handles nulls and identical references, then calls the Guid-based
        /// override.
        /// </summary>
        public static bool operator ==(Node node1, Node node2)
        {
            return Equals(node1, node2);
        }


        public static bool operator !=(Node node1, Node node2)
        {
            return !Equals(node1, node2);
        }


        /// <summary>
        /// Allowed only before the node is stored, and only to a mode with the same base kind. It
        /// replaces kind_, which Is and the lock filtering on insert read, and leaves the Kind
        /// wrapper unchanged.
        /// </summary>
        public void ChangeKind(Data.Kind anotherModeKind, BaseTransaction transaction)
        {
            if (!IsDetached)
            {
                throw new ArgumentException(this.ToString(transaction) + " is not detached.");
            }
            // The comparison is between base kinds, so any two modes derived from one base kind
            // are interchangeable here.
            if (!this.Kind.BaseKind.Kind_.Equals(anotherModeKind.GetBaseKind(transaction)))
            {
                throw new ArgumentException("'" + anotherModeKind.GetCode(transaction) + "' Kind is not a Mode of '" + this.Kind.BaseKind.Code + "' Kind.");
            }
            kind_ = anotherModeKind;
        }

        /// <summary>
        /// Changes the kind of the stored node in the given transaction and swaps the Kind wrapper;
        /// kind_ is left as it was.
        /// </summary>
        public void SetKind(Kind newKind, BaseTransaction transaction)
        {
            Node_.SetKind(newKind.Kind_, transaction);
            kind = newKind;
        }


        /// <summary>
        /// For a detached node, every mandatory field or state must have an entry in valuesBuffer,
        /// even a null one, and every mandatory only kind must have a child, each checked
        /// recursively. Heap children are checked recursively for detached and stored nodes alike.
        /// </summary>
        public virtual void CheckIsComplete(BaseTransaction transaction)
        {
            if (IsDetached)
            {
                foreach (PropertyObject po in GetPropertyObjects(transaction))
                {
                    if (po is FieldValue)
                    {
                        FieldValue fv = (FieldValue)po;
                        // Presence of the key is what counts, so a value set to null explicitly
                        // still satisfies a mandatory field.
                        if (((Data.Property)fv.Field.Field_).GetIsMandatory(transaction) && !valuesBuffer.ContainsKey(fv.Field.Field_))
                        {
                            throw new ApplicationErrorException("MissingMandatoryValue", ((Data.Property)fv.Field.Field_).ToString(transaction));
                        }
                    }
                    else if (po is StateNode)
                    {
                        StateNode sn = (StateNode)po;
                        if (((Data.Property)sn.State.State_).GetIsMandatory(transaction) && !valuesBuffer.ContainsKey(sn.State.State_))
                        {
                            throw new ApplicationErrorException("MissingMandatoryValue", ((Data.Property)sn.State.State_).ToString(transaction));
                        }
                    }
                }
            }
            if (IsDetached)
            {
                foreach (Data.OnlyKind onlyKind in Kind.Kind_.ChildOnlyKinds[transaction])
                {
                    OnlyNode child = Child((OnlyKind)WritableNodeSet.Convert((Data.Kind)onlyKind));
                    if (onlyKind.GetIsMandatory(transaction) && child == null)
                    {
                        if (IsDetached) 
                            throw new ApplicationErrorException("MissingMandatoryChild", onlyKind.ToString(transaction), this.ToString(transaction));
                        else throw new ApplicationErrorException("MissingMandatoryChild", onlyKind.ToString(transaction), Node_);
                    }
                    if (child != null)
                    {
                        child.CheckIsComplete(transaction);
                    }
                }
            }
            foreach (Data.HeapKind heapKind in Kind.Kind_.ChildHeapKinds[transaction])
            {
                HeapNode child = Child((HeapKind)WritableNodeSet.Convert((Data.Kind)heapKind));
                if (child != null)
                {
                    child.CheckIsComplete(transaction);
                }
            }
        }

		/// <summary>
		/// One entry per property of the kind, in the kind's property order, with values read
		/// through the indexers so buffered values win over stored ones. Each state wrapper is
		/// found by state kind and version.
		/// </summary>
		public PropertyObject[] GetPropertyObjects(BaseTransaction transaction)
		{
			List<PropertyObject> list = new List<PropertyObject>();
			foreach (Data.Property property in this.Kind.Kind_.GetProperties(transaction))
				if (property is Data.Field)
				{
					Field			field		= this.Kind.Field(property.GetCode(transaction));
					FieldValue	fieldValue	= new FieldValue(field, this[field]);
					list.Add(fieldValue);
				}
				else if (property is Data.State)
				{
					Data.State	state		= (Data.State)property;
					State		state_		= this.Kind.State(state.GetStateKind(transaction), state.GetVersion(transaction));
					StateNode	stateNode	= new StateNode(state_, this[state_]);
					list.Add(stateNode);
				}
			return list.ToArray();
		}

		/// <summary>
		/// Writes each value through the public indexers, so locks, validation and buffering apply
		/// as for any other write; an unknown PropertyObject type throws NotImplementedException.
		/// </summary>
		public void ApplyPropertyObjects(PropertyObject[] values, BaseTransaction transaction)
		{
			foreach (PropertyObject value in values)
				if (value is FieldValue)
				{
					FieldValue fieldValue = (FieldValue)value;
						this[fieldValue.Field] = fieldValue.Value;
				}
				else if (value is StateNode)
				{
					StateNode stateNode = (StateNode)value;
					this[stateNode.State] = stateNode.Node;
				}
				else throw new NotImplementedException("Unhandled type of PropertyObject");
		}

		/// <summary>
		/// Adds an explicit null to valuesBuffer for each attribute that allows null, has no
		/// default and has no pending value yet. The dictionary is written directly, so no lock,
		/// kind check or virtual mark is involved. These entries also satisfy the presence test in
		/// CheckIsComplete.
		/// </summary>
		public void AddMissingMandatoryNullableAttributes(BaseTransaction transaction)
        {
			foreach (Data.Property property in Kind.Kind_.GetProperties(transaction))
			{
				Data.Attribute attribute = property as Data.Attribute;
				if (attribute != null && !valuesBuffer.ContainsKey(attribute))
				{
					if (attribute.GetAllowNull(transaction) && attribute.GetDefaultValue(transaction) == null)	
					{
						valuesBuffer.Add(attribute, null);
					}
				}
			}
        }
        #endregion wrapper to node functions

        #region Object Redefinition

        /// <summary>
        /// Hash and equality use the node guid, so two wrappers of one stored node from different
        /// buffers compare equal and share a dictionary slot.
        /// </summary>
        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }


        /// <summary>
        /// Non-Node objects, including null, fall back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Node)
            {
                return Guid.Equals((obj as Node).Guid);
            }
            return base.Equals(obj);
        }


        public override string ToString()
        {
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				return ToString(transaction);
			}
		}


        /// <summary>
        /// The detached test runs first, so a new node deleted in buffer still reads as Detached; a
        /// stored node deleted in buffer gets a prefix.
        /// </summary>
        public string ToString(BaseTransaction transaction)
        {
            if (IsDetached)
            {
                return "Detached '" + Kind.Code + "' " + GetType().Name;
            }
            if (isDeletedInBuffer)
            {
                return "Deleted in buffer '" + Node_.ToString(transaction) + "'";
            }
            return Node_.ToString(transaction);
        }


        /// <summary>
        /// Tests kind_, not the Kind wrapper, so it follows ChangeKind; a null kind throws
        /// ArgumentNullException.
        /// </summary>
        public bool Is(Kind kind)
        {
            if (kind == null)
            {
                throw new ArgumentNullException();
            }
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				return kind_.Is(kind.Kind_, myTransaction);
		}

        #endregion Object Redefinition

		/// <summary>
		/// Returns an empty string for a detached node; for an attached one the store formats the
		/// key in its own read transaction.
		/// </summary>
		public string GetPKString()
		{
			if (IsDetached)
			{
				return "";
			}
			using (ReadableUsableTransaction myTransaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
			{
				return Node_.GetPKString(myTransaction);
			}
		}
		
        /// <summary>
        /// Returns the literal Detached for a node with no stored counterpart.
        /// </summary>
        public string GetStringFromKeys(BaseTransaction transaction)
        {
            if (!IsDetached)
            {
                return Node_.GetStringFromKeys(transaction);
            }
            else
            {
                return "Detached";
            }
		}
		/// <summary>
		/// Lazy iterator: the stored key values are read only while the caller enumerates, so the
		/// transaction has to be usable at that time; each kind is wrapped for this node set.
		/// </summary>
		public IEnumerable<KeyValue> KeyValueList(BaseTransaction transaction)
		{
			foreach (Data.KeyValue kv in this.Node_.GetKeyValueList(transaction))
				yield return new KeyValue(Kind.NewKind(kv.Kind, WritableNodeSet), kv.Value);
		}
        #region INodeBaptizer
        /// <summary>
        /// Prefers a baptizer that accepts writable wrappers and passes it this node; a plain
        /// baptizer gets the stored node and the role's stored heap node. Returns null when the
        /// node set has no baptizer.
        /// </summary>
        public string GetNodeLabel(HeapNode roleNode, BaseTransaction transaction)
        {
            if (WritableNodeSet.NodeSet.NodeBaptizer != null)
            {
                if (WritableNodeSet.NodeSet.NodeBaptizer is IWritableNodeBaptizer)
                {
                    return ((IWritableNodeBaptizer)WritableNodeSet.NodeSet.NodeBaptizer).GetNodeLabel(roleNode, this, null, transaction);
                }
                else
                {
                    return WritableNodeSet.NodeSet.NodeBaptizer.GetNodeLabel((Data.HeapNode)roleNode, Node_, transaction);
                }
            }
            return null;
        }


        /// <summary>
        /// Same baptizer choice as GetNodeLabel; the writable form gets this wrapper, the plain
        /// form the stored node.
        /// </summary>
        public string GetNodeName(HeapNode roleNode, BaseTransaction transaction)
        {
            if (WritableNodeSet.NodeSet.NodeBaptizer != null)
            {
                if (WritableNodeSet.NodeSet.NodeBaptizer is IWritableNodeBaptizer)
                {
                    return ((IWritableNodeBaptizer)WritableNodeSet.NodeSet.NodeBaptizer).GetNodeName(this, transaction);
                }
                else
                {
                    return WritableNodeSet.NodeSet.NodeBaptizer.GetNodeName(Node_, transaction);
                }
            }
            return null;
        }
        #endregion INodeBaptizer

        #region WritableNodeSet replacement method (Utilisé dans la surcharge de NewEntity du Typer uniquement)


		/// <summary>
		/// Splits property objects into data-layer field and state lists. A null value for a
		/// non-nullable attribute throws when the attribute has no default, with rank fields
		/// exempt; when a default exists, or the field is a rank field, the entry is left out.
		/// Example: a non-nullable field with a default gives no entry for null and one entry for
		/// 4.
		/// </summary>
		internal static void buildFieldAndStateLists_ForTyper(PropertyObject[] propertyObjects, out List<Data.FieldValue> fieldValueList_, out List<Data.StateNode> stateNodeList_, BaseTransaction transaction)
		{
			fieldValueList_ = new List<Data.FieldValue>();
			stateNodeList_ = new List<Data.StateNode>();
			foreach (PropertyObject propertyObject in propertyObjects)
			{
				if (propertyObject is FieldValue)
				{
					object value = ((FieldValue)propertyObject).Value;
					Data.Field field = (Data.Field)((FieldValue)propertyObject).Field;
					if (!((Data.Attribute)field).GetAllowNull(transaction) && value == null)
					{
						if (((Data.Attribute)field).GetDefaultValue(transaction) == null && !(field is Data.RankField))
						{
							throw new WritableNodeSetException("You can not set the null value to a Field that has AllowNull==false and DefaultValue==null.");
						}
					}
					else
					{
						fieldValueList_.Add(new Data.FieldValue(field, value));
                    }
				}
				else
				{
                    Data.Node node = (Data.Node)((StateNode)propertyObject).Node;
                    Data.State state = (Data.State)((StateNode)propertyObject).State;
					if (!((Data.Attribute)state).GetAllowNull(transaction) && node == null)
					{
						if (((Data.Attribute)state).GetDefaultValue(transaction) == null)
						{
							throw new WritableNodeSetException("You can not set the null value to " + ((Data.Property)state).ToString(transaction));
						}
					}
					else
					{
						stateNodeList_.Add(new Data.StateNode(state, node));
					}
				}
			}
		}


		/// <summary>
		/// Same split without any null checks; state targets become StateNodeGuid entries built in
		/// the transaction.
		/// </summary>
		internal static void buildFieldAndStateLists(PropertyObject[] propertyObjects, out List<Data.FieldValue> fieldValueList, out List<StateNodeGuid> stateNodeGuidsList, BaseTransaction transaction)
		{
			fieldValueList = new List<Data.FieldValue>();
			stateNodeGuidsList = new List<StateNodeGuid>();
			foreach (PropertyObject property in propertyObjects)
			{
				if (property is FieldValue)
				{
					object value = ((FieldValue)property).Value;
					Data.Field field = (Data.Field)((FieldValue)property).Field;
					fieldValueList.Add(new Data.FieldValue(field, value));
                }
                else
                {
					Data.Node node = (Data.Node)((StateNode)property).Node;
					Data.State state = (Data.State)((StateNode)property).State;
						stateNodeGuidsList.Add(new StateNodeGuid(state, node, transaction));
				}
			}
		}
		#endregion WritableNodeSet replacement method

		#region node value type-specific indexer
		#region string
		public string this[StringField field]
		{
			get
			{
				return (string)this[field.Field_];
			}
			set
			{
				this[field.Field_] = value;
			}
		}
		#endregion string

		#region bool
		/// <summary>
		/// A missing value reads as null; the stored or buffered object must be a boxed bool or
		/// null for the cast.
		/// </summary>
		public bool? this[NullableBoolField field]
		{
			get
			{
				return (bool?)this[field.Field_];
			}
			set
			{
				this[field.Field_] = value;
			}
		}

		/// <summary>
		/// A detached node with no value raises DefaultValueNotSetYet naming the field; for a
		/// stored node the value is unboxed as read.
		/// </summary>
		public bool this[BoolField field]
		{
			get
			{
				object value = this[field.Field_];
				if (value == null && IsDetached)
				{
					throwExceptionForNotDefinedNotNullableFeature(field.Field_);
				}
				return (bool)value;
			}
			set
			{
				this[field.Field_] = value;
			}
		}
		#endregion bool

		#region int
		public int? this[NullableIntField field]
		{
			get
			{
				return (int?)this[field.Field_];
			}
			set
			{
				this[field.Field_] = value;
			}
		}


		/// <summary>
		/// Same detached-node check as the bool getter, for int fields.
		/// </summary>
		public int this[IntField field]
		{
			get
			{
				object value = this[field.Field_];
				if (value == null && IsDetached)
				{
					throwExceptionForNotDefinedNotNullableFeature(field.Field_);
				}
				return (int)value;
			}
			set
			{
				this[field.Field_] = value;
			}
		}
		#endregion int

		#region double
		public double? this[NullableDoubleField field]
		{
			get
			{
				return (double?)this[field.Field_];
			}
			set
			{
				this[field.Field_] = value;
			}
		}


		/// <summary>
		/// Same detached-node check as the bool getter, for double fields.
		/// </summary>
		public double this[DoubleField field]
		{
			get
			{
				object value = this[field.Field_];
				if (value == null && IsDetached)
				{
					throwExceptionForNotDefinedNotNullableFeature(field.Field_);
				}
				return (double)value;
			}
			set
			{
				this[field.Field_] = value;
			}
		}
		#endregion double

		#region decimal
		public decimal? this[NullableDecimalField field]
		{
			get
			{
				return (decimal?)this[field.Field_];
			}
			set
			{
				this[field.Field_] = value;
			}
		}

		/// <summary>
		/// Same detached-node check as the bool getter, for decimal fields.
		/// </summary>
		public decimal this[DecimalField field]
		{
			get
			{
				object value = this[field.Field_];
				if (value == null && IsDetached)
				{
					throwExceptionForNotDefinedNotNullableFeature(field.Field_);
				}
				return (decimal)value;
			}
			set
			{
				this[field.Field_] = value;
			}
		}
		#endregion decimal

		#region dateTime
		public DateTime? this[NullableDateTimeField field]
		{
			get
			{
				return (DateTime?)this[field.Field_];
			}
			set
			{
				// The kind is relabelled before the value is buffered or sent, so it carries Utc
				// or Local according to the field.
				value = (DateTime?)SpecifyDateTimeKind(field, value);
				this[field.Field_] = value;
			}
		}

		/// <summary>
		/// Same detached-node check as the bool getter; the setter relabels the kind as the
		/// nullable version does.
		/// </summary>
		public DateTime this[DateTimeField field]
		{
			get
			{
				object value = this[field.Field_];
				if (value == null && IsDetached)
				{
					throwExceptionForNotDefinedNotNullableFeature(field.Field_);
				}
				return (DateTime)value;
			}
			set
			{
				value = (DateTime)SpecifyDateTimeKind(field, value);
				this[field.Field_] = value;
			}
		}
		#endregion dateTime

		#region rank
		/// <summary>
		/// A missing rank reads as -1, on stored and detached nodes alike.
		/// </summary>
		public int this[RankField field]
		{
			get
			{
				return (int)(this[field.Field_] ?? -1);
			}
			set
			{
				this[field.Field_] = value;
			}
		}
		#endregion rank

		#region file
		public byte[] this[FileField field]
		{
			get
			{
				return (byte[])this[field.Field_];
			}
			set
			{
				this[field.Field_] = value;
			}
		}
		#endregion file

		#region tree state
		/// <summary>
		/// The typed state indexers cast the shared state result; the wrapper comes from NewNode,
		/// whose subclass follows the stored node's type.
		/// </summary>
		public TreeNode this[____TreeState state]
		{
			get
			{
				return (TreeNode)this[state.State_];
			}
			set
			{
				this[state.State_] = value;
			}
		}
		#endregion tree state

		#region only state
		public OnlyNode this[____OnlyState state]
		{
			get
			{
				return (OnlyNode)this[state.State_];
			}
			set
			{
				this[state.State_] = value;
			}
		}
		#endregion only state

		#region link state
		public LinkNode this[____LinkState state]
		{
			get
			{
				return (LinkNode)this[state.State_];
			}
			set
			{
				this[state.State_] = value;
			}
		}
		#endregion link state

		#region heap state
		public HeapNode this[____HeapState state]
		{
			get
			{
				return (HeapNode)this[state.State_];
			}
			set
			{
				this[state.State_] = value;
			}
		}
		#endregion heap state
		#endregion node value type-specific indexer

		/// <summary>
		/// Relabels the DateTimeKind without shifting the clock value: a time-zone-invariant field
		/// gets Utc, any other gets Local, so 10:00 stays 10:00 either way. Null passes through
		/// unchanged.
		/// </summary>
		private static Object SpecifyDateTimeKind(DateTimeField field, Object value)
		{
			if (value != null)
			{
				if (field.TimeZoneInvariant)
				{
					value = DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc);
				}
				else
				{
					value = DateTime.SpecifyKind((DateTime)value, DateTimeKind.Local);
				}
			}
			return value;
		}

        #region Dispose methods
        /// <summary>
        /// Clears pending changes and buffered children; the buffer reference is kept, so UseBuffer
        /// stays true after disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup only: with disposing false nothing happens, and a node without a buffer
        /// has nothing to clear.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (UseBuffer)
                {
                    ClearBuffer();
                }
            }
        }
        #endregion Dispose methods

    }
}
