/*
 * Links an OnlyKind to its single parent kind, and acts at once as kind relation, node value
 * indexer and kind feature. Both ends are fixed at construction. Node-level queries cast the node
 * to OnlyNode and ask it for its parent, so they expect nodes of the child kind. A parent node has
 * at most one child along this relation, so child lists hold zero or one element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	public class OnlyParentRelation: IKindRelation, INodeValueIndexer, IKindFeature
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OnlyKind childKind;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Kind parentKind;

        Kind IKindFeature.Kind { get { return this.ChildKind; } }
		/// <summary>
		/// The feature code is the parent kind's code, not the child kind's.
		/// </summary>
		string IKindFeature.GetCode(BaseTransaction transaction) { return parentKind.GetCode(transaction); }
		/// <summary>
		/// This relation kind has no version; an empty string is returned.
		/// </summary>
		string IKindRelation.GetVersion (BaseTransaction transaction) { return ""; }

		public OnlyKind ChildKind
		{
			get { return childKind; }
		}

		public Kind GetParentKind(BaseTransaction transaction)
		{
			return this.parentKind;
		}
		
		public OnlyParentRelation(OnlyKind childKind, Kind parentKind)
		{
			this.childKind = childKind;
			this.parentKind = parentKind;
		}

		public string ToString(BaseTransaction transaction)
		{
			return "OnlyParentRelation "+childKind.GetCode(transaction)+" --> "+parentKind.GetCode(transaction);
		}

		public override string ToString()
		{
		    // Opens a short-lived read transaction on the parent kind's node set so that the codes
		    // can be read without a caller-supplied transaction.
		    using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.parentKind.NodeSet)) {
			    return this.ToString(transaction);
            }
		}

		#region IKindRelation Membres

		object INodeValueIndexer.GetValue(Node node, BaseTransaction transaction)
	    {
            return ((OnlyNode)node).GetParentNodeGuid(transaction);
	    }

	    Node IKindRelation.GetParent(Node node, BaseTransaction transaction)
		{
			return ((OnlyNode)node).GetParent(transaction);
		}

		NodeGuid IKindRelation.GetParentNodeGuid(Node node, BaseTransaction transaction)
		{
			return ((OnlyNode)node).GetParentNodeGuid(transaction);
		}

		List<Node> IKindRelation.GetChildren(Node parent, BaseTransaction transaction)
		{
			List<Node> retVal = new List<Node>();
			Node child = parent.Child(this, transaction);
			if(child != null) {
				retVal.Add(child);
			}
			return retVal;
		}

		List<NodeGuid> IKindRelation.GetChildrenNodeGuids(Node parent, BaseTransaction transaction)
		{
			List<NodeGuid> retVal = new List<NodeGuid>();
			NodeGuid child = parent.ChildNodeGuid(this, transaction);
			// A NodeGuid whose Guid is Guid.Empty counts as having no child.
			if(child != null && child.Guid != Guid.Empty) {
				retVal.Add(child);
			}
			return retVal;
		}

		List<Node> IKindRelation.GetChildrenSorted(Node parent, BaseTransaction transaction)
		{
			// With at most one child there is nothing to sort.
			return ((IKindRelation)this).GetChildren (parent, transaction);
		}

		#endregion

		/// <summary>
		/// Unregisters this relation from its parent kind; OnlyKind calls it when a base kind is
		/// unregistered from its parents.
		/// </summary>
		internal void delete(BaseTransaction transaction)
		{
			this.GetParentKind(transaction).deleteChildOnlyKind(this, transaction);
		}
	}
}
