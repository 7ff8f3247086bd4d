/*
 * Wraps a data-layer only node, which has a single primary parent reached through its only kind's
 * parent relation. That relation's indexer is the key for the parent slot in the value buffer.
 * SetParent writes the slot while the node is detached, and Parent reads the slot first, then
 * falls back to the stored data node. The typed Parent*Node properties cast Parent or throw
 * WritableNodeSetException. CheckIsComplete requires a parent, and CreateInsertNodeAction sends
 * the parent's guid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/summary" />
	public class OnlyNode : Node
	{
		internal new Data.OnlyNode OnlyNode_
		{
			get {return (Data.OnlyNode) this.Node_;}
		}
		/// <summary>potential OnlyKind capable of creating OnlyNode instances</summary>
		protected new Data.OnlyKind OnlyKind_
		{
			get {return (Data.OnlyKind) this.kind_;}
		}

		/// <summary>
		/// These internal constructors either wrap an existing stored data node or start a new node
		/// against an input buffer without setting a parent.
		/// </summary>
		internal OnlyNode(Data.OnlyKind kind_, Data.OnlyNode onlyNode_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(kind_, onlyNode_, writableNodeSet, transaction) {}
		internal OnlyNode(Data.OnlyKind kind_, InputBuffer inputBuffer, BaseTransaction transaction) : base(kind_, inputBuffer, transaction) {}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/constructor[@name='OnlyNode']/summary" />
		public OnlyNode(Data.OnlyKind kind_, Node parent, PropertyObject[] propertyObjects, InputBuffer inputBuffer, BaseTransaction transaction) : base(kind_, propertyObjects, inputBuffer, transaction)
		{
			// The parent is set after the base constructor has applied the property objects;
			// SetParent throws if the node is already attached.
			this.SetParent(parent ,transaction);
		}
	
		/// <summary>
		/// Check for mandatory primary parent node 
		/// </summary>	
		public override void CheckIsComplete(BaseTransaction transaction)
		{
			// The base checks run first; Parent then reads the buffered or stored parent, and null
			// raises NoPrimaryParentNodeDefined.
			base.CheckIsComplete(transaction);
			if (this.Parent == null)
				throw new ApplicationErrorException("NoPrimaryParentNodeDefined", this.ToString(transaction));

		}

		/// <summary>
		/// Retrieves the internal Data.OnlyNode associated to an OnlyNode instance
		/// </summary>
		public static implicit operator Data.OnlyNode (OnlyNode node)
		{
			if (node == null)
				return null;
			return node.OnlyNode_;
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/property[@name='OnlyKind']/*" />
		public OnlyKind OnlyKind
		{
			get
			{			
				return (OnlyKind) this.Kind;
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/method[@name='SetParent']/*" />
		public void SetParent(Node value, BaseTransaction transaction)
		{
			// An attached node raises a plain Exception with no message, so its parent cannot be
			// changed.
			if (!this.IsDetached)
				throw new Exception();
			
			// The value is stored even when it is null. Registration in the parent's buffer
			// happens only for a buffered node with a non-null parent, under OnlyKind. Unlike
			// LinkNode.SetKeyNode, the parent is not swapped for its buffered copy first.
			INodeValueIndexer indexer = this.OnlyKind_.GetParentRelation(transaction);
			this.setValueInBuffer(indexer, value);			
			if (this.UseBuffer && value != null)
				value.registerInBuffer(this.OnlyKind,this,transaction);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/property[@name='Parent']/*" />
		public Node Parent
		{
			get
			{
				// The buffer test uses ContainsKey, so a parent explicitly set to null reads as
				// null. A detached node without a buffered entry returns null; otherwise the
				// stored parent is wrapped with this node's input buffer.
				using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				{
					INodeValueIndexer indexer = this.OnlyKind_.GetParentRelation(transaction);
					if (this.valuesBuffer.ContainsKey(indexer))
						return (Node) this.valuesBuffer[indexer];

					if (this.IsDetached)
						return null;

					return NewNode(this.OnlyNode_.GetParent(transaction), this.WritableNodeSet, this.InputBuffer, transaction);
				}
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/property[@name='ParentTreeNode']/*" />
		public TreeNode ParentTreeNode
		{
			get
			{
				// Parent is evaluated twice, each time under its own transaction. A null parent
				// fails the type test and throws. The message is built from getCategory of the
				// declared ParentKind, not of the actual parent.
				if (this.Parent is TreeNode)
					return (TreeNode) this.Parent;
				else
					throw new WritableNodeSetException("The parent Node of the current Node is not a TreeNode: use the 'Parent" + Norrizo.Ralvivia.WritableNodeSet.Kind.getCategory(this.OnlyKind.ParentKind.Kind_) + "' Property to retrieve it.");
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/property[@name='ParentOnlyNode']/*" />
		public OnlyNode ParentOnlyNode
		{
			get
			{
				if (this.Parent is OnlyNode)
					return (OnlyNode) this.Parent;
				else
					throw new WritableNodeSetException("The parent Node of the current Node is not a OnlyNode: use the 'Parent" + Norrizo.Ralvivia.WritableNodeSet.Kind.getCategory(this.OnlyKind.ParentKind.Kind_) + "' Property to retrieve it.");
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/property[@name='ParentLinkNode']/*" />
		public LinkNode ParentLinkNode
		{
			get
			{
				if (this.Parent is LinkNode)
					return (LinkNode) this.Parent;
				else
					throw new WritableNodeSetException("The parent Node of the current Node is not a LinkNode: use the 'Parent" + Norrizo.Ralvivia.WritableNodeSet.Kind.getCategory(this.OnlyKind.ParentKind.Kind_) + "' Property to retrieve it.");
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/OnlyNode/class[@name='OnlyNode']/property[@name='ParentHeapNode']/*" />
		public HeapNode ParentHeapNode
		{
			get
			{
				if (this.Parent is HeapNode)
					return (HeapNode) this.Parent;
				else
					throw new WritableNodeSetException("The parent Node of the current Node is not a HeapNode: use the 'Parent" + Norrizo.Ralvivia.WritableNodeSet.Kind.getCategory(this.OnlyKind.ParentKind.Kind_) + "' Property to retrieve it.");
			}
		}

		/// <summary>
		/// Create an InsertOnlyNodeAction instance used to store the ApplicationNodeSet's OnlyNode instance on the nodes graph. </summary>
		///<param name="transaction">Data transaction</param>
		protected override InsertNodeAction CreateInsertNodeAction(BaseTransaction transaction)
		{
			// Parent must be non-null here or NullReferenceException is thrown, a case
			// CheckIsComplete rejects. Unlike the link insert action, no transaction is passed,
			// and field values and states are empty lists.
			return new InsertOnlyNodeAction(this.OnlyKind_, this.nodeGuid, this.Parent.NodeGuid, new List<Data.FieldValue>(), new List<StateNodeGuid>());
		}
	
	}
}
