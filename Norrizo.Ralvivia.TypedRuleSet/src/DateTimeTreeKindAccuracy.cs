/*
 * Wraps a tree node of the DateTimeTreeKindAccuracy type in a typed object. New is the factory and
 * checks the node's type against the rule set's structure before wrapping it. The Is... flags each
 * open a read transaction and compare the node's key string with a fixed word. Description and
 * Rank read and write fields of the node, and Rank alone decides the order in CompareTo.
 * BaseDateTimeTreeKinds collects the children reached through the
 * BaseDateTimeTreeKind__DateTimeTreeKindAccuracy relation and wraps each one.
 */
using System;
using System.Collections.Generic;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class DateTimeTreeKindAccuracy : __TypedRuleSetObject, IComparable
	{
		public TreeNode TreeNode { get { return (TreeNode)Node; } }

		protected DateTimeTreeKindAccuracy(
				TypedRuleSet typedRuleSet,
				TreeNode dateTimeTreeKindAccuracyTreeNode)
			: base(
				typedRuleSet,
				dateTimeTreeKindAccuracyTreeNode)
		{
		}

		/// <summary>
		/// A null node returns null, so an optional reference passes straight through; a node of
		/// any other type raises ArgumentException instead of being wrapped.
		/// </summary>
		internal static DateTimeTreeKindAccuracy New(
			TypedRuleSet typedRuleSet,
			TreeNode dateTimeTreeKindAccuracyTreeNode)
		{
			if (dateTimeTreeKindAccuracyTreeNode == null)
			{
				return null;
			}
			else if (dateTimeTreeKindAccuracyTreeNode.Is(typedRuleSet.Structure.DateTimeTreeKindAccuracy))
			{
				return new DateTimeTreeKindAccuracy(typedRuleSet, dateTimeTreeKindAccuracyTreeNode);
			}
			else throw new ArgumentException("Unexpected type of TreeNode.");
		}

		/// <summary>
		/// Each call opens and disposes its own read transaction, so checking several flags reads
		/// the key once per flag. The string comparison is ordinal and case-sensitive, so a key of
		/// "year" gives false.
		/// </summary>
		public bool IsYear // "Year"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Year";
				}
			}
		}

		public bool IsMonth // "Month"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Month";
				}
			}
		}

		public bool IsDay // "Day"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Day";
				}
			}
		}

		public bool IsHour // "Hour"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Hour";
				}
			}
		}

		public bool IsMinute // "Minute"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Minute";
				}
			}
		}

		public bool IsSecond // "Second"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Second";
				}
			}
		}

		/// <summary>
		/// The key is cast to string on read, and a new name is written through UpdateKey rather
		/// than to a field.
		/// </summary>
		public string Name
		{
			get
			{
				return (string)TreeNode.Key;
			}
			set
			{
				TreeNode.UpdateKey(value);
			}
		}

		public Root Root { get { return this.typedRuleSet.Root; } }

		public string Description
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description];
			}
			set
			{
				// Writes pass the rule set's RoleNode along with the field, while reads do not.
				TreeNode[typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description, typedRuleSet.RoleNode] = value;
			}
		}

		public int Rank
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Orders by Rank alone. Comparing an accuracy with Rank 2 against one with Rank 5 gives a
		/// negative result, so a sort puts the Rank 2 one first; equal ranks give 0 even when the
		/// names differ. An argument of any other type raises ArgumentException.
		/// </summary>
		public int CompareTo(Object obj)
		{
			if (obj is DateTimeTreeKindAccuracy)
			{
				return Rank.CompareTo(((DateTimeTreeKindAccuracy)obj).Rank);
			}
			else
			{
				throw new ArgumentException("Cannot compare a DateTimeTreeKindAccuracy with a " + obj.GetType().ToString());
			}
		}

		public BaseDateTimeTreeKinds BaseDateTimeTreeKinds
		{
			get
			{
				// A new BaseDateTimeTreeKinds collection is built on every read, so the result
				// reflects the children at that moment.
				return new BaseDateTimeTreeKinds(typedRuleSet, BaseDateTimeTreeKinds_Convert(Node.Children(typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy)));
			}
		}
		private List<BaseDateTimeTreeKind> BaseDateTimeTreeKinds_Convert(IEnumerable<Node> kindNodes)
		{
			List<BaseDateTimeTreeKind> result = new List<BaseDateTimeTreeKind>();
			// The foreach casts each Node to TreeNode; a child of another node kind would raise
			// InvalidCastException.
			foreach (TreeNode kindNode in kindNodes)
			{
				result.Add(BaseDateTimeTreeKind.New(typedRuleSet, kindNode));
			}
			return result;
		}
	}
}
