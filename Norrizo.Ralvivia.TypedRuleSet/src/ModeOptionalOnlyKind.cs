/*
 * Wraps one rule-set node as a typed object and exposes its stored values, child nodes and
 * computed answers through properties and methods. A wrapper comes from the static New, which
 * checks the node's type. Every accessor then reads or writes through Node or TreeNode, using keys
 * from typedRuleSet.Structure, and the indexer writes also pass typedRuleSet.RoleNode. Single
 * lookups find a child by a key value or a target node, list properties walk Node.Children under
 * one key and sometimes filter with Is, and Insert methods add a child and wrap it. Derived flags
 * and kind lists come from expressions on typedRuleSet.Global.Kind, and each read evaluates its
 * expression inside its own ReadableUsableTransaction on the writable node set.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// The base list names __TypedRuleSetObject and seven kind types. So several members come in
	/// two forms: a general one and a narrower _OptionalOnly_OptionalOnly or Only one. Both forms
	/// read the same child keys and differ only in which wrapper they build and whether they filter
	/// by node type.
	/// </summary>
	public class ModeOptionalOnlyKind : __TypedRuleSetObject, ModeOnlyKind, ModeMonoParentKind, ModeKind, OptionalOnlyKind, OnlyKind, MonoParentKind, Kind
	{
		/// <summary>
		/// Holds the same node that is passed to the base constructor, typed as TreeNode. The class
		/// needs it for TreeNode-only members such as Key, UpdateKey, ParentHeapNode and the
		/// reference indexers, while plain stored values go through Node. It is assigned once, in
		/// the constructor.
		/// </summary>
		internal readonly TreeNode TreeNode;
		/// <summary>
		/// Protected so that instances are made through New, which does the null and type checks;
		/// the constructor itself checks nothing.
		/// </summary>
		protected ModeOptionalOnlyKind(TypedRuleSet typedRuleSet, TreeNode modeOptionalOnlyKindTreeNode) : base(typedRuleSet, modeOptionalOnlyKindTreeNode)
		{
			TreeNode = modeOptionalOnlyKindTreeNode;
		}
		/// <summary>
		/// Static factory that returns null for a null node, a wrapper for a node of the
		/// ModeOptionalOnlyKind type, and an exception for any other node. The new modifier marks
		/// that it hides an inherited member named New.
		/// </summary>
		internal static new ModeOptionalOnlyKind New(TypedRuleSet typedRuleSet, TreeNode modeOptionalOnlyKindTreeNode)
		{
			// A null node gives a null result rather than an exception, so callers of New must
			// null-check what they get back.
			if(modeOptionalOnlyKindTreeNode == null) return null;
			// Is tests the node against typedRuleSet.Structure.ModeOptionalOnlyKind; only a node
			// that passes gets wrapped.
			if(modeOptionalOnlyKindTreeNode.Is(typedRuleSet.Structure.ModeOptionalOnlyKind)) return new ModeOptionalOnlyKind(typedRuleSet, modeOptionalOnlyKindTreeNode);
			// Any non-null node of another type ends here, so a ModeOptionalOnlyKind made through
			// New never wraps a node of the wrong type.
			throw new ArgumentException("Unexpected type of TreeNode.");
		}
		/// <summary>
		/// Finds the child link under the ModeGenesis__ModeMonoParentKind key whose target is the
		/// given node and passes it to the typed New. No Is check is made here, unlike in the list
		/// property below, so any check of the link's type rests with that New.
		/// ModeGenesis(applyingOfInheritance) further down reads the same key with the general
		/// wrapper.
		/// </summary>
		public ModeGenesis_OptionalOnly_OptionalOnly ModeGenesis_OptionalOnly_OptionalOnly(ApplyingOfInheritance_OptionalOnly applyingOfInheritance_OptionalOnly)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, applyingOfInheritance_OptionalOnly.Node);
			ModeGenesis_OptionalOnly_OptionalOnly modeGenesis_OptionalOnly_OptionalOnly = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode);
			return modeGenesis_OptionalOnly_OptionalOnly;
		}
		/// <summary>
		/// Rebuilt on every get. It walks each child link under ModeGenesis__ModeMonoParentKind and
		/// keeps only those whose type Is ModeGenesis_OptionalOnly_OptionalOnly. For example, if
		/// three links sit under the key and two have that type, the result holds two. ModeGeneses
		/// reads the same key without filtering and so would hold all three.
		/// </summary>
		public ModeGeneses_OptionalOnly_OptionalOnly ModeGeneses_OptionalOnly_OptionalOnly
		{
			get
			{
				List<ModeGenesis_OptionalOnly_OptionalOnly> modeGenesis_OptionalOnly_OptionalOnlys = new List<ModeGenesis_OptionalOnly_OptionalOnly>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind))
				{
					if(linkNode.Is(typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly))modeGenesis_OptionalOnly_OptionalOnlys.Add(Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode));
				}
				return new ModeGeneses_OptionalOnly_OptionalOnly(typedRuleSet, modeGenesis_OptionalOnly_OptionalOnlys);
			}
		}
		/// <summary>
		/// Same lookup shape as ModeGenesis_OptionalOnly_OptionalOnly, but under the
		/// LinkBetweenModeAndCore__ModeKind key, with the core kind as the target. Only the
		/// argument's Node is used. LinkBetweenModeAndCoreBeingModeKind reads the same key but
		/// wraps the link with the general type.
		/// </summary>
		public LinkBetweenModeAndCore_OptionalOnly_OptionalOnly LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingModeOptionalOnlyKind(OptionalOnlyKind coreOptionalOnlyKind)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreOptionalOnlyKind.Node);
			LinkBetweenModeAndCore_OptionalOnly_OptionalOnly linkBetweenModeAndCore_OptionalOnly_OptionalOnly = LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode);
			return linkBetweenModeAndCore_OptionalOnly_OptionalOnly;
		}
		/// <summary>
		/// Lists links under LinkBetweenModeAndCore__ModeKind and keeps only those of type
		/// LinkBetweenModeAndCore_OptionalOnly_OptionalOnly. Links of other types under that key
		/// appear only in LinksBetweenModeAndCoreBeingModeKind.
		/// </summary>
		public LinksBetweenModeAndCore_OptionalOnly_OptionalOnly LinksBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingModeOptionalOnlyKind
		{
			get
			{
				List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly> linkBetweenModeAndCore_OptionalOnly_OptionalOnlys = new List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
				{
					if(linkNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly))linkBetweenModeAndCore_OptionalOnly_OptionalOnlys.Add(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode));
				}
				return new LinksBetweenModeAndCore_OptionalOnly_OptionalOnly(typedRuleSet, linkBetweenModeAndCore_OptionalOnly_OptionalOnlys);
			}
		}
		/// <summary>
		/// A reference stored on TreeNode under ModeMonoParentKind__BaseMonoParentKind.
		/// _InterfaceManager.KindNew picks the wrapper for the referenced node, and the cast throws
		/// InvalidCastException if the wrapper it picks does not implement BaseMonoParentKind.
		/// </summary>
		public BaseMonoParentKind BaseMonoParentKind
		{
			get
			{
				TreeNode baseMonoParentKind = TreeNode[typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind];
				return (BaseMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, baseMonoParentKind);
			}
			set
			{
				// A null value clears the reference; otherwise only the wrapper's Node is stored.
				// Like every indexer write in this class, it carries the role node.
				if(value == null) TreeNode[typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind, typedRuleSet.RoleNode] = value.Node;
			}
		}
		/// <summary>
		/// A stored flag read from Node under ModeKind__Implemented. No default is applied here, so
		/// the value is whatever the node holds.
		/// </summary>
		public bool Implemented
		{
			get
			{
				return Node[typedRuleSet.Structure.ModeKind__Implemented];
			}
			set
			{
				Node[typedRuleSet.Structure.ModeKind__Implemented, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Code is the tree node's key, not a stored field. The getter casts Key to string, and the
		/// setter renames through UpdateKey. Unlike the indexer writes, UpdateKey is called without
		/// the role node.
		/// </summary>
		public string Code
		{
			get
			{
				return (string) TreeNode.Key;
			}
			set
			{
				TreeNode.UpdateKey(value);
			}
		}
		/// <summary>
		/// Derived from TreeNode.ParentHeapNode, so the answer follows where this node sits in the
		/// tree rather than any stored reference. It has no setter, and each read builds a new
		/// Config wrapper.
		/// </summary>
		public Config Config 
		{ 
			get 
			{
				HeapNode parentHeapNode = TreeNode.ParentHeapNode;
				Config config = Config.New(typedRuleSet, parentHeapNode);
				return config;
			} 
		}
		/// <summary>
		/// A stored flag under Kind__AreTypedConstantsGenerated, read and written directly through
		/// Node with no check.
		/// </summary>
		public bool AreTypedConstantsGenerated
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Fires the Kind__DeleteAllNodes action on the node, forwarding the caller's parameters
		/// and the role node. Called with no arguments, parameters is an empty array rather than
		/// null, by the params rules of C#.
		/// </summary>
		public void DeleteAllNodesClick(params string[] parameters)
		{
			Node.Click(typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
		}
		/// <summary>
		/// Name, NodeNameFormula, Header and Description share one pattern: they read from Node
		/// under their Kind__ key and write back with the role node, with no validation or trimming
		/// here.
		/// </summary>
		public string Name
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__Name];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__Name, typedRuleSet.RoleNode] = value;
			}
		}
		public string NodeNameFormula
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__NodeNameFormula];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__NodeNameFormula, typedRuleSet.RoleNode] = value;
			}
		}
		public string Header
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__Header];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__Header, typedRuleSet.RoleNode] = value;
			}
		}
		public string Description
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__Description];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__Description, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Reference properties such as NodeIcon read through TreeNode's indexer instead of Node,
		/// wrap the target with that type's New (Icon.New here), and turn a null value into a
		/// cleared reference on write.
		/// </summary>
		public Icon NodeIcon 
		{ 
			get 
			{
				TreeNode nodeIcon = TreeNode[typedRuleSet.Structure.Kind__NodeIcon];
				return Icon.New(typedRuleSet, nodeIcon);
			}
			set
			{
				if(value == null) TreeNode[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = value.Node;
			}
		}
		/// <summary>
		/// Another plain text value under Kind__NodeLabelFormula, kept apart from NodeNameFormula
		/// by its own key.
		/// </summary>
		public string NodeLabelFormula
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__NodeLabelFormula];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__NodeLabelFormula, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Same reference pattern as NodeIcon, but the target is wrapped with TextStyle.New.
		/// </summary>
		public TextStyle NodeLabelTextStyle 
		{ 
			get 
			{
				TreeNode nodeLabelTextStyle = TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle];
				return TextStyle.New(typedRuleSet, nodeLabelTextStyle);
			}
			set
			{
				if(value == null) TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
			}
		}
		/// <summary>
		/// A plain text value under Kind__NodeTooltip, read and written through Node.
		/// </summary>
		public string NodeTooltip
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__NodeTooltip];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__NodeTooltip, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// GroupingNodeCode and GroupingNodeLabel are plain text values under their own Kind__
		/// keys. They are separate from the key-based Code property above, which renames the node
		/// itself.
		/// </summary>
		public string GroupingNodeCode
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__GroupingNodeCode];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__GroupingNodeCode, typedRuleSet.RoleNode] = value;
			}
		}
		public string GroupingNodeLabel
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__GroupingNodeLabel];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__GroupingNodeLabel, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// A second icon reference, separate from NodeIcon because it is stored under
		/// Kind__GroupingNodeIcon.
		/// </summary>
		public Icon GroupingNodeIcon 
		{ 
			get 
			{
				TreeNode groupingNodeIcon = TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon];
				return Icon.New(typedRuleSet, groupingNodeIcon);
			}
			set
			{
				if(value == null) TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
			}
		}
		/// <summary>
		/// A reference under Kind__GroupingNodeLabelTextStyle, following the same pattern as
		/// NodeLabelTextStyle.
		/// </summary>
		public TextStyle GroupingNodeLabelTextStyle 
		{ 
			get 
			{
				TreeNode groupingNodeLabelTextStyle = TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
				return TextStyle.New(typedRuleSet, groupingNodeLabelTextStyle);
			}
			set
			{
				if(value == null) TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
			}
		}
		/// <summary>
		/// A reference wrapped with StorageMode.New; a null value clears it, as with the other
		/// reference setters.
		/// </summary>
		public StorageMode StorageMode 
		{ 
			get 
			{
				TreeNode storageMode = TreeNode[typedRuleSet.Structure.Kind__StorageMode];
				return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, storageMode);
			}
			set
			{
				if(value == null) TreeNode[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = value.Node;
			}
		}
		/// <summary>
		/// The last stored flag in the class; the Is... properties after it are computed from
		/// expressions and have no setter.
		/// </summary>
		public bool IsReferenceData
		{
			get
			{
				return Node[typedRuleSet.Structure.Kind__IsReferenceData];
			}
			set
			{
				Node[typedRuleSet.Structure.Kind__IsReferenceData, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Opens a ReadableUsableTransaction on the writable node set, evaluates the shared
		/// IsRuleSetKindExpression with this node as input, and lets the transaction close before
		/// the result is examined. True and false are returned as they are, and a null result
		/// throws ApplicationErrorException instead of defaulting to false. Every Is... property
		/// down to IsRole repeats these steps with its own expression, so each read opens a new
		/// transaction.
		/// </summary>
		public bool IsRuleSetKind
		{
			get
			{
				bool? isRuleSetKind;
				// The using block disposes the transaction even if Evaluate throws. The bool? is
				// declared before the block so that its value survives the block.
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isRuleSetKind = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(Node, transaction);
				}
				// Runs after the block, so the exception for a null result is raised with no
				// transaction open.
				if(isRuleSetKind != null) return (bool)isRuleSetKind;
				throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
			}
		}
		/// <summary>
		/// Same steps as IsRuleSetKind with IsAccessingKindExpression. The expression object is
		/// shared on typedRuleSet.Global.Kind, and only the node passed in differs between
		/// wrappers.
		/// </summary>
		public bool IsAccessingKind
		{
			get
			{
				bool? isAccessingKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isAccessingKind = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(Node, transaction);
				}
				if(isAccessingKind != null) return (bool)isAccessingKind;
				throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
			}
		}
		/// <summary>
		/// Same steps with IsDualKindExpression; a null evaluation throws with this property's name
		/// in the message.
		/// </summary>
		public bool IsDualKind
		{
			get
			{
				bool? isDualKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isDualKind = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(Node, transaction);
				}
				if(isDualKind != null) return (bool)isDualKind;
				throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
			}
		}
		/// <summary>
		/// Same steps with IsApplicationKindExpression. The answer depends on the node set's
		/// content at the time of reading, so two reads can differ if the set changes in between.
		/// </summary>
		public bool IsApplicationKind
		{
			get
			{
				bool? isApplicationKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationKind = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationKind != null) return (bool)isApplicationKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
			}
		}
		/// <summary>
		/// Same steps with IsSupervisedExpression; like the other computed flags it has no setter,
		/// so it cannot be changed through this wrapper.
		/// </summary>
		public bool IsSupervised
		{
			get
			{
				bool? isSupervised;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isSupervised = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(Node, transaction);
				}
				if(isSupervised != null) return (bool)isSupervised;
				throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
			}
		}
		/// <summary>
		/// The IsApplication... tree, link, only and optional-only properties from here on differ
		/// only in the expression they evaluate.
		/// </summary>
		public bool IsApplicationTreeKind
		{
			get
			{
				bool? isApplicationTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationTreeKind = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationTreeKind != null) return (bool)isApplicationTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
			}
		}
		public bool IsApplicationLinkKind
		{
			get
			{
				bool? isApplicationLinkKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationLinkKind = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationLinkKind != null) return (bool)isApplicationLinkKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
			}
		}
		public bool IsApplicationOnlyKind
		{
			get
			{
				bool? isApplicationOnlyKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationOnlyKind = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationOnlyKind != null) return (bool)isApplicationOnlyKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
			}
		}
		/// <summary>
		/// Even though New only wraps ModeOptionalOnlyKind nodes, this and the similar flags below
		/// do not return constants; each asks its expression.
		/// </summary>
		public bool IsApplicationOptionalOnlyKind
		{
			get
			{
				bool? isApplicationOptionalOnlyKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationOptionalOnlyKind = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationOptionalOnlyKind != null) return (bool)isApplicationOptionalOnlyKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
			}
		}
		public bool IsApplicationStringTreeKind
		{
			get
			{
				bool? isApplicationStringTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationStringTreeKind = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationStringTreeKind != null) return (bool)isApplicationStringTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
			}
		}
		public bool IsApplicationIntTreeKind
		{
			get
			{
				bool? isApplicationIntTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationIntTreeKind = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationIntTreeKind != null) return (bool)isApplicationIntTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
			}
		}
		public bool IsApplicationRankTreeKind
		{
			get
			{
				bool? isApplicationRankTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationRankTreeKind = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationRankTreeKind != null) return (bool)isApplicationRankTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
			}
		}
		public bool IsApplicationAutoIncrementTreeKind
		{
			get
			{
				bool? isApplicationAutoIncrementTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationAutoIncrementTreeKind = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationAutoIncrementTreeKind != null) return (bool)isApplicationAutoIncrementTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
			}
		}
		/// <summary>
		/// The base and mode variants that follow use the same evaluate-then-check steps, each with
		/// its own expression.
		/// </summary>
		public bool IsApplicationBaseMonoParentKind
		{
			get
			{
				bool? isApplicationBaseMonoParentKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseMonoParentKind = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseMonoParentKind != null) return (bool)isApplicationBaseMonoParentKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
			}
		}
		public bool IsApplicationModeMonoParentKind
		{
			get
			{
				bool? isApplicationModeMonoParentKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationModeMonoParentKind = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationModeMonoParentKind != null) return (bool)isApplicationModeMonoParentKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
			}
		}
		public bool IsApplicationBaseLinkKind
		{
			get
			{
				bool? isApplicationBaseLinkKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseLinkKind = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseLinkKind != null) return (bool)isApplicationBaseLinkKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
			}
		}
		public bool IsApplicationModeLinkKind
		{
			get
			{
				bool? isApplicationModeLinkKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationModeLinkKind = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationModeLinkKind != null) return (bool)isApplicationModeLinkKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
			}
		}
		public bool IsApplicationBaseStringTreeKind
		{
			get
			{
				bool? isApplicationBaseStringTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseStringTreeKind = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseStringTreeKind != null) return (bool)isApplicationBaseStringTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
			}
		}
		public bool IsApplicationBaseIntTreeKind
		{
			get
			{
				bool? isApplicationBaseIntTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseIntTreeKind = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseIntTreeKind != null) return (bool)isApplicationBaseIntTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
			}
		}
		public bool IsApplicationBaseRankTreeKind
		{
			get
			{
				bool? isApplicationBaseRankTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseRankTreeKind = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseRankTreeKind != null) return (bool)isApplicationBaseRankTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
			}
		}
		public bool IsApplicationModeTreeKind
		{
			get
			{
				bool? isApplicationModeTreeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationModeTreeKind = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationModeTreeKind != null) return (bool)isApplicationModeTreeKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
			}
		}
		public bool IsApplicationBaseMandatoryOnlyKind
		{
			get
			{
				bool? isApplicationBaseMandatoryOnlyKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseMandatoryOnlyKind = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseMandatoryOnlyKind != null) return (bool)isApplicationBaseMandatoryOnlyKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
			}
		}
		public bool IsApplicationBaseOptionalOnlyKind
		{
			get
			{
				bool? isApplicationBaseOptionalOnlyKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseOptionalOnlyKind = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseOptionalOnlyKind != null) return (bool)isApplicationBaseOptionalOnlyKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
			}
		}
		public bool IsApplicationModeMandatoryOnlyKind
		{
			get
			{
				bool? isApplicationModeMandatoryOnlyKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationModeMandatoryOnlyKind = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationModeMandatoryOnlyKind != null) return (bool)isApplicationModeMandatoryOnlyKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
			}
		}
		/// <summary>
		/// Same steps with IsApplicationModeOptionalOnlyKindExpression; a null result throws rather
		/// than being read as false.
		/// </summary>
		public bool IsApplicationModeOptionalOnlyKind
		{
			get
			{
				bool? isApplicationModeOptionalOnlyKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationModeOptionalOnlyKind = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationModeOptionalOnlyKind != null) return (bool)isApplicationModeOptionalOnlyKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
			}
		}
		public bool IsApplicationBaseHeapKind
		{
			get
			{
				bool? isApplicationBaseHeapKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isApplicationBaseHeapKind = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(Node, transaction);
				}
				if(isApplicationBaseHeapKind != null) return (bool)isApplicationBaseHeapKind;
				throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
			}
		}
		/// <summary>
		/// Same steps with IsBaseKindWithoutModesExpression.
		/// </summary>
		public bool IsBaseKindWithoutModes
		{
			get
			{
				bool? isBaseKindWithoutModes;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isBaseKindWithoutModes = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(Node, transaction);
				}
				if(isBaseKindWithoutModes != null) return (bool)isBaseKindWithoutModes;
				throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
			}
		}
		/// <summary>
		/// Same steps with IsModeKindExpression.
		/// </summary>
		public bool IsModeKind
		{
			get
			{
				bool? isModeKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isModeKind = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(Node, transaction);
				}
				if(isModeKind != null) return (bool)isModeKind;
				throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
			}
		}
		/// <summary>
		/// IsRoot and IsRole end the run of computed flags; both throw ApplicationErrorException if
		/// their expression yields null.
		/// </summary>
		public bool IsRoot
		{
			get
			{
				bool? isRoot;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isRoot = typedRuleSet.Global.Kind.IsRootExpression.Evaluate(Node, transaction);
				}
				if(isRoot != null) return (bool)isRoot;
				throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
			}
		}
		public bool IsRole
		{
			get
			{
				bool? isRole;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					isRole = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(Node, transaction);
				}
				if(isRole != null) return (bool)isRole;
				throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
			}
		}
		/// <summary>
		/// Evaluates a node-list expression inside a read transaction, then wraps each returned
		/// node after the block has closed. The foreach casts each Node to TreeNode, so a non-tree
		/// node in the result throws InvalidCastException, and _InterfaceManager.KindNew picks the
		/// concrete wrapper for each node. The list keeps the order in which the expression result
		/// enumerates.
		/// </summary>
		public Kinds NeighborhoodKinds
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		/// <summary>
		/// Same shape, but each node is wrapped directly with Property.New, with no dispatch
		/// through _InterfaceManager.
		/// </summary>
		public Properties GetAllProperties
		{
			get
			{
				List<Property> properties = new List<Property>();
				IEnumerable<Node> iEnumerableProperty;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableProperty = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode propertyNode in iEnumerableProperty) properties.Add(Property.New(this.TypedRuleSet, propertyNode));
				return new Properties(this.TypedRuleSet, properties);
			}
		}
		/// <summary>
		/// The wrapper from KindNew is cast to MandatoryOnlyKind. If the expression returns, say,
		/// four nodes and one maps to a wrapper without that interface, the whole read throws
		/// InvalidCastException at that node and no list is returned.
		/// </summary>
		public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
		{
			get
			{
				List<MandatoryOnlyKind> mandatoryOnlyKinds = new List<MandatoryOnlyKind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) mandatoryOnlyKinds.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new MandatoryOnlyKinds(this.TypedRuleSet, mandatoryOnlyKinds);
			}
		}
		/// <summary>
		/// Returns the general Kinds collection, so no interface cast is made on the wrappers.
		/// </summary>
		public Kinds GetChildMandatoryKinds
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		/// <summary>
		/// Same shape as GetChildMandatoryKinds, with GetMandatoryChildhoodExpression.
		/// </summary>
		public Kinds GetMandatoryChildhood
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		/// <summary>
		/// Each wrapper is cast to OnlyKind, so any returned node that maps to another wrapper
		/// makes the read throw.
		/// </summary>
		public OnlyKinds GetOnlyChildhood
		{
			get
			{
				List<OnlyKind> onlyKinds = new List<OnlyKind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) onlyKinds.Add((OnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new OnlyKinds(this.TypedRuleSet, onlyKinds);
			}
		}
		/// <summary>
		/// Each wrapper is cast to HeapKind, with the same failure on a mismatch as the other typed
		/// lists.
		/// </summary>
		public HeapKinds GetHeapChildhood
		{
			get
			{
				List<HeapKind> heapKinds = new List<HeapKind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) heapKinds.Add((HeapKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new HeapKinds(this.TypedRuleSet, heapKinds);
			}
		}
		/// <summary>
		/// GetCoreKinds and GetAllCoreKinds each evaluate their own expression and return general
		/// Kinds without casts.
		/// </summary>
		public Kinds GetCoreKinds
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		public Kinds GetAllCoreKinds
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		/// <summary>
		/// Wraps with BaseHeapKind.New directly instead of KindNew, so every returned node becomes
		/// a BaseHeapKind wrapper whatever its concrete kind.
		/// </summary>
		public BaseHeapKinds GetChildHeapKinds
		{
			get
			{
				List<BaseHeapKind> baseHeapKinds = new List<BaseHeapKind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) baseHeapKinds.Add(BaseHeapKind.New(this.TypedRuleSet, kindNode));
				return new BaseHeapKinds(this.TypedRuleSet, baseHeapKinds);
			}
		}
		/// <summary>
		/// Each wrapper is cast to ModeKind; GetAllModeKinds below returns general Kinds instead.
		/// </summary>
		public ModeKinds GetModeKinds
		{
			get
			{
				List<ModeKind> modeKinds = new List<ModeKind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) modeKinds.Add((ModeKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new ModeKinds(this.TypedRuleSet, modeKinds);
			}
		}
		/// <summary>
		/// Evaluates GetAllModeKindsExpression and wraps without a cast.
		/// </summary>
		public Kinds GetAllModeKinds
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		/// <summary>
		/// Returns a single node rather than a list. The Evaluate result is cast to TreeNode, which
		/// lets null through and throws for a non-tree node, and then KindNew's wrapper is cast to
		/// BaseKind.
		/// </summary>
		public BaseKind GetBaseKind
		{
			get
			{
				TreeNode baseKindNode;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					baseKindNode = (TreeNode)typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(Node, transaction);
				}
				return (BaseKind)_InterfaceManager.KindNew(this.TypedRuleSet, baseKindNode);
			}
		}
		/// <summary>
		/// GetOnlyAndHeapKinds and GetOneToOneKinds use the list pattern with general Kinds and no
		/// casts.
		/// </summary>
		public Kinds GetOnlyAndHeapKinds
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		public Kinds GetOneToOneKinds
		{
			get
			{
				List<Kind> kinds = new List<Kind>();
				IEnumerable<Node> iEnumerableKind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					iEnumerableKind = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(Node, transaction);
				}
				foreach(TreeNode kindNode in iEnumerableKind) kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		/// <summary>
		/// A reference on TreeNode under MonoParentKind__ParentKind, wrapped through KindNew.
		/// ChildMonoParentKinds below lists children under this same key.
		/// </summary>
		public Kind ParentKind
		{
			get
			{
				TreeNode parentKind = TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind];
				return _InterfaceManager.KindNew(typedRuleSet, parentKind);
			}
			set
			{
				if(value == null) TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = null;
				else TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = value.Node;
			}
		}
		/// <summary>
		/// NodeInsertingDescription and NodeDeletingDescription are plain text values under
		/// OptionalOnlyKind__ keys, handled like Name.
		/// </summary>
		public string NodeInsertingDescription
		{
			get
			{
				return Node[typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription];
			}
			set
			{
				Node[typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription, typedRuleSet.RoleNode] = value;
			}
		}
		public string NodeDeletingDescription
		{
			get
			{
				return Node[typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription];
			}
			set
			{
				Node[typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Finds the link under ModeGenesis__ModeMonoParentKind whose target is the given node and
		/// wraps it as a general ModeGenesis. A link that InsertModeGenesis adds for the same node
		/// is found through this key.
		/// </summary>
		public ModeGenesis ModeGenesis(ApplyingOfInheritance applyingOfInheritance)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, applyingOfInheritance.Node);
			ModeGenesis modeGenesis = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(typedRuleSet, linkNode);
			return modeGenesis;
		}
		/// <summary>
		/// Unfiltered: every link under the key is wrapped, including those that
		/// ModeGeneses_OptionalOnly_OptionalOnly would also return.
		/// </summary>
		public ModeGeneses ModeGeneses 
		{ 
			get 
			{
				List<ModeGenesis> modeGenesiss = new List<ModeGenesis>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind))
				{
					modeGenesiss.Add(Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(typedRuleSet, linkNode));
				}
				return new ModeGeneses(typedRuleSet, modeGenesiss);
			} 
		}
		/// <summary>
		/// Inserts a ModeGenesis link under the ModeGenesis__ModeMonoParentKind key, with the given
		/// node as its single target. The ModePrefix is set in the same call as a state value, so
		/// the link is created with the prefix already in place.
		/// </summary>
		public ModeGenesis InsertModeGenesis(ApplyingOfInheritance applyingOfInheritance, ModePrefix modePrefix)
		{
			Node parent = Node;
			Norrizo.Ralvivia.WritableNodeSet.LinkKind kind = typedRuleSet.Structure.ModeGenesis;
			Norrizo.Ralvivia.WritableNodeSet.TreeKeyKind key = typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind;
			Node[] target = new Node[]{ applyingOfInheritance.Node };
			// A null modePrefix is stored as a null reference rather than rejected; a non-null one
			// contributes only its Node.
			LinkNode linkNode = parent.InsertChild(kind, key, target, new PropertyObject[]{ new StateNode(typedRuleSet.Structure.ModeGenesis__ModePrefix, modePrefix == null ? null : modePrefix.Node) });
			return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// This node is the mode side here: the link sits under LinkBetweenModeAndCore__ModeKind
		/// and targets the core kind. The Being...CoreKind methods below use the opposite key.
		/// </summary>
		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingModeKind(Kind coreKind)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreKind.Node);
			LinkBetweenModeAndCore linkBetweenModeAndCore = LinkBetweenModeAndCore.New(typedRuleSet, linkNode);
			return linkBetweenModeAndCore;
		}
		/// <summary>
		/// Lists every link under LinkBetweenModeAndCore__ModeKind and wraps each with the general
		/// type, with no filter.
		/// </summary>
		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingModeKind 
		{ 
			get 
			{
				List<LinkBetweenModeAndCore> linkBetweenModeAndCores = new List<LinkBetweenModeAndCore>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
				{
					linkBetweenModeAndCores.Add(LinkBetweenModeAndCore.New(typedRuleSet, linkNode));
				}
				return new LinksBetweenModeAndCore(typedRuleSet, linkBetweenModeAndCores);
			} 
		}
		/// <summary>
		/// Inserts a LinkBetweenModeAndCore link under the ModeKind key targeting coreKind, and
		/// wraps it as the general type.
		/// </summary>
		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingModeKind(Kind coreKind)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, new Node[]{ coreKind.Node });
			return LinkBetweenModeAndCore.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// Heap child of kind DsetaClass. Any absent-child behaviour depends on DsetaClass.New.
		/// </summary>
		public DsetaClass DsetaClass 
		{ 
			// Unlike the link lookups, the heap child is found by its kind alone, with no key or
			// target argument.
			get 
			{
				HeapNode heapNode = Node.Child(typedRuleSet.Structure.DsetaClass);
				DsetaClass ralviviaClass = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, heapNode);
				return ralviviaClass;
			} 
		}
		/// <summary>
		/// The reverse direction: the link sits under LinkBetweenModeAndCore__CoreKind and targets
		/// the given mode kind.
		/// </summary>
		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
			LinkBetweenModeAndCore linkBetweenModeAndCore = LinkBetweenModeAndCore.New(typedRuleSet, linkNode);
			return linkBetweenModeAndCore;
		}
		/// <summary>
		/// Lists every link under LinkBetweenModeAndCore__CoreKind, with no filter.
		/// </summary>
		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind 
		{ 
			get 
			{
				List<LinkBetweenModeAndCore> linkBetweenModeAndCores = new List<LinkBetweenModeAndCore>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
				{
					linkBetweenModeAndCores.Add(LinkBetweenModeAndCore.New(typedRuleSet, linkNode));
				}
				return new LinksBetweenModeAndCore(typedRuleSet, linkBetweenModeAndCores);
			} 
		}
		/// <summary>
		/// Inserts a link under the CoreKind key targeting modeKind, so it can then be found by
		/// LinkBetweenModeAndCoreBeingCoreKind(modeKind).
		/// </summary>
		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[]{ modeKind.Node });
			return LinkBetweenModeAndCore.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// A property group is a link child under PropertyGroup__Kind, targeting a Config; lookup,
		/// list and insert all use that key.
		/// </summary>
		public PropertyGroup PropertyGroup(Config config)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
			PropertyGroup propertyGroup = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode);
			return propertyGroup;
		}
		public PropertyGroups PropertyGroups 
		{ 
			get 
			{
				List<PropertyGroup> propertyGroups = new List<PropertyGroup>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyGroup__Kind))
				{
					propertyGroups.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode));
				}
				return new PropertyGroups(typedRuleSet, propertyGroups);
			} 
		}
		/// <summary>
		/// Inserts a PropertyGroup link targeting config.Node; no other values are set on creation.
		/// </summary>
		public PropertyGroup InsertPropertyGroup(Config config)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, new Node[]{ config.Node });
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// The role-kind pairs that follow (client add-on, plug-in, public) each use their own
		/// __Kind key, with the argument's node as the link target.
		/// </summary>
		public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
			ClientAddOnRoleKind clientAddOnRoleKind = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode);
			return clientAddOnRoleKind;
		}
		public ClientAddOnRoleKinds ClientAddOnRoleKinds 
		{ 
			get 
			{
				List<ClientAddOnRoleKind> clientAddOnRoleKinds = new List<ClientAddOnRoleKind>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
				{
					clientAddOnRoleKinds.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode));
				}
				return new ClientAddOnRoleKinds(typedRuleSet, clientAddOnRoleKinds);
			} 
		}
		/// <summary>
		/// Inserts a ClientAddOnRoleKind link targeting clientAddOn.Node and wraps it.
		/// </summary>
		public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[]{ clientAddOn.Node });
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// Same lookup pattern as ClientAddOnRoleKind, with a PlugIn as the target.
		/// </summary>
		public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
			PlugInRoleKind plugInRoleKind = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode);
			return plugInRoleKind;
		}
		public PlugInRoleKinds PlugInRoleKinds 
		{ 
			get 
			{
				List<PlugInRoleKind> plugInRoleKinds = new List<PlugInRoleKind>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.PlugInRoleKind__Kind))
				{
					plugInRoleKinds.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode));
				}
				return new PlugInRoleKinds(typedRuleSet, plugInRoleKinds);
			} 
		}
		/// <summary>
		/// Inserts a PlugInRoleKind link under PlugInRoleKind__Kind targeting plugIn.Node.
		/// </summary>
		public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, new Node[]{ plugIn.Node });
			return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// Same pattern again, with the Root as the link target.
		/// </summary>
		public PublicRoleKind PublicRoleKind(Root root)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
			PublicRoleKind publicRoleKind = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, linkNode);
			return publicRoleKind;
		}
		public PublicRoleKinds PublicRoleKinds 
		{ 
			get 
			{
				List<PublicRoleKind> publicRoleKinds = new List<PublicRoleKind>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.PublicRoleKind__Kind))
				{
					publicRoleKinds.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, linkNode));
				}
				return new PublicRoleKinds(typedRuleSet, publicRoleKinds);
			} 
		}
		/// <summary>
		/// Inserts a PublicRoleKind link targeting root.Node.
		/// </summary>
		public PublicRoleKind InsertPublicRoleKind(Root root)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, new Node[]{ root.Node });
			return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// Conditional icons are tree children keyed by an int evaluation order; this finds the one
		/// with the given order.
		/// </summary>
		public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, treeNode);
		}
		public ConditionalNodeIcons ConditionalNodeIcons 
		{ 
			get 
			{
				List<ConditionalNodeIcon> conditionalNodeIcons = new List<ConditionalNodeIcon>();
				foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
				{
					conditionalNodeIcons.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, treeNode));
				}
				return new ConditionalNodeIcons(typedRuleSet, conditionalNodeIcons);
			} 
		}
		/// <summary>
		/// Passes null as the key, so the evaluation order is not chosen by this method. The icon
		/// is set at creation, and a null icon is stored as a null reference.
		/// </summary>
		public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
		{
			TreeNode treeNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null, new StateNode(typedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, treeNode);
		}
		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, treeNode);
		}
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles 
		{ 
			get 
			{
				List<ConditionalNodeLabelStyle> conditionalNodeLabelStyles = new List<ConditionalNodeLabelStyle>();
				foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
				{
					conditionalNodeLabelStyles.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, conditionalNodeLabelStyles);
			} 
		}
		/// <summary>
		/// Also inserts with a null key, and with no initial state values at all.
		/// </summary>
		public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
		{
			TreeNode treeNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, treeNode);
		}
		/// <summary>
		/// Generic lookup by path under the Vertex key. _InterfaceManager.VertexNew picks the
		/// wrapper, and no type filter is applied.
		/// </summary>
		public Vertex Vertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			return _InterfaceManager.VertexNew(typedRuleSet, treeNode);
		}
		public Vertices Vertices 
		{ 
			get 
			{
				List<Vertex> vertices = new List<Vertex>();
				foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					vertices.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));
				}
				return new Vertices(typedRuleSet, vertices);
			} 
		}
		/// <summary>
		/// Delegates to InsertOnlyWayVertex, so a way vertex inserted here is always an
		/// OnlyWayVertex node.
		/// </summary>
		public WayVertex InsertWayVertex(string path)
		{
			return InsertOnlyWayVertex(path);
		}
		/// <summary>
		/// Delegates to InsertOnlyGuiVertex, so the node created is an OnlyGuiVertex that refers to
		/// referencedWayVertex.
		/// </summary>
		public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
		{
			return InsertOnlyGuiVertex(path, referencedWayVertex);
		}
		/// <summary>
		/// Returns null in two cases: no child under the path, or a child of another vertex type.
		/// For example, a GuiVertex stored at path p makes WayVertex(p) return null, while
		/// Vertex(p) still returns it.
		/// </summary>
		public WayVertex WayVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.WayVertex)) return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
			return null;
		}
		/// <summary>
		/// Walks all vertex children and keeps those whose type Is WayVertex; the cast is safe only
		/// because of that filter.
		/// </summary>
		public WayVertices WayVertices
        {
            get
            {
                List<WayVertex> wayVertices = new List<WayVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.WayVertex)) wayVertices.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new WayVertices(typedRuleSet, wayVertices);
            }
        }
		/// <summary>
		/// Mirror of WayVertex(path) for gui vertices, with the same null on absence or a type
		/// mismatch.
		/// </summary>
		public GuiVertex GuiVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.GuiVertex)) return (GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
			return null;
		}
		/// <summary>
		/// Keeps only the vertex children whose type Is GuiVertex.
		/// </summary>
		public GuiVertices GuiVertices
        {
            get
            {
                List<GuiVertex> guiVertices = new List<GuiVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.GuiVertex)) guiVertices.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new GuiVertices(typedRuleSet, guiVertices);
            }
        }
		/// <summary>
		/// A view is a link child under View__Kind, targeting a way vertex; OnlyView below reads
		/// the same key.
		/// </summary>
		public View View(WayVertex wayVertex)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.View__Kind, wayVertex.Node);
			View view = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode);
			return view;
		}
		public Views Views 
		{ 
			get 
			{
				List<View> views = new List<View>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.View__Kind))
				{
					views.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode));
				}
				return new Views(typedRuleSet, views);
			} 
		}
		/// <summary>
		/// Inserts a View link targeting wayVertex.Node.
		/// </summary>
		public View InsertView(WayVertex wayVertex)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, new Node[]{ wayVertex.Node });
			return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// The three incoming events are single OnlyNode children looked up by kind alone, each
		/// with a matching Insert method that takes no arguments.
		/// </summary>
		public InsertingIncomingEvent InsertingIncomingEvent 
		{ 
			get 
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, onlyNode);
			} 
		}
		/// <summary>
		/// Adds the InsertingIncomingEvent child and wraps it.
		/// </summary>
		public InsertingIncomingEvent InsertInsertingIncomingEvent()
		{
			OnlyNode onlyNode = Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, onlyNode);
		}
		public DeletingIncomingEvent DeletingIncomingEvent 
		{ 
			get 
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, onlyNode);
			} 
		}
		/// <summary>
		/// Adds the DeletingIncomingEvent child and wraps it.
		/// </summary>
		public DeletingIncomingEvent InsertDeletingIncomingEvent()
		{
			OnlyNode onlyNode = Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, onlyNode);
		}
		public UpdatingIncomingEvent UpdatingIncomingEvent 
		{ 
			get 
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, onlyNode);
			} 
		}
		/// <summary>
		/// Adds the UpdatingIncomingEvent child and wraps it.
		/// </summary>
		public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
		{
			OnlyNode onlyNode = Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, onlyNode);
		}
		/// <summary>
		/// Link lookup under OneToOneEvaluator__Kind, targeting an outgoing node action.
		/// OnlyEvaluator(...) reads the same key with a narrower wrapper.
		/// </summary>
		public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
			OneToOneEvaluator oneToOneEvaluator = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode);
			return oneToOneEvaluator;
		}
		public OneToOneEvaluators OneToOneEvaluators 
		{ 
			get 
			{
				List<OneToOneEvaluator> oneToOneEvaluators = new List<OneToOneEvaluator>();
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
				{
					oneToOneEvaluators.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode));
				}
				return new OneToOneEvaluators(typedRuleSet, oneToOneEvaluators);
			} 
		}
		/// <summary>
		/// Inserts a OneToOneEvaluator link targeting the action's node.
		/// </summary>
		public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[]{ insertingUpdatingOutgoingNodeAction.Node });
			return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode);
		}
		/// <summary>
		/// Printings are tree children keyed by name.
		/// </summary>
		public Printing Printing(string name)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Printing, name);
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, treeNode);
		}
		public Printings Printings 
		{ 
			get 
			{
				List<Printing> printings = new List<Printing>();
				foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Printing))
				{
					printings.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, treeNode));
				}
				return new Printings(typedRuleSet, printings);
			} 
		}
		/// <summary>
		/// Inserts under the given name and sets GeneratedFileSuffix and FileName as field values
		/// in the same call.
		/// </summary>
		public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
		{
			TreeNode treeNode = Node.InsertChild(typedRuleSet.Structure.Printing, name, 
				new FieldValue(typedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix),
				new FieldValue(typedRuleSet.Structure.Printing__FileName, fileName)
			);
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, treeNode);
		}
		/// <summary>
		/// Reverse listing: children under KeyKind__KeyParentKind, the key that other nodes use to
		/// point at this one. The helper below converts each child.
		/// </summary>
		public KeyKinds ChildKeyKinds
        {
            get
            {
                return new KeyKinds(typedRuleSet, ChildKeyKinds_Convert(Node.Children(typedRuleSet.Structure.KeyKind__KeyParentKind)));
            }
        }
		/// <summary>
		/// Casts each node to TreeNode for KeyKind.New; a node of another type throws
		/// InvalidCastException.
		/// </summary>
		private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyKind> keyKinds = new List<KeyKind>();
            foreach(Node kindNode in kindNodes)
            {
                keyKinds.Add(KeyKind.New(typedRuleSet, (TreeNode)kindNode));
            }
            return keyKinds;
        }
		/// <summary>
		/// Lists children under MonoParentKind__ParentKind, the same key the ParentKind setter
		/// writes, and dispatches each through KindNew.
		/// </summary>
		public MonoParentKinds ChildMonoParentKinds
        {
            get
            {
                return new MonoParentKinds(typedRuleSet, ChildMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.MonoParentKind__ParentKind)));
            }
        }
		/// <summary>
		/// The cast to MonoParentKind throws if KindNew returns a wrapper without that interface.
		/// </summary>
		private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Node> kindNodes)
        {
            List<MonoParentKind> monoParentKinds = new List<MonoParentKind>();
            foreach(Node kindNode in kindNodes)
            {
                monoParentKinds.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)kindNode));
            }
            return monoParentKinds;
        }
		/// <summary>
		/// Lists children under State__StateParentKind, wrapping each with State.New after a cast
		/// to TreeNode.
		/// </summary>
		public States ReferringChildStates
        {
            get
            {
                return new States(typedRuleSet, ReferringChildStates_Convert(Node.Children(typedRuleSet.Structure.State__StateParentKind)));
            }
        }
		private List<State> ReferringChildStates_Convert(IEnumerable<Node> kindNodes)
        {
            List<State> states = new List<State>();
            foreach(Node kindNode in kindNodes)
            {
                states.Add(State.New(typedRuleSet, (TreeNode)kindNode));
            }
            return states;
        }
		/// <summary>
		/// The _By_ lists that follow each read children under the named key of another kind and
		/// wrap them with that kind's New.
		/// </summary>
		public NodeGetters NodeGetters_By_Returned
        {
            get
            {
                return new NodeGetters(typedRuleSet, NodeGetters_By_Returned_Convert(Node.Children(typedRuleSet.Structure.NodeGetter__ReturnedKind)));
            }
        }
		private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Node> kindNodes)
        {
            List<NodeGetter> nodeGetters = new List<NodeGetter>();
            foreach(Node kindNode in kindNodes)
            {
                nodeGetters.Add(NodeGetter.New(typedRuleSet, (TreeNode)kindNode));
            }
            return nodeGetters;
        }
		/// <summary>
		/// Children under SqlFunction__SourceKind, each cast to TreeNode and wrapped with
		/// SqlFunction.New.
		/// </summary>
		public SqlFunctions SqlFunctions_By_Source
        {
            get
            {
                return new SqlFunctions(typedRuleSet, SqlFunctions_By_Source_Convert(Node.Children(typedRuleSet.Structure.SqlFunction__SourceKind)));
            }
        }
		private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Node> kindNodes)
        {
            List<SqlFunction> sqlFunctions = new List<SqlFunction>();
            foreach(Node kindNode in kindNodes)
            {
                sqlFunctions.Add(SqlFunction.New(typedRuleSet, (TreeNode)kindNode));
            }
            return sqlFunctions;
        }
		/// <summary>
		/// Children under OutgoingNodeAction__TargetKind, each wrapped with OutgoingNodeAction.New.
		/// </summary>
		public OutgoingNodeActions OutgoingNodeActions_By_Target
        {
            get
            {
                return new OutgoingNodeActions(typedRuleSet, OutgoingNodeActions_By_Target_Convert(Node.Children(typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
            }
        }
		private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Node> kindNodes)
        {
            List<OutgoingNodeAction> outgoingNodeActions = new List<OutgoingNodeAction>();
            foreach(Node kindNode in kindNodes)
            {
                outgoingNodeActions.Add(OutgoingNodeAction.New(typedRuleSet, (TreeNode)kindNode));
            }
            return outgoingNodeActions;
        }
		/// <summary>
		/// Here the helper casts each child to OnlyNode, not TreeNode, to match WayBuilder.New.
		/// </summary>
		public WayBuilders WayBuilders_By_Parameter
        {
            get
            {
                return new WayBuilders(typedRuleSet, WayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.WayBuilder__ParameterKind)));
            }
        }
		private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
        {
            List<WayBuilder> wayBuilders = new List<WayBuilder>();
            foreach(Node kindNode in kindNodes)
            {
                wayBuilders.Add(WayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
            }
            return wayBuilders;
        }
		/// <summary>
		/// Same OnlyNode cast, for gui way builders under GuiWayBuilder__ParameterKind.
		/// </summary>
		public GuiWayBuilders GuiWayBuilders_By_Parameter
        {
            get
            {
                return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
            }
        }
		private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
        {
            List<GuiWayBuilder> guiWayBuilders = new List<GuiWayBuilder>();
            foreach(Node kindNode in kindNodes)
            {
                guiWayBuilders.Add(GuiWayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
            }
            return guiWayBuilders;
        }
		/// <summary>
		/// The helper casts to LinkNode for KeyKindConstraint.New, so a tree child under this key
		/// would throw InvalidCastException.
		/// </summary>
		public KeyKindConstraints ChildKeyKindConstraints
        {
            get
            {
                return new KeyKindConstraints(typedRuleSet, ChildKeyKindConstraints_Convert(Node.Children(typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
            }
        }
		private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyKindConstraint> keyKindConstraints = new List<KeyKindConstraint>();
            foreach(Node kindNode in kindNodes)
            {
                keyKindConstraints.Add(KeyKindConstraint.New(typedRuleSet, (LinkNode)kindNode));
            }
            return keyKindConstraints;
        }
		/// <summary>
		/// Same null-on-absence-or-mismatch lookup, tested against MonoParentWayVertex.
		/// </summary>
		public MonoParentWayVertex MonoParentWayVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.MonoParentWayVertex)) return (MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
			return null;
		}
		/// <summary>
		/// Keeps only the vertex children whose type Is MonoParentWayVertex.
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices
        {
            get
            {
                List<MonoParentWayVertex> monoParentWayVertices = new List<MonoParentWayVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.MonoParentWayVertex)) monoParentWayVertices.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentWayVertices(typedRuleSet, monoParentWayVertices);
            }
        }
		/// <summary>
		/// Also delegates to InsertOnlyWayVertex, so both this and InsertWayVertex create
		/// OnlyWayVertex nodes.
		/// </summary>
		public MonoParentWayVertex InsertMonoParentWayVertex(string path)
		{
			return InsertOnlyWayVertex(path);
		}
		/// <summary>
		/// Same lookup, tested against MonoParentGuiVertex.
		/// </summary>
		public MonoParentGuiVertex MonoParentGuiVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex)) return (MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
			return null;
		}
		public MonoParentGuiVertices MonoParentGuiVertices
        {
            get
            {
                List<MonoParentGuiVertex> monoParentGuiVertices = new List<MonoParentGuiVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex)) monoParentGuiVertices.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentGuiVertices(typedRuleSet, monoParentGuiVertices);
            }
        }
		/// <summary>
		/// Delegates to InsertOnlyGuiVertex.
		/// </summary>
		public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
		{
			return InsertOnlyGuiVertex(path, referencedWayVertex);
		}
		/// <summary>
		/// Same lookup, tested against MonoParentVertex.
		/// </summary>
		public MonoParentVertex MonoParentVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.MonoParentVertex)) return (MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
			return null;
		}
		public MonoParentVertices MonoParentVertices
        {
            get
            {
                List<MonoParentVertex> monoParentVertices = new List<MonoParentVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.MonoParentVertex)) monoParentVertices.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentVertices(typedRuleSet, monoParentVertices);
            }
        }
		/// <summary>
		/// Unlike the lookups above, the result is wrapped with OnlyWayVertex.New directly rather
		/// than through VertexNew.
		/// </summary>
		public OnlyWayVertex OnlyWayVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.OnlyWayVertex)) return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, treeNode);
			return null;
		}
		public OnlyWayVertices OnlyWayVertices
        {
            get
            {
                List<OnlyWayVertex> onlyWayVertices = new List<OnlyWayVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.OnlyWayVertex)) onlyWayVertices.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, treeNode));
                }
                return new OnlyWayVertices(typedRuleSet, onlyWayVertices);
            }
        }
		/// <summary>
		/// The single place here that creates way vertex nodes: it inserts an OnlyWayVertex child
		/// keyed by path.
		/// </summary>
		public OnlyWayVertex InsertOnlyWayVertex(string path)
		{
			TreeNode treeNode = Node.InsertChild(typedRuleSet.Structure.OnlyWayVertex, path);
			return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, treeNode);
		}
		public OnlyGuiVertex OnlyGuiVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.OnlyGuiVertex)) return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, treeNode);
			return null;
		}
		public OnlyGuiVertices OnlyGuiVertices
        {
            get
            {
                List<OnlyGuiVertex> onlyGuiVertices = new List<OnlyGuiVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.OnlyGuiVertex)) onlyGuiVertices.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, treeNode));
                }
                return new OnlyGuiVertices(typedRuleSet, onlyGuiVertices);
            }
        }
		/// <summary>
		/// Creates an OnlyGuiVertex with its ReferencedWayVertex set at insertion; a null reference
		/// is stored as null.
		/// </summary>
		public OnlyGuiVertex InsertOnlyGuiVertex(string path, WayVertex referencedWayVertex)
		{
			TreeNode treeNode = Node.InsertChild(typedRuleSet.Structure.OnlyGuiVertex, path, new StateNode(typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node));
			return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, treeNode);
		}
		/// <summary>
		/// Same lookup, tested against OnlyVertex and dispatched through VertexNew.
		/// </summary>
		public OnlyVertex OnlyVertex(string path)
		{
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if(treeNode != null && treeNode.Is(typedRuleSet.Structure.OnlyVertex)) return (OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
			return null;
		}
		public OnlyVertices OnlyVertices
        {
            get
            {
                List<OnlyVertex> onlyVertices = new List<OnlyVertex>();
                foreach(TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
					if(treeNode.Is(typedRuleSet.Structure.OnlyVertex)) onlyVertices.Add((OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new OnlyVertices(typedRuleSet, onlyVertices);
            }
        }
		/// <summary>
		/// No Is check here, unlike OnlyViews below, so any check of the link's type rests with
		/// OnlyView.New.
		/// </summary>
		public OnlyView OnlyView(OnlyWayVertex onlyWayVertex)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.View__Kind, onlyWayVertex.Node);
			OnlyView onlyView = Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, linkNode);
			return onlyView;
		}
		/// <summary>
		/// Keeps only the links under View__Kind whose type Is OnlyView.
		/// </summary>
		public OnlyViews OnlyViews
        {
            get
            {
                List<OnlyView> onlyViews = new List<OnlyView>();
                foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.View__Kind))
                {
                    if(linkNode.Is(typedRuleSet.Structure.OnlyView)) onlyViews.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, linkNode));
                }
                return new OnlyViews(typedRuleSet, onlyViews);
            }
        }
		/// <summary>
		/// Reads the OneToOneEvaluator__Kind key without an Is check. OnlyEvaluators below filters
		/// by the OnlyEvaluator type.
		/// </summary>
		public OnlyEvaluator OnlyEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
			OnlyEvaluator onlyEvaluator = Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, linkNode);
			return onlyEvaluator;
		}
		/// <summary>
		/// For example, if two evaluator links exist and one is an OnlyEvaluator, only that one is
		/// returned.
		/// </summary>
		public OnlyEvaluators OnlyEvaluators
        {
            get
            {
                List<OnlyEvaluator> onlyEvaluators = new List<OnlyEvaluator>();
                foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
                {
                    if(linkNode.Is(typedRuleSet.Structure.OnlyEvaluator)) onlyEvaluators.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, linkNode));
                }
                return new OnlyEvaluators(typedRuleSet, onlyEvaluators);
            }
        }
		/// <summary>
		/// The core-side counterpart of the typed link lookup: it reads
		/// LinkBetweenModeAndCore__CoreKind with the given mode kind as target and makes no Is
		/// check.
		/// </summary>
		public LinkBetweenModeAndCore_OptionalOnly_OptionalOnly LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingCoreOptionalOnlyKind(ModeOptionalOnlyKind modeOptionalOnlyKind)
		{
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeOptionalOnlyKind.Node);
			LinkBetweenModeAndCore_OptionalOnly_OptionalOnly linkBetweenModeAndCore_OptionalOnly_OptionalOnly = LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode);
			return linkBetweenModeAndCore_OptionalOnly_OptionalOnly;
		}
		/// <summary>
		/// Keeps only the core-side links whose type Is
		/// LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.
		/// </summary>
		public LinksBetweenModeAndCore_OptionalOnly_OptionalOnly LinksBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingCoreOptionalOnlyKind
        {
            get
            {
                List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly> linkBetweenModeAndCore_OptionalOnly_OptionalOnlys = new List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly>();
                foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    if(linkNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly)) linkBetweenModeAndCore_OptionalOnly_OptionalOnlys.Add(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode));
                }
                return new LinksBetweenModeAndCore_OptionalOnly_OptionalOnly(typedRuleSet, linkBetweenModeAndCore_OptionalOnly_OptionalOnlys);
            }
        }
	}
}
