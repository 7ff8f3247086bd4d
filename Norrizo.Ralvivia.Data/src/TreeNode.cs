using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Provides access to the fields and stucture of data tree.
	/// </summary>
	/// <remarks>
	/// <para>Every instance is related to a node.</para>
	///
	/// <para>When your code is running within a transaction, use all the getter / setter family 
	///       in order to get/set the data in a transactional way.</para>
	/// 
	/// <para>Avoid using public fields of this class, which can be used 
	/// out of transaction, as some protection might be not available outside of transactions.</para>
	/// </remarks>
	public class TreeNode : Node
	{
		#region Parent management

		/// <summary>
		///<para>Returns the current parent related to the node within the provided transaction</para>
		///</summary>
		public Node GetParent(BaseTransaction transaction)
		{
			TreeParentRelation parentRelation = GetTreeKind(transaction).GetParentRelation(transaction);
			if (parentRelation == null)
				return null;
			return transactionalNode.GetParent(parentRelation, transaction);
		}

		public NodeGuid GetParentNodeGuid(BaseTransaction transaction)
		{
			TreeParentRelation parentRelation = GetTreeKind(transaction).GetParentRelation(transaction);
			if (parentRelation == null)
				return null;
			return transactionalNode.GetParentNodeGuid(parentRelation, transaction);
		}

		public override Node GetPotatoHead(BaseTransaction transaction)
		{
			return this;
		}

		#endregion

		#region Key management

		/// <summary>
		/// Gets the key of the node.
		/// </summary>
		public object GetKey(BaseTransaction transaction)
		{
			return transactionalNode.GetKey(transaction);
		}

		#endregion

		#region Kind management

		/// <summary>
		/// Return this, cast in TreeKind.
		/// </summary>
		public TreeKind GetTreeKind(BaseTransaction transaction)
		{
			return (TreeKind)GetKind(transaction);
		}

		#endregion

		#region Internal fonctions

		/// <summary>
		/// Set the parent of the node.
		/// </summary>
		internal void setParent(NodeGuid parent1, BaseTransaction transaction)
		{
			TreeKind treeKind = GetTreeKind(transaction);
			
			// Constraints
			if (treeKind.IsRoot)
				throw new ConstraintException("ConstraintNoParentForRoot");
			
			// The parent must be of the parent relation's kind or a subkind of it; a sibling kind
			// is refused even if it shares fields.
			if (!parent1.Kind.Is(treeKind.GetParentRelation(transaction).GetParentKind(transaction), transaction))
				throw new ConstraintException("ConstraintCannotSetParent", parent1, this);

			// Reaching here means the kind is not a root, so GetParentRelation is expected to be
			// non-null for it.
			transactionalNode.SetParent(treeKind.GetParentRelation(transaction), parent1, transaction);
		}
		/// <summary>
		/// Sets the key of the node.
		/// </summary>
		public void SetKey(object value, BaseTransaction transaction)
		{
			// Auto-increment keys cannot be assigned by hand; this check runs before any parent
			// lookup.
			if (GetTreeKind(transaction).GetKey(transaction) is AutoIncrementKey)
				throw new System.ArgumentException("It is not allowed to set an AutoIncrement key");

			NodeGuid parentNodeGuid = GetParentNodeGuid(transaction);
			setKey(parentNodeGuid, value, transaction, NodeSet.ConstraintsMode);
		}
		private void setKey(NodeGuid parentNodeGuid, object value, BaseTransaction transaction, ConstraintsMode constraintsMode)
		{
			//Constraints
			if (value == null)
				throw new ConstraintException("ConstraintKeyValueNull");
			
			TreeKind treeKind = GetTreeKind(transaction);
			// This reads the constraintsMode parameter, so the mode passed by a constructor
			// decides whether key rules are checked on set.
			if (constraintsMode == ConstraintsMode.Full)
				treeKind.GetKey(transaction).CheckConstraintsOnSet(parentNodeGuid, this, value, transaction);

			transactionalNode.SetKey(value, transaction);
			
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Inits a new instance of the TreeNode class.
		/// </summary>
		public TreeNode(TreeKind kind, NodeGuid parent, object key, Guid guid, long version, BaseTransaction transaction, ConstraintsMode constraintMode)
			: base(kind, guid, version, transaction)
		{
			if (!(GetKind(transaction) is TreeKind))
				throw new ArgumentException("Can not create a TreeNode from " + GetKind(transaction).ToString(transaction) + ".");

			// The key is set before the parent, so at this point the node has no parent yet and
			// the key check gets the parent only through parentNodeGuid.
			setKey(parent, key, transaction, constraintMode);
			if (!kind.IsRoot)
				setParent(parent, transaction);

			// Registration comes last so the node is registered only once its key and parent have
			// been accepted.
			registerNewNode(version, transaction);
		}

		/// <summary>
		/// Inits a new instance of the TreeNode class as root node.
		/// </summary>
		public TreeNode(TreeKind kind, object key, Guid guid, BaseTransaction transaction): this(kind, null, key, guid, 0, transaction, ConstraintsMode.None) {}

		/// <summary>
		/// Inits a new instance of the TreeNode class.
		/// </summary>
		public TreeNode(TreeKind kind, Node parent, object key, BaseTransaction transaction)
			: this(kind, NodeGuid.Get(parent,transaction), key, Guid.NewGuid(), 0, transaction, ConstraintsMode.Full) {}

		/// <summary>
		/// Inits a new instance of the TreeNode class.
		/// </summary>
		public TreeNode(TreeKind kind, Node parent, object key, Guid guid, long version, BaseTransaction transaction) :
			this(kind, NodeGuid.Get(parent,transaction), key, guid, version, transaction, ConstraintsMode.None) {}

		/// <summary>
		/// Inits a new instance of the TreeNode class.
		/// </summary>
		public TreeNode(TreeKind kind, NodeGuid parent, object key, Guid guid, long version, BaseTransaction transaction):
			this(kind, parent, key, guid, version, transaction, parent.Kind.NodeSet.ConstraintsMode) {}

		#endregion

		#region Constraint checking

		/// <summary>
		/// Check constraints additionnally to the base checks.
		/// </summary>
		protected override void checkConstraintsAfterTransaction(BaseTransaction transaction)
		{
			base.checkConstraintsAfterTransaction(transaction);

			TreeKind treeKind = GetTreeKind(transaction);
			treeKind.GetKey(transaction).CheckConstraintsAfterTransaction(this, transaction);
			
			// A node is valid when it either has a parent or is a root, and any parent it has is
			// not deleted; a deleted parent fails even for a root.
			if (!((GetParent(transaction) != null || GetIsRoot(transaction)) &&
				  (GetParent(transaction) == null || !GetParent(transaction).GetIsDeleted(transaction))))
				throw new ConstraintException("ConstraintMissingParent", GetParent(transaction), this);

			
			// Checking TreeParentValidKind
			if (treeKind.TreeParentConstraints.GetParentKinds(transaction).Count == 0)
				//Constraints not fixed in the model
				return;

			// A root starts as valid and skips the kind match; a non-root needs its parent to be
			// one of the listed kinds.
			bool validParent = GetIsRoot(transaction);
			foreach (Kind parentKind in treeKind.TreeParentConstraints.GetParentKinds(transaction))
			{
				if (!validParent && GetParent(transaction).Is(parentKind, transaction))
				{
					validParent = true;
					break;
				}
			}
			if (!validParent)
			{
				ConstraintException exception = new ConstraintException("ConstraintTreeNode",
					GetParent(transaction), this);
				// Each allowed parent kind is added as a suggestion so the error lists every kind
				// that would have passed.
				foreach (Kind parentKind in treeKind.TreeParentConstraints.GetParentKinds(transaction))
					exception.AddSuggestion("SuggestionUseParentHoodNode", parentKind.ToString(transaction));
				throw exception;
			}
		}

		#endregion

		#region Parent lists

		public override List<Node> GetParents(BaseTransaction transaction)
		{
			if (GetIsRoot(transaction))
				return new List<Node>();
			return new List<Node>(new Node[] { GetParent(transaction) });
		}

		public override List<Node> GetFreezingParents(BaseTransaction transaction)
		{
			// Kinds that cannot be frozen report no freezing parents even when they have a parent.
			if (!GetTreeKind(transaction).GetCanBeFrozen(transaction))
				return new List<Node>();
			return GetParents(transaction);
		}

		public override List<NodeGuid> GetParentsNodeGuids(BaseTransaction transaction)
		{
			if (GetIsRoot(transaction))
				return new List<NodeGuid>();
			return new List<NodeGuid>(new NodeGuid[] { GetParentNodeGuid(transaction) });
		}

		#endregion

		#region Internal functions

		internal override List<KeyValue> GetKeyValueList(Kind kind, BaseTransaction transaction)
		{
			List<KeyValue> parentKeys = new List<KeyValue>();
			// The list is built from the root downward by recursion, so for a node two levels
			// below the root it holds two entries, the parent's key first and this node's key
			// last; a root yields an empty list.
			if(!GetKind(transaction).IsRoot)
			{
				// The parent kind comes from the kind argument, not from this node's own kind.
				Kind parentKind = ((TreeKind)kind).GetParentKind(transaction);
				parentKeys.AddRange(GetParent(transaction).GetKeyValueList(parentKind, transaction));
				parentKeys.Add(new KeyValue(kind, GetKey(transaction)));
			}

			return parentKeys;
		}
		#endregion
	}
}
