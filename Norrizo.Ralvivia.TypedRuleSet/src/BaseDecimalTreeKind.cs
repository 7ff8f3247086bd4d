/*
 * Wraps one tree node of the rule-set structure whose type is the BaseDecimalTreeKind descriptor
 * and exposes it as a typed object. Plain properties read a field of that node through its indexer
 * and write it back through the indexer overload that also takes typedRuleSet.RoleNode;
 * reference-valued properties store the referenced node and rebuild a wrapper on every read.
 * Computed properties open a ReadableUsableTransaction on the node set, evaluate a named
 * expression from typedRuleSet.Global.Kind against this node, and turn the result into a bool, a
 * single kind or a typed collection. The remaining members look up, enumerate or insert child
 * nodes by a structure descriptor and a key (a path, a name, an evaluation order or the node at
 * the other end of a link) and wrap them in matching typed classes. Nothing is cached, so every
 * getter goes back to the node set.
 */
using System;
using System.Collections.Generic;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Implements both the Base-prefixed interfaces and their plain counterparts for decimal tree,
	/// tree, mono-parent and general kinds, so one instance can be passed to code typed against any
	/// of those eight interfaces. Every member below works on the same TreeNode, whichever
	/// interface it is reached through.
	/// </summary>
	public class BaseDecimalTreeKind : __TypedRuleSetObject, BaseTreeKind, BaseMonoParentKind, BaseKind, DecimalTreeKind, TreeKind, MonoParentKind, Kind
	{
		/// <summary>
		/// The node every accessor in this class indexes. The same reference is handed to the base
		/// constructor, and because the field is readonly a wrapper stays bound to one node for its
		/// lifetime; working on another node means obtaining a new wrapper through New.
		/// </summary>
		internal readonly TreeNode TreeNode;

		/// <summary>
		/// Protected, so code outside the class hierarchy obtains instances through New, which
		/// performs the type check this constructor does not.
		/// </summary>
		protected BaseDecimalTreeKind(TypedRuleSet typedRuleSet, TreeNode baseDecimalTreeKindTreeNode): base(typedRuleSet, baseDecimalTreeKindTreeNode)
		{
			this.TreeNode = baseDecimalTreeKindTreeNode;
		}

		/// <summary>
		/// Factory used to turn a raw node into this wrapper. A null node gives a null result
		/// instead of an exception, so a lookup that found nothing can be passed straight through.
		/// A non-null node of any other structure type raises ArgumentException, so a mistyped
		/// wrapper is never built.
		/// </summary>
		internal static BaseDecimalTreeKind New(TypedRuleSet typedRuleSet, TreeNode baseDecimalTreeKindTreeNode)
		{
			if (baseDecimalTreeKindTreeNode == null)
			{
				return null;
			}

			// The type test uses the descriptor taken from the typedRuleSet argument, so the rule
			// set supplied here decides which structure the node is judged against.
			if (baseDecimalTreeKindTreeNode.Is(typedRuleSet.Structure.BaseDecimalTreeKind))
			{
				return new BaseDecimalTreeKind(typedRuleSet, baseDecimalTreeKindTreeNode);
			}

			// Reached only for a non-null node that fails the type test; no wrapper is created in
			// that case.
			throw new ArgumentException("Unexpected type of TreeNode.");
		}

		/// <summary>
		/// Minimum key value of the decimal key kind. Defining the minimum value provided by the application to check whether or not the evaluated decimal value set by the user is out of the defined boundaries.
		/// </summary>
		public decimal KeyMinValue
		{
			get
			{
				// The indexer result is returned as decimal through whatever conversion the
				// indexer's return type supplies; this getter does no null or range handling of
				// its own.
				return TreeNode[typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue];
			}
			set
			{
				// Writes use the two-argument indexer with typedRuleSet.RoleNode. Every indexer
				// write in this class passes that role node, while every read uses the
				// one-argument form.
				TreeNode[typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Maximum key value of the decimal key kind. Defining the maximum value provided by the application to check whether or not the evaluated decimal value set by the user is out of the defined boundaries.
		/// </summary>
		public decimal KeyMaxValue
		{
			get
			{
				// Read independently of KeyMinValue; the two bounds are separate fields and
				// neither accessor looks at the other.
				return TreeNode[typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue];
			}
			set
			{
				// The value is written as given; nothing in this setter compares it with
				// KeyMinValue.
				TreeNode[typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Format of the decimal key kind (shows the spacing between each floating digits. Example of a format using 3 floating digit: 0.000). 
		/// </summary>
		public string KeyFormat
		{
			get
			{
				// Stored and returned as a plain string. Per the summary a pattern such as 0.000
				// stands for three digits after the point, but this class applies no formatting
				// itself.
				return TreeNode[typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// The Key.Code property is used as key name of the tree kind.
		/// </summary>
		public string KeyCode
		{
			get
			{
				// KeyCode, KeyName, KeyHeader and KeyDescription use BaseTreeKind__ descriptors
				// rather than BaseDecimalTreeKind__ ones, so they address the same fields that
				// other tree kinds expose under those names.
				return TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyCode];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyCode, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// The Key.Name property can be used as a local name of the tree kind.
		/// </summary>
		public string KeyName
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyName];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyName, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// If Key producing GUIs are generated, the column header text is defined by the formula in the key node kind header.
		/// </summary>
		public string KeyHeader
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyHeader];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyHeader, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// The Key.Description property can be a longer comment about the defined Tree kind and its use.
		/// </summary>
		public string KeyDescription
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyDescription];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyDescription, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// If the generated data is used to generate user interface for users or services then the resulting key column text can be formatted according to the defined text style.
		/// </summary>
		public TextStyle NodeKeyTextStyle
		{
			get
			{
				// This field holds a node reference, not a value. TextStyle.New is called on every
				// get, so no wrapper is cached here and a style changed in the node set shows on
				// the next read.
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle];
				return TextStyle.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				// Null is handled before value.Node is read, since dereferencing a null wrapper
				// would throw; a null value stores a null reference in the field. The same null
				// branch appears in every reference setter below.
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// If the generated data is used to generate user interface for users or services then the resulting key column text can be aligned according to the defined text alignment.
		/// </summary>
		public TextAlignment NodeKeyTextAlignment
		{
			get
			{
				// Same reference pattern as NodeKeyTextStyle over the NodeKeyTextAlignment field;
				// the alignment is kept as a node reference and wrapped by TextAlignment.New on
				// each read.
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment];
				return TextAlignment.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		public bool CanBeFrozen
		{
			get
			{
				// Stored under a BaseMonoParentKind__ descriptor, one of the fields this type
				// carries because it implements the mono-parent interfaces.
				return TreeNode[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen, typedRuleSet.RoleNode] = value;
			}
		}

		public LazyLoading LazyLoading
		{
			get
			{
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.BaseKind__LazyLoading];
				// The namespace-qualified name makes the static New of the LazyLoading type
				// explicit inside a class that also has a property called LazyLoading;
				// MigrationBehaviour and StorageMode below are written the same way.
				return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		public MigrationBehaviour MigrationBehaviour
		{
			get
			{
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.BaseKind__MigrationBehaviour];
				return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// The Code property is the exact Kind name that is used in Typed RuleSet.Generated Constants. If the Code starts with a number, it is concatenated with M_ to be a valid Typed RuleSet.Constants name (M_000 ...). A lowerCaseCamelToken version of the Kind Code is used in Json and with lower plural endings in the XML Documents.
		/// </summary>
		public string Code
		{
			get
			{
				// The code is the node's key rather than an indexed field, which is why it is read
				// through Key and cast to string.
				return (string)TreeNode.Key;
			}
			set
			{
				// Changing the code goes through UpdateKey, which takes no role node, unlike the
				// indexer writes in this class.
				TreeNode.UpdateKey(value);
			}
		}

		public Config Config
		{
			get
			{
				// There is no setter: the config comes from the node's position under its parent
				// heap node, which Config.New wraps on each read.
				HeapNode mappedParentHeapNodeAsTreeNode = TreeNode.ParentHeapNode;
				var config = Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, mappedParentHeapNodeAsTreeNode);
				return config;
			}
		}

		public bool AreTypedConstantsGenerated
		{
			get
			{
				// From here through IsReferenceData the fields use Kind__ descriptors, the general
				// kind fields that every kind using those descriptors shares.
				return TreeNode[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// DeleteAllNodes Condition: IsApplicationBaseMandatoryOnlyKind or IsApplicationOptionalOnlyKind of IsApplicationBaseHeapKind.
		/// </summary>
		public void DeleteAllNodesClick(params string[] parameters)
		{
			// Fires the Kind__DeleteAllNodes action through Click with the caller's parameters and
			// the role node. The params array may be empty; whether the condition in the summary
			// holds is not checked in this method.
			TreeNode.Click(this.TypedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
		}

		/// <summary>
		/// Kind node name. 
		/// </summary>
		public string Name
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.Kind__Name];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__Name, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Kind node name associated with the methods NODENAME.
		/// </summary>
		public string NodeNameFormula
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.Kind__NodeNameFormula];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__NodeNameFormula, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Header text of the node kind (path) column of producing table GUIs. The Tree kind uses its own Key.Header property as key column header text.
		/// </summary>
		public string Header
		{
			get
			{
				// Header is the kind-level column header under Kind__Header; KeyHeader above is a
				// separate field, so setting one leaves the other unchanged.
				return TreeNode[typedRuleSet.Structure.Kind__Header];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__Header, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Description text that can be used as node description or tooltip.
		/// </summary>
		public string Description
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.Kind__Description];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__Description, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// If GUIs use Kinds within a tree GUIs, using icons while showing the nodes of the kind is recommended. The defined NodeIcon is the default icon for all nodes of that kind. This icon should be unique for each kind.
		/// </summary>
		public Icon NodeIcon
		{
			get
			{
				// Icon.New is called on each read over whatever node the field references.
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.Kind__NodeIcon];
				return Icon.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// The tree GUI node label text can be formatted by the formula defined in the kind NodeLabelFormula property.
		/// </summary>
		public string NodeLabelFormula
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.Kind__NodeLabelFormula];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__NodeLabelFormula, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// The GUI with tree are generated using icon and using kind label formula for labels. The default text style for to use for a node label of kind with defined NodeLabelFormula property is NodeLabelTextStyle property.
		/// </summary>
		public TextStyle NodeLabelTextStyle
		{
			get
			{
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle];
				return TextStyle.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// The default formula to be used to define the tooltip of each node of the tree.
		/// </summary>
		public string NodeTooltip
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.Kind__NodeTooltip];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__NodeTooltip, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// If a tree is generated for the kind, groups of kind instances with common calculated key from the defined GroupingNodeCode formulas can be defined. Usually there are several node instances with the same year, or city etc.
		/// </summary>
		public string GroupingNodeCode
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.Kind__GroupingNodeCode];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__GroupingNodeCode, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Defining a formula for the GroupingNode label text, the label of the GroupingNode can be set dynamically by the formula.
		/// </summary>
		public string GroupingNodeLabel
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabel];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabel, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// To easily identify GroupingNodes, the GroupingNodeIcon property is used. If an Icon is not defined, the Kind NodeIcon is used as icon for GroupingNodeCodes.
		/// </summary>
		public Icon GroupingNodeIcon
		{
			get
			{
				// Returns only what is stored under Kind__GroupingNodeIcon; this getter does not
				// consult NodeIcon.
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon];
				return Icon.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// GroupingNode label TextStyle, defined once for the Kind.
		/// </summary>
		public TextStyle GroupingNodeLabelTextStyle
		{
			get
			{
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
				return TextStyle.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// The storage mode of a kind defined its persistent state. The instances of the kind, defined in the supplied xml document cannot generate Typed RuleSet.Data.
		/// </summary>
		public StorageMode StorageMode
		{
			get
			{
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.Kind__StorageMode];
				return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// True if the attribute is set by the developer and it is not rule specific.
		/// </summary>
		public bool IsReferenceData
		{
			get
			{
				// IsReferenceData is a stored field that a setter can change, unlike the state
				// properties below, which are computed by rule-set expressions and have no
				// setters.
				return TreeNode[typedRuleSet.Structure.Kind__IsReferenceData];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Kind__IsReferenceData, typedRuleSet.RoleNode] = value;
			}
		}

		// States Methods

		public bool IsRuleSetKind
		{
			get
			{
				// Evaluate yields bool?, so the result is held nullable until it has been checked.
				bool? result;
				// A read-only transaction is opened for this single evaluation and disposed when
				// the using block ends, before the result is examined, so no transaction stays
				// open when the exception below is thrown.
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The expression is shared rule-set logic taken from typedRuleSet.Global.Kind;
					// the wrapper contributes only this.Node as the evaluation subject.
					result = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(this.Node, transaction);
				}
				// A null result is treated as an error rather than as false. For this property the
				// message reads "Evaluation of bool IsRuleSetKind should not return null".
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsRuleSetKind" + " should not return null");
				}
			}
		}
		
		public bool IsAccessingKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Same evaluate, unwrap and throw sequence as IsRuleSetKind with its own
					// expression. Each state property opens its own transaction, so reading
					// several of them costs one transaction and one evaluation per property.
					result = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsAccessingKind" + " should not return null");
				}
			}
		}
		
		public bool IsDualKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsDualKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Nothing is cached between calls, so the value reflects the node set at the
					// moment of each read.
					result = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationKind" + " should not return null");
				}
			}
		}
		
		public bool IsSupervised
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Apart from the null case, exceptions from the transaction constructor or
					// from Evaluate propagate unchanged to the caller; only a null result is
					// turned into ApplicationErrorException.
					result = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsSupervised" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationLinkKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationLinkKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationOnlyKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationOnlyKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationOptionalOnlyKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The property name in the message is a string literal joined by
					// concatenation. When this pattern is copied for a new state, both the literal
					// and the expression name need changing together.
					result = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationOptionalOnlyKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationStringTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationStringTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationIntTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationIntTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationRankTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationRankTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationAutoIncrementTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationAutoIncrementTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseMonoParentKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseMonoParentKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationModeMonoParentKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationModeMonoParentKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseLinkKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseLinkKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationModeLinkKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationModeLinkKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseStringTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseStringTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseIntTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseIntTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseRankTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseRankTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationModeTreeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationModeTreeKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseMandatoryOnlyKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseMandatoryOnlyKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseOptionalOnlyKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseOptionalOnlyKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationModeMandatoryOnlyKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationModeMandatoryOnlyKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationModeOptionalOnlyKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationModeOptionalOnlyKind" + " should not return null");
				}
			}
		}
		
		public bool IsApplicationBaseHeapKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsApplicationBaseHeapKind" + " should not return null");
				}
			}
		}
		
		public bool IsBaseKindWithoutModes
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsBaseKindWithoutModes" + " should not return null");
				}
			}
		}
		
		public bool IsModeKind
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsModeKind" + " should not return null");
				}
			}
		}
		
		public bool IsRoot
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// IsRoot and IsRole follow the same pattern; their truth comes only from the
					// named Global.Kind expressions, not from any field read in this class.
					result = typedRuleSet.Global.Kind.IsRootExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsRoot" + " should not return null");
				}
			}
		}
		
		public bool IsRole
		{
			get
			{
				bool? result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(this.Node, transaction);
				}
				if (result.HasValue)
				{
					return result.Value;
				}
				else
				{
					throw new ApplicationErrorException("Evaluation of bool " + "IsRole" + " should not return null");
				}
			}
		}
		
		/// <summary>
		/// A collection of kinds that define the neighborhood of instances of that kind inside the tree. The node can access another node only if they are in the same tree, and the properly defined tree structure allows the child node to ask its parents and sibling nodes using the NeighborhoodKinds.
		/// </summary>
		public Kinds NeighborhoodKinds
		{
			get
			{
				// Wrappers are gathered in a list and handed to Kinds, so an empty expression
				// result yields an empty collection, not null.
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// This Evaluate overload returns IEnumerable<Node>. The using block closes
					// before the loop, so enumeration runs after the transaction has been
					// disposed.
					kindTreeNodes = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(this.Node, transaction);
				}
				// The foreach casts each element to TreeNode, so an element of another node type
				// raises InvalidCastException; _InterfaceManager.KindNew supplies the Kind wrapper
				// for each node.
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all properties from the property groups and from the corresponding Heap Node Kind.
		/// </summary>
		public Properties GetAllProperties
		{
			get
			{
				var properties = new List<Property>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Same shape as NeighborhoodKinds, but each node is wrapped with Property.New
					// rather than through _InterfaceManager.
					kindTreeNodes = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					properties.Add(Property.New(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Properties(this.TypedRuleSet, properties);
			}
		}
		
		/// <summary>
		/// Get all mandatory kinds of results OnlyKind and GetOnlyMandatoryKind.
		/// </summary>
		public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
		{
			get
			{
				var kinds = new List<MandatoryOnlyKind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					// The cast to MandatoryOnlyKind throws InvalidCastException if KindNew returns
					// a wrapper that does not implement it, so the expression is expected to yield
					// only nodes of such kinds.
					kinds.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new MandatoryOnlyKinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all mandatory kinds of results GetMandatoryChildhoodexpression.
		/// </summary>
		public Kinds GetChildMandatoryKinds
		{
			get
			{
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// GetChildMandatoryKinds and GetMandatoryChildhood build the same element type
					// from two different expressions, so their contents depend only on how those
					// expressions differ.
					kindTreeNodes = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all mandatory kinds of results GetMandatoryChildhoodExpression.
		/// </summary>
		public Kinds GetMandatoryChildhood
		{
			get
			{
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all only kinds of results GetOnlyChildhoodExpression.
		/// </summary>
		public OnlyKinds GetOnlyChildhood
		{
			get
			{
				var kinds = new List<OnlyKind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					// Each wrapper is cast to OnlyKind for the typed collection; a wrapper of
					// another type throws here.
					kinds.Add((OnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new OnlyKinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all only kinds of results GetHeapChildhoodexpression.
		/// </summary>
		public HeapKinds GetHeapChildhood
		{
			get
			{
				var kinds = new List<HeapKind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					// As above, the cast to HeapKind fails with InvalidCastException for any node
					// whose wrapper is not a heap kind.
					kinds.Add((HeapKind)_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new HeapKinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all kinds of results CoreKindExpression.
		/// </summary>
		public Kinds GetCoreKinds
		{
			get
			{
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// GetCoreKinds and GetAllCoreKinds evaluate separate expressions and return
					// the general Kinds type without casting.
					kindTreeNodes = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all only kinds of results CoreKindsExpression.
		/// </summary>
		public Kinds GetAllCoreKinds
		{
			get
			{
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all heap kinds of results GetChildHeapKindsexpression.
		/// </summary>
		public BaseHeapKinds GetChildHeapKinds
		{
			get
			{
				var kinds = new List<BaseHeapKind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					// Built with BaseHeapKind.New directly instead of KindNew, so the element type
					// is fixed to BaseHeapKind without a cast.
					kinds.Add(BaseHeapKind.New(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new BaseHeapKinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all only kinds of results GetModeKindsexpression.
		/// </summary>
		public ModeKinds GetModeKinds
		{
			get
			{
				var kinds = new List<ModeKind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					// Each wrapper is cast to ModeKind; GetAllModeKinds below keeps the general
					// Kind type and needs no cast.
					kinds.Add((ModeKind)_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new ModeKinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all only kinds of results GetAllModeKindsexpression.
		/// </summary>
		public Kinds GetAllModeKinds
		{
			get
			{
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		
		public BaseKind GetBaseKind
		{
			get
			{
				TreeNode result;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// A single-node expression: the result is cast to TreeNode rather than
					// enumerated. A null result passes both casts and reaches KindNew, and the
					// final cast to BaseKind throws for a wrapper that is not a base kind.
					result = (TreeNode)typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(this.Node, transaction);
				}
				return (BaseKind)_InterfaceManager.KindNew(this.TypedRuleSet, result);
			}
		}
		
		/// <summary>
		/// Get all only kinds of results GetOnlyAndHeapKindsexpression.
		/// </summary>
		public Kinds GetOnlyAndHeapKinds
		{
			get
			{
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// GetOnlyAndHeapKinds and GetOneToOneKinds follow the NeighborhoodKinds shape
					// with their own expressions and no element cast.
					kindTreeNodes = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
		
		/// <summary>
		/// Get all only kinds of results GetOneToOneKindsexpression.
		/// </summary>
		public Kinds GetOneToOneKinds
		{
			get
			{
				var kinds = new List<Kind>();
				IEnumerable<Node> kindTreeNodes;
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					kindTreeNodes = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(this.Node, transaction);
				}
				foreach (TreeNode wayVertexInstanceTreeNode in kindTreeNodes)
				{
					kinds.Add(_InterfaceManager.KindNew(this.TypedRuleSet, wayVertexInstanceTreeNode));
				}

				return new Kinds(this.TypedRuleSet, kinds);
			}
		}
			
		/// <summary>
		/// If the kind has a MonoParentKind property, the linked kind can set its collection order (or rank) related to its siblings, using child node GUIs. Alpha numeric order, reverse alpha order, order by data field values of the instance, or ranking orders using Kind CollectionOrderLinker instances are defined by standard node instances of CollectionOrder and their inheritors at instance tree .
		/// </summary>
		public Kind ParentKind
		{
			get
			{
				// Reads the node referenced under MonoParentKind__ParentKind; ChildMonoParentKinds
				// further down walks the same descriptor as children of this node.
				TreeNode wayVertexInstanceTreeNodeAsTreeNode = TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind];
				return _InterfaceManager.KindNew(this.typedRuleSet, wayVertexInstanceTreeNodeAsTreeNode);
			}
			set
			{
				// Passing null stores a null parent reference instead of dereferencing value.Node.
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		// LinkNode Methods
		
		public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(InheritanceLayer inheritanceLayer)
		{
			// Finds the link child under ApplyingOfInheritance__BaseMonoParentKind whose other end
			// is the given layer's node. inheritanceLayer must be non-null, because its Node is
			// read before the lookup.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, new Node[] {inheritanceLayer.Node});
			var applyingOfInheritance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, wayVertexInstanceLinkNode);
			return applyingOfInheritance;
		}

		public ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree
		{
			get
			{
				var wayVertexInstances = new List<ApplyingOfInheritance_Tree>();
				// Enumerates every link under the descriptor and keeps only those whose type is
				// ApplyingOfInheritance_Tree; ApplyingOfInheritances below returns the same links
				// without filtering.
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
				{
					if (wayVertexInstanceAsLinkNode.Is(this.TypedRuleSet.Structure.ApplyingOfInheritance_Tree))
					{
						wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, wayVertexInstanceAsLinkNode));
					}
				}
				
				return new ApplyingOfInheritances_Tree(typedRuleSet, wayVertexInstances);
			}
		}

		public ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer)
		{
			// Same lookup as ApplyingOfInheritance_Tree with the general wrapper type, so both
			// methods can wrap one and the same link node.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, new Node[] {inheritanceLayer.Node});
			var applyingOfInheritance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, wayVertexInstanceLinkNode);
			return applyingOfInheritance;
		}

		public ApplyingOfInheritances ApplyingOfInheritances
		{
			get
			{
				var wayVertexInstances = new List<ApplyingOfInheritance>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new ApplyingOfInheritances(typedRuleSet, wayVertexInstances);
			}
		}

		public ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer)
		{
			// InsertChild receives the node type to create, the descriptor linking it to this
			// kind, and the node at the other end. This method creates the general
			// ApplyingOfInheritance type, not the _Tree variant.
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(this.TypedRuleSet.Structure.ApplyingOfInheritance, this.TypedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, new Node[] {inheritanceLayer.Node});
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, wayVertexInstanceLinkNode);
		}
		
		/// <summary>
		/// The Mode MonoParent Kind children, having type of Mode Tree Kind or Mode Link Kind, can reference a Base Kind parent, having type of Base Int Tree Kind (or Base Rank Tree Kind), Base String Tree Kind or Base Link Kind.
		/// </summary>
		public ModeMonoParentKinds ModeMonoParentKinds
		{
			get
			{
				// Lists nodes that are children of this one along
				// ModeMonoParentKind__BaseMonoParentKind and converts them with the helper below.
				return new ModeMonoParentKinds(typedRuleSet, this.ModeMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<ModeMonoParentKind> ModeMonoParentKinds_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<ModeMonoParentKind>();
			foreach (TreeNode kindNode in kindNodes)
			{
				// Each KindNew wrapper is cast to ModeMonoParentKind, so a node reached through
				// that descriptor whose wrapper does not implement it throws InvalidCastException.
				kinds.Add((ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, kindNode));
			}
			
			return kinds;
		}

		/// <summary>
		/// The Kind DsetaClass is created automatically and cannot be deleted.
		/// </summary>
		public DsetaClass DsetaClass
		{
			get
			{
				// Looked up by type alone with no key; the child is taken as a HeapNode and
				// wrapped by DsetaClass.New.
				HeapNode mappedChildTreeNode = Node.Child(this.TypedRuleSet.Structure.DsetaClass);
				var dsetaClass = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, mappedChildTreeNode);
				return dsetaClass;
			}
		}

		public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
			// Looks up the link from the core side: this kind is the CoreKind end and modeKind's
			// node is the other end.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] {modeKind.Node});
			var linkBetweenModeAndCore = LinkBetweenModeAndCore.New(typedRuleSet, wayVertexInstanceLinkNode);
			return linkBetweenModeAndCore;
		}

		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
		{
			get
			{
				var wayVertexInstances = new List<LinkBetweenModeAndCore>();
				// Returns every link under LinkBetweenModeAndCore__CoreKind with no type filter,
				// which includes the _Tree_Tree links listed separately further down.
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
				{
					wayVertexInstances.Add(LinkBetweenModeAndCore.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new LinksBetweenModeAndCore(typedRuleSet, wayVertexInstances);
			}
		}

		public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
			// Creates a LinkBetweenModeAndCore node linked to this kind as core and to modeKind's
			// node; modeKind must be non-null.
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(this.TypedRuleSet.Structure.LinkBetweenModeAndCore, this.TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] {modeKind.Node});
			return LinkBetweenModeAndCore.New(typedRuleSet, wayVertexInstanceLinkNode);
		}
		
		
		public PropertyGroup PropertyGroup(Config config)
		{
			// A property group is the link between this kind and one Config, found by that
			// config's node; PropertyGroups below lists every such link.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.PropertyGroup__Kind, new Node[] {config.Node});
			var propertyGroup = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, wayVertexInstanceLinkNode);
			return propertyGroup;
		}

		public PropertyGroups PropertyGroups
		{
			get
			{
				var wayVertexInstances = new List<PropertyGroup>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.PropertyGroup__Kind))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new PropertyGroups(typedRuleSet, wayVertexInstances);
			}
		}

		public PropertyGroup InsertPropertyGroup(Config config)
		{
			// Inserts the link with config's node as the other end; config must be non-null
			// because its Node is read first.
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(this.TypedRuleSet.Structure.PropertyGroup, this.TypedRuleSet.Structure.PropertyGroup__Kind, new Node[] {config.Node});
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, wayVertexInstanceLinkNode);
		}
		
		
		public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
			// Client add-on role kinds use the same link pattern, with the ClientAddOn node as the
			// other end of the link.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[] {clientAddOn.Node});
			var clientAddOnRoleKind = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, wayVertexInstanceLinkNode);
			return clientAddOnRoleKind;
		}

		public ClientAddOnRoleKinds ClientAddOnRoleKinds
		{
			get
			{
				var wayVertexInstances = new List<ClientAddOnRoleKind>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.ClientAddOnRoleKind__Kind))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new ClientAddOnRoleKinds(typedRuleSet, wayVertexInstances);
			}
		}

		public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(this.TypedRuleSet.Structure.ClientAddOnRoleKind, this.TypedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[] {clientAddOn.Node});
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, wayVertexInstanceLinkNode);
		}
		
		
		public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
		{
			// Same pattern for plug-in role kinds, keyed by the PlugIn node.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.PlugInRoleKind__Kind, new Node[] {plugIn.Node});
			var plugInRoleKind = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, wayVertexInstanceLinkNode);
			return plugInRoleKind;
		}

		public PlugInRoleKinds PlugInRoleKinds
		{
			get
			{
				var wayVertexInstances = new List<PlugInRoleKind>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.PlugInRoleKind__Kind))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new PlugInRoleKinds(typedRuleSet, wayVertexInstances);
			}
		}

		public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
		{
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(this.TypedRuleSet.Structure.PlugInRoleKind, this.TypedRuleSet.Structure.PlugInRoleKind__Kind, new Node[] {plugIn.Node});
			return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, wayVertexInstanceLinkNode);
		}
		
		
		public PublicRoleKind PublicRoleKind(Root root)
		{
			// Same pattern for public role kinds, keyed by the Root node.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.PublicRoleKind__Kind, new Node[] {root.Node});
			var publicRoleKind = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, wayVertexInstanceLinkNode);
			return publicRoleKind;
		}

		public PublicRoleKinds PublicRoleKinds
		{
			get
			{
				var wayVertexInstances = new List<PublicRoleKind>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.PublicRoleKind__Kind))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new PublicRoleKinds(typedRuleSet, wayVertexInstances);
			}
		}

		public PublicRoleKind InsertPublicRoleKind(Root root)
		{
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(this.TypedRuleSet.Structure.PublicRoleKind, this.TypedRuleSet.Structure.PublicRoleKind__Kind, new Node[] {root.Node});
			return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, wayVertexInstanceLinkNode);
		}

		// TreeNode Methods

		/// <summary>
		/// A grouping Kind node instance can have only one instance of the ConditionalNodeIcon child kind at a time, but the user is allowed to change the ConditionalNodeIcon's parent Kind, so that the ConditionalNodeIcon can refer to a grouping node instance of a different kind.
		/// </summary>
		public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
		{
			// ConditionalNodeIcon children are keyed by an int evaluation order, and the number
			// itself is passed as the key; ConditionalNodeIcon(2), for example, asks for the child
			// whose key is 2.
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				var wayVertexInstances = new List<ConditionalNodeIcon>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, wayVertexInstanceAsTreeNode));
				}
				
				return new ConditionalNodeIcons(typedRuleSet, wayVertexInstances);
			}
		}

		public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
		{
			// Inserted with a null key and the icon stored as a StateNode reference; a null icon
			// stores a null reference instead of throwing. No evaluation order is supplied in this
			// call.
			TreeNode wayVertexInstanceTreeNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null, new StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, (icon == null) ? null : icon.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		/// <summary>
		/// A grouping Kind node instance can have only one instance of the ConditionalNodeLabelStyle child kind at a time, but the user is allowed to change the ConditionalNodeLabelStyle's parent Kind, so that the ConditionalNodeLabelStyle can reference a grouping node instance of a different kind.
		/// </summary>
		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				var wayVertexInstances = new List<ConditionalNodeLabelStyle>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, wayVertexInstanceAsTreeNode));
				}
				
				return new ConditionalNodeLabelStyles(typedRuleSet, wayVertexInstances);
			}
		}

		public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
		{
			// Inserted with a null key and no field values.
			TreeNode wayVertexInstanceTreeNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		public Vertex Vertex(string path)
		{
			// Vertices of every subtype share the Structure.Vertex child collection keyed by path;
			// the typed lookups below search this same collection and then test the type of what
			// they find.
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			return _InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceTreeNode);
		}

		public Vertices Vertices
		{
			get
			{
				var wayVertexInstances = new List<Vertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					wayVertexInstances.Add(_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceAsTreeNode));
				}
				
				return new Vertices(typedRuleSet, wayVertexInstances);
			}
		}
		
		public WayVertex InsertWayVertex(string path)
		{
			// Delegates to InsertTreeWayVertex, so the created node is a TreeWayVertex returned
			// through the WayVertex type.
			return InsertTreeWayVertex(path);
		}

		public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// Delegates to InsertTreeGuiVertex, so the created node is a TreeGuiVertex.
			return InsertTreeGuiVertex(path, referencedWayVertex);
		}
		
		public WayVertex WayVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			// Returns null both when no vertex has that path and when the vertex found is not a
			// WayVertex, so the result alone does not tell the two cases apart.
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.WayVertex))
			{
				return (WayVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public WayVertices WayVertices
		{
			get
			{
				var wayVertexInstances = new List<WayVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					// Filters the shared vertex collection by type, so a GuiVertex under the same
					// descriptor is skipped here.
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.WayVertex))
					{
						wayVertexInstances.Add((WayVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new WayVertices(typedRuleSet, wayVertexInstances);
			}
		}

		public GuiVertex GuiVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.GuiVertex))
			{
				return (GuiVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public GuiVertices GuiVertices
		{
			get
			{
				var wayVertexInstances = new List<GuiVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.GuiVertex))
					{
						wayVertexInstances.Add((GuiVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new GuiVertices(typedRuleSet, wayVertexInstances);
			}
		}

		
		public View View(WayVertex wayVertex)
		{
			// Views are links along View__Kind whose other end is a way vertex; wayVertex must be
			// non-null.
			LinkNode wayVertexInstanceLinkNode = Node.Child(typedRuleSet.Structure.View__Kind, new Node[] {wayVertex.Node});
			var view = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, wayVertexInstanceLinkNode);
			return view;
		}

		public Views Views
		{
			get
			{
				var wayVertexInstances = new List<View>();
				// Returns every view link, including those that TreeViews below selects by type.
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(typedRuleSet.Structure.View__Kind))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new Views(typedRuleSet, wayVertexInstances);
			}
		}

		public View InsertView(WayVertex wayVertex)
		{
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, new Node[] {wayVertex.Node});
			return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, wayVertexInstanceLinkNode);
		}
		
		/// <summary>
		/// A description of a signal to the application layer about successfully inserted instances of kinds in the persistent database.
		/// </summary>
		public InsertingIncomingEvent InsertingIncomingEvent
		{
			get
			{
				// An only-node child looked up by type with no key; InsertInsertingIncomingEvent
				// creates it.
				OnlyNode wayVertexInstanceOnlyNode = Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
			}
		}

		public InsertingIncomingEvent InsertInsertingIncomingEvent()
		{
			// InsertChild receives only the node type, with no key or field values.
			OnlyNode wayVertexInstanceOnlyNode = Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
		}
		
		/// <summary>
		/// A description of a signal to the application layer about successfully removed instances of kinds from the persistent database.
		/// </summary>
		public DeletingIncomingEvent DeletingIncomingEvent
		{
			get
			{
				OnlyNode wayVertexInstanceOnlyNode = Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
			}
		}

		public DeletingIncomingEvent InsertDeletingIncomingEvent()
		{
			OnlyNode wayVertexInstanceOnlyNode = Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
		}
		
		/// <summary>
		/// A description of a signal to the application layer about successfully updated instances of kinds in the persistent database.
		/// </summary>
		public UpdatingIncomingEvent UpdatingIncomingEvent
		{
			get
			{
				OnlyNode wayVertexInstanceOnlyNode = Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
			}
		}

		public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
		{
			OnlyNode wayVertexInstanceOnlyNode = Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
		}
		
		
		public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			// The evaluator is the link between this kind and the given outgoing node action,
			// found by that action's node.
			LinkNode wayVertexInstanceLinkNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[] {insertingUpdatingOutgoingNodeAction.Node});
			var oneToOneEvaluator = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, wayVertexInstanceLinkNode);
			return oneToOneEvaluator;
		}

		public OneToOneEvaluators OneToOneEvaluators
		{
			get
			{
				var wayVertexInstances = new List<OneToOneEvaluator>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, wayVertexInstanceAsLinkNode));
				}
				
				return new OneToOneEvaluators(typedRuleSet, wayVertexInstances);
			}
		}

		public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			LinkNode wayVertexInstanceLinkNode = Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[] {insertingUpdatingOutgoingNodeAction.Node});
			return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, wayVertexInstanceLinkNode);
		}
		
		public Printing Printing(string name)
		{
			// Printing children are keyed by name.
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Printing, name);
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		public Printings Printings
		{
			get
			{
				var wayVertexInstances = new List<Printing>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Printing))
				{
					wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, wayVertexInstanceAsTreeNode));
				}
				
				return new Printings(typedRuleSet, wayVertexInstances);
			}
		}

		public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
		{
			// The name becomes the new child's key, and the suffix and file name are passed as
			// FieldValue pairs in the same InsertChild call rather than set afterwards.
			TreeNode wayVertexInstanceTreeNode = Node.InsertChild(typedRuleSet.Structure.Printing, name, new FieldValue(this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix), new FieldValue(this.TypedRuleSet.Structure.Printing__FileName, fileName));
			return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		// State Methods

		public KeyKinds ChildKeyKinds
		{
			get
			{
				// Key kinds are reached as children of this node along KeyKind__KeyParentKind and
				// wrapped one by one with KeyKind.New in the helper.
				return new KeyKinds(typedRuleSet, this.ChildKeyKinds_Convert(Node.Children(typedRuleSet.Structure.KeyKind__KeyParentKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<KeyKind>();
			foreach (TreeNode kindNode in kindNodes)
			{
				kinds.Add(KeyKind.New(typedRuleSet, kindNode));
			}
			
			return kinds;
		}

		/// <summary>
		/// Represents the MonoParent kind of children
		/// </summary>
		public MonoParentKinds ChildMonoParentKinds
		{
			get
			{
				// Walks the same MonoParentKind__ParentKind descriptor that the ParentKind setter
				// writes, from this node's side.
				return new MonoParentKinds(typedRuleSet, this.ChildMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.MonoParentKind__ParentKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<MonoParentKind>();
			foreach (TreeNode kindNode in kindNodes)
			{
				kinds.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, kindNode));
			}
			
			return kinds;
		}

		public States ReferringChildStates
		{
			get
			{
				// States reached as children along State__StateParentKind, each wrapped with
				// State.New.
				return new States(typedRuleSet, this.ReferringChildStates_Convert(Node.Children(typedRuleSet.Structure.State__StateParentKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<State> ReferringChildStates_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<State>();
			foreach (TreeNode kindNode in kindNodes)
			{
				kinds.Add(State.New(typedRuleSet, kindNode));
			}
			
			return kinds;
		}
		
		/// <summary>
		/// Returned node kind, when calculating at its associated return formula. In case of heap nodes, the ReturnBaseHeapOnlyKind property should be set to set the node kind in order to use Node Getters instances.
		/// </summary>
		public NodeGetters NodeGetters_By_Returned
		{
			get
			{
				// Node getters reached along NodeGetter__ReturnedKind, each wrapped with
				// NodeGetter.New.
				return new NodeGetters(typedRuleSet, this.NodeGetters_By_Returned_Convert(Node.Children(typedRuleSet.Structure.NodeGetter__ReturnedKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<NodeGetter>();
			foreach (TreeNode kindNode in kindNodes)
			{
				kinds.Add(NodeGetter.New(typedRuleSet, kindNode));
			}
			
			return kinds;
		}
		
		/// <summary>
		/// If the source Kind of the SqlFunction State is not mandatory or optional only kind, then the SqlFunction State should not be circular. If the Source Kind is mandatory or optional only kind, then the sql functions, that belongs to the given base only kind (SqlFunction State) can reference each other as source node.
		/// </summary>
		public SqlFunctions SqlFunctions_By_Source
		{
			get
			{
				// SQL functions reached along SqlFunction__SourceKind; the circularity rule in the
				// summary is not checked here.
				return new SqlFunctions(typedRuleSet, this.SqlFunctions_By_Source_Convert(Node.Children(typedRuleSet.Structure.SqlFunction__SourceKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<SqlFunction>();
			foreach (TreeNode kindNode in kindNodes)
			{
				kinds.Add(SqlFunction.New(typedRuleSet, kindNode));
			}
			
			return kinds;
		}
		
		/// <summary>
		/// The OutgoingNodeAction state is used to refer to all actions (OutgoingNodeAction instances) that are referring to a target node kind.
		/// </summary>
		public OutgoingNodeActions OutgoingNodeActions_By_Target
		{
			get
			{
				// Outgoing node actions reached along OutgoingNodeAction__TargetKind.
				return new OutgoingNodeActions(typedRuleSet, this.OutgoingNodeActions_By_Target_Convert(Node.Children(typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<OutgoingNodeAction>();
			foreach (TreeNode kindNode in kindNodes)
			{
				kinds.Add(OutgoingNodeAction.New(typedRuleSet, kindNode));
			}
			
			return kinds;
		}
		
		/// <summary>
		/// All WayBuilder, having defined a start node that has instance of node kind Kind C as in the RuleSet definition, are using the Kind C as a parameter.
		/// </summary>
		public WayBuilders WayBuilders_By_Parameter
		{
			get
			{
				return new WayBuilders(typedRuleSet, this.WayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.WayBuilder__ParameterKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<WayBuilder>();
			// Iterates as Node and casts explicitly to OnlyNode because WayBuilder.New takes an
			// OnlyNode. The GuiWayBuilder, KeyKindConstraint and SqlFunctionReader helpers cast to
			// OnlyNode, LinkNode and HeapNode the same way; the other helpers let foreach cast to
			// TreeNode.
			foreach (Node kindNode in kindNodes)
			{
				kinds.Add(WayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
			}
			
			return kinds;
		}
		
		/// <summary>
		/// All GuiWayBuilder kinds, having defined a start node that has instance of node kind Kind C as in the RuleSet definition, are using the Kind C as a parameter.
		/// </summary>
		public GuiWayBuilders GuiWayBuilders_By_Parameter
		{
			get
			{
				return new GuiWayBuilders(typedRuleSet, this.GuiWayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<GuiWayBuilder>();
			foreach (Node kindNode in kindNodes)
			{
				kinds.Add(GuiWayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
			}
			
			return kinds;
		}

		/// <summary>
		/// No KeyKindConstraint can be defined in the initial Json RuleSet document.
		/// </summary>
		public KeyKindConstraints ChildKeyKindConstraints
		{
			get
			{
				return new KeyKindConstraints(typedRuleSet, this.ChildKeyKindConstraints_Convert(Node.Children(typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<KeyKindConstraint>();
			foreach (Node kindNode in kindNodes)
			{
				// Constraints are link nodes, so a child of another node type under this
				// descriptor raises InvalidCastException.
				kinds.Add(KeyKindConstraint.New(typedRuleSet, (LinkNode)kindNode));
			}
			
			return kinds;
		}
		
		public MonoParentWayVertex MonoParentWayVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			// Same shared-collection lookup as WayVertex, returning null for a missing path or a
			// vertex of another type.
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
			{
				return (MonoParentWayVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				var wayVertexInstances = new List<MonoParentWayVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
					{
						wayVertexInstances.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new MonoParentWayVertices(typedRuleSet, wayVertexInstances);
			}
		}
		
		public MonoParentWayVertex InsertMonoParentWayVertex(string path)
		{
			// Also delegates to InsertTreeWayVertex, so this insert creates a TreeWayVertex as
			// well.
			return InsertTreeWayVertex(path);
		}

		public MonoParentGuiVertex MonoParentGuiVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
			{
				return (MonoParentGuiVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				var wayVertexInstances = new List<MonoParentGuiVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
					{
						wayVertexInstances.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new MonoParentGuiVertices(typedRuleSet, wayVertexInstances);
			}
		}
		
		public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// Delegates to InsertTreeGuiVertex, so the node created is a TreeGuiVertex.
			return InsertTreeGuiVertex(path, referencedWayVertex);
		}

		public MonoParentVertex MonoParentVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.MonoParentVertex))
			{
				return (MonoParentVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public MonoParentVertices MonoParentVertices
		{
			get
			{
				var wayVertexInstances = new List<MonoParentVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.MonoParentVertex))
					{
						wayVertexInstances.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new MonoParentVertices(typedRuleSet, wayVertexInstances);
			}
		}

		/// <summary>
		/// If sibling nodes should keep the KeyName as unique in the tree.
		/// </summary>
		public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent
		{
			get
			{
				// An only-node child looked up by type with no key.
				OnlyNode wayVertexInstanceOnlyNode = Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
				return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
			}
		}

		public KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent()
		{
			OnlyNode wayVertexInstanceOnlyNode = Node.InsertChild(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
			return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(typedRuleSet, wayVertexInstanceOnlyNode);
		}
		
		public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind(ModeTreeKind modeTreeKind)
		{
			// Uses the same LinkBetweenModeAndCore__CoreKind descriptor as
			// LinkBetweenModeAndCoreBeingCoreKind and wraps the found link as the _Tree_Tree type.
			LinkNode wayVertexInstanceLinkNode = Node.Child(this.TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] {modeTreeKind.Node});
			var linkBetweenModeAndCore_Tree_Tree = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, wayVertexInstanceLinkNode);
			return linkBetweenModeAndCore_Tree_Tree;
		}

		public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind
		{
			get
			{
				var wayVertexInstances = new List<LinkBetweenModeAndCore_Tree_Tree>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(this.TypedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
				{
					// Keeps only the links whose type is LinkBetweenModeAndCore_Tree_Tree.
					if (wayVertexInstanceAsLinkNode.Is(this.TypedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
					{
						wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, wayVertexInstanceAsLinkNode));
					}
				}
				
				return new LinksBetweenModeAndCore_Tree_Tree(typedRuleSet, wayVertexInstances);
			}
		}
		
		public TreeWayVertex TreeWayVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.TreeWayVertex))
			{
				// Wrapped with TreeWayVertex.New directly instead of VertexNew, so no cast is
				// needed.
				return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public TreeWayVertices TreeWayVertices
		{
			get
			{
				var wayVertexInstances = new List<TreeWayVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.TreeWayVertex))
					{
						wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new TreeWayVertices(typedRuleSet, wayVertexInstances);
			}
		}

		public TreeWayVertex InsertTreeWayVertex(string path)
		{
			// The concrete insert behind InsertWayVertex and InsertMonoParentWayVertex; creates a
			// TreeWayVertex keyed by path with no field values.
			TreeNode wayVertexInstanceTreeNode = Node.InsertChild(typedRuleSet.Structure.TreeWayVertex, path);
			return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		public TreeGuiVertex TreeGuiVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.TreeGuiVertex))
			{
				return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public TreeGuiVertices TreeGuiVertices
		{
			get
			{
				var wayVertexInstances = new List<TreeGuiVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.TreeGuiVertex))
					{
						wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new TreeGuiVertices(typedRuleSet, wayVertexInstances);
			}
		}

		public TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex)
		{
			// The referenced way vertex is stored under GuiVertex__ReferencedWayVertex as a
			// StateNode; a null reference is stored as null rather than throwing.
			TreeNode wayVertexInstanceTreeNode = Node.InsertChild(typedRuleSet.Structure.TreeGuiVertex, path, new StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, (referencedWayVertex == null) ? null : referencedWayVertex.Node));
			return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, wayVertexInstanceTreeNode);
		}

		public TreeVertex TreeVertex(string path)
		{
			TreeNode wayVertexInstanceTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
			// The matching vertex is cast to TreeVertex after the type test, so the cast applies
			// only to nodes of that type.
			if (wayVertexInstanceTreeNode != null && wayVertexInstanceTreeNode.Is(typedRuleSet.Structure.TreeVertex))
			{
				return (TreeVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceTreeNode);
			}
			return null;
		}

		public TreeVertices TreeVertices
		{
			get
			{
				var wayVertexInstances = new List<TreeVertex>();
				foreach (TreeNode wayVertexInstanceAsTreeNode in Node.Children(typedRuleSet.Structure.Vertex))
				{
					if (wayVertexInstanceAsTreeNode.Is(typedRuleSet.Structure.TreeVertex))
					{
						wayVertexInstances.Add((TreeVertex)_InterfaceManager.VertexNew(this.TypedRuleSet, wayVertexInstanceAsTreeNode));
					}
				}
				
				return new TreeVertices(typedRuleSet, wayVertexInstances);
			}
		}

		
		public TreeView TreeView(TreeWayVertex treeWayVertex)
		{
			// Same View__Kind link lookup as View, wrapped as TreeView and keyed by the tree way
			// vertex node.
			LinkNode wayVertexInstanceLinkNode = Node.Child(typedRuleSet.Structure.View__Kind, new Node[] {treeWayVertex.Node});
			var treeView = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, wayVertexInstanceLinkNode);
			return treeView;
		}

		public TreeViews TreeViews
		{
			get
			{
				var wayVertexInstances = new List<TreeView>();
				foreach (LinkNode wayVertexInstanceAsLinkNode in Node.Children(typedRuleSet.Structure.View__Kind))
				{
					// Keeps only the view links whose type is TreeView.
					if (wayVertexInstanceAsLinkNode.Is(typedRuleSet.Structure.TreeView))
					{
						wayVertexInstances.Add(Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, wayVertexInstanceAsLinkNode));
					}
				}
				
				return new TreeViews(typedRuleSet, wayVertexInstances);
			}
		}
		
		/// <summary>
		/// SqlFunctionReader instances can be used to generate Sql views from the database without modifiying the database schema.
		/// </summary>
		public SqlFunctionsReader SqlFunctionsReader_By_Target
		{
			get
			{
				// SQL function readers reached along SqlFunctionReader__TargetTreeKind, each cast
				// to HeapNode in the helper before wrapping.
				return new SqlFunctionsReader(typedRuleSet, this.SqlFunctionsReader_By_Target_Convert(Node.Children(typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind)));
			}
		}
		
		/// <summary>
		/// For internal use.
		/// </summary>
		private List<SqlFunctionReader> SqlFunctionsReader_By_Target_Convert(IEnumerable<Node> kindNodes)
		{
			var kinds = new List<SqlFunctionReader>();
			foreach (Node kindNode in kindNodes)
			{
				kinds.Add(SqlFunctionReader.New(typedRuleSet, (HeapNode)kindNode));
			}
			
			return kinds;
		}
	}
}
