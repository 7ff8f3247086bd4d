/*
 * Action that changes the key of a tree node. It records the old key when it is built, so it can
 * tell whether anything changes and can trace both values. It is built from a live TreeNode, from
 * a NodeGuid, or from its serialized form, which carries both keys. execute writes the new key.
 * CloneAndUpdateIfNeeded rebuilds the action when the impacted guid has been remapped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// Action class - to update a tree key node
	/// </summary>
	public class UpdateTreeKeyNodeAction : UpdateNodeAction
	{
		private object oldKeyValue;
		private object newKeyValue;

		public object NewKeyValue
		{
			get
			{
				return newKeyValue;
			}
		}

		public object OldKeyValue
		{
			get
			{
				// The assertion runs only in debug builds; release builds return null without
				// notice.
				Debug.Assert(oldKeyValue != null, "Tree key of TreeNode was null for some reason.");
				return oldKeyValue;
			}
		}

		public TreeNode GetUpdatedTreeNode(BaseTransaction transaction)
		{
			return (TreeNode)GetImpactedNode(transaction);
		}

		public Key GetKey(BaseTransaction transaction)
		{
			// The impacted kind is cast to TreeKind, which throws if the action targets another
			// kind.
			return ((TreeKind)ImpactedKind).GetKey(transaction);
		}

		public UpdateTreeKeyNodeAction(NodeSet nodeSet, TreeNode updatedTreeNode, object newKeyValue, BaseTransaction transaction)
			: this(nodeSet, NodeGuid.Get(updatedTreeNode, transaction), newKeyValue, transaction)
		{
		}

		public UpdateTreeKeyNodeAction(NodeSet nodeSet, NodeGuid updatedTreeNodeGuid, object newKeyValue, BaseTransaction transaction)
			: base(nodeSet, updatedTreeNodeGuid, updatedTreeNodeGuid.Kind)
		{
			this.newKeyValue = newKeyValue;
			// The old key is read from the node at construction time, so the node must be
			// reachable through this transaction, and the value reflects the key before execute.
			oldKeyValue = GetUpdatedTreeNode(transaction).GetKey(transaction);
		}

		internal UpdateTreeKeyNodeAction(NodeSet nodeSet, SerializableUpdateTreeKeyNodeAction serializableUpdateTreeNodeKeyNodeAction, ActionsList actions, BaseTransaction transaction)
			: base(nodeSet, serializableUpdateTreeNodeKeyNodeAction, actions, transaction)
		{
			newKeyValue = serializableUpdateTreeNodeKeyNodeAction.NewKeyValue;
			// Here both keys come from the serialized form and the node is not read.
			oldKeyValue = serializableUpdateTreeNodeKeyNodeAction.OldKeyValue;
		}

		#region Action implementation

		public override NodeAction CloneAndUpdateIfNeeded(Dictionary<NodeGuid,NodeGuid> converted, BaseTransaction transaction)
		{
			//if the impacted node guid has been converted, use the converted one
			if (converted.ContainsKey(ImpactedNodeGuid))
				return new UpdateTreeKeyNodeAction(NodeSet, converted[ImpactedNodeGuid], NewKeyValue, transaction);
			else
				return this;
		}

		protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
		{
			((TreeNode)ImpactedNodeGuid.GetNode(transaction)).SetKey(NewKeyValue, transaction);
			// The node is fetched again after SetKey and returned as the result of the action.
			return ImpactedNodeGuid.GetNode(transaction);
		}

		public override bool ImpactNodeSet(BaseTransaction transaction)
		{
			// The static Equals handles null and compares boxed values, so an old key of 5 and a
			// new key of 5 give false.
			return !Equals(NewKeyValue, OldKeyValue);
		}

		public override SerializableAction ToSerializableAction(Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
		{
			return new SerializableUpdateTreeKeyNodeAction(this, knownStringIdentifiers, transaction);
		}

		public override string ToString(BaseTransaction transaction)
		{
			StringBuilder result = new StringBuilder("UpdateTreeKey(");
			result.Append("Node=" + ImpactedNodeGuid.ToString(transaction));
			result.Append(";NewKey=" + StringTools.ToTraceValue(NewKeyValue));
			result.Append(";OldKey=" + StringTools.ToTraceValue(OldKeyValue));
			result.Append(")");
			return result.ToString();
		}

		public override string ToString()
		{
			// ToString without arguments opens its own readable transaction on NodeSet and
			// disposes it after formatting.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(NodeSet))
			{
				return ToString(transaction);
			}
		}

		public override string ToStringShort(BaseTransaction transaction)
		{
			return "UpdateTreeKey(" + ImpactedNodeGuid.GetStringIdentifier(transaction) + ")";
		}

		#endregion
	}
}
