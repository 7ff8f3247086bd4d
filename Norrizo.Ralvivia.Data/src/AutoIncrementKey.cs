/*
 * Keeps an integer auto-increment counter for a tree kind's key in per-transaction content, and
 * copies each new value onto a configuration node. IncrementAndGetLastValue and SetLastValue both
 * write the counter first and then call updateKeyNode. On first use, updateKeyNode finds the
 * configuration node by walking from the node set root through the Config child to the Kind node
 * named by the tree kind's code, then to its AutoIncrementTreeKeyProperties child. It caches that
 * node together with its KeyLastValue field. If that lookup throws, the copy is skipped and the
 * lookup is retried on the next call.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
	public class AutoIncrementKey : Key
	{
		/// <summary>
		/// Cached configuration node, together with keyLastValueField. Both stay null until a
		/// lookup assigns them. If only the node was found, the next update runs the lookup again.
		/// </summary>
		private OnlyNode keyNode = null;
		private Field keyLastValueField = null;
		
		public AutoIncrementKey(TreeKind ownerKind, BaseTransaction transaction) : base(ownerKind, typeof(int), transaction)
		{
			SetCode("Id", transaction);
		}
		
		public int IncrementAndGetLastValue (BaseTransaction transaction)
		{
			// Reads, bumps and writes back within the same transaction. For example, a stored 41
			// becomes 42, which is both saved and returned.
			int lastValue = getReadableContent(transaction).autoIncrementKey_lastValue;
			lastValue++;
			getEditableContent(transaction).autoIncrementKey_lastValue = lastValue;
			updateKeyNode(lastValue, transaction);
			return lastValue;
		}

		private void updateKeyNode(int value, BaseTransaction transaction)
		{
			if (keyNode == null || keyLastValueField == null)
			{
				try
				{
					NodeSet nodeSet = GetTreeKind(transaction).NodeSet;
					TreeKind kindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);
					HeapKind configKind = (HeapKind)nodeSet.FindKind("Config", transaction);
					OnlyKind treeKeyPropKind = (OnlyKind)nodeSet.FindKind("AutoIncrementTreeKeyProperties", transaction);
					
					// Path taken: root, then the child of the Config contributor kinds, then the
					// Kind child whose code equals this key's tree kind code.
					TreeNode kindNode = GetTreeKind(transaction).NodeSet.Root.Child(configKind.GetContributorKinds(transaction), transaction).Child(kindKind.GetParentRelation(transaction), GetTreeKind(transaction).GetCode(transaction), transaction);
					keyNode = kindNode.Child(treeKeyPropKind.GetParentRelation(transaction), transaction);
					keyLastValueField = treeKeyPropKind.Fields["KeyLastValue", transaction];
				}
				catch (Exception)
				{
					// Any failure only skips the configuration copy; the counter in the
					// transaction content has already been changed by the caller.
					return;
				}
			}
			
			if (keyNode != null && keyLastValueField != null)
			{
				keyNode.SetValue(keyLastValueField, value, transaction);
			}
		}
		
		public int GetLastValue(BaseTransaction transaction)
		{
			return getReadableContent(transaction).autoIncrementKey_lastValue;
		}

        public void SetLastValue(int value, BaseTransaction transaction)
        {
			// No range or ordering check is made, so the counter can be moved backwards or set to
			// any value.
			getEditableContent(transaction).autoIncrementKey_lastValue = value;
			updateKeyNode(value, transaction);
		}
		
		public override void CheckConstraintsOnSet (NodeGuid parentNodeGuid, TreeNode node, object newValue, BaseTransaction transaction)
		{
			// The only check on set is that the node is not deleted; the base check is not called
			// here.
			if (node.GetIsDeleted(transaction))
			{
				throw new ConstraintException("DeletedNodeKeyAccess", this.ToString(transaction), node);
			}
		}

        public override void CheckConstraintsAfterTransaction(TreeNode node, BaseTransaction transaction)
        {
            base.CheckConstraintsAfterTransaction(node, transaction);
        }

        public override string ToString(BaseTransaction transaction)
        {
			// Produces the tree kind's string form followed by ".AutoIncrementKey".
			return GetTreeKind(transaction)+".AutoIncrementKey";
		}
	}
}
