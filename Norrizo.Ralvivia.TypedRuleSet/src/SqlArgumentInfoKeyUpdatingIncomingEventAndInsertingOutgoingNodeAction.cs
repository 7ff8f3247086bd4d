/*
 * Wraps rule-set nodes (LinkNode, OnlyNode, TreeNode) in typed objects for three rule kinds and
 * exposes their fields and related nodes as properties. Each class is built through its static New
 * factory, which returns null for a null node, checks the node's kind against
 * typedRuleSet.Structure, and throws on a mismatch. Field getters read the node indexer keyed by a
 * Structure field, and setters pass typedRuleSet.RoleNode along with the value. Navigation
 * properties fetch a key, parent or child node and wrap it through the target type's New or
 * _InterfaceManager. InsertingOutgoingNodeAction can also create its TypedNodeAction child with
 * initial field values.
 */
using System;
using System.Resources;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>Typed Value for SqlArgumentInfo.</summary>
	public class SqlArgumentInfo : __TypedRuleSetObject
	{
		#region SqlArgumentInfo: Base
		/// <summary>
		/// The cast holds because the only constructor accepts a LinkNode, so Node is always the
		/// LinkNode passed in.
		/// </summary>
		public LinkNode LinkNode { get { return (LinkNode)Node; } }
		/// <summary>
		/// Protected so that outside code goes through New, which checks the node kind before
		/// constructing.
		/// </summary>
		protected SqlArgumentInfo/*!*/(TypedRuleSet typedRuleSet, LinkNode sqlArgumentInfoLinkNode)
			: base(typedRuleSet, sqlArgumentInfoLinkNode)
		{
		}
		/// <summary>
		/// Returns null for a null node, a new wrapper when the node is a SqlArgumentInfo, and
		/// throws ArgumentException for any other kind, so callers can pass an unresolved key node
		/// straight through.
		/// </summary>
		internal static SqlArgumentInfo New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode sqlArgumentInfoLinkNode)
		{
			if (sqlArgumentInfoLinkNode == null)
				return null;

			if (sqlArgumentInfoLinkNode.Is(typedRuleSet.Structure.SqlArgumentInfo))
				return new SqlArgumentInfo(typedRuleSet, sqlArgumentInfoLinkNode);
			else
				throw new ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion // SqlArgumentInfo: Base

		/// <summary>Gets Property SqlProcedureInfo.</summary>
		public SqlProcedureInfo SqlProcedureInfo
		{
			get
			{
				// Follows the SqlProcedureInfo key field of this link to its target node and hands
				// it to SqlProcedureInfo.New, which decides how a missing or wrongly kinded node
				// is handled.
				LinkNode n = LinkNode.KeyNode(typedRuleSet.Structure.SqlArgumentInfo__SqlProcedureInfo);
				return Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfo.New(typedRuleSet, n);
			}
		}

		/// <summary>Gets Property SqlArgument.</summary>
		public SqlArgument SqlArgument
		{
			get
			{
				// The key node for the SqlArgument field is held as a TreeNode, which is the type
				// SqlArgument.New takes.
				TreeNode n = LinkNode.KeyNode(typedRuleSet.Structure.SqlArgumentInfo__SqlArgument);
				return Norrizo.Ralvivia.TypedRuleSet.SqlArgument.New(typedRuleSet, n);
			}
		}

		#region public string SqlParameterName
		/// <summary>Gets or sets the Property SqlParameterName of the RuleSetObject.</summary>
		public string SqlParameterName
		{
			// Reads the stored parameter name straight from the link node's field.
			get { return LinkNode[typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName]; }

			// The write passes typedRuleSet.RoleNode together with the value, so every setter in
			// this file writes through the rule set's role node.
			set { LinkNode[typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName, typedRuleSet.RoleNode] = value; }
		}
		#endregion // public string SqlParameterName


	}


	/// <summary>Typed Value for KeyUpdatingIncomingEvent.</summary>
	public class KeyUpdatingIncomingEvent : __TypedRuleSetObject
	{
		#region KeyUpdatingIncomingEvent: Base
		/// <summary>
		/// The cast holds because the constructor only accepts an OnlyNode.
		/// </summary>
		public OnlyNode OnlyNode { get { return (OnlyNode)Node; } }
		protected KeyUpdatingIncomingEvent/*!*/(TypedRuleSet typedRuleSet, OnlyNode keyUpdatingIncomingEventOnlyNode)
			: base(typedRuleSet, keyUpdatingIncomingEventOnlyNode)
		{
		}
		/// <summary>
		/// Same contract as the other factories: null in gives null out, and a node that is not a
		/// KeyUpdatingIncomingEvent raises ArgumentException.
		/// </summary>
		internal static KeyUpdatingIncomingEvent New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode keyUpdatingIncomingEventOnlyNode)
		{
			if (keyUpdatingIncomingEventOnlyNode == null)
				return null;

			if (keyUpdatingIncomingEventOnlyNode.Is(typedRuleSet.Structure.KeyUpdatingIncomingEvent))
				return new KeyUpdatingIncomingEvent(typedRuleSet, keyUpdatingIncomingEventOnlyNode);
			else
				throw new ArgumentException("Unexpected type of OnlyNode.");
		}
		#endregion // KeyUpdatingIncomingEvent: Base

		/// <summary>Gets Property TreeKind.</summary>
		public TreeKind TreeKind
		{
			get
			{
				// The event is stored under a tree node, and that parent's kind is the event's
				// TreeKind.
				TreeNode n = OnlyNode.ParentTreeNode;
				// _InterfaceManager.KindNew builds the Kind wrapper for the parent; the cast below
				// throws InvalidCastException if the result is a non-null Kind other than a
				// TreeKind.
				Kind tmp = _InterfaceManager.KindNew(typedRuleSet, n);
				return (TreeKind)tmp;
			}
		}

		/// <summary>Gets Property IncomingEvent.</summary>
		public IncomingEvent IncomingEvent
		{
			get
			{
				// Looks up the child node of kind IncomingEvent under this event and wraps it
				// through IncomingEvent.New.
				HeapNode n = Node.Child(typedRuleSet.Structure.IncomingEvent);
				IncomingEvent tmp = Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(typedRuleSet, n);
				return tmp;
			}
		}

	}

	/// <summary>Typed Value for InsertingOutgoingNodeAction.</summary>
	public class InsertingOutgoingNodeAction : InsertingUpdatingOutgoingNodeAction
	{
		#region InsertingOutgoingNodeAction: Base
		/// <summary>
		/// Shares its base with the updating variant; only the kind check in New separates them.
		/// </summary>
		protected InsertingOutgoingNodeAction/*!*/(TypedRuleSet typedRuleSet, TreeNode insertingOutgoingNodeActionTreeNode)
			: base(typedRuleSet, insertingOutgoingNodeActionTreeNode)
		{
		}
		internal static InsertingOutgoingNodeAction New(TypedRuleSet typedRuleSet, TreeNode insertingOutgoingNodeActionTreeNode)
		{
			if (insertingOutgoingNodeActionTreeNode == null)
				return null;

			// A TreeNode of any other kind raises ArgumentException instead of being wrapped.
			if (insertingOutgoingNodeActionTreeNode.Is(typedRuleSet.Structure.InsertingOutgoingNodeAction))
				return new InsertingOutgoingNodeAction(typedRuleSet, insertingOutgoingNodeActionTreeNode);
			else
				throw new ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion // InsertingOutgoingNodeAction: Base

		#region public string ReferenceNodes
		/// <summary>Gets or sets the Property ReferenceNodes of the RuleSetObject.</summary>
		public string ReferenceNodes
		{
			get { return TreeNode[typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes]; }

			set { TreeNode[typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes, typedRuleSet.RoleNode] = value; }
		}
		#endregion // public string ReferenceNodes

		#region public string ReferenceValues
		/// <summary>Gets or sets the Property ReferenceValues of the RuleSetObject.</summary>
		public string ReferenceValues
		{
			get { return TreeNode[typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues]; }

			set { TreeNode[typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues, typedRuleSet.RoleNode] = value; }
		}
		#endregion // public string ReferenceValues

		#region public bool ConvertsToUpdatingIfNodeAlreadyExists
		/// <summary>
		/// Gets or sets the Property ConvertsToUpdatingIfNodeAlreadyExists of the RuleSetObject.
		/// To use only in combination with ReferenceValues and very carefully
		/// </summary>
		public bool ConvertsToUpdatingIfNodeAlreadyExists
		{
			// Read together with ReferenceValues, as the summary above warns; the field is read
			// and written through the same indexer as the string fields.
			get { return TreeNode[typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists]; }

			set { TreeNode[typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists, typedRuleSet.RoleNode] = value; }
		}
		#endregion // public bool ConvertsToUpdatingIfNodeAlreadyExists

		/// <summary>Gets Property InsertingNodeAction.</summary>
		public InsertingNodeAction InsertingNodeAction
		{
			get
			{
				// All four getters below read the same TypedNodeAction child; each returns null
				// when there is no child or when the child is not of its own kind.
				OnlyNode v = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				// Unlike its siblings, this one builds the wrapper through
				// _InterfaceManager.TypedNodeActionNew and casts it, rather than calling a New
				// factory.
				if (v != null && v.Is(typedRuleSet.Structure.InsertingNodeAction))
					return (InsertingNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, v);
				else
					return null;
			}
		}

		/// <summary>Gets Property InsertingTreeNodeAction.</summary>
		public InsertingTreeNodeAction InsertingTreeNodeAction
		{
			get
			{
				OnlyNode v = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (v != null && v.Is(typedRuleSet.Structure.InsertingTreeNodeAction))
					return Norrizo.Ralvivia.TypedRuleSet.InsertingTreeNodeAction.New(typedRuleSet, v);
				else
					return null;
			}
		}
		/// <summary>Inserts a new TypedNodeAction with kind InsertingTreeNodeAction.</summary>
		public InsertingTreeNodeAction InsertInsertingTreeNodeAction(string parentNode, string keyValue)
		{
			// Creates the child with kind InsertingTreeNodeAction and sets ParentNode and KeyValue
			// in the same call, then wraps the new node.
			OnlyNode v = Node.InsertChild(typedRuleSet.Structure.InsertingTreeNodeAction
				, new FieldValue(this.TypedRuleSet.Structure.InsertingTreeNodeAction__ParentNode, parentNode)
				, new FieldValue(this.TypedRuleSet.Structure.InsertingTreeNodeAction__KeyValue, keyValue)
				);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingTreeNodeAction.New(typedRuleSet, v);
		}

		/// <summary>Gets Property InsertingOnlyNodeAction.</summary>
		public InsertingOnlyNodeAction InsertingOnlyNodeAction
		{
			get
			{
				OnlyNode v = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (v != null && v.Is(typedRuleSet.Structure.InsertingOnlyNodeAction))
					return Norrizo.Ralvivia.TypedRuleSet.InsertingOnlyNodeAction.New(typedRuleSet, v);
				else
					return null;
			}
		}
		/// <summary>Inserts a new TypedNodeAction with kind InsertingOnlyNodeAction.</summary>
		public InsertingOnlyNodeAction InsertInsertingOnlyNodeAction(string parentNode)
		{
			// Creates an InsertingOnlyNodeAction child whose only initial field is ParentNode.
			OnlyNode v = Node.InsertChild(typedRuleSet.Structure.InsertingOnlyNodeAction
				, new FieldValue(this.TypedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode, parentNode)
				);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingOnlyNodeAction.New(typedRuleSet, v);
		}

		/// <summary>Gets Property InsertingLinkNodeAction.</summary>
		public InsertingLinkNodeAction InsertingLinkNodeAction
		{
			get
			{
				OnlyNode v = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (v != null && v.Is(typedRuleSet.Structure.InsertingLinkNodeAction))
					return Norrizo.Ralvivia.TypedRuleSet.InsertingLinkNodeAction.New(typedRuleSet, v);
				else
					return null;
			}
		}
		/// <summary>Inserts a new TypedNodeAction with kind InsertingLinkNodeAction.</summary>
		public InsertingLinkNodeAction InsertInsertingLinkNodeAction()
		{
			// No initial field values are given, so the new InsertingLinkNodeAction child starts
			// with just its kind.
			OnlyNode v = Node.InsertChild(typedRuleSet.Structure.InsertingLinkNodeAction
				);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingLinkNodeAction.New(typedRuleSet, v);
		}

		/// <summary>Gets Property InsertingHeapNodeAction.</summary>
		public InsertingHeapNodeAction InsertingHeapNodeAction
		{
			get
			{
				OnlyNode v = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (v != null && v.Is(typedRuleSet.Structure.InsertingHeapNodeAction))
					return Norrizo.Ralvivia.TypedRuleSet.InsertingHeapNodeAction.New(typedRuleSet, v);
				else
					return null;
			}
		}
		/// <summary>Inserts a new TypedNodeAction with kind InsertingHeapNodeAction.</summary>
		public InsertingHeapNodeAction InsertInsertingHeapNodeAction(string contributorNode)
		{
			// Creates an InsertingHeapNodeAction child whose only initial field is
			// ContributorNode, the single argument of this method.
			OnlyNode v = Node.InsertChild(typedRuleSet.Structure.InsertingHeapNodeAction
				, new FieldValue(this.TypedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode, contributorNode)
				);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingHeapNodeAction.New(typedRuleSet, v);
		}

	}
}
