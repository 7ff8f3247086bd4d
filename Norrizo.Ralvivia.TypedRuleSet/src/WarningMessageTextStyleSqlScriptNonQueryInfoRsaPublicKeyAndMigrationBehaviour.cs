/*
 * Wraps nodes from a node set in typed objects for warning messages, text styles, SQL non-query
 * script info, RSA public keys and migration behaviours. Each class is built only through its
 * static New factory, which returns null for a null node, wraps a node that passes the structure
 * check, and throws ArgumentException for anything else. Scalar properties read and write through
 * the node's indexer, keyed by members of typedRuleSet.Structure, and every write also passes
 * typedRuleSet.RoleNode. Collection properties walk the child nodes under one structure member and
 * wrap each one, building a new list and collection object on every read. MigrationBehaviour tells
 * its variants apart by comparing the node's key string, read inside a readable transaction, with
 * fixed names.
 */
using System;
using System.Collections.Generic;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet {
	/// <summary>
	/// Adds nothing to Message beyond the structure check done in New; the protected constructor
	/// leaves New as the only way to build one from outside a subclass.
	/// </summary>
	public class WarningMessage : Message {
		protected WarningMessage(TypedRuleSet typedRuleSet, TreeNode warningMessageTreeNode) : base(typedRuleSet, warningMessageTreeNode) {
		}
		/// <summary>
		/// A null node gives null rather than an exception, so a missing optional link can be
		/// wrapped without a separate check. A non-null node that does not satisfy
		/// Is(Structure.WarningMessage) throws ArgumentException.
		/// </summary>
		internal static WarningMessage New(TypedRuleSet typedRuleSet, TreeNode warningMessageTreeNode) {
			if (warningMessageTreeNode == null) return null;
			else if (warningMessageTreeNode.Is(typedRuleSet.Structure.WarningMessage)) return new WarningMessage(typedRuleSet, warningMessageTreeNode);
			else throw new ArgumentException("Unexpected type of TreeNode.");
		}
	}
	/// <summary>
	/// Typed view of a text-style tree node: its name, its colours and fonts, and the other objects
	/// whose text-style links point back to it.
	/// </summary>
	public class TextStyle : __TypedRuleSetObject {
    	/// <summary>
    	/// When the object is built through New, Node is the TreeNode that New received, so this
    	/// cast holds.
    	/// </summary>
    	public TreeNode TreeNode { get { return (TreeNode)Node; } }
		protected TextStyle(TypedRuleSet typedRuleSet, TreeNode textStyleTreeNode) : base(typedRuleSet, textStyleTreeNode) { }
		/// <summary>
		/// Same pattern as WarningMessage.New: null gives null, a node of the TextStyle structure
		/// is wrapped, and any other node throws ArgumentException.
		/// </summary>
		internal static TextStyle New(TypedRuleSet typedRuleSet, TreeNode textStyleTreeNode) {
			if (textStyleTreeNode == null) return null;
			else if (textStyleTreeNode.Is(typedRuleSet.Structure.TextStyle)) return new TextStyle(typedRuleSet, textStyleTreeNode);
			else throw new ArgumentException("Unexpected type of TreeNode.");
		}
		/// <summary>
		/// The name is the tree node's key. The cast throws InvalidCastException if the key is not
		/// a string, and setting the name re-keys the node through UpdateKey.
		/// </summary>
		public string Name { get { return (string)TreeNode.Key; } set { TreeNode.UpdateKey(value); } }
		public Norrizo.Ralvivia.TypedRuleSet.Root Root { get { return typedRuleSet.Root; } }
		/// <summary>
		/// The getter wraps the node stored under the ForegroundColor member, and Color.New turns
		/// an empty slot (null) into null. The setter stores null to clear the link, or else the
		/// wrapped node of the given Color. BackgroundColor, FontStyle and FontFamily below follow
		/// the same pattern.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Color ForegroundColor {get{ var treeNode = Node[typedRuleSet.Structure.TextStyle__ForegroundColor]; return Norrizo.Ralvivia.TypedRuleSet.Color.New(typedRuleSet, treeNode); } set { if(value == null) { Node[typedRuleSet.Structure.TextStyle__ForegroundColor, typedRuleSet.RoleNode] = null; } else { Node[typedRuleSet.Structure.TextStyle__ForegroundColor, typedRuleSet.RoleNode] = value.Node; } } }
		public Norrizo.Ralvivia.TypedRuleSet.Color BackgroundColor {get{ var treeNode = Node[typedRuleSet.Structure.TextStyle__BackgroundColor]; return Norrizo.Ralvivia.TypedRuleSet.Color.New(typedRuleSet, treeNode); } set { if(value == null) { Node[typedRuleSet.Structure.TextStyle__BackgroundColor, typedRuleSet.RoleNode] = null; } else { Node[typedRuleSet.Structure.TextStyle__BackgroundColor, typedRuleSet.RoleNode] = value.Node; } } }
		public Norrizo.Ralvivia.TypedRuleSet.FontStyle FontStyle {get{ var treeNode = Node[typedRuleSet.Structure.TextStyle__FontStyle]; return Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(typedRuleSet, treeNode); } set { if(value == null) { Node[typedRuleSet.Structure.TextStyle__FontStyle, typedRuleSet.RoleNode] = null; } else { Node[typedRuleSet.Structure.TextStyle__FontStyle, typedRuleSet.RoleNode] = value.Node; } } }
		public Norrizo.Ralvivia.TypedRuleSet.FontFamily FontFamily {get{ var treeNode = Node[typedRuleSet.Structure.TextStyle__FontFamily]; return Norrizo.Ralvivia.TypedRuleSet.FontFamily.New(typedRuleSet, treeNode); } set { if(value == null) { Node[typedRuleSet.Structure.TextStyle__FontFamily, typedRuleSet.RoleNode] = null; } else { Node[typedRuleSet.Structure.TextStyle__FontFamily, typedRuleSet.RoleNode] = value.Node; } } }
		/// <summary>
		/// Kinds are found as children of this node under the Kind__NodeLabelTextStyle member,
		/// which gives the kinds whose label style is this text style. The collection is rebuilt
		/// from the current children on every read.
		/// </summary>
		public Kinds WithLabelTextStyleKinds{ get { return new Kinds(typedRuleSet, WithLabelTextStyleKinds_Convert(Node.Children(typedRuleSet.Structure.Kind__NodeLabelTextStyle)));}}
		/// <summary>
		/// Every child is cast to TreeNode before it is wrapped, so a child of another node type
		/// throws InvalidCastException. Kinds are built through _InterfaceManager.KindNew, not a
		/// Kind.New factory.
		/// </summary>
		private List<Norrizo.Ralvivia.TypedRuleSet.Kind> WithLabelTextStyleKinds_Convert(IEnumerable<Node> kindNodes) { var ret = new List<Kind>(); foreach(Node kindNode in kindNodes) { ret.Add(_InterfaceManager.KindNew(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		public Kinds WithGroupingNodeLabelTextStyleKinds{ get { return new Kinds(typedRuleSet, WithGroupingNodeLabelTextStyleKinds_Convert(Node.Children(typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.Kind> WithGroupingNodeLabelTextStyleKinds_Convert(IEnumerable<Node> kindNodes) { var ret = new List<Kind>(); foreach(Node kindNode in kindNodes) { ret.Add(_InterfaceManager.KindNew(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		/// <summary>
		/// The key kinds that use this style for their node text, found as children under
		/// KeyKind__NodeTextStyle and wrapped with KeyKind.New.
		/// </summary>
		public KeyKinds KeyKinds_By_Node{ get { return new KeyKinds(typedRuleSet, KeyKinds_By_Node_Convert(Node.Children(typedRuleSet.Structure.KeyKind__NodeTextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.KeyKind> KeyKinds_By_Node_Convert(IEnumerable<Node> kindNodes) { var ret = new List<KeyKind>(); foreach(Node kindNode in kindNodes) { ret.Add(KeyKind.New(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		public Properties Properties_By_Node{ get { return new Properties(typedRuleSet, Properties_By_Node_Convert(Node.Children(typedRuleSet.Structure.Property__NodeTextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.Property> Properties_By_Node_Convert(IEnumerable<Node> kindNodes) { var ret = new List<Property>(); foreach(Node kindNode in kindNodes) { ret.Add(Property.New(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		public LabelColumnTextStyles LabelColumnTextStyles{ get { return new LabelColumnTextStyles(typedRuleSet, LabelColumnTextStyles_Convert(Node.Children(typedRuleSet.Structure.LabelColumnTextStyle__TextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle> LabelColumnTextStyles_Convert(IEnumerable<Node> kindNodes) { var ret = new List<LabelColumnTextStyle>(); foreach(Node kindNode in kindNodes) { ret.Add(LabelColumnTextStyle.New(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		public ContentColumnTextStyles ContentColumnTextStyles{ get { return new ContentColumnTextStyles(typedRuleSet, ContentColumnTextStyles_Convert(Node.Children(typedRuleSet.Structure.ContentColumnTextStyle__TextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.ContentColumnTextStyle> ContentColumnTextStyles_Convert(IEnumerable<Node> kindNodes) { var ret = new List<ContentColumnTextStyle>(); foreach(Node kindNode in kindNodes) { ret.Add(ContentColumnTextStyle.New(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		/// <summary>
		/// The base tree kinds whose key text uses this style.
		/// </summary>
		public BaseTreeKinds TextStyledKeyBaseTreeKinds{ get { return new BaseTreeKinds(typedRuleSet, TextStyledKeyBaseTreeKinds_Convert(Node.Children(typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle)));}}
		/// <summary>
		/// The object returned by KindNew is cast to BaseTreeKind, so a child that KindNew wraps as
		/// another Kind subtype throws InvalidCastException.
		/// </summary>
		private List<Norrizo.Ralvivia.TypedRuleSet.BaseTreeKind> TextStyledKeyBaseTreeKinds_Convert(IEnumerable<Node> kindNodes) { var ret = new List<BaseTreeKind>(); foreach(Node kindNode in kindNodes) { ret.Add((BaseTreeKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		public DisplayedColumns DisplayedColumns{ get { return new DisplayedColumns(typedRuleSet, DisplayedColumns_Convert(Node.Children(typedRuleSet.Structure.DisplayedColumn__TextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.DisplayedColumn> DisplayedColumns_Convert(IEnumerable<Node> kindNodes) { var ret = new List<DisplayedColumn>(); foreach(Node kindNode in kindNodes) { ret.Add(DisplayedColumn.New(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		/// <summary>
		/// Uses a different member from DisplayedColumns above: these are the displayed columns
		/// that use this style for their header and name, not for their content.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DisplayedColumns WithStyledHeadersAndNamesDisplayedColumns{ get { return new DisplayedColumns(typedRuleSet, WithStyledHeadersAndNamesDisplayedColumns_Convert(Node.Children(typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.DisplayedColumn> WithStyledHeadersAndNamesDisplayedColumns_Convert(IEnumerable<Node> kindNodes) { var ret = new List<DisplayedColumn>(); foreach(Node kindNode in kindNodes) { ret.Add(DisplayedColumn.New(typedRuleSet, (TreeNode)kindNode)); } return ret; }
		public ContributionLinks ContributionLinks_By_Node{ get { return new ContributionLinks(typedRuleSet, ContributionLinks_By_Node_Convert(Node.Children(typedRuleSet.Structure.ContributionLink__NodeTextStyle)));}}
		/// <summary>
		/// Contribution-link children are cast to LinkNode, not TreeNode, because
		/// ContributionLink.New takes a LinkNode.
		/// </summary>
		private List<Norrizo.Ralvivia.TypedRuleSet.ContributionLink> ContributionLinks_By_Node_Convert(IEnumerable<Node> kindNodes) { var ret = new List<ContributionLink>(); foreach(Node kindNode in kindNodes) { ret.Add(ContributionLink.New(typedRuleSet, (LinkNode)kindNode)); } return ret; }
		public Views Views_By_AlternativeNodeLabel{ get { return new Views(typedRuleSet, Views_By_AlternativeNodeLabel_Convert(Node.Children(typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle)));}}
		/// <summary>
		/// Views also wrap LinkNode children; this list holds the views that use this style as
		/// their alternative node label style.
		/// </summary>
		private List<Norrizo.Ralvivia.TypedRuleSet.View> Views_By_AlternativeNodeLabel_Convert(IEnumerable<Node> kindNodes) { var ret = new List<View>(); foreach(Node kindNode in kindNodes) { ret.Add(View.New(typedRuleSet, (LinkNode)kindNode)); } return ret; }
		public Norrizo.Ralvivia.TypedRuleSet.Columns Columns{ get { return new Columns(typedRuleSet, Columns_Convert(Node.Children(typedRuleSet.Structure.Column__TextStyle)));}}
		/// <summary>
		/// Column children are cast to HeapNode, the node type that Column.New expects.
		/// </summary>
		private List<Norrizo.Ralvivia.TypedRuleSet.Column> Columns_Convert(IEnumerable<Node> kindNodes) { var ret = new List<Column>(); foreach(Node kindNode in kindNodes) { ret.Add(Column.New(typedRuleSet, (HeapNode)kindNode)); } return ret; }
		public Norrizo.Ralvivia.TypedRuleSet.Columns WithStyledHeadersAndNamesColumns{ get { return new Columns(typedRuleSet, WithStyledHeadersAndNamesColumns_Convert(Node.Children(typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.Column> WithStyledHeadersAndNamesColumns_Convert(IEnumerable<Node> kindNodes) { var ret = new List<Column>(); foreach(Node kindNode in kindNodes) { ret.Add(Column.New(typedRuleSet, (HeapNode)kindNode)); } return ret; }

	}
	/// <summary>
	/// SQL script info narrowed to the non-query case, wrapping a LinkNode.
	/// </summary>
	public class SqlScriptNonQueryInfo : SqlScriptInfo {
		protected SqlScriptNonQueryInfo(TypedRuleSet typedRuleSet, LinkNode sqlScriptNonQueryInfoLinkNode) : base(typedRuleSet, sqlScriptNonQueryInfoLinkNode) {
		}
		/// <summary>
		/// The new modifier hides SqlScriptInfo.New. Calls made through this type return
		/// SqlScriptNonQueryInfo and check the node against the SqlScriptNonQueryInfo structure,
		/// while calls made through the base type still run the base factory.
		/// </summary>
		internal new static SqlScriptNonQueryInfo New(TypedRuleSet typedRuleSet, LinkNode sqlScriptNonQueryInfoLinkNode) {
			if (sqlScriptNonQueryInfoLinkNode == null) return null;
			else if (sqlScriptNonQueryInfoLinkNode.Is(typedRuleSet.Structure.SqlScriptNonQueryInfo)) return new SqlScriptNonQueryInfo(typedRuleSet, sqlScriptNonQueryInfoLinkNode);
			else throw new ArgumentException("Unexpected type of LinkNode.");
		}
		/// <summary>
		/// Read-only. The getter follows the link node's key node for the
		/// SqlFunctionInfo__SqlFunction member and wraps it with SqlScriptNonQuery.New, which gives
		/// null when there is no key node.
		/// </summary>
		public SqlScriptNonQuery SqlScriptNonQuery {get{ var treeNode = LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction); return Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQuery.New(typedRuleSet, treeNode); }}
	}
	/// <summary>
	/// Typed view of an RSA public key held on an OnlyNode.
	/// </summary>
	public class RsaPublicKey : __TypedRuleSetObject {
    	/// <summary>
    	/// When the object is built through New, Node is the OnlyNode that New received, so this
    	/// cast holds.
    	/// </summary>
    	public OnlyNode OnlyNode { get { return (OnlyNode)Node; } }
		protected RsaPublicKey(TypedRuleSet typedRuleSet, OnlyNode rsaPublicKeyOnlyNode) : base(typedRuleSet, rsaPublicKeyOnlyNode) { }
		internal static RsaPublicKey New(TypedRuleSet typedRuleSet, OnlyNode rsaPublicKeyOnlyNode) {
			if (rsaPublicKeyOnlyNode == null) return null;
			else if (rsaPublicKeyOnlyNode.Is(typedRuleSet.Structure.RsaPublicKey)) return new RsaPublicKey(typedRuleSet, rsaPublicKeyOnlyNode);
			else throw new ArgumentException("Unexpected type of OnlyNode.");
		}
		public Norrizo.Ralvivia.TypedRuleSet.Root Root { get { return typedRuleSet.Root; } }
		/// <summary>
		/// The key is kept as a single XML string under the RsaPublicKeyXml member and is read and
		/// written as it stands, with no parsing here.
		/// </summary>
		public string RsaPublicKeyXml {get{ return Node[typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml]; } set { Node[typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml, typedRuleSet.RoleNode] = value; } }
		/// <summary>
		/// Forwards the given parameters to OnlyNode.Click for the GenerateNew member under the
		/// role node, and returns nothing to the caller.
		/// </summary>
		public void GenerateNewClick(params string[] parameters) { OnlyNode.Click(typedRuleSet.Structure.RsaPublicKey__GenerateNew, parameters, typedRuleSet.RoleNode); }
	}
	/// <summary>
	/// Typed view of a migration-behaviour tree node. Its variant is identified by its key string,
	/// not by a separate field.
	/// </summary>
	public class MigrationBehaviour : __TypedRuleSetObject {
    	public TreeNode TreeNode { get { return (TreeNode)Node; } }
		protected MigrationBehaviour(TypedRuleSet typedRuleSet, TreeNode migrationBehaviourTreeNode) : base(typedRuleSet, migrationBehaviourTreeNode) { }
		internal static MigrationBehaviour New(TypedRuleSet typedRuleSet, TreeNode migrationBehaviourTreeNode) {
			if (migrationBehaviourTreeNode == null) return null;
			else if (migrationBehaviourTreeNode.Is(typedRuleSet.Structure.MigrationBehaviour)) return new MigrationBehaviour(typedRuleSet, migrationBehaviourTreeNode);
			else throw new ArgumentException("Unexpected type of TreeNode.");
		}
		/// <summary>
		/// Opens a readable transaction on the underlying node set and reads the node's key string
		/// inside it. The using block disposes the transaction even though the comparison returns
		/// from inside it. The == comparison is exact and case-sensitive, so a key such as
		/// "keepDataAndKeepStructure" makes all three Is properties false.
		/// </summary>
		public bool IsKeepDataAndKeepStructure { get { var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet); using (usableTransaction) { return Node.GetStringFromKeys(usableTransaction) == "KeepDataAndKeepStructure";}}}
		/// <summary>
		/// Same check as above against "KeepDataAndRemoveStructure". Each Is property opens its own
		/// transaction, so reading all three costs three transactions.
		/// </summary>
		public bool IsKeepDataAndRemoveStructure { get { var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet); using (usableTransaction) { return Node.GetStringFromKeys(usableTransaction) == "KeepDataAndRemoveStructure";}}}
		public bool IsRemoveDataAndKeepStructure { get { var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet); using (usableTransaction) { return Node.GetStringFromKeys(usableTransaction) == "RemoveDataAndKeepStructure";} } }
		/// <summary>
		/// Name and the Is properties both come from the node's key: renaming through UpdateKey
		/// changes which Is property, if any, returns true.
		/// </summary>
		public string Name {get{ return (string)TreeNode.Key; } set { TreeNode.UpdateKey(value); } }
		public Norrizo.Ralvivia.TypedRuleSet.Root Root { get { return typedRuleSet.Root; } }
		/// <summary>
		/// Free-text description, stored under the MigrationBehaviour__Description member.
		/// </summary>
		public string Description {get{ return Node[typedRuleSet.Structure.MigrationBehaviour__Description]; } set { Node[typedRuleSet.Structure.MigrationBehaviour__Description, typedRuleSet.RoleNode] = value; } }
		/// <summary>
		/// Base kinds that point to this behaviour through BaseKind__MigrationBehaviour. Each
		/// result from KindNew is cast to BaseKind, so a child wrapped as another Kind subtype
		/// throws InvalidCastException.
		/// </summary>
		public BaseKinds BaseKinds{ get { return new BaseKinds(typedRuleSet, BaseKinds_Convert(Node.Children(typedRuleSet.Structure.BaseKind__MigrationBehaviour)));}}
		private List<Norrizo.Ralvivia.TypedRuleSet.BaseKind> BaseKinds_Convert(IEnumerable<Node> kindNodes) { var ret = new List<BaseKind>(); foreach(Node kindNode in kindNodes) { ret.Add((BaseKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)kindNode)); } return ret; }
	}

}
