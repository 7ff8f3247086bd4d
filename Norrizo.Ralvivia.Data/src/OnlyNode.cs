using System;
using Norrizo.Ralvivia.Multithreading;
using System.Collections.Generic;
using System.Data;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Represents an instance of an OnlyKind
	/// </summary>
	/// <seealso cref="Norrizo.Ralvivia.Data.OnlyKind"/>
	public class OnlyNode : Node
	{
		/// <summary>
		/// Gets the parent of this OnlyNode. Returns null if there's not.
		/// </summary>
		/// <param name="transaction">Transaction in which to execute this action</param>
		/// <returns>Parent</returns>
		public Node GetParent (BaseTransaction transaction)
		{
			// Each OnlyKind has exactly one parent relation, so the parent is looked up through
			// that relation of this node's own kind.
			return transactionalNode.GetParent (this.GetOnlyKind (transaction).GetParentRelation (transaction), transaction);
		}

		/// <summary>
		/// Gets the parent NodeGuid of this OnlyNode. Returns null if there's not.
		/// </summary>
		/// <param name="transaction">Transaction in which to execute this action</param>
		/// <returns>Parent NodeGuid</returns>
		public NodeGuid GetParentNodeGuid (BaseTransaction transaction)
		{
			return transactionalNode.GetParentNodeGuid (this.GetOnlyKind (transaction).GetParentRelation (transaction), transaction);
		}

		///<inheritdoc/>
		public override Node GetPotatoHead (BaseTransaction transaction)
		{
			// Delegates to the parent, so the result is taken from the top of the chain of single
			// parents; a null parent here raises a NullReferenceException.
			return this.GetParent (transaction).GetPotatoHead (transaction);
		}

		/// <summary>
		/// A null parent skips every check and is passed straight to the transactional store.
		/// </summary>
		internal void setParent (NodeGuid parent1, BaseTransaction transaction)
		{
			if (transaction.PerformCheckConstraints && parent1 != null) {
				// The parent must be of the relation's parent kind or inherit from it, otherwise
				// the assignment is rejected before anything is stored.
				if (! parent1.GetKind (transaction).Is (this.GetOnlyKind (transaction).GetParentRelation (transaction).GetParentKind (transaction), transaction))
					throw new ConstraintException ("ErrorSetOnlyParentBadKind", parent1, this
						, this.GetOnlyKind (transaction).GetParentRelation (transaction).GetParentKind (transaction).ToString (transaction));

				// The relation allows one child per parent; the first entry of the parent's child
				// list is the current occupant.
				List<NodeGuid> children_old = parent1.getChildrenNodeGuids (this.GetOnlyKind (transaction).GetParentRelation (transaction), transaction);
				// The slot only counts as taken when that occupant is a real node, is not this
				// node and is not deleted, so reassigning the same node or replacing a deleted one
				// passes.
				if (children_old != null && children_old.Count > 0 && children_old[0].IsNull == false && children_old[0].Guid != this.Guid && children_old[0].GetNode (transaction).GetIsDeleted (transaction) == false
				    ) {
					// A detached node may still be attached to an occupied parent; any other
					// status raises the conflict.
					if (GetStatus (transaction) != NodeStatus.Detached)
						throw new ConstraintException ("ErrorSetOnlyParentChildAlreadyHere", parent1, children_old[0]);
				}
			}

			// Checks run only when the transaction asks for them, but the parent is always
			// written.
			transactionalNode.SetParent (this.GetOnlyKind (transaction).GetParentRelation (transaction), parent1, transaction);
		}

		/// <summary>
		/// Gets that node as its OnlyKind
		/// </summary>
		/// <param name="transaction">Transaction in which to execute this action</param>
		/// <returns>Node as a OnlyKind</returns>
		public OnlyKind GetOnlyKind (BaseTransaction transaction)
		{
			return (OnlyKind)GetKind (transaction);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="kind">Kind of the node</param>
		/// <param name="parent">Parent of the node</param>
		/// <param name="transaction">Transaction in which to execute this action</param>
		public OnlyNode (OnlyKind kind, Node parent, BaseTransaction transaction)
			: this (kind, NodeGuid.Get (parent, transaction), System.Guid.NewGuid (), 0, transaction)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="kind">Kind of the node</param>
		/// <param name="parent">Parent of the node</param>
		/// <param name="guid">Guid of the node</param>
		/// <param name="version">Version of the node, null if the node is new.</param>
		/// <param name="transaction">Transaction in which to execute this action</param>
		public OnlyNode (OnlyKind kind, Node parent, System.Guid guid, long version, BaseTransaction transaction)
			: this (kind, NodeGuid.Get (parent, transaction), guid, version, transaction)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="kind">Kind of the node</param>
		/// <param name="parent">Parent of the node</param>
		/// <param name="guid">Guid of the node</param>
		/// <param name="version">Version of the node, null if the node is new.</param>
		/// <param name="transaction">Transaction in which to execute this action</param>
		public OnlyNode (OnlyKind kind, NodeGuid parent, System.Guid guid, long version, BaseTransaction transaction)
			: base (kind, guid, version, transaction)
		{
			// The base constructor has already run, so this guards the kind actually stored on the
			// node rather than the argument.
			if (! (GetKind (transaction) is OnlyKind)) {
				throw new System.ArgumentException ("Cannot create an OnlyNode under " + GetKind (transaction).ToString (transaction) + ".");
			}

			// The parent is set before the node is registered, so the parent checks run on a node
			// that is not yet registered.
			setParent (parent, transaction);
			registerNewNode (version, transaction);
		}

		///<inheritdoc/>
		internal override void CheckConstraintsAfterTransaction (BaseTransaction transaction)
		{
			// Deleting this node is refused only when its kind is mandatory and still alive and
			// its parent is alive and of the expected parent kind.
			base.CheckConstraintsAfterTransaction (transaction);

			var myOnlyKind = (OnlyKind)GetKind (transaction);

			//vérifie que cet OnlyNode est bien attachée à son parent
			if (myOnlyKind.GetIsMandatory (transaction) && GetIsDeleted (transaction) && !myOnlyKind.GetIsDeleted (transaction) && !GetParent (transaction).GetIsDeleted (transaction) && GetParent (transaction).Is (myOnlyKind.GetParentKind (transaction), transaction))
				throw new ConstraintException ("ConstraintsUnableToDeleteBecauseMandatory", this, GetParent (transaction));
		}

		/// <inheritdoc/>
		protected override void checkConstraintsAfterTransaction (BaseTransaction transaction)
		{
			base.checkConstraintsAfterTransaction (transaction);

			// Runs after the transaction: every live OnlyNode must end with a parent that is not
			// deleted.
			if (GetParent (transaction) == null || GetParent (transaction).GetIsDeleted (transaction))
				throw new ConstraintException ("NoPrimaryParentNodeDefined", this);

			//vérifie la conformité avec la contrainte d'appartance
			if (GetOnlyKind (transaction).OnlyParentConstraints.GetParentKinds (transaction).Count != 0) {
				bool found = false;
				foreach (Kind k in GetOnlyKind (transaction).OnlyParentConstraints.GetParentKinds (transaction))
					if (GetParent (transaction).Is (k, transaction)) {
						found = true;
						break;
					}
				if (!found) {
					// The exception lists every allowed parent kind as a suggestion so the caller
					// can see which kinds would pass.
					var ce = new ConstraintException ("UncompliantInheritanceForParentNode", GetParent (transaction), this);
					foreach (Kind k in GetOnlyKind (transaction).OnlyParentConstraints.GetParentKinds (transaction))
						ce.AddSuggestion ("UncompliantInheritanceSuggestion", k.ToString (transaction));
					throw ce;
				}
			}
		}

		/// <inheritdoc/>
		public override List<Node> GetParents (BaseTransaction transaction)
		{
			if (GetParent (transaction) == null)
				return new List<Node> ();
			else
				return new List<Node> (new Node[] { GetParent (transaction) });
		}

		/// <inheritdoc/>
		public override List<Node> GetFreezingParents (BaseTransaction transaction)
		{
			// A kind that cannot be frozen reports no freezing parents even when a parent exists.
			if (!GetOnlyKind (transaction).GetCanBeFrozen (transaction)) {
				return new List<Node> ();
			} else {
				return GetParents (transaction);
			}
		}

		/// <inheritdoc/>
		public override List<NodeGuid> GetParentsNodeGuids (BaseTransaction transaction)
		{
			if (GetParentNodeGuid (transaction) == null)
				return new List<NodeGuid> ();
			else
				return new List<NodeGuid> (new NodeGuid[] { GetParentNodeGuid (transaction) });
		}

		/// <summary>
		/// The key list comes from the parent, looked up under the parent kind of the given kind,
		/// which must itself be an OnlyKind.
		/// </summary>
		internal override List<KeyValue> GetKeyValueList (Kind kind, BaseTransaction transaction)
		{
			return GetParent (transaction).GetKeyValueList (((OnlyKind)kind).GetParentKind (transaction), transaction);
		}
	}
}
