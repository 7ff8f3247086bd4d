/*
 * Represents a node of a tree kind, which has a parent node and a key that must not clash with
 * attached siblings of the same base kind. While the node is detached, its parent and key are kept
 * in the inherited values buffer; once attached, the parent comes from the data-layer tree node,
 * and so does the key unless a buffered one exists. Setting the key either buffers it or runs an
 * update action at once, depending on UseBuffer. CheckIsComplete validates parent, key and key
 * uniqueness, and CreateInsertNodeAction builds the insert from the current parent and key.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public class TreeNode : Node
	{
        #region protected fields
		protected Data.TreeNode TreeNode_
		{
		    get
		    {
		        return (Data.TreeNode)Node_;
		    }
		}
        #endregion

        #region constructors
		public TreeNode(Data.TreeKind kind_, Data.TreeNode treeNode_, WritableNodeSet writableNodeSet, BaseTransaction transaction) :
			 base(kind_, treeNode_, writableNodeSet, transaction)
		{
		}


		/// <summary>
		/// The parent is preset to the one-to-one root instance of the parent kind that
		/// GetRoot1to1UniqueInstance finds; when it returns null the parent stays unset, and
		/// CheckIsComplete rejects the node unless its kind is a root.
		/// </summary>
		public TreeNode(Data.TreeKind kind_, InputBuffer inputBuffer, BaseTransaction transaction) :
			 base(kind_, inputBuffer, transaction)
		{
		    Node parent = WritableNodeSet.GetRoot1to1UniqueInstance(kind_.GetParentKind(transaction), inputBuffer, transaction);
		    if (parent != null)
		    {
		        SetParent(parent, transaction);
		    }
		}

		/// <summary>
		/// The parent is set before the key is assigned, and both go through the same
		/// buffer-or-execute paths as later changes.
		/// </summary>
		public TreeNode(Data.TreeKind kind_, Node parent, object keyValue, PropertyObject[] propertyObjects, InputBuffer inputBuffer, BaseTransaction transaction) :
			 base(kind_, propertyObjects, inputBuffer, transaction)
		{
			SetParent(parent, transaction);
		    Key = keyValue;
        }
        #endregion

        #region public methods
        public override void CheckIsComplete(BaseTransaction transaction)
        {
            base.CheckIsComplete(transaction);
            // A node without a parent is accepted only when its kind is a root kind.
            if (Parent == null && !Kind.Kind_.IsRoot)
            {
                throw new ApplicationErrorException("NoPrimaryParentNodeDefined", ToString(transaction));
            }
            // Rank and auto-increment keys may be left null; every other key kind needs a value
            // before the node counts as complete.
            if (Key == null && !(TreeKind.TreeKind_.GetKey(transaction) is Data.RankKey) && !(TreeKind.TreeKind_.GetKey(transaction) is Data.AutoIncrementKey))
            {
                throw new ApplicationErrorException("MissingKeyValue", ToString(transaction));
            }
            // Only a detached node with a parent is checked for a clash. The lookup uses the base
            // tree kind, so children of other kinds sharing that base count too, and a match is a
            // conflict only if that child is itself attached.
            if (IsDetached && Parent != null && Parent.Child((TreeKind)TreeKind.BaseKind, Key) != null)
            {
                Node existingNode = Parent.Child((TreeKind)TreeKind.BaseKind, Key);
                if (existingNode != null && !existingNode.IsDetached)
                {
                    // The error carries two suggestions, the second one pointing at the clashing
                    // node.
                    ApplicationErrorException applicationErrorException = new ApplicationErrorException("AlreadyUsedKeyValue", Key, Parent.Node_);
                    applicationErrorException.AddSuggestion("ChangeKeyValue");
                    applicationErrorException.AddSuggestion("DeleteTheNode", Parent.Child((TreeKind)TreeKind.BaseKind, Key));
                    throw applicationErrorException;
                }
            }
        }
		#endregion

		#region implicit operator with Data.TreeNode
		/// <summary>
		/// Lets a wrapper be passed where a data-layer tree node is expected; a null wrapper
		/// converts to null instead of throwing.
		/// </summary>
		public static implicit operator Data.TreeNode(TreeNode node)
		{
			if (node == null)
				return null;
		    return node.TreeNode_;
		}

		#endregion
        #region TreeKind
		public TreeKind TreeKind
		{
			get
			{
				return (TreeKind)Kind;
			}
		}
		#endregion

		#region set Parent
		/// <summary>
		/// Only a detached node can change parent, and an attached one throws. Assigning the
		/// current parent again returns early without touching the buffer.
		/// </summary>
		public void SetParent(Node value, BaseTransaction transaction)
		{
			if (IsDetached)
			{
			    if (Parent == value)
			    {
			        return;
			    }
                Data.INodeValueIndexer parentRelation = TreeKind.TreeKind_.GetParentRelation(transaction);
                // The parent is stored under the parent relation, which is the same buffer entry
                // the Parent getter reads for a detached node.
                setValueInBuffer(parentRelation, value);
                // With buffering on, this node is also registered with the new parent under the
                // relation's child kind; a null parent is stored but nothing is registered.
                if (UseBuffer && value != null)
			    {
			        value.registerInBuffer(TreeKind.TreeKind_.GetParentRelation(transaction).ChildKind, this, transaction);
			    }
			}
			else
			{
				throw new WritableNodeSetException("Can not set an attached treeNode");
			}
		}
		#endregion

		#region get Parent Node -- unlike the next methods, returns a variable of variable kind (Node)
		public Node Parent
		{
			get
			{
				using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
    				// A detached node answers from the buffer, or null when no parent has been
    				// set; an attached node reads its parent from the data layer and wraps it
    				// through Node.NewNode.
    				if (IsDetached)
    				{
    					Data.INodeValueIndexer relation = TreeKind.TreeKind_.GetParentRelation(readingTransaction);
    					if (valuesBuffer.ContainsKey(relation))
    					{
    						return (Node)valuesBuffer[relation];
    					}
    					return null;
    				}
    				return Node.NewNode(TreeNode_.GetParent(readingTransaction), WritableNodeSet, InputBuffer, readingTransaction);
				}
			}
		}
		#endregion

		#region Parent properties only for persistent nodes
		public TreeNode ParentTreeNode
		{
			get
			{
				// Parent is evaluated twice here, so for an attached node each evaluation opens a
				// transaction and builds a new wrapper.
				if (Parent is TreeNode)
				{
					return (TreeNode)Parent;
				}
				else
				{
					string category = Kind.getCategory(TreeKind.ParentKind.Kind_);
					throw new WritableNodeSetException(
						"The parent Node of the current Node is not a TreeNode: use the 'Parent" + category
						+ "' Property to retrieve it.");
				}
			}
		}

		public OnlyNode ParentOnlyNode
		{
			get
			{
				if (Parent is OnlyNode)
				{
					return (OnlyNode)Parent;
				}
				else
				{
					throw new WritableNodeSetException(
						"The parent Node of the current Node is not a OnlyNode: use the 'Parent"
						+ Kind.getCategory(TreeKind.ParentKind.Kind_) + "' Property to retrieve it.");
				}
			}
		}

        public LinkNode ParentLinkNode
        {
            get
            {
                if (Parent is LinkNode)
                {
                    return (LinkNode)Parent;
                }
                else
                {
                    throw new WritableNodeSetException(
                        "The parent Node of the current Node is not a LinkNode: use the 'Parent"
                        + Kind.getCategory(TreeKind.ParentKind.Kind_) + "' Property to retrieve it.");
                }
            }
        }

		public HeapNode ParentHeapNode
		{
			get
			{
				if (Parent is HeapNode)
				{
					return (HeapNode)Parent;
				}
				else
				{
					throw new WritableNodeSetException(
						"The parent Node of the current Node is not a HeapNode: use the 'Parent"
						+ Kind.getCategory(TreeKind.ParentKind.Kind_) + "' Property to retrieve it.");
				}
			}
		}
		#endregion

		#region key value
		public object Key
		{
			get
			{
				using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
				    Data.INodeValueIndexer keyKind = TreeKind.TreeKind_.GetKey(readingTransaction);
				    // A buffered key takes precedence over the stored one, even for an attached
				    // node; a detached node with nothing buffered returns null.
				    if (valuesBuffer.ContainsKey(keyKind))
				    {
				        return valuesBuffer[keyKind];
				    }
				    if (IsDetached)
				    {
				        return null;
				    }
				    return TreeNode_.GetKey(readingTransaction);
				}
			}
			set
			{
			    // With buffering on, the new key waits in the values buffer. Otherwise a single
			    // UpdateTreeKeyNodeAction is put in its own actions list and executed on the node
			    // set at once.
			    if (UseBuffer)
			    {
			        using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(WritableNodeSet.NodeSet))
			        {
			            setValueInBuffer(TreeKind.TreeKind_.GetKey(readingTransaction), value);
			        }
			    }
			    else
			    {
			        // The reading transaction covers only the building of the action; Execute runs
			        // after that transaction has been disposed.
			        ActionsList actionsList = new ActionsList((Data.HeapNode)null);
			        using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(WritableNodeSet.NodeSet))
			        {
			            UpdateTreeKeyNodeAction updateTreeKeyNodeAction =
				            new UpdateTreeKeyNodeAction(WritableNodeSet.NodeSet, TreeNode_,
				                                        value, readingTransaction);
			            actionsList.Add(updateTreeKeyNodeAction, readingTransaction);
			        }
			        WritableNodeSet.Execute(actionsList);
			    }
			}
		}

		public void UpdateKey(object value)
		{
			Key = value;
		}

		public string StringKey
		{
			get
			{
				// Checking the key kind before the cast means a wrong-typed call fails with a
				// message naming the tree kind's code rather than an InvalidCastException.
				if (TreeKind.Key is StringKey)
				{
					return (string)Key;
				}
				else
				{
					throw new WritableNodeSetException("The Key of the '" + TreeKind.TreeKind_.GetCommittedCode()
						+ "' TreeKind is not a string: use the appropriate Get...Key() function in order to get the value of the Key.");
				}
			}
		}

		public int? IntKey
		{
			get
			{
				if (TreeKind.Key is IntKey)
				{
					return ((int?)Key);
				}
				else
				{
					throw new WritableNodeSetException("The Key of the '" + TreeKind.TreeKind_.GetCommittedCode()
						+ "' TreeKind is not a integer: use the appropriate Get...Key() function in order to get the value of the Key.");
				}
			}
		}

		public int RankKey
		{
			get
			{
				if (TreeKind.Key is RankKey)
				{
					// Unboxing to int throws if the key is still null, for example on a detached
					// rank-key node with nothing buffered.
					return (int)Key;
				}
				else
				{
					throw new WritableNodeSetException("The Key of the '" + TreeKind.TreeKind_.GetCommittedCode()
						+ "' TreeKind is not a Rank: use the appropriate Get...Key() function in order to get the value of the Key.");
				}
			}
		}
		#endregion

		#region implementation
		protected override InsertNodeAction CreateInsertNodeAction(BaseTransaction transaction)
		{
		    // An insert needs a parent. The action takes the parent's node guid and the current
		    // key, with empty field and state lists.
		    if (Parent == null)
		    {
		        throw new ApplicationErrorException("NoPrimaryParentNodeDefined", Kind.Code);
		    }
		    return new InsertTreeNodeAction(TreeKind.TreeKind_, nodeGuid, Parent.NodeGuid, Key, new List<Data.FieldValue>(), new List<StateNodeGuid>());
		}
		#endregion
	}
}
