/*
 * Wraps a data-layer link node, whose key parents (one per key kind of its link kind) are set
 * while the node is detached. SetKeyNode checks the parent against the key's parenthood, registers
 * this node in the parent's buffer, and stores the parent in the value buffer. KeyNode reads the
 * buffer first and falls back to the stored data node. The comparison helpers,
 * HasDetachedKeyParentNode, CheckIsComplete and CreateInsertNodeAction all read key parents
 * through KeyNode; the insert action gathers each key parent's guid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/summary" />
	public class LinkNode : Node
	{
		/// <summary>
		/// The cast throws InvalidCastException if Node_ is not a Data.LinkNode; new hides the base
		/// member of the same name.
		/// </summary>
		internal new Data.LinkNode LinkNode_ 
		{
			get {return (Data.LinkNode) this.Node_;}
		}

		/// <summary>Internal Data.LinkKind associated to the current LinkNode instance</summary>
		public new Data.LinkKind LinkKind_
		{
			get {return (Data.LinkKind) this.kind_;}
		}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkKind/class[@name='LinkKind']/property[@name='LinkKind']/*" />
		public LinkKind LinkKind
		{
			get {return (LinkKind) this.Kind;}
		}		

		/// <summary>
		/// Wraps an existing stored data node, whereas the public constructors start a new,
		/// detached node against an input buffer.
		/// </summary>
		internal LinkNode(Data.LinkKind kind_, Data.LinkNode linkNode_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(kind_, linkNode_, writableNodeSet, transaction) {}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkKind/class[@name='LinkKind']/constructor[@name='LinkNode'][1]/summary" />
		public LinkNode(Data.LinkKind kind_, InputBuffer inputBuffer, BaseTransaction transaction) : base(kind_, inputBuffer, transaction) {}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkKind/class[@name='LinkKind']/constructor[@name='LinkNode'][2]/summary" />
		public LinkNode(Data.LinkKind kind_, Node[] parents, PropertyObject[] propertyObjects, InputBuffer inputBuffer, BaseTransaction transaction) : base(kind_, propertyObjects, inputBuffer, transaction) {
				// Parents are indexed by Rank-1, so ranks are 1-based; the key of rank 2 reads
				// parents[1]. The array must reach the highest rank, and a null entry leaves that
				// key unset. An attached parent is replaced by its buffered counterpart; a
				// detached parent is used as is.
				foreach (KeyKind key in this.LinkKind.KeyKinds)
				{
					Node parentKey = parents[key.Rank-1];
					if(  parentKey != null )
					{
					   if (parentKey.IsDetached)
						  this.SetKeyNode(key, parentKey, transaction);
					   else
						  this.SetKeyNode(key, parentKey.GetBufferedNode(inputBuffer), transaction);
					}
				}
		}

		/// <summary>
		/// Retrieves the Data.LinkNode associated to an LinkNode instance
		/// </summary>
		public static implicit operator Data.LinkNode (LinkNode node)
		{
			if (node == null)
				return null;
			return node.LinkNode_;
		}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='SetKeyNode']/*" />
		public void SetKeyNode(KeyKind keyKind, Node parentKey, BaseTransaction transaction)
		{ 		
			// A null parentKey skips the parenthood check and stores null for the key. The
			// parenthood check runs before the detached check, so a mismatch is reported even on
			// an attached node.
			if ((parentKey != null) && 
				((! parentKey.Is(keyKind.ParenthoodKind))))
				throw new ArgumentException("Cannot set " + parentKey.ToString() 
					                        + " because it does not match the parenthood of "
					                        + keyKind);
			if (!this.IsDetached)
				throw new ArgumentException("Cannot change the key parent of an already existing node.");
			
			if(this.UseBuffer)
				if (parentKey != null)
		        {
					if(!parentKey.UseBuffer)
						parentKey = parentKey.GetBufferedNode(this.InputBuffer);
					parentKey.registerInBuffer(keyKind, this, transaction);
				}
			this.setValueInBuffer(keyKind.KeyKind_, parentKey);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='KeyNode'][1]/*" />
		public Node KeyNode(Data.KeyKind keyKind_)
		{ 		
			// Lookup order: buffered value first, even if it is null. A detached node with no
			// buffered entry has no stored key, so the result is null. Otherwise the stored key
			// parent is read under a short transaction and wrapped with this node's input buffer.
			// A node with UseBuffer false goes straight to the stored data.
			if (this.UseBuffer)
			{
				if (valuesBuffer.ContainsKey(keyKind_))
					return (Node) this.valuesBuffer[keyKind_];
				if (this.IsDetached)
					return null;
			}
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				return NewNode(LinkNode_.GetNode(keyKind_, transaction), this.WritableNodeSet, this.InputBuffer, transaction);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='KeyNode'][2]/*" />
		public Node KeyNode(KeyKind keyKind)
		{
			// The typed overloads unwrap KeyKind_ and cast the result. A null result stays null,
			// and a parent of another node class throws InvalidCastException.
			return KeyNode(keyKind.KeyKind_);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='KeyNode'][3]/*" />
		public TreeNode KeyNode(TreeKeyKind keyKind)
		{
			return (TreeNode) KeyNode(keyKind.KeyKind_);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='KeyNode'][4]/*" />
		public OnlyNode KeyNode(OnlyKeyKind keyKind)
		{
			return (OnlyNode) KeyNode(keyKind.KeyKind_);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='KeyNode'][5]/*" />
		public LinkNode KeyNode(LinkKeyKind keyKind)
		{
			return (LinkNode) KeyNode(keyKind.KeyKind_);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='KeyNode'][6]/*" />
		public HeapNode KeyNode(HeapKeyKind keyKind)
		{
			return (HeapNode) KeyNode(keyKind.KeyKind_);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='HasSameKeyParentNodeAs']/*" />
		public bool HasSameKeyParentNodeAs(LinkNode linkNode)
		{ 
			// For each key kind this returns false when exactly one side has a parent, or when
			// both do but wrap different Node_ objects. Two wrappers of the same data node
			// therefore match, and two nulls match. Each KeyNode call may open its own
			// transaction, up to six per key.
			foreach(KeyKind parentKindOfKey in this.LinkKind.KeyKinds)
				if (((linkNode.KeyNode(parentKindOfKey) == null) && (this.KeyNode(parentKindOfKey) != null))
					|| ((linkNode.KeyNode(parentKindOfKey) != null) && (this.KeyNode(parentKindOfKey) == null))
					|| ((linkNode.KeyNode(parentKindOfKey) != null) && (this.KeyNode(parentKindOfKey) != null)
					&& (linkNode.KeyNode(parentKindOfKey).Node_ != this.KeyNode(parentKindOfKey).Node_)))
					return false;
			return true;
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/method[@name='HasSameKeyParentNodesAs']/*" />
		public bool HasSameKeyParentNodesAs(Node[] keyNodes)
		{ 
			// Key parents are compared by position in KeyKinds order, not by Rank, against
			// keyNodes[i] using the Node values themselves rather than their Node_. An array
			// shorter than the key count throws IndexOutOfRangeException.
			int i = 0;
			foreach(KeyKind parentKindOfKey in this.LinkKind.KeyKinds)
			{
				if (this.KeyNode(parentKindOfKey) != keyNodes[i])
					return false;
				i++;
			}
			return true;
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/LinkNode/class[@name='LinkNode']/property[@name='HasDetachedKeyParentNode']/*" />
		public bool HasDetachedKeyParentNode
		{ 
			get
			{
				// The result is true as soon as one key parent exists and is itself detached; null
				// keys are ignored.
				foreach(KeyKind parentKindOfKey in this.LinkKind.KeyKinds)
					if ((this.KeyNode(parentKindOfKey) != null) && this.KeyNode(parentKindOfKey).IsDetached)
						return true;
				return false;
			}
		}

		/// <summary>
		/// Create an InsertLinkNodeAction instance used to store the ApplicationNodeSet's LinkNode instance on the nodes graph. </summary>
		///<param name="transaction">Data transaction</param>
		protected override InsertNodeAction CreateInsertNodeAction(BaseTransaction transaction)
		{
			// Guids are gathered in KeyKinds order. A missing key parent throws
			// NullReferenceException at keyNode.NodeGuid, a case CheckIsComplete rejects for
			// detached nodes. Field values and states are sent as empty lists.
			List<KeyNodeGuid> keyNodeGuidList = new List<KeyNodeGuid>();
			foreach(KeyKind keyKind in this.LinkKind.KeyKinds)
			{
				Node keyNode = this.KeyNode(keyKind);
				keyNodeGuidList.Add(new KeyNodeGuid(keyKind, keyNode.NodeGuid));
			}
			return new InsertLinkNodeAction(this.LinkKind_,
							                this.nodeGuid,										
							                keyNodeGuidList.ToArray(),
							                new List<Data.FieldValue>(),
							                new List<StateNodeGuid>(),
                                            transaction);			
		}
		/// <summary>
		/// Check for mandatory key nodes
		/// </summary>	
		public override void CheckIsComplete(BaseTransaction transaction)
		{
			// The base checks run first. Keys are then checked only on detached nodes, using the
			// data-level key kinds under the caller's transaction, and the first missing key
			// raises NoParentNodeDefined naming that key kind and this node.
			base.CheckIsComplete(transaction);
			if (this.IsDetached)
				foreach (Data.KeyKind keyKind in this.LinkKind_.KeyKinds[transaction])
					if (this.KeyNode(keyKind) == null)
						throw new ApplicationErrorException("NoParentNodeDefined", keyKind.ToString(transaction), this.ToString(transaction));					
			 
		}

	}
}
