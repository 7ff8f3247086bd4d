/*
 * Wraps a tree node of the TextAlignment structural type as a typed object whose key serves as its
 * code. The Is* checks open a readable transaction and compare the node's key string with a fixed
 * literal. Each association property takes the children linked through one structure attribute,
 * converts each through a typed factory and wraps the list in a collection object. The list is
 * rebuilt on every access, so it reflects the node set at that moment.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class TextAlignment : __TypedRuleSetObject
	{
		/// <summary>
		/// The cast throws InvalidCastException if Node is not a TreeNode.
		/// </summary>
		public TreeNode TreeNode { get { return (TreeNode) Node ; } }
		protected TextAlignment(TypedRuleSet typedRuleSet, TreeNode textAlignmentTreeNode): base(typedRuleSet,textAlignmentTreeNode) {}

		#region Private methods

		/// <summary>
		/// The constructor is protected, so outside subclasses this is the way to get an instance.
		/// Null gives null, but a non-null node of another structural type throws
		/// ArgumentException.
		/// </summary>
		internal static TextAlignment New(TypedRuleSet typedRuleSet, TreeNode textAlignmentTreeNode)
		{
			if (textAlignmentTreeNode == null)
				return null;
			else if (textAlignmentTreeNode.Is(typedRuleSet.Structure.TextAlignment))
				return new TextAlignment(typedRuleSet, textAlignmentTreeNode);
			else
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		#endregion

		/// <summary>Return true if <see cref="Norrizo.Dseta.TypedRuleSet.TextAlignment.Code"/> of this object is "Default".</summary>
		public bool IsDefault { get { using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(transaction) == "Default"; } }

		/// <summary>Return true if <see cref="Norrizo.Dseta.TypedRuleSet.TextAlignment.Code"/> of this object is "Left".</summary>
		public bool IsLeft { get { using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(transaction) == "Left"; } }

		/// <summary>Return true if <see cref="Norrizo.Dseta.TypedRuleSet.TextAlignment.Code"/> of this object is "Right".</summary>
		public bool IsRight { get { using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(transaction) == "Right"; } }

		/// <summary>Return true if <see cref="Norrizo.Dseta.TypedRuleSet.TextAlignment.Code"/> of this object is "Center".</summary>
		public bool IsCenter { get { using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(transaction) == "Center"; } }

		/// <summary>Equivalent to the Key of this object</summary>
		public string Code
		{
			get
			{
				// A key that is not a string throws InvalidCastException here.
				return (string) TreeNode.Key;
			}
			set
			{
				// The Is* checks read the keys again on each call, so they see the new value with
				// no cached state to refresh.
				TreeNode.UpdateKey(value);
			}
		}

		/// <summary>Get the value <see cref="Norrizo.Dseta.TypedRuleSet.Root"/> of the attribute 'root'</summary>
		public Root Root { get { return typedRuleSet.Root; } }

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.KeyKinds"/> via the association 'Node'</summary>
		public KeyKinds KeyKinds_By_Node { get { return new KeyKinds( typedRuleSet, KeyKinds_By_Node_Convert(Node.Children(typedRuleSet.Structure.KeyKind__NodeTextAlignment))); } }

		/// <summary>
		/// Each child is cast to TreeNode and passed to KeyKind.New. A child of an unexpected node
		/// type aborts the whole list with an exception. No children yields an empty list rather
		/// than null.
		/// </summary>
		private List<KeyKind> KeyKinds_By_Node_Convert(IEnumerable<Node> kindNodes)
		{
			List<KeyKind> result = new List<KeyKind>();
			foreach(Node node in kindNodes)
			{
				result.Add(KeyKind.New(typedRuleSet, (TreeNode) node));
			}
			return result;
		}

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.Properties"/> via the association 'Node'</summary>
		public Properties Properties_By_Node { get { return new Properties( typedRuleSet, Properties_By_Node_Convert(Node.Children(typedRuleSet.Structure.Property__NodeTextAlignment))); } }

		/// <summary>
		/// Same pattern through Property.New. A parameter named kindNodes holds the children of any
		/// association here, not only kinds.
		/// </summary>
		private List<Property> Properties_By_Node_Convert(IEnumerable<Node> kindNodes)
		{
			List<Property> result = new List<Property>();
			foreach(Node node in kindNodes)
			{
				result.Add(Property.New(typedRuleSet, (TreeNode) node));
			}
			return result;
		}

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.BaseTreeKinds"/> via the association 'TextAlignedKeyBaseTreeKind'</summary>
		public BaseTreeKinds TextAlignedKeyBaseTreeKinds { get { return new BaseTreeKinds( typedRuleSet, TextAlignedKeyBaseTreeKinds_Convert(Node.Children(typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment))); } }

		/// <summary>
		/// Unlike the other converters, this one goes through _InterfaceManager.KindNew and then
		/// casts the result to BaseTreeKind. A kind of another type throws InvalidCastException. If
		/// KindNew returns null, the cast passes and null is added.
		/// </summary>
		private List<BaseTreeKind> TextAlignedKeyBaseTreeKinds_Convert(IEnumerable<Node> kindNodes)
		{
			List<BaseTreeKind> result = new List<BaseTreeKind>();
			foreach(Node node in kindNodes)
			{
				result.Add((BaseTreeKind) _InterfaceManager.KindNew(typedRuleSet, (TreeNode) node));
			}
			return result;
		}

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.DisplayedColumns"/> via the association 'TextAlignment'</summary>
		public DisplayedColumns DisplayedColumns { get { return new DisplayedColumns( typedRuleSet, DisplayedColumns_Convert(Node.Children(typedRuleSet.Structure.DisplayedColumn__TextAlignment))); } }

		/// <summary>
		/// Children reached through DisplayedColumn__TextAlignment are wrapped by
		/// DisplayedColumn.New.
		/// </summary>
		private List<DisplayedColumn> DisplayedColumns_Convert(IEnumerable<Node> kindNodes)
		{
			List<DisplayedColumn> result = new List<DisplayedColumn>();
			foreach(Node node in kindNodes)
			{
				result.Add(DisplayedColumn.New(typedRuleSet, (TreeNode) node));
			}
			return result;
		}

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.DisplayedColumns"/> via the association 'UsedForHeaderAndNameTextAlignment'</summary>
		public DisplayedColumns WithAlignedHeadersAndNamesDisplayedColumns { get { return new DisplayedColumns( typedRuleSet, WithAlignedHeadersAndNamesDisplayedColumns_Convert(Node.Children(typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment))); } }

		/// <summary>
		/// Same factory as DisplayedColumns_Convert but fed from
		/// DisplayedColumn__UsedForHeaderAndNameTextAlignment, so one column can appear in both
		/// lists.
		/// </summary>
		private List<DisplayedColumn> WithAlignedHeadersAndNamesDisplayedColumns_Convert(IEnumerable<Node> kindNodes)
		{
			List<DisplayedColumn> result = new List<DisplayedColumn>();
			foreach(Node node in kindNodes)
			{
				result.Add(DisplayedColumn.New(typedRuleSet, (TreeNode) node));
			}
			return result;
		}

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.ContributionLinks"/> via the association 'Node'</summary>
		public ContributionLinks ContributionLinks_By_Node { get { return new ContributionLinks( typedRuleSet, ContributionLinks_By_Node_Convert(Node.Children(typedRuleSet.Structure.ContributionLink__NodeTextAlignment))); } }

		/// <summary>
		/// ContributionLink children are link nodes, so the cast is to LinkNode rather than
		/// TreeNode. A child of another node class throws InvalidCastException.
		/// </summary>
		private List<ContributionLink> ContributionLinks_By_Node_Convert(IEnumerable<Node> kindNodes)
		{
			List<ContributionLink> result = new List<ContributionLink>();
			foreach(Node node in kindNodes)
			{
				result.Add(ContributionLink.New(typedRuleSet, (LinkNode) node));
			}
			return result;
		}

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.Columns"/> via the association 'TextAlignment'</summary>
		public Columns Columns { get { return new Columns( typedRuleSet, Columns_Convert(Node.Children(typedRuleSet.Structure.Column__TextAlignment))); } }

		/// <summary>
		/// Column children are cast to HeapNode before Column.New.
		/// </summary>
		private List<Column> Columns_Convert(IEnumerable<Node> kindNodes)
		{
			List<Column> result = new List<Column>();
			foreach(Node node in kindNodes)
			{
				result.Add(Column.New(typedRuleSet, (HeapNode) node));
			}
			return result;
		}

		/// <summary>List of <see cref="Norrizo.Dseta.TypedRuleSet.Columns"/> via the association 'UsedForHeaderAndNameTextAlignment'</summary>
		public Columns WithAlignedHeadersAndNamesColumns { get { return new Columns( typedRuleSet, WithAlignedHeadersAndNamesColumns_Convert(Node.Children(typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment))); } }

		/// <summary>
		/// Same conversion as Columns_Convert, applied to the UsedForHeaderAndNameTextAlignment
		/// association.
		/// </summary>
		private List<Column> WithAlignedHeadersAndNamesColumns_Convert(IEnumerable<Node> kindNodes)
		{
			List<Column> result = new List<Column>();
			foreach(Node node in kindNodes)
			{
				result.Add(Column.New(typedRuleSet, (HeapNode) node));
			}
			return result;
		}

	}
}
