/*
 * Wraps one tree node of the rule-set model as a typed rank-tree kind, exposing its stored fields,
 * computed predicates and related nodes as C# members. Plain fields are read through the inherited
 * Node indexer with the field alone, and written through the same indexer with
 * typedRuleSet.RoleNode as a second argument. Object-valued fields hold node references that are
 * rewrapped by each type's New on every read. Computed members open a ReadableUsableTransaction on
 * the node set, evaluate an expression held on typedRuleSet.Global.Kind against this node, and
 * convert what comes back. Relationship members look up, list or insert child nodes under this
 * node by field, key or linked node. Apart from the TreeNode field set in the constructor, no
 * member stores anything, so each access reads the node set again.
 */
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
    using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Derives from __TypedRuleSetObject and lists seven kind interfaces, so one instance can be
    /// passed wherever any of the base, tree, mono-parent, rank or plain kind types is expected.
    /// Methods such as _InterfaceManager.KindNew hand back those interface types, and the casts
    /// further down depend on the concrete wrapper implementing them.
    /// </summary>
    public class BaseRankTreeKind : __TypedRuleSetObject, BaseTreeKind, BaseMonoParentKind, BaseKind, RankTreeKind, TreeKind, MonoParentKind, Kind
    {
        /// <summary>
        /// Holds the same node object that is passed to the base constructor, kept under its
        /// TreeNode type. Code, Config and DeleteAllNodesClick use it for Key, UpdateKey,
        /// ParentHeapNode and Click, while every field-backed member goes through the inherited
        /// Node.
        /// </summary>
        internal readonly Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode;
        /// <summary>
        /// Protected, so outside callers obtain instances through New, which checks the node's kind
        /// first. A subclass calling this constructor directly skips that check.
        /// </summary>
        protected BaseRankTreeKind(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseRankTreeKindTreeNode) : base(typedRuleSet, baseRankTreeKindTreeNode)
        {
            TreeNode = baseRankTreeKindTreeNode;
        }
        /// <summary>
        /// Maps a node to its wrapper in three cases: a null node gives null, a node that passes
        /// Is(Structure.BaseRankTreeKind) gives a new wrapper, and any other node throws
        /// ArgumentException. Each call builds a fresh object, so two calls on the same node return
        /// two distinct wrappers over one node.
        /// </summary>
        internal static BaseRankTreeKind New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseRankTreeKindTreeNode)
        {
            // A null node gives a null result, so a lookup that found nothing turns into a null
            // wrapper rather than an exception.
            if (baseRankTreeKindTreeNode == null) return null;
            // The kind test uses typedRuleSet.Structure.BaseRankTreeKind. A node that fails it
            // goes to the else branch and throws, even when it is a valid node of some other kind.
            if (baseRankTreeKindTreeNode.Is(typedRuleSet.Structure.BaseRankTreeKind)) return new BaseRankTreeKind(typedRuleSet, baseRankTreeKindTreeNode);
            else throw new System.ArgumentException("Unexpected type of TreeNode.");
        }
        #region CsPropertyGetter
        /// <summary>
        /// Reads pass only the field to the indexer. Writes also pass typedRuleSet.RoleNode, so
        /// every assignment is made with the rule set's role node. This field carries the
        /// BaseRankTreeKind prefix, while the Key* properties that follow use BaseTreeKind fields.
        /// </summary>
        public string KeyFormat
        {
            get
            {
                return Node[typedRuleSet.Structure.BaseRankTreeKind__KeyFormat];
            }
            set
            {
                Node[typedRuleSet.Structure.BaseRankTreeKind__KeyFormat, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// Stored in the BaseTreeKind__KeyCode field. Keep it apart from Code further down, which
        /// reads and updates the tree node's key itself rather than any field.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return Node[typedRuleSet.Structure.BaseTreeKind__KeyCode];
            }
            set
            {
                Node[typedRuleSet.Structure.BaseTreeKind__KeyCode, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// KeyName, KeyHeader and KeyDescription follow the same read and write pattern as KeyCode,
        /// each on its own BaseTreeKind field. The assigned string, null included, is handed to the
        /// indexer unchanged.
        /// </summary>
        public string KeyName
        {
            get
            {
                return Node[typedRuleSet.Structure.BaseTreeKind__KeyName];
            }
            set
            {
                Node[typedRuleSet.Structure.BaseTreeKind__KeyName, typedRuleSet.RoleNode] = value;
            }
        }
        public string KeyHeader
        {
            get
            {
                return Node[typedRuleSet.Structure.BaseTreeKind__KeyHeader];
            }
            set
            {
                Node[typedRuleSet.Structure.BaseTreeKind__KeyHeader, typedRuleSet.RoleNode] = value;
            }
        }
        public string KeyDescription
        {
            get
            {
                return Node[typedRuleSet.Structure.BaseTreeKind__KeyDescription];
            }
            set
            {
                Node[typedRuleSet.Structure.BaseTreeKind__KeyDescription, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// Holds a reference rather than a string. The getter fetches the referenced node and wraps
        /// it with TextStyle.New on every call, so two reads give two wrapper objects. The setter
        /// stores the wrapped node, or null to clear the reference.
        /// </summary>
        public TextStyle NodeKeyTextStyle
        {
            get
            {
                var node = Node[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle];
                return TextStyle.New(typedRuleSet, node);
            }
            set
            {
                // A null value is written as a null reference first, because the else branch reads
                // value.Node and would throw NullReferenceException on null.
                if (value == null) Node[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// Uses the same reference pattern as NodeKeyTextStyle on
        /// BaseTreeKind__NodeKeyTextAlignment, wrapping the stored node with TextAlignment.New.
        /// </summary>
        public TextAlignment NodeKeyTextAlignment
        {
            get
            {
                var node = Node[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment];
                return TextAlignment.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// A boolean field at the BaseMonoParentKind level. The indexer's result is returned
        /// directly as bool, and writes go through the role node like the string fields.
        /// </summary>
        public bool CanBeFrozen
        {
            get
            {
                return Node[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen];
            }
            set
            {
                Node[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// LazyLoading and MigrationBehaviour are BaseKind-level references. Each is wrapped on
        /// read by its own New, stored as value.Node on write, and cleared by assigning null.
        /// </summary>
        public LazyLoading LazyLoading
        {
            get
            {
                var node = Node[typedRuleSet.Structure.BaseKind__LazyLoading];
                return LazyLoading.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = value.Node;
            }
        }
        public MigrationBehaviour MigrationBehaviour
        {
            get
            {
                var node = Node[typedRuleSet.Structure.BaseKind__MigrationBehaviour];
                return MigrationBehaviour.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// Unlike the field-backed properties, Code is the tree node's key. The getter casts
        /// TreeNode.Key to string: a null key gives null and a non-string key throws
        /// InvalidCastException. The setter calls UpdateKey, which changes the key itself and
        /// passes no role node. For example, a node keyed "Rank" reads back Code == "Rank".
        /// </summary>
        public string Code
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
        /// <summary>
        /// Has no setter. The owning Config is taken from the tree node's parent heap node rather
        /// than from a stored field, so it follows wherever the node currently sits.
        /// </summary>
        public Config Config
        {
            get
            {
                var node = TreeNode.ParentHeapNode;
                var result = Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, node);
                return result;
            }
        }
        /// <summary>
        /// A flag declared on the Kind level. It is read and written with the same
        /// field-and-role-node pattern as the other stored flags.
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
        #endregion //CsPropertyGetter
        #region CsMethodClick
        /// <summary>
        /// Fires the Kind__DeleteAllNodes action on the tree node, forwarding the caller's
        /// parameters together with the role node. A call with no arguments passes an empty array,
        /// not null, because of params.
        /// </summary>
        public void DeleteAllNodesClick(params string[] parameters)
        {
            TreeNode.Click(typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
        }
        #endregion //CsMethodClick
        #region CsPropertyGetter
        /// <summary>
        /// The Kind-level descriptive fields start here. Name, NodeNameFormula, Header and
        /// Description are plain strings, read by field and written with the role node.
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
        /// A reference wrapped with Icon.New. GroupingNodeIcon below uses the same wrapper on a
        /// different Kind field, so the two icons are set independently.
        /// </summary>
        public Icon NodeIcon
        {
            get
            {
                var node = Node[typedRuleSet.Structure.Kind__NodeIcon];
                return Icon.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// A formula kept as plain text. This member only stores and returns the string; nothing
        /// here parses or evaluates it.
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
        /// Reuses TextStyle, the same wrapper as NodeKeyTextStyle, but on the
        /// Kind__NodeLabelTextStyle field. The label style and the key style are therefore separate
        /// references.
        /// </summary>
        public TextStyle NodeLabelTextStyle
        {
            get
            {
                var node = Node[typedRuleSet.Structure.Kind__NodeLabelTextStyle];
                return TextStyle.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// A plain string field with no processing on read or write.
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
        /// The GroupingNode* members keep the code, label, icon and label style of a grouping node
        /// as fields of this kind. The code and label are strings; the icon and the style are node
        /// references.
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
        public Icon GroupingNodeIcon
        {
            get
            {
                var node = Node[typedRuleSet.Structure.Kind__GroupingNodeIcon];
                return Icon.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// Uses the same TextStyle wrapping as NodeLabelTextStyle, on the grouping-node field, so
        /// it can differ from the ordinary node label style.
        /// </summary>
        public TextStyle GroupingNodeLabelTextStyle
        {
            get
            {
                var node = Node[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
                return TextStyle.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// A reference wrapped with StorageMode.New. Assigning null clears the stored reference
        /// rather than throwing.
        /// </summary>
        public StorageMode StorageMode
        {
            get
            {
                var node = Node[typedRuleSet.Structure.Kind__StorageMode];
                return StorageMode.New(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// A stored flag with a setter. The Is* members that follow are computed from expressions
        /// and have no setter.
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
        /// A computed predicate. A read transaction is opened over
        /// typedRuleSet.WritableNodeSet.NodeSet, IsRuleSetKindExpression from
        /// typedRuleSet.Global.Kind is evaluated with this node as input, and the using block
        /// disposes the transaction before the result is checked. The expression gives bool?, and a
        /// null answer counts as an application error rather than as false.
        /// </summary>
        public bool IsRuleSetKind
        {
            get
            {
                bool? result;
                // The using block disposes the transaction even when Evaluate throws. Only the
                // bool? result is carried out of the block.
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(Node, usableTransaction);
                }

                // True or false is returned unchanged, and only null reaches the throw. For
                // example, an expression that yields null for this node makes reading the property
                // throw ApplicationErrorException with a message naming IsRuleSetKind.
                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
            }
        }
        /// <summary>
        /// Uses the same evaluate-then-unwrap steps as IsRuleSetKind. Each Is* property below
        /// differs only in which expression on Global.Kind it evaluates and in the property name
        /// quoted in its error message, so a new one must name itself there.
        /// </summary>
        public bool IsAccessingKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
            }
        }
        /// <summary>
        /// Each read opens its own transaction and evaluates its expression again. Reading several
        /// Is* flags in a row therefore costs one transaction and one evaluation per flag, with
        /// nothing shared between them.
        /// </summary>
        public bool IsDualKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
            }
        }
        /// <summary>
        /// The IsApplication* group starts here. Each member evaluates a separate expression, so
        /// two flags that look related are not derived from one another in this class.
        /// </summary>
        public bool IsApplicationKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
            }
        }
        public bool IsSupervised
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
            }
        }
        public bool IsApplicationTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
            }
        }
        public bool IsApplicationLinkKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
            }
        }
        /// <summary>
        /// The *OnlyKind flags have the same shape as the others. The expression alone decides the
        /// answer; this getter adds only the null check and the throw.
        /// </summary>
        public bool IsApplicationOnlyKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
            }
        }
        public bool IsApplicationOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
            }
        }
        public bool IsApplicationStringTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
            }
        }
        public bool IsApplicationIntTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
            }
        }
        public bool IsApplicationRankTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
            }
        }
        public bool IsApplicationAutoIncrementTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
            }
        }
        /// <summary>
        /// The Base and Mode variants, such as IsApplicationBaseMonoParentKind and
        /// IsApplicationModeMonoParentKind, are independent evaluations. Nothing here makes one
        /// false when the other is true.
        /// </summary>
        public bool IsApplicationBaseMonoParentKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
            }
        }
        public bool IsApplicationModeMonoParentKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
            }
        }
        public bool IsApplicationBaseLinkKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
            }
        }
        public bool IsApplicationModeLinkKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
            }
        }
        public bool IsApplicationBaseStringTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
            }
        }
        public bool IsApplicationBaseIntTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
            }
        }
        public bool IsApplicationBaseRankTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
            }
        }
        public bool IsApplicationModeTreeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
            }
        }
        public bool IsApplicationBaseMandatoryOnlyKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
            }
        }
        public bool IsApplicationBaseOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
            }
        }
        public bool IsApplicationModeMandatoryOnlyKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
            }
        }
        public bool IsApplicationModeOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
            }
        }
        /// <summary>
        /// The last application-level flag. Like the rest, it fails loudly on null rather than
        /// falling back to a default.
        /// </summary>
        public bool IsApplicationBaseHeapKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
            }
        }
        /// <summary>
        /// IsBaseKindWithoutModes and IsModeKind evaluate separate expressions. Neither getter
        /// reads the other's result.
        /// </summary>
        public bool IsBaseKindWithoutModes
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
            }
        }
        public bool IsModeKind
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
            }
        }
        /// <summary>
        /// IsRoot and IsRole use the same transaction-and-evaluate pattern as the flags above. A
        /// null result throws ApplicationErrorException quoting the property's own name.
        /// </summary>
        public bool IsRoot
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsRootExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
            }
        }
        public bool IsRole
        {
            get
            {
                bool? result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(Node, usableTransaction);
                }

                if (result.HasValue) return result.Value;
                throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
            }
        }
        /// <summary>
        /// A collection-valued computed member. The expression gives a sequence of nodes, and after
        /// the using block each one is cast to TreeNode by the foreach and wrapped by
        /// _InterfaceManager.KindNew, which picks the wrapper. An element that is not a TreeNode
        /// throws InvalidCastException. An empty sequence gives an empty Kinds collection, not
        /// null.
        /// </summary>
        public Kinds NeighborhoodKinds
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    // KindNew receives this.TypedRuleSet and returns a Kind interface value, so
                    // the list can hold wrappers of different concrete kinds side by side.
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// Each node is wrapped with Property.New directly rather than through _InterfaceManager,
        /// so every element comes out typed as Property.
        /// </summary>
        public Properties GetAllProperties
        {
            get
            {
                var list = new List<Property>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = Property.New(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Properties(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// KindNew returns a Kind, and each item is cast to MandatoryOnlyKind as it is added. A
        /// node whose wrapper does not implement that interface throws InvalidCastException, and no
        /// collection is returned.
        /// </summary>
        public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
        {
            get
            {
                var list = new List<MandatoryOnlyKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add((MandatoryOnlyKind)item);
                }
                return new MandatoryOnlyKinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// Uses the same walk as NeighborhoodKinds with GetChildMandatoryKindsExpression. The
        /// elements stay typed as Kind, so no interface cast can fail here beyond the TreeNode
        /// cast.
        /// </summary>
        public Kinds GetChildMandatoryKinds
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// GetMandatoryChildhood shares its shape with GetChildMandatoryKinds but evaluates its own
        /// expression. The two lists are computed separately and may differ.
        /// </summary>
        public Kinds GetMandatoryChildhood
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// Here the cast to OnlyKind is applied to KindNew's result before it is added to the list.
        /// A wrapper of another kind throws before the add.
        /// </summary>
        public OnlyKinds GetOnlyChildhood
        {
            get
            {
                var list = new List<OnlyKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = (OnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new OnlyKinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// Every element must wrap as HeapKind. A node whose KindNew wrapper is not a HeapKind
        /// throws InvalidCastException.
        /// </summary>
        public HeapKinds GetHeapChildhood
        {
            get
            {
                var list = new List<HeapKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = (HeapKind)_InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new HeapKinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// GetCoreKinds and GetAllCoreKinds below evaluate different expressions and return plain
        /// Kinds. Neither builds on the other's result.
        /// </summary>
        public Kinds GetCoreKinds
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        public Kinds GetAllCoreKinds
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// Wraps each node with BaseHeapKind.New instead of the interface manager, so each element
        /// is typed BaseHeapKind, and the element type is fixed by that factory.
        /// </summary>
        public BaseHeapKinds GetChildHeapKinds
        {
            get
            {
                var list = new List<BaseHeapKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = BaseHeapKind.New(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new BaseHeapKinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// GetModeKinds casts each wrapper to ModeKind, while GetAllModeKinds below keeps plain
        /// Kind elements and so never fails on that cast.
        /// </summary>
        public ModeKinds GetModeKinds
        {
            get
            {
                var list = new List<ModeKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = (ModeKind)_InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new ModeKinds(this.TypedRuleSet, list);
            }
        }
        public Kinds GetAllModeKinds
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// The expression's single result is cast to TreeNode, wrapped by KindNew and cast to
        /// BaseKind. A null result passes the TreeNode cast as null and is handed to KindNew
        /// unchanged. A wrapper that is not a BaseKind throws InvalidCastException.
        /// </summary>
        public BaseKind GetBaseKind
        {
            get
            {
                TreeNode result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = (TreeNode)typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(Node, usableTransaction);
                }
                return (BaseKind)_InterfaceManager.KindNew(this.TypedRuleSet, result);
            }
        }
        /// <summary>
        /// Evaluates GetOnlyAndHeapKindsExpression. Elements stay typed as Kind whatever their
        /// concrete wrapper.
        /// </summary>
        public Kinds GetOnlyAndHeapKinds
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        /// <summary>
        /// Uses the same list-building steps with GetOneToOneKindsExpression. An empty result gives
        /// an empty Kinds collection.
        /// </summary>
        public Kinds GetOneToOneKinds
        {
            get
            {
                var list = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (var usableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(Node, usableTransaction);
                }
                foreach(TreeNode node in result)
                {
                    var item = _InterfaceManager.KindNew(this.TypedRuleSet, node);
                    list.Add(item);
                }
                return new Kinds(this.TypedRuleSet, list);
            }
        }
        #endregion //CsPropertyGetter
        #region CsPropertyGetterSetter
        /// <summary>
        /// The getter wraps the stored parent through KindNew, so the wrapper type depends on the
        /// parent's own kind. The setter stores value.Node, or null to clear the link.
        /// ChildMonoParentKinds further down walks children through this same
        /// MonoParentKind__ParentKind field.
        /// </summary>
        public Kind ParentKind
        {
            get
            {
                var node = Node[typedRuleSet.Structure.MonoParentKind__ParentKind];
                return _InterfaceManager.KindNew(typedRuleSet, node);
            }
            set
            {
                if (value == null) Node[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = null;
                else Node[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = value.Node;
            }
        }
        #endregion //CsPropertyGetterSetter
        #region CsReferringVertex
        /// <summary>
        /// Finds the child on ApplyingOfInheritance__BaseMonoParentKind linked to the given layer's
        /// node and wraps it as the _Tree variant. Unlike the collection property below, it makes
        /// no Is(ApplyingOfInheritance_Tree) test before wrapping. A null layer throws when
        /// inheritanceLayer.Node is read.
        /// </summary>
        public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(InheritanceLayer inheritanceLayer)
        {
            var node = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, node);
            return result;
        }
        /// <summary>
        /// Walks every child on the link field but keeps only those that pass
        /// Is(ApplyingOfInheritance_Tree). For the same node its count can be lower than that of
        /// ApplyingOfInheritances, which keeps all children.
        /// </summary>
        public ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree
        {
            get
            {
                var result = new List<ApplyingOfInheritance_Tree>();
                // The foreach casts each child to LinkNode, so a child of another node type on
                // this field throws InvalidCastException.
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
                {
                    if (node.Is(typedRuleSet.Structure.ApplyingOfInheritance_Tree)) result.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, node));
                }
                return new ApplyingOfInheritances_Tree(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Performs the same lookup as ApplyingOfInheritance_Tree(layer) but wraps the result with
        /// the general ApplyingOfInheritance type.
        /// </summary>
        public ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer)
        {
            var node = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, node);
            return result;
        }
        /// <summary>
        /// Returns every child on the link field, with no kind filter. This is the superset of
        /// ApplyingOfInheritances_Tree.
        /// </summary>
        public ApplyingOfInheritances ApplyingOfInheritances
        {
            get
            {
                var result = new List<ApplyingOfInheritance>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, node));
                }
                return new ApplyingOfInheritances(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Creates an ApplyingOfInheritance child whose link field points at the layer's node, and
        /// wraps the new node. The layer must not be null, because its Node is read before the
        /// insert.
        /// </summary>
        public ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.ApplyingOfInheritance, typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, result);
        }
        #endregion //CsReferringVertex
        #region CsReferringKind
        /// <summary>
        /// Lists children on ModeMonoParentKind__BaseMonoParentKind. ModeMonoParentKinds_Convert
        /// converts them completely before the collection object is built.
        /// </summary>
        public ModeMonoParentKinds ModeMonoParentKinds{
            get
            {
                    return new ModeMonoParentKinds(typedRuleSet, ModeMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind)));
            }
        }
        /// <summary>
        /// Each node must be a TreeNode, and its KindNew wrapper must be a ModeMonoParentKind. If
        /// either cast fails, the exception propagates and the partial list is lost.
        /// </summary>
        private List<ModeMonoParentKind> ModeMonoParentKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<ModeMonoParentKind>();
            foreach (TreeNode node in kindNodes) result.Add((ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, node));
            return result;
        }
        #endregion //CsReferringKind
        #region CsReferringSystemKind
        /// <summary>
        /// Reads the single DsetaClass child, addressed by kind with no key, and wraps it. This
        /// class has no insert method for it, so the member only reads.
        /// </summary>
        public DsetaClass DsetaClass
        {
            get
            {
                var node = Node.Child(typedRuleSet.Structure.DsetaClass);
                var result = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, node);
                return result;
            }
        }
        #endregion //CsReferringSystemKind
        #region CsReferringVertex
        /// <summary>
        /// This kind is the core end of the link. The child on LinkBetweenModeAndCore__CoreKind is
        /// looked up by the mode kind's node, and a null modeKind throws before the lookup.
        /// </summary>
        public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            var node = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, node);
            return result;
        }
        /// <summary>
        /// Lists every LinkBetweenModeAndCore child on the core-kind field, with no kind filter.
        /// LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind below filters the same field.
        /// </summary>
        public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
        {
            get
            {
                var result = new List<LinkBetweenModeAndCore>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, node));
                }
                return new LinksBetweenModeAndCore(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Creates a LinkBetweenModeAndCore child linked to the mode kind's node on the core-kind
        /// field, and wraps the new node.
        /// </summary>
        public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, result);
        }
        /// <summary>
        /// Looks up the PropertyGroup child whose PropertyGroup__Kind link matches the given
        /// config's node. There can be one lookup result per config.
        /// </summary>
        public PropertyGroup PropertyGroup(Config config)
        {
            var node = Node.Child(typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, node);
            return result;
        }
        public PropertyGroups PropertyGroups
        {
            get
            {
                var result = new List<PropertyGroup>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.PropertyGroup__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, node));
                }
                return new PropertyGroups(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Inserts a PropertyGroup linked to the config. The config argument must be non-null,
        /// because config.Node is read first.
        /// </summary>
        public PropertyGroup InsertPropertyGroup(Config config)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
            return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, result);
        }
        /// <summary>
        /// Provides the same lookup, list and insert trio as PropertyGroup, here for
        /// ClientAddOnRoleKind, keyed by the ClientAddOn's node on ClientAddOnRoleKind__Kind.
        /// </summary>
        public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            var node = Node.Child(typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, node);
            return result;
        }
        public ClientAddOnRoleKinds ClientAddOnRoleKinds
        {
            get
            {
                var result = new List<ClientAddOnRoleKind>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, node));
                }
                return new ClientAddOnRoleKinds(typedRuleSet, result);
            }
        }
        public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
            return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, result);
        }
        /// <summary>
        /// Provides the same trio for PlugInRoleKind, keyed by the PlugIn's node on
        /// PlugInRoleKind__Kind.
        /// </summary>
        public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
        {
            var node = Node.Child(typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, node);
            return result;
        }
        public PlugInRoleKinds PlugInRoleKinds
        {
            get
            {
                var result = new List<PlugInRoleKind>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.PlugInRoleKind__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, node));
                }
                return new PlugInRoleKinds(typedRuleSet, result);
            }
        }
        public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
            return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, result);
        }
        /// <summary>
        /// Provides the same trio for PublicRoleKind, keyed by a Root's node on
        /// PublicRoleKind__Kind.
        /// </summary>
        public PublicRoleKind PublicRoleKind(Root root)
        {
            var node = Node.Child(typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, node);
            return result;
        }
        public PublicRoleKinds PublicRoleKinds
        {
            get
            {
                var result = new List<PublicRoleKind>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.PublicRoleKind__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, node));
                }
                return new PublicRoleKinds(typedRuleSet, result);
            }
        }
        public PublicRoleKind InsertPublicRoleKind(Root root)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
            return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, result);
        }
        #endregion //CsReferringVertex
        #region CsReferringGroupingNode
        /// <summary>
        /// Passes the int to Node.Child as the key of a ConditionalNodeIcon child, then wraps
        /// whatever comes back.
        /// </summary>
        public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
        {
            var node = Node.Child(typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
            var result = Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, node);
            return result;
        }
        public ConditionalNodeIcons ConditionalNodeIcons
        {
            get
            {
                var result = new List<ConditionalNodeIcon>();
                // Children of this kind are cast to TreeNode rather than LinkNode, unlike the
                // link-keyed collections above.
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, node));
                }
                return new ConditionalNodeIcons(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Inserts with a null key and sets ConditionalNodeIcon__Icon through a StateNode in the
        /// same InsertChild call. A null icon is stored as a null reference instead of failing on
        /// icon.Node. The caller supplies no evaluation order here.
        /// </summary>
        public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null,
                new StateNode(TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node)
            );
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, result);
        }
        /// <summary>
        /// Follows the same int-keyed lookup as ConditionalNodeIcon(int), for label styles.
        /// </summary>
        public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
        {
            var node = Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
            var result = Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, node);
            return result;
        }
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
        {
            get
            {
                var result = new List<ConditionalNodeLabelStyle>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, node));
                }
                return new ConditionalNodeLabelStyles(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Inserts with a null key and no initial values, so any style settings must be assigned on
        /// the returned wrapper afterwards.
        /// </summary>
        public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
        {
            var result = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, result);
        }
        #endregion //CsReferringGroupingNode
        #region CsReferringPathVertex
        /// <summary>
        /// Looks up a Vertex child by path and casts VertexNew's result to Vertex without an Is
        /// test. The typed lookups below return null instead on a kind mismatch.
        /// </summary>
        public Vertex Vertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            var result = (Vertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            return result;
        }
        /// <summary>
        /// Returns every Vertex child, whatever its sub-kind. Each is wrapped through VertexNew, so
        /// the concrete wrapper follows the node's kind.
        /// </summary>
        public Vertices Vertices
        {
            get
            {
                var result = new List<Vertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    result.Add((Vertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new Vertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex
        #region CsInsertingPathVertex
        /// <summary>
        /// Delegates to InsertTreeWayVertex, so a way vertex inserted on this kind is always
        /// created with the TreeWayVertex kind and returned as a WayVertex.
        /// </summary>
        public WayVertex InsertWayVertex(string path)
        {
            return InsertTreeWayVertex(path);
        }
        #endregion
        #region CsInsertingPathVertexWhichReference
        /// <summary>
        /// Delegates to InsertTreeGuiVertex, so the new node has the TreeGuiVertex kind and
        /// references referencedWayVertex, which may be null.
        /// </summary>
        public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
        {
            return InsertTreeGuiVertex(path, referencedWayVertex);
        }
        #endregion
        #region CsReferringPathVertex_By_Path
        /// <summary>
        /// Returns null both when no child has this path and when the child exists but is not a
        /// WayVertex. The result alone does not tell the two cases apart.
        /// </summary>
        public WayVertex WayVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.WayVertex)) return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            else return null;
        }
        /// <summary>
        /// Filters the Vertex children by Is(WayVertex) before wrapping, so the cast to WayVertex
        /// applies only to nodes that passed the test.
        /// </summary>
        public WayVertices WayVertices
        {
            get
            {
                var result = new List<WayVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.WayVertex)) result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new WayVertices(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Works like WayVertex(path) but tests for GuiVertex, giving null on a missing path or a
        /// different vertex kind.
        /// </summary>
        public GuiVertex GuiVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.GuiVertex)) return (GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            else return null;
        }
        public GuiVertices GuiVertices
        {
            get
            {
                var result = new List<GuiVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.GuiVertex)) result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new GuiVertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex_By_Path
        #region CsReferringVertex
        /// <summary>
        /// Looks up the View child on View__Kind linked to the way vertex's node. A null wayVertex
        /// throws before the lookup.
        /// </summary>
        public View View(WayVertex wayVertex)
        {
            var node = Node.Child(typedRuleSet.Structure.View__Kind, wayVertex.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, node);
            return result;
        }
        /// <summary>
        /// Lists every child on View__Kind as a View. TreeViews below keeps only those that pass
        /// Is(TreeView).
        /// </summary>
        public Views Views
        {
            get
            {
                var result = new List<View>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.View__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, node));
                }
                return new Views(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Creates a View child linked to the way vertex on View__Kind, and wraps the new node.
        /// </summary>
        public View InsertView(WayVertex wayVertex)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, wayVertex.Node);
            return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, result);
        }
        #endregion //CsReferringVertex
        #region CsReferringMonoParentVertex
        /// <summary>
        /// The event child is addressed by kind alone, with no key. The getter reads it and
        /// InsertInsertingIncomingEvent creates it with no extra values.
        /// </summary>
        public InsertingIncomingEvent InsertingIncomingEvent
        {
            get
            {
                var node = Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                var result = Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, node);
                return result;
            }
        }
        public InsertingIncomingEvent InsertInsertingIncomingEvent()
        {
            var result = Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, result);
        }
        /// <summary>
        /// Uses the same kind-only child access as InsertingIncomingEvent, for the deleting event.
        /// </summary>
        public DeletingIncomingEvent DeletingIncomingEvent
        {
            get
            {
                var node = Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                var result = Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, node);
                return result;
            }
        }
        public DeletingIncomingEvent InsertDeletingIncomingEvent()
        {
            var result = Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, result);
        }
        /// <summary>
        /// Uses the same kind-only child access, for the updating event.
        /// </summary>
        public UpdatingIncomingEvent UpdatingIncomingEvent
        {
            get
            {
                var node = Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, node);
                return result;
            }
        }
        public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
        {
            var result = Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, result);
        }
        #endregion //CsReferringMonoParentVertex
        #region CsReferringTwoParentsVertex
        /// <summary>
        /// Looks up the OneToOneEvaluator child whose OneToOneEvaluator__Kind link matches the
        /// action's node. A null action throws when its Node is read.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            var node = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, node);
            return result;
        }
        public OneToOneEvaluators OneToOneEvaluators
        {
            get
            {
                var result = new List<OneToOneEvaluator>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, node));
                }
                return new OneToOneEvaluators(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Creates a OneToOneEvaluator linked to the action on the same field that the lookup uses,
        /// and wraps the new node.
        /// </summary>
        public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, result);
        }
        #endregion //CsReferringTwoParentsVertex
        #region CsReferringVertex_By_Name
        /// <summary>
        /// Looks up a Printing child by its name key. The wrapper is built from whatever Node.Child
        /// returns.
        /// </summary>
        public Printing Printing(string name)
        {
            var node = Node.Child(typedRuleSet.Structure.Printing, name);
            var result = Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, node);
            return result;
        }
        public Printings Printings
        {
            get
            {
                var result = new List<Printing>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Printing))
                {
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, node));
                }
                return new Printings(typedRuleSet, result);
            }
        }
        /// <summary>
        /// Creates the Printing keyed by name and sets GeneratedFileSuffix and FileName in the same
        /// InsertChild call through FieldValue entries. Null strings are passed along as given.
        /// </summary>
        public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.Printing, name,
                new FieldValue(TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix),
                new FieldValue(TypedRuleSet.Structure.Printing__FileName, fileName)
            );
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, result);
        }
        #endregion //CsReferringVertex_By_Name
        #region CsReferringKind
        /// <summary>
        /// Lists the children on KeyKind__KeyParentKind. ChildKeyKinds_Convert wraps them
        /// completely before the collection is built.
        /// </summary>
        public KeyKinds ChildKeyKinds{
            get
            {
                    return new KeyKinds(typedRuleSet, ChildKeyKinds_Convert(Node.Children(typedRuleSet.Structure.KeyKind__KeyParentKind)));
            }
        }
        /// <summary>
        /// Each node is cast to TreeNode and wrapped with KeyKind.New directly, without the
        /// interface manager.
        /// </summary>
        private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<KeyKind>();
            foreach (TreeNode node in kindNodes) result.Add(KeyKind.New(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// Walks children through MonoParentKind__ParentKind, the same field the ParentKind
        /// property reads and writes.
        /// </summary>
        public MonoParentKinds ChildMonoParentKinds{
            get
            {
                    return new MonoParentKinds(typedRuleSet, ChildMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.MonoParentKind__ParentKind)));
            }
        }
        /// <summary>
        /// Each wrapper is cast to MonoParentKind. A node whose wrapper lacks that interface throws
        /// InvalidCastException.
        /// </summary>
        private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<MonoParentKind>();
            foreach (TreeNode node in kindNodes) result.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// Lists the children on State__StateParentKind, each wrapped with State.New.
        /// </summary>
        public States ReferringChildStates{
            get
            {
                    return new States(typedRuleSet, ReferringChildStates_Convert(Node.Children(typedRuleSet.Structure.State__StateParentKind)));
            }
        }
        private List<State> ReferringChildStates_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<State>();
            foreach (TreeNode node in kindNodes) result.Add(State.New(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// Lists the children on NodeGetter__ReturnedKind, each cast to TreeNode and wrapped with
        /// NodeGetter.New.
        /// </summary>
        public NodeGetters NodeGetters_By_Returned{
            get
            {
                return new NodeGetters(typedRuleSet, NodeGetters_By_Returned_Convert(Node.Children(typedRuleSet.Structure.NodeGetter__ReturnedKind)));
            }
        }
        private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<NodeGetter>();
            foreach (TreeNode node in kindNodes) result.Add(NodeGetter.New(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// Lists the children on SqlFunction__SourceKind, wrapped with SqlFunction.New.
        /// </summary>
        public SqlFunctions SqlFunctions_By_Source{
            get
            {
                return new SqlFunctions(typedRuleSet, SqlFunctions_By_Source_Convert(Node.Children(typedRuleSet.Structure.SqlFunction__SourceKind)));
            }
        }
        private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<SqlFunction>();
            foreach (TreeNode node in kindNodes) result.Add(SqlFunction.New(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// Lists the children on OutgoingNodeAction__TargetKind, wrapped with
        /// OutgoingNodeAction.New.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions_By_Target{
            get
            {
                return new OutgoingNodeActions(typedRuleSet, OutgoingNodeActions_By_Target_Convert(Node.Children(typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
            }
        }
        private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<OutgoingNodeAction>();
            foreach (TreeNode node in kindNodes) result.Add(OutgoingNodeAction.New(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// The children on WayBuilder__ParameterKind are cast to OnlyNode rather than TreeNode, so
        /// a TreeNode child here throws InvalidCastException unless it is also an OnlyNode.
        /// </summary>
        public WayBuilders WayBuilders_By_Parameter{
            get
            {
                return new WayBuilders(typedRuleSet, WayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.WayBuilder__ParameterKind)));
            }
        }
        private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<WayBuilder>();
            foreach (OnlyNode node in kindNodes) result.Add(WayBuilder.New(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// Uses the same OnlyNode cast as WayBuilders_By_Parameter, on
        /// GuiWayBuilder__ParameterKind.
        /// </summary>
        public GuiWayBuilders GuiWayBuilders_By_Parameter{
            get
            {
                return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
            }
        }
        private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<GuiWayBuilder>();
            foreach (OnlyNode node in kindNodes) result.Add(GuiWayBuilder.New(typedRuleSet, node));
            return result;
        }
        /// <summary>
        /// The children on KeyKindConstraint__KeyParentKind are cast to LinkNode before
        /// KeyKindConstraint.New wraps them.
        /// </summary>
        public KeyKindConstraints ChildKeyKindConstraints{
            get
            {
                    return new KeyKindConstraints(typedRuleSet, ChildKeyKindConstraints_Convert(Node.Children(typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
            }
        }
        private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<KeyKindConstraint>();
            foreach (LinkNode node in kindNodes) result.Add(KeyKindConstraint.New(typedRuleSet, node));
            return result;
        }
        #endregion //CsReferringKind
        #region CsReferringPathVertex_By_Path
        /// <summary>
        /// Works like WayVertex(path) but requires Is(MonoParentWayVertex), returning null
        /// otherwise.
        /// </summary>
        public MonoParentWayVertex MonoParentWayVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.MonoParentWayVertex)) return (MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            else return null;
        }
        public MonoParentWayVertices MonoParentWayVertices
        {
            get
            {
                var result = new List<MonoParentWayVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.MonoParentWayVertex)) result.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new MonoParentWayVertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex_By_Path
        #region CsInsertingPathVertex
        /// <summary>
        /// Delegates to InsertTreeWayVertex, so the new node has the TreeWayVertex kind and is
        /// returned as a MonoParentWayVertex.
        /// </summary>
        public MonoParentWayVertex InsertMonoParentWayVertex(string path)
        {
            return InsertTreeWayVertex(path);
        }
        #endregion
        #region CsReferringPathVertex_By_Path
        /// <summary>
        /// Works like GuiVertex(path) but requires Is(MonoParentGuiVertex).
        /// </summary>
        public MonoParentGuiVertex MonoParentGuiVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.MonoParentGuiVertex)) return (MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            else return null;
        }
        public MonoParentGuiVertices MonoParentGuiVertices
        {
            get
            {
                var result = new List<MonoParentGuiVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.MonoParentGuiVertex)) result.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new MonoParentGuiVertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex_By_Path
        #region CsInsertingPathVertexWhichReference
        /// <summary>
        /// Delegates to InsertTreeGuiVertex, so the new node has the TreeGuiVertex kind even though
        /// the return type is MonoParentGuiVertex.
        /// </summary>
        public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
        {
            return InsertTreeGuiVertex(path, referencedWayVertex);
        }
        #endregion
        #region CsReferringPathVertex_By_Path
        /// <summary>
        /// Works like WayVertex(path) but requires Is(MonoParentVertex). The result is wrapped
        /// through VertexNew and cast.
        /// </summary>
        public MonoParentVertex MonoParentVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.MonoParentVertex)) return (MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            else return null;
        }
        public MonoParentVertices MonoParentVertices
        {
            get
            {
                var result = new List<MonoParentVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.MonoParentVertex)) result.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new MonoParentVertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex_By_Path
        #region CsReferringMonoParentVertex
        /// <summary>
        /// Uses the same kind-only child access as the other incoming events, for the key-updating
        /// event.
        /// </summary>
        public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent
        {
            get
            {
                var node = Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
                var result = Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(typedRuleSet, node);
                return result;
            }
        }
        public KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent()
        {
            var result = Node.InsertChild(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(typedRuleSet, result);
        }
        #endregion //CsReferringMonoParentVertex
        #region CsReferringVertex
        /// <summary>
        /// Uses the same link field and key as LinkBetweenModeAndCoreBeingCoreKind but wraps the
        /// result as the _Tree_Tree variant, with no Is test on the single lookup.
        /// </summary>
        public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind(ModeTreeKind modeTreeKind)
        {
            var node = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeTreeKind.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, node);
            return result;
        }
        /// <summary>
        /// Walks LinkBetweenModeAndCore__CoreKind and keeps only the children that pass
        /// Is(LinkBetweenModeAndCore_Tree_Tree). This gives a subset of
        /// LinksBetweenModeAndCoreBeingCoreKind.
        /// </summary>
        public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind
        {
            get
            {
                var result = new List<LinkBetweenModeAndCore_Tree_Tree>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    if (node.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree)) result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, node));
                }
                return new LinksBetweenModeAndCore_Tree_Tree(typedRuleSet, result);
            }
        }
        #endregion //CsReferringVertex
        #region CsReferringPathVertex_By_Path
        /// <summary>
        /// After the Is(TreeWayVertex) check, the node is wrapped with TreeWayVertex.New directly
        /// rather than through VertexNew.
        /// </summary>
        public TreeWayVertex TreeWayVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.TreeWayVertex)) return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, node);
            else return null;
        }
        public TreeWayVertices TreeWayVertices
        {
            get
            {
                var result = new List<TreeWayVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.TreeWayVertex)) result.Add(Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, node));
                }
                return new TreeWayVertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex_By_Path
        #region CsInsertingPathVertex
        /// <summary>
        /// Creates the TreeWayVertex child keyed by path. InsertWayVertex and
        /// InsertMonoParentWayVertex both end up here.
        /// </summary>
        public TreeWayVertex InsertTreeWayVertex(string path)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.TreeWayVertex, path);
            return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, result);
        }
        #endregion
        #region CsReferringPathVertex_By_Path
        /// <summary>
        /// Requires Is(TreeGuiVertex) and wraps with TreeGuiVertex.New, returning null for a
        /// missing path or another vertex kind.
        /// </summary>
        public TreeGuiVertex TreeGuiVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.TreeGuiVertex)) return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, node);
            else return null;
        }
        public TreeGuiVertices TreeGuiVertices
        {
            get
            {
                var result = new List<TreeGuiVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.TreeGuiVertex)) result.Add(Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, node));
                }
                return new TreeGuiVertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex_By_Path
        #region CsInsertingPathVertexWhichReference
        /// <summary>
        /// Creates a TreeGuiVertex keyed by path and sets GuiVertex__ReferencedWayVertex through a
        /// StateNode in the same call. A null way vertex is stored as a null reference.
        /// InsertGuiVertex and InsertMonoParentGuiVertex both route here.
        /// </summary>
        public TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex)
        {
            var result = Node.InsertChild(typedRuleSet.Structure.TreeGuiVertex, path,
                new StateNode(TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node)
            );
            return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, result);
        }
        #endregion
        #region CsReferringPathVertex_By_Path
        /// <summary>
        /// Requires Is(TreeVertex), but wraps through VertexNew and casts, unlike TreeWayVertex and
        /// TreeGuiVertex, which call their own New.
        /// </summary>
        public TreeVertex TreeVertex(string path)
        {
            var node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.TreeVertex)) return (TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            else return null;
        }
        public TreeVertices TreeVertices
        {
            get
            {
                var result = new List<TreeVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.TreeVertex)) result.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new TreeVertices(typedRuleSet, result);
            }
        }
        #endregion //CsReferringPathVertex_By_Path
        #region CsReferringVertex
        /// <summary>
        /// Looks up on View__Kind by the tree way vertex's node and wraps the result as TreeView,
        /// with no Is(TreeView) test.
        /// </summary>
        public TreeView TreeView(TreeWayVertex treeWayVertex)
        {
            var node = Node.Child(typedRuleSet.Structure.View__Kind, treeWayVertex.Node);
            var result = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, node);
            return result;
        }
        /// <summary>
        /// Keeps only the View__Kind children that pass Is(TreeView). This is a subset of Views.
        /// </summary>
        public TreeViews TreeViews
        {
            get
            {
                var result = new List<TreeView>();
                foreach (LinkNode node in Node.Children(typedRuleSet.Structure.View__Kind))
                {
                    if (node.Is(typedRuleSet.Structure.TreeView)) result.Add(Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, node));
                }
                return new TreeViews(typedRuleSet, result);
            }
        }
        #endregion //CsReferringVertex
        #region CsReferringOnlyVertex_By_Source
        /// <summary>
        /// Lists the children on SqlFunctionReader__TargetTreeKind.
        /// SqlFunctionsReader_By_Target_Convert wraps them completely before the collection is
        /// built.
        /// </summary>
        public SqlFunctionsReader SqlFunctionsReader_By_Target{
            get
            {
                return new SqlFunctionsReader(typedRuleSet, SqlFunctionsReader_By_Target_Convert(Node.Children(typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind)));
            }
        }
        /// <summary>
        /// Each node is cast to HeapNode. A child of another node type throws InvalidCastException
        /// and the partial list is discarded.
        /// </summary>
        private List<SqlFunctionReader> SqlFunctionsReader_By_Target_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            var result = new List<SqlFunctionReader>();
            foreach (HeapNode node in kindNodes) result.Add(SqlFunctionReader.New(typedRuleSet, node));
            return result;
        }
        #endregion //CsReferringOnlyVertex_By_Source
    }
}
