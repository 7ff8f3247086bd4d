/*
 * Orders the nodes of one kind by the first usable sort criterion found. GetSorter, the only way
 * to create an instance, picks the criterion in this order: a RankKey on a tree kind, then the
 * kind's first RankField, then an IntKey, then a StringKey; otherwise it returns null. Compare
 * then reads the chosen key or field from each node using the transaction captured at creation.
 */
namespace Norrizo.Ralvivia.Data.ListsNode
{
	using System.Collections.Generic;
	using System;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Tools.Common;
	
	internal class NodeSorter : IComparer<Node>, IComparer<TreeNode>
	{
		readonly RankKey rankKey = null;
		readonly IntKey intKey = null;
		readonly StringKey stringKey = null;
		readonly RankField rankField = null;
		readonly BaseTransaction transaction;
		NodeSorter(RankKey key, BaseTransaction transaction) {rankKey = key; ;this.transaction = transaction;}
		NodeSorter(IntKey key, BaseTransaction transaction) {intKey = key; this.transaction = transaction;}
		NodeSorter(StringKey key, BaseTransaction transaction) {stringKey = key; ;this.transaction = transaction;}
		NodeSorter(RankField field, BaseTransaction transaction) {rankField = field;;this.transaction = transaction;}
		public static NodeSorter GetSorter(Kind k, BaseTransaction transaction)
		{
			if (k is TreeKind && ((TreeKind)k).GetKey(transaction) is RankKey) return new NodeSorter((RankKey)((TreeKind)k).GetKey(transaction), transaction);
			foreach(Field f in k.Fields[transaction])
				if (f is RankField) return new NodeSorter((RankField)f, transaction);
			if (k is TreeKind && ((TreeKind)k).GetKey(transaction) is IntKey) return new NodeSorter((IntKey)((TreeKind)k).GetKey(transaction), transaction);
			if (k is TreeKind && ((TreeKind)k).GetKey(transaction) is StringKey) return new NodeSorter((StringKey)((TreeKind)k).GetKey(transaction), transaction);
			return null;
		}
		/// <summary>
		/// Nulls map to Int32.MinValue, so they sort before every other value and tie with an
		/// actual Int32.MinValue.
		/// </summary>
		static int nullableCompare(int? x, int? y) {return (x ?? Int32.MinValue).CompareTo(y ?? Int32.MinValue);}
		public void Sort(List<Node> listToSort) 
		{
			try
			{
				listToSort.Sort(this);
			}
			catch(Exception e)
			{
				// List.Sort wraps an exception thrown by the comparer in
				// InvalidOperationException; unwrapping it lets the original error reach the
				// caller.
				if (e.InnerException != null) throw e.InnerException;
				throw e;
			}
		}
		public int Compare(Node x , Node y)
		{
			// Key modes cast both nodes to TreeNode, and string keys are compared with
			// StringTools.SmartAlphabeticalCompare.
			if (rankKey != null) return nullableCompare((int?)((TreeNode)x).GetKey(transaction), (int?)((TreeNode)y).GetKey(transaction));
			if (intKey != null) return nullableCompare((int?)((TreeNode)x).GetKey(transaction), (int?)((TreeNode)y).GetKey(transaction));
			if (stringKey != null) return StringTools.SmartAlphabeticalCompare((string)((TreeNode)x).GetKey(transaction), (string)((TreeNode)y).GetKey(transaction));
			if (rankField != null) return nullableCompare((int?)x.GetValue(rankField, transaction), (int?)y.GetValue(rankField, transaction));
			throw new NotImplementedException();
		}
		/// <summary>
		/// Lets the same instance sort lists of TreeNode.
		/// </summary>
		int IComparer<TreeNode>.Compare(TreeNode x, TreeNode y) {return Compare(x,y);}
	}
}
