/*
 * Wraps a data type node of the typed rule set and reports which built-in type it stands for by
 * comparing the node's key string. Each Is check opens its own read transaction on the underlying
 * node set, reads the key text and disposes the transaction before returning, so no outer
 * transaction is needed. Code reads the key directly and renames it through UpdateKey.
 * DataTypeGetters_By_Returned collects the getter nodes that name this type as their returned
 * type.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class DataType : __TypedRuleSetObject
	{
		public TreeNode TreeNode
		{
			get
			{
				return (TreeNode)Node;
			}
		}
		#region Constructors
		protected DataType(TypedRuleSet typedRuleSet, TreeNode dataTypeTreeNode) : base(typedRuleSet, dataTypeTreeNode)
		{
		}
		/// <summary>
		/// Null maps to null, and any node whose kind is not DataType raises ArgumentException.
		/// </summary>
		internal static DataType New(TypedRuleSet typedRuleSet, TreeNode dataTypeTreeNode)
		{
			if (dataTypeTreeNode == null) return null;
			if (dataTypeTreeNode.Is( typedRuleSet.Structure.DataType)) return new DataType( typedRuleSet, dataTypeTreeNode);
			throw new ArgumentException( "Unexpected type of TreeNode.");
		}
		#endregion Constructors
		public bool IsString
		{
			get
			{
				// The using block disposes the transaction even if the read throws. The ==
				// comparison is ordinal and case-sensitive, so a key of "string" does not count as
				// String.
				using( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet))
					return (string)Node.GetStringFromKeys( transaction) == "String";
			}
		}
		public bool IsBool
		{
			get
			{
				using( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet))
					return (string)Node.GetStringFromKeys( transaction) == "Bool";
			}
		}
		public bool IsInt
		{
			get
			{
				using( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet))
					return (string)Node.GetStringFromKeys( transaction) == "Int";
			}
		}
		public bool IsDouble
		{
			get
			{
				using( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet))
					return (string)Node.GetStringFromKeys( transaction) == "Double";
			}
		}
		public bool IsDecimal
		{
			get
			{
				using( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet))
					return (string)Node.GetStringFromKeys( transaction) == "Decimal";
			}
		}
		public bool IsDateTime
		{
			get
			{
				using( ReadableUsableTransaction transaction = new ReadableUsableTransaction( typedRuleSet.WritableNodeSet.NodeSet))
					return (string)Node.GetStringFromKeys( transaction) == "DateTime";
			}
		}
		public string Code
		{
			get
			{
				return (string)TreeNode.Key;
			}
			set
			{
				// After a rename, the Is checks compare against the new key on their next read,
				// because they read the key afresh each time.
				TreeNode.UpdateKey( value);
			}
		}
		public Root Root
		{
			get
			{
				return this.typedRuleSet.Root;
			}
		}
		public DataTypeGetters DataTypeGetters_By_Returned
		{
			get
			{
				// The getter nodes are found through the DataTypeGetter__ReturnedDataType role on
				// this node's children and wrapped into a new collection on each access.
				return new DataTypeGetters(
					this.typedRuleSet,
					DataTypeGetters_By_Returned_Convert( Node.Children( typedRuleSet.Structure.DataTypeGetter__ReturnedDataType)));
			}
		}
		/// <summary>
		/// Each child is cast to TreeNode before wrapping, so a child that is not a TreeNode raises
		/// InvalidCastException.
		/// </summary>
		List<DataTypeGetter> DataTypeGetters_By_Returned_Convert( IEnumerable<Node> kindNodes)
		{
			List<DataTypeGetter> typedDataTypeGetters = new List<DataTypeGetter>();
			foreach (Node node in kindNodes)
			{
				typedDataTypeGetters.Add( DataTypeGetter.New( typedRuleSet, (TreeNode)node));
			}
			return typedDataTypeGetters;
		}
	}
}
