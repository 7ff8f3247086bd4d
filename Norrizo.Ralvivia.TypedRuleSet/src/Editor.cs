/*
 * Editor and AttributeEditor are abstract wrappers over editor tree nodes. A node is turned into
 * the matching concrete wrapper in two steps: Editor.New picks the attribute or trigger branch,
 * and AttributeEditor.New then picks the state or field editor. Unmatched node types throw
 * ArgumentException and null nodes give null. The Is* flags and Properties_By_Node read the node
 * set on every access and cache nothing.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class Editor : __TypedRuleSetObject
	{
		public TreeNode TreeNode { get { return (TreeNode)Node; } }

		protected Editor(TypedRuleSet typedRuleSet, TreeNode editorTreeNode)
			: base(typedRuleSet, editorTreeNode)
		{
		}

		/// <summary>
		/// The attribute test runs before the trigger test, so a node matching both becomes an
		/// AttributeEditor. Null input returns null rather than throwing.
		/// </summary>
		internal static Editor New(TypedRuleSet typedRuleSet, TreeNode editorTreeNode)
		{
			if (editorTreeNode == null)
			{
				return null;
			}
			if (editorTreeNode.Is(typedRuleSet.Structure.AttributeEditor))
			{
				return AttributeEditor.New(typedRuleSet, editorTreeNode);
			}
			if (editorTreeNode.Is(typedRuleSet.Structure.TriggerEditor))
			{
				return TriggerEditor.New(typedRuleSet, editorTreeNode);
			}
			throw new ArgumentException("Unexpected type of TreeNode.");
		}

		/// <summary>
		/// Each Is* flag opens its own ReadableUsableTransaction, which the using block disposes,
		/// and compares the keys' string with ==, an exact case-sensitive match. Reading all six
		/// flags therefore opens six transactions. At most one flag can be true, because one string
		/// can equal only one of the six literals.
		/// </summary>
		public bool IsExpression { get { using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(readableUsableTransaction) == "Expression"; } } }
		public bool IsPassword { get { using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(readableUsableTransaction) == "Password"; } } }
		public bool IsEncryptedPassword { get { using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(readableUsableTransaction) == "EncryptedPassword"; } } }
		public bool IsFileChooser { get { using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(readableUsableTransaction) == "FileChooser"; } } }
		public bool IsDirectoryChooser { get { using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(readableUsableTransaction) == "DirectoryChooser"; } } }
		public bool IsHyperlink { get { using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) { return Node.GetStringFromKeys(readableUsableTransaction) == "Hyperlink"; } } }
		/// <summary>
		/// The setter writes through UpdateKey on the tree node, so the change goes to the node
		/// itself and not to a cached copy.
		/// </summary>
		public string Code { get { return (string)TreeNode.Key; } set { TreeNode.UpdateKey(value); } }
		public Root Root { get { return typedRuleSet.Root; } }
		/// <summary>
		/// Builds a new Properties on every read from the node's children linked by
		/// Property__NodeEditor.
		/// </summary>
		public Properties Properties_By_Node { get { return new Properties(typedRuleSet, Properties_By_Node_Convert(Node.Children(typedRuleSet.Structure.Property__NodeEditor))); } }

		/// <summary>
		/// Each child is cast to TreeNode, so a child of any other node class throws
		/// InvalidCastException. Order follows the enumeration of Children.
		/// </summary>
		private List<Property> Properties_By_Node_Convert(IEnumerable<Node> kindNodes) { List<Property> propertyList = new List<Property>(); foreach (Node kindNode in kindNodes) { propertyList.Add(Property.New(typedRuleSet, (TreeNode)kindNode)); } return propertyList; }
	}

	public abstract class AttributeEditor : Editor
	{
		protected AttributeEditor(TypedRuleSet typedRuleSet, TreeNode attributeEditorTreeNode)
			: base(typedRuleSet, attributeEditorTreeNode)
		{
		}

		/// <summary>
		/// The new modifier hides Editor.New. Editor.New reaches this method for attribute editors,
		/// and it then dispatches a second time on the concrete editor type.
		/// </summary>
		internal static new AttributeEditor New(TypedRuleSet typedRuleSet, TreeNode attributeEditorTreeNode)
		{
			if (attributeEditorTreeNode == null)
			{
				return null;
			}
			if (attributeEditorTreeNode.Is(typedRuleSet.Structure.StateEditor))
			{
				return StateEditor.New(typedRuleSet, attributeEditorTreeNode);
			}
			if (attributeEditorTreeNode.Is(typedRuleSet.Structure.FieldEditor))
			{
				return FieldEditor.New(typedRuleSet, attributeEditorTreeNode);
			}
			throw new ArgumentException("Unexpected type of TreeNode.");
		}
	}
}
