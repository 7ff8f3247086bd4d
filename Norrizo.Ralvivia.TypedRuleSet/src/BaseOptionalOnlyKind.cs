#pragma warning disable 0108, 0114
using System;
using System.Collections.Generic;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// The only data this class declares is the TreeNode reference; every property below reads or
    /// writes the node set itself. Two wrappers built over the same node therefore read the same
    /// stored values. The interface list lets callers hold the same object as a plain Kind, a
    /// BaseKind, an OnlyKind or a MonoParentKind.
    /// </summary>
    public class BaseOptionalOnlyKind : __TypedRuleSetObject, BaseOnlyKind, BaseMonoParentKind, BaseKind, OptionalOnlyKind, OnlyKind, MonoParentKind, Kind
    {
        /// <summary>
        /// This is the node fixed at construction. Field getters and setters cast it to Node to
        /// reach the indexer, while child lookups and inserts go through the inherited Node member.
        /// </summary>
        internal readonly Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode;
        /// <summary>
        /// The constructor is protected, so code outside derived types has to use New, which
        /// validates the node type. The same node is given to the base constructor and also kept in
        /// TreeNode.
        /// </summary>
        protected BaseOptionalOnlyKind(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseOptionalOnlyKindTreeNode) : base(typedRuleSet, baseOptionalOnlyKindTreeNode)
        {
            TreeNode = baseOptionalOnlyKindTreeNode;
        }

        /// <summary>
        /// Wraps a node only after checking its type. A null node returns null instead of throwing,
        /// so a caller holding an empty lookup result gets null back. A non-null node must pass Is
        /// against Structure.BaseOptionalOnlyKind; any other node ends in ArgumentException, so no
        /// wrapper is ever built over a node of the wrong kind.
        /// </summary>
        internal static BaseOptionalOnlyKind New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseOptionalOnlyKindTreeNode)
        {
            if (baseOptionalOnlyKindTreeNode == null)
                return null;
            if (baseOptionalOnlyKindTreeNode.Is(typedRuleSet.Structure.BaseOptionalOnlyKind))
                return new BaseOptionalOnlyKind(typedRuleSet, baseOptionalOnlyKindTreeNode);
            throw new System.ArgumentException("Unexpected type of TreeNode.");

        }

        /// <summary>
        /// This is a stored boolean under the BaseOptionalOnlyKind__Modal field. The getter passes
        /// only the field entry to the indexer. The setter also passes typedRuleSet.RoleNode, as
        /// does each setter in this class that writes through the indexer.
        /// </summary>
        public bool Modal {
            get {
                // TreeNode is cast to Node to reach the field indexer. Here the indexer result is
                // converted to bool; other getters take string or TreeNode from the same indexer.
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseOptionalOnlyKind__Modal];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseOptionalOnlyKind__Modal, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// Finds the inheritance link between this kind and the given layer. It asks Node for the
        /// child under ApplyingOfInheritance__BaseMonoParentKind whose linked node is
        /// inheritanceLayer.Node, then wraps it as the optional-only variant. A null layer throws
        /// NullReferenceException when .Node is read. Whatever Child returns when no such link
        /// exists goes unchanged to the New factory. There is no Is check here, unlike the list
        /// property below.
        /// </summary>
        public ApplyingOfInheritance_OptionalOnly ApplyingOfInheritance_OptionalOnly(InheritanceLayer inheritanceLayer)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode applyingOfInheritance_OptionalOnlyTreeNode = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            ApplyingOfInheritance_OptionalOnly applyingOfInheritance_OptionalOnly = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, applyingOfInheritance_OptionalOnlyTreeNode);
            return applyingOfInheritance_OptionalOnly;
        }
        /// <summary>
        /// Reads the same link field as ApplyingOfInheritances, but keeps only the links whose node
        /// Is ApplyingOfInheritance_OptionalOnly. The result is therefore a subset of the
        /// unfiltered list, in the same order. Each read builds a new list from the children
        /// present at that moment.
        /// </summary>
        public ApplyingOfInheritances_OptionalOnly ApplyingOfInheritances_OptionalOnly {
            get {
                List<ApplyingOfInheritance_OptionalOnly> applyingOfInheritance_OptionalOnlys = new List<ApplyingOfInheritance_OptionalOnly>();
                // Children returns Node values. The LinkNode iteration type makes foreach cast
                // each one explicitly, so a child under this field that isn't a LinkNode would
                // raise InvalidCastException partway through the loop.
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
                {
                     // Links of other ApplyingOfInheritance subtypes are skipped silently rather
                     // than rejected.
                     if (linkNode.Is(typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly))
                        applyingOfInheritance_OptionalOnlys.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, linkNode));
                }
                return new ApplyingOfInheritances_OptionalOnly(typedRuleSet, applyingOfInheritance_OptionalOnlys);
            }

        }
        /// <summary>
        /// This is a stored boolean. The field names are prefixed with the structure type that
        /// declares them: BaseMonoParentKind here, and BaseKind, Kind, MonoParentKind and
        /// OptionalOnlyKind further down. These prefixes line up with the interfaces this class
        /// implements.
        /// </summary>
        public bool CanBeFrozen {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// Reference property. The getter reads the referenced TreeNode out of the field and wraps
        /// it with LazyLoading.New. The setter stores the other object's Node, not the wrapper
        /// itself, so only the node link is persisted.
        /// </summary>
        public LazyLoading LazyLoading {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode lazyLoadingTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseKind__LazyLoading];
                return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(typedRuleSet, lazyLoadingTreeNode);
            }

            set {
                // The explicit null branch clears the reference by writing null. Without it,
                // value.Node would throw NullReferenceException when null is assigned.
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// Reads and writes the same way as LazyLoading, under the BaseKind__MigrationBehaviour
        /// field and wrapped by MigrationBehaviour.New.
        /// </summary>
        public MigrationBehaviour MigrationBehaviour {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode migrationBehaviourTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseKind__MigrationBehaviour];
                return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(typedRuleSet, migrationBehaviourTreeNode);
            }

            set {
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// The code is the node's key, not a field value. The getter takes TreeNode.Key and casts
        /// it to string, and the setter calls UpdateKey instead of the indexer. No RoleNode is
        /// passed on this path, unlike the field setters.
        /// </summary>
        public string Code {
            get {
                return (string)TreeNode.Key;
            }

            set {
                TreeNode.UpdateKey(value);
            }
        }
        /// <summary>
        /// This property is read-only and derived from position: the owning Config is whatever heap
        /// node TreeNode.ParentHeapNode returns, wrapped by Config.New. It can't be reassigned
        /// through this wrapper.
        /// </summary>
        public Config Config {
            get {
                Norrizo.Ralvivia.WritableNodeSet.HeapNode configHeapNode = TreeNode.ParentHeapNode;
                Config config = Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, configHeapNode);
                return config;
            }
        }
        /// <summary>
        /// This stored boolean lives under a Kind-level field. It is written directly, unlike the
        /// computed Is... flags further down, which have no setter.
        /// </summary>
        public bool AreTypedConstantsGenerated {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Triggers the Kind__DeleteAllNodes action on the node through Click, forwarding the
        /// caller's strings and typedRuleSet.RoleNode. Because the parameter is params, a call with
        /// no arguments passes an empty array rather than null.
        /// </summary>
        public void DeleteAllNodesClick(params string[] parameters)
        {
            ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode).Click(typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);

        }
        /// <summary>
        /// Stored string under Kind__Name. It is separate from Code, which is the node's key, so
        /// renaming one leaves the other unchanged.
        /// </summary>
        public string Name {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__Name];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__Name, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// The formula is stored as plain text. Nothing in this class parses or evaluates it, so
        /// any string, including null, is written as given.
        /// </summary>
        public string NodeNameFormula {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeNameFormula];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeNameFormula, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// Stored string under Kind__Header. Like the other string fields it has no validation or
        /// trimming on write.
        /// </summary>
        public string Header {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__Header];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__Header, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// Stored string under Kind__Description, read and written through the same indexer as Name
        /// and Header.
        /// </summary>
        public string Description {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__Description];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__Description, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// This is an Icon reference, read and cleared like LazyLoading. GroupingNodeIcon below
        /// uses the same Icon type under a separate field, so the two icons are set independently.
        /// </summary>
        public Icon NodeIcon {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode nodeIconTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeIcon];
                return Icon.New(typedRuleSet, nodeIconTreeNode);
            }

            set {
                // A null Icon clears the field; a non-null one stores only icon.Node.
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// The label formula is stored as text, separate from NodeNameFormula, so each can be
        /// changed without touching the other.
        /// </summary>
        public string NodeLabelFormula {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeLabelFormula];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeLabelFormula, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// This is a TextStyle reference, stored as the style's Node and wrapped back with
        /// TextStyle.New on every read. Each read returns a new wrapper object.
        /// </summary>
        public TextStyle NodeLabelTextStyle {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode nodeLabelTextStyleTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeLabelTextStyle];
                return TextStyle.New(typedRuleSet, nodeLabelTextStyleTreeNode);
            }

            set {
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// Stored tooltip string; no formatting is applied here.
        /// </summary>
        public string NodeTooltip {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeTooltip];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__NodeTooltip, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// GroupingNodeCode, GroupingNodeLabel, GroupingNodeIcon and GroupingNodeLabelTextStyle are
        /// four independent fields. Setting one doesn't touch the others.
        /// </summary>
        public string GroupingNodeCode {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeCode];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeCode, typedRuleSet.RoleNode] = value;
            }
        }
        public string GroupingNodeLabel {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeLabel];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeLabel, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// This reuses the Icon wrapper type under the Kind__GroupingNodeIcon field. Clearing it
        /// with null leaves NodeIcon unchanged.
        /// </summary>
        public Icon GroupingNodeIcon {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode groupingNodeIconTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeIcon];
                return Icon.New(typedRuleSet, groupingNodeIconTreeNode);
            }

            set {
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// This is a TextStyle reference for the grouping label, kept apart from
        /// NodeLabelTextStyle.
        /// </summary>
        public TextStyle GroupingNodeLabelTextStyle {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode groupingNodeLabelTextStyleTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
                return TextStyle.New(typedRuleSet, groupingNodeLabelTextStyleTreeNode);
            }

            set {
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// StorageMode reference, stored as the other node and wrapped again by StorageMode.New on
        /// read; assigning null clears it.
        /// </summary>
        public StorageMode StorageMode {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode storageModeTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__StorageMode];
                return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, storageModeTreeNode);
            }

            set {
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// IsReferenceData is a stored and settable flag, unlike the Is... properties that follow.
        /// Those are computed from expressions and have no setter.
        /// </summary>
        public bool IsReferenceData {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__IsReferenceData];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.Kind__IsReferenceData, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// This value is computed, not stored. The getter opens a ReadableUsableTransaction on the
        /// node set, evaluates Global.Kind.IsRuleSetKindExpression against this Node inside it, and
        /// closes the transaction before inspecting the result. A true or false result is returned
        /// as is; a null result is raised as ApplicationErrorException, never turned into false.
        /// Nothing is cached, so each read evaluates again.
        /// </summary>
        public bool IsRuleSetKind {
            get
            {
                bool? result;
                // The using block disposes the transaction even if Evaluate throws. The result is
                // copied into the outer local so it is still available after the block ends.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(Node, transaction);
                }
                // The null check runs after disposal because only the bool? value is needed, not
                // the open transaction. For example, if the expression yields null for this node,
                // the caller gets ApplicationErrorException with the message below.
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
            }
        }
        /// <summary>
        /// Same pattern as IsRuleSetKind, but with IsAccessingKindExpression. The exception message
        /// names this property, so a null from this expression can be told apart from a null in any
        /// other flag.
        /// </summary>
        public bool IsAccessingKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
            }
        }
        /// <summary>
        /// Evaluated the same way with IsDualKindExpression. Each flag opens its own transaction,
        /// so reading several flags in a row performs that many separate evaluations.
        /// </summary>
        public bool IsDualKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
            }
        }
        /// <summary>
        /// Uses IsApplicationKindExpression. Because flags are read in separate transactions, two
        /// consecutive reads such as this one and IsApplicationTreeKind can reflect different
        /// states if the node set changes between them.
        /// </summary>
        public bool IsApplicationKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
            }
        }
        /// <summary>
        /// Uses IsSupervisedExpression. It has no setter; to change the result, the data the
        /// expression reads must be changed instead.
        /// </summary>
        public bool IsSupervised {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationTreeKindExpression against Node. The null result is an error
        /// case, not a third state.
        /// </summary>
        public bool IsApplicationTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationLinkKindExpression. This class stores no answer, so the value
        /// follows the expression's current result on every read.
        /// </summary>
        public bool IsApplicationLinkKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationOnlyKindExpression with the same transaction-then-check sequence.
        /// </summary>
        public bool IsApplicationOnlyKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationOptionalOnlyKindExpression. This class implementing
        /// OptionalOnlyKind does not short-circuit the check; the expression alone decides.
        /// </summary>
        public bool IsApplicationOptionalOnlyKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
            }
        }
        /// <summary>
        /// The string, int, rank and auto-increment tree flags each run their own expression and
        /// their own transaction, as shown here with IsApplicationStringTreeKindExpression.
        /// </summary>
        public bool IsApplicationStringTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationIntTreeKindExpression; its error message names
        /// IsApplicationIntTreeKind.
        /// </summary>
        public bool IsApplicationIntTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationRankTreeKindExpression in its own read transaction.
        /// </summary>
        public bool IsApplicationRankTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationAutoIncrementTreeKindExpression in its own read transaction.
        /// </summary>
        public bool IsApplicationAutoIncrementTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationBaseMonoParentKindExpression. It is still computed, even though
        /// this class itself implements BaseMonoParentKind.
        /// </summary>
        public bool IsApplicationBaseMonoParentKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
            }
        }
        /// <summary>
        /// The mode-side counterpart of the previous flag, evaluated with
        /// IsApplicationModeMonoParentKindExpression.
        /// </summary>
        public bool IsApplicationModeMonoParentKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationBaseLinkKindExpression; a null result throws rather than
        /// defaulting.
        /// </summary>
        public bool IsApplicationBaseLinkKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationModeLinkKindExpression with the same pattern.
        /// </summary>
        public bool IsApplicationModeLinkKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
            }
        }
        /// <summary>
        /// The base string, int and rank tree flags follow the same pattern with their own
        /// expressions; this one uses IsApplicationBaseStringTreeKindExpression.
        /// </summary>
        public bool IsApplicationBaseStringTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationBaseIntTreeKindExpression.
        /// </summary>
        public bool IsApplicationBaseIntTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationBaseRankTreeKindExpression.
        /// </summary>
        public bool IsApplicationBaseRankTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationModeTreeKindExpression.
        /// </summary>
        public bool IsApplicationModeTreeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationBaseMandatoryOnlyKindExpression. Its optional-only sibling comes
        /// next and is evaluated independently.
        /// </summary>
        public bool IsApplicationBaseMandatoryOnlyKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationBaseOptionalOnlyKindExpression. Its value isn't tied to the type
        /// check that New performs; it comes only from the expression.
        /// </summary>
        public bool IsApplicationBaseOptionalOnlyKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationModeMandatoryOnlyKindExpression.
        /// </summary>
        public bool IsApplicationModeMandatoryOnlyKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationModeOptionalOnlyKindExpression.
        /// </summary>
        public bool IsApplicationModeOptionalOnlyKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsApplicationBaseHeapKindExpression.
        /// </summary>
        public bool IsApplicationBaseHeapKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsBaseKindWithoutModesExpression. It is computed separately from GetModeKinds,
        /// so the two are not derived from each other here.
        /// </summary>
        public bool IsBaseKindWithoutModes {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsModeKindExpression in its own read transaction.
        /// </summary>
        public bool IsModeKind {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
            }
        }
        /// <summary>
        /// Evaluates IsRootExpression in its own read transaction.
        /// </summary>
        public bool IsRoot {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsRootExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
            }
        }
        /// <summary>
        /// This is the last of the computed flags, using IsRoleExpression.
        /// </summary>
        public bool IsRole {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(Node, transaction);
                }
                if (result != null)
                    return (bool)result;
                throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
            }
        }
        /// <summary>
        /// This is a computed list. The expression yields a node sequence inside a read
        /// transaction, and each node is then wrapped through _InterfaceManager.KindNew and
        /// gathered into a new Kinds collection. The sequence is enumerated after the using block
        /// has ended. No null check is made on the sequence, unlike the boolean flags.
        /// </summary>
        public Kinds NeighborhoodKinds {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(Node, transaction);
                }
                // The TreeNode iteration type casts each returned Node explicitly, so a non-tree
                // node in the result would throw InvalidCastException.
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// Same evaluate-then-wrap flow as NeighborhoodKinds, but each node is wrapped by
        /// Property.New, not by the kind factory.
        /// </summary>
        public Properties GetAllProperties {
            get
            {
                List<Property> propertys = new List<Property>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    propertys.Add(Property.New(TypedRuleSet, treeNode));
                return new Properties(TypedRuleSet, propertys);
            }
        }
        /// <summary>
        /// Each wrapped kind is cast to MandatoryOnlyKind. If the expression yields a kind that
        /// doesn't implement it, the getter throws InvalidCastException instead of returning a
        /// partial list.
        /// </summary>
        public MandatoryOnlyKinds GetChildOnlyMandatoryKinds {
            get
            {
                List<MandatoryOnlyKind> mandatoryOnlyKinds = new List<MandatoryOnlyKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    mandatoryOnlyKinds.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new MandatoryOnlyKinds(TypedRuleSet, mandatoryOnlyKinds);
            }
        }
        /// <summary>
        /// Computed list of child mandatory kinds wrapped as plain Kind values, so no narrowing
        /// cast can fail here.
        /// </summary>
        public Kinds GetChildMandatoryKinds {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// The expression is evaluated against Node; the result is converted with KindNew and
        /// returned as Kinds.
        /// </summary>
        public Kinds GetMandatoryChildhood {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// Every result is cast to OnlyKind after wrapping, so a kind that doesn't implement it
        /// throws.
        /// </summary>
        public OnlyKinds GetOnlyChildhood {
            get
            {
                List<OnlyKind> onlyKinds = new List<OnlyKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    onlyKinds.Add((OnlyKind)_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new OnlyKinds(TypedRuleSet, onlyKinds);
            }
        }
        /// <summary>
        /// Every result is cast to HeapKind after wrapping; the failure case is the same as for
        /// GetOnlyChildhood.
        /// </summary>
        public HeapKinds GetHeapChildhood {
            get
            {
                List<HeapKind> heapKinds = new List<HeapKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    heapKinds.Add((HeapKind)_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new HeapKinds(TypedRuleSet, heapKinds);
            }
        }
        /// <summary>
        /// Computed core kinds. GetAllCoreKinds below runs a different expression, so the two lists
        /// are not derived from one another in this class.
        /// </summary>
        public Kinds GetCoreKinds {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// Evaluates GetAllCoreKindsExpression and wraps each node as a Kind.
        /// </summary>
        public Kinds GetAllCoreKinds {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// Unlike most lists here, each node is wrapped directly with BaseHeapKind.New rather than
        /// through _InterfaceManager.KindNew.
        /// </summary>
        public BaseHeapKinds GetChildHeapKinds {
            get
            {
                List<BaseHeapKind> baseHeapKinds = new List<BaseHeapKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    baseHeapKinds.Add(Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(TypedRuleSet, treeNode));
                return new BaseHeapKinds(TypedRuleSet, baseHeapKinds);
            }
        }
        /// <summary>
        /// Each wrapped kind is cast to ModeKind; a non-mode kind in the result throws
        /// InvalidCastException.
        /// </summary>
        public ModeKinds GetModeKinds {
            get
            {
                List<ModeKind> modeKinds = new List<ModeKind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    modeKinds.Add((ModeKind)_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new ModeKinds(TypedRuleSet, modeKinds);
            }
        }
        /// <summary>
        /// Evaluates GetAllModeKindsExpression; its results stay plain Kind values with no cast.
        /// </summary>
        public Kinds GetAllModeKinds {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// This getter returns a single kind rather than a list. There is no null check here,
        /// unlike the boolean flags: the evaluated value is cast to TreeNode, handed straight to
        /// _InterfaceManager.KindNew, and the result is cast to BaseKind.
        /// </summary>
        public BaseKind GetBaseKind {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(Node, transaction);
                }
                return (BaseKind)_InterfaceManager.KindNew(TypedRuleSet, result);
            }
        }
        /// <summary>
        /// Computed list from GetOnlyAndHeapKindsExpression, wrapped as plain Kind values.
        /// </summary>
        public Kinds GetOnlyAndHeapKinds {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// Computed list from GetOneToOneKindsExpression. It is separate from the stored
        /// OneToOneEvaluator links further down.
        /// </summary>
        public Kinds GetOneToOneKinds {
            get
            {
                List<Kind> kinds = new List<Kind>();
                IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    result = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(Node, transaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in result)
                    kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, treeNode));
                return new Kinds(TypedRuleSet, kinds);
            }
        }
        /// <summary>
        /// The stored parent reference under MonoParentKind__ParentKind. It is wrapped through
        /// _InterfaceManager.KindNew, so the returned object's concrete type is chosen there, and
        /// it is cleared by assigning null. ChildMonoParentKinds enumerates children through this
        /// same field entry.
        /// </summary>
        public Kind ParentKind {
            get {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode parentKindTreeNode = ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.MonoParentKind__ParentKind];
                return _InterfaceManager.KindNew(typedRuleSet, parentKindTreeNode);
            }

            set {
                if (value == null)
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = null;
                else
                    ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = value.Node;
            }
        }
        /// <summary>
        /// Stored string under an OptionalOnlyKind-level field; nothing checks its content.
        /// </summary>
        public string NodeInsertingDescription {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// This is the deleting counterpart of NodeInsertingDescription, stored in its own field.
        /// </summary>
        public string NodeDeletingDescription {
            get {
                return ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription];
            }

            set {
                ((Norrizo.Ralvivia.WritableNodeSet.Node)TreeNode)[typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription, typedRuleSet.RoleNode] = value;
            }
        }
        /// <summary>
        /// Same link lookup as ApplyingOfInheritance_OptionalOnly, with no type filter. The found
        /// link goes to the general ApplyingOfInheritance.New.
        /// </summary>
        public ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode applyingOfInheritanceTreeNode = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            ApplyingOfInheritance applyingOfInheritance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, applyingOfInheritanceTreeNode);
            return applyingOfInheritance;
        }
        /// <summary>
        /// Unfiltered counterpart of ApplyingOfInheritances_OptionalOnly. Every link under the
        /// field is wrapped, whatever its subtype.
        /// </summary>
        public ApplyingOfInheritances ApplyingOfInheritances {
            get {
                List<ApplyingOfInheritance> applyingOfInheritances = new List<ApplyingOfInheritance>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
                    applyingOfInheritances.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, linkNode));

                return new ApplyingOfInheritances(typedRuleSet, applyingOfInheritances);
            }

        }
        /// <summary>
        /// Creates a child of type Structure.ApplyingOfInheritance under the link field, with
        /// inheritanceLayer.Node as the only linked node in the array, and wraps the returned
        /// LinkNode. A null layer throws NullReferenceException before anything is inserted.
        /// </summary>
        public ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode applyingOfInheritanceTreeNode = Node.InsertChild(typedRuleSet.Structure.ApplyingOfInheritance, typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { inheritanceLayer.Node });
            return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, applyingOfInheritanceTreeNode);
        }
        /// <summary>
        /// This collection is read-only: the nodes reached through
        /// ModeMonoParentKind__BaseMonoParentKind are converted by the helper below, and this class
        /// has no matching insert method.
        /// </summary>
        public ModeMonoParentKinds ModeMonoParentKinds {
            get {
                    return new ModeMonoParentKinds(typedRuleSet, ModeMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind)));
            }
        }
        /// <summary>
        /// Each node is cast to TreeNode for _InterfaceManager.KindNew, and the result is cast to
        /// ModeMonoParentKind. A failing cast throws and propagates, so no partial list is
        /// returned.
        /// </summary>
        private List<ModeMonoParentKind> ModeMonoParentKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<ModeMonoParentKind> modeMonoParentKinds = new List<ModeMonoParentKind>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                modeMonoParentKinds.Add((ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            return modeMonoParentKinds;
        }
        /// <summary>
        /// Looked up by type alone, with no key or linked node. The result is returned as a
        /// HeapNode and wrapped by DsetaClass.New.
        /// </summary>
        public DsetaClass DsetaClass {
            get {
                Norrizo.Ralvivia.WritableNodeSet.HeapNode ralviviaClassHeapNode = Node.Child(typedRuleSet.Structure.DsetaClass);
                DsetaClass ralviviaClass = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, ralviviaClassHeapNode);
                return ralviviaClass;
            }
        }

        /// <summary>
        /// Looks up the mode and core link under LinkBetweenModeAndCore__CoreKind whose linked node
        /// is modeKind.Node. A null modeKind throws on .Node.
        /// </summary>
        public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode linkBetweenModeAndCoreTreeNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
            LinkBetweenModeAndCore linkBetweenModeAndCore = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, linkBetweenModeAndCoreTreeNode);
            return linkBetweenModeAndCore;
        }
        /// <summary>
        /// Wraps every link under the CoreKind field. The optional-only variant at the end of the
        /// class filters this same set.
        /// </summary>
        public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind {
            get {
                List<LinkBetweenModeAndCore> linkBetweenModeAndCores = new List<LinkBetweenModeAndCore>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                    linkBetweenModeAndCores.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, linkNode));

                return new LinksBetweenModeAndCore(typedRuleSet, linkBetweenModeAndCores);
            }

        }
        /// <summary>
        /// Inserts a LinkBetweenModeAndCore child whose single linked node is modeKind.Node, then
        /// wraps it.
        /// </summary>
        public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode linkBetweenModeAndCoreTreeNode = Node.InsertChild(typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { modeKind.Node });
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, linkBetweenModeAndCoreTreeNode);
        }
        /// <summary>
        /// Property groups are links keyed by a Config. The lookup passes config.Node as the linked
        /// node under PropertyGroup__Kind.
        /// </summary>
        public PropertyGroup PropertyGroup(Config config)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode propertyGroupTreeNode = Node.Child(typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
            PropertyGroup propertyGroup = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, propertyGroupTreeNode);
            return propertyGroup;
        }
        /// <summary>
        /// Each read builds a new list of every PropertyGroup link under the field.
        /// </summary>
        public PropertyGroups PropertyGroups {
            get {
                List<PropertyGroup> propertyGroups = new List<PropertyGroup>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyGroup__Kind))
                    propertyGroups.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode));

                return new PropertyGroups(typedRuleSet, propertyGroups);
            }

        }
        /// <summary>
        /// Inserts a PropertyGroup link to config.Node; the call fails with NullReferenceException
        /// when config is null.
        /// </summary>
        public PropertyGroup InsertPropertyGroup(Config config)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode propertyGroupTreeNode = Node.InsertChild(typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { config.Node });
            return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, propertyGroupTreeNode);
        }
        /// <summary>
        /// Looks up the role link to a client add-on by clientAddOn.Node under
        /// ClientAddOnRoleKind__Kind.
        /// </summary>
        public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode clientAddOnRoleKindTreeNode = Node.Child(typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
            ClientAddOnRoleKind clientAddOnRoleKind = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, clientAddOnRoleKindTreeNode);
            return clientAddOnRoleKind;
        }
        /// <summary>
        /// Wraps all client add-on role links in the order Children returns them.
        /// </summary>
        public ClientAddOnRoleKinds ClientAddOnRoleKinds {
            get {
                List<ClientAddOnRoleKind> clientAddOnRoleKinds = new List<ClientAddOnRoleKind>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
                    clientAddOnRoleKinds.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode));

                return new ClientAddOnRoleKinds(typedRuleSet, clientAddOnRoleKinds);
            }

        }
        /// <summary>
        /// Inserts a ClientAddOnRoleKind link whose only linked node is clientAddOn.Node.
        /// </summary>
        public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode clientAddOnRoleKindTreeNode = Node.InsertChild(typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { clientAddOn.Node });
            return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, clientAddOnRoleKindTreeNode);
        }
        /// <summary>
        /// Plug-in role links use the same lookup pattern, keyed by plugIn.Node under
        /// PlugInRoleKind__Kind.
        /// </summary>
        public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode plugInRoleKindTreeNode = Node.Child(typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
            PlugInRoleKind plugInRoleKind = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, plugInRoleKindTreeNode);
            return plugInRoleKind;
        }
        /// <summary>
        /// Wraps every plug-in role link under the field.
        /// </summary>
        public PlugInRoleKinds PlugInRoleKinds {
            get {
                List<PlugInRoleKind> plugInRoleKinds = new List<PlugInRoleKind>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.PlugInRoleKind__Kind))
                    plugInRoleKinds.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode));

                return new PlugInRoleKinds(typedRuleSet, plugInRoleKinds);
            }

        }
        /// <summary>
        /// Inserts a PlugInRoleKind link to plugIn.Node.
        /// </summary>
        public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode plugInRoleKindTreeNode = Node.InsertChild(typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { plugIn.Node });
            return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, plugInRoleKindTreeNode);
        }
        /// <summary>
        /// Looks up the public role link whose linked node is root.Node.
        /// </summary>
        public PublicRoleKind PublicRoleKind(Root root)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode publicRoleKindTreeNode = Node.Child(typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
            PublicRoleKind publicRoleKind = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, publicRoleKindTreeNode);
            return publicRoleKind;
        }
        /// <summary>
        /// Wraps every public role link under PublicRoleKind__Kind.
        /// </summary>
        public PublicRoleKinds PublicRoleKinds {
            get {
                List<PublicRoleKind> publicRoleKinds = new List<PublicRoleKind>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.PublicRoleKind__Kind))
                    publicRoleKinds.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, linkNode));

                return new PublicRoleKinds(typedRuleSet, publicRoleKinds);
            }

        }
        /// <summary>
        /// Inserts a PublicRoleKind link to root.Node.
        /// </summary>
        public PublicRoleKind InsertPublicRoleKind(Root root)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode publicRoleKindTreeNode = Node.InsertChild(typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { root.Node });
            return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, publicRoleKindTreeNode);
        }
        /// <summary>
        /// Children of this type are keyed by int, and the lookup passes evaluationOrder as that
        /// key.
        /// </summary>
        public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode conditionalNodeIconTreeNode = Node.Child(typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, conditionalNodeIconTreeNode);
        }
        /// <summary>
        /// The list follows the order in which Children yields the ConditionalNodeIcon nodes; no
        /// sorting is done here.
        /// </summary>
        public ConditionalNodeIcons ConditionalNodeIcons {
            get {
                List<ConditionalNodeIcon> conditionalNodeIcons = new List<ConditionalNodeIcon>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
                    conditionalNodeIcons.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, treeNode));
                return new ConditionalNodeIcons(typedRuleSet, conditionalNodeIcons);
            }
        }
        /// <summary>
        /// Inserts with a null key, so the int key isn't supplied by this method. The icon is set
        /// in the same call through a StateNode for ConditionalNodeIcon__Icon that holds icon.Node,
        /// or null when icon is null.
        /// </summary>
        public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode conditionalNodeIconTreeNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null, new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null? null: icon.Node));
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, conditionalNodeIconTreeNode);
        }
        /// <summary>
        /// Int-keyed lookup, the same as ConditionalNodeIcon but for label styles.
        /// </summary>
        public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode conditionalNodeLabelStyleTreeNode = Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, conditionalNodeLabelStyleTreeNode);
        }
        /// <summary>
        /// Wraps every ConditionalNodeLabelStyle child.
        /// </summary>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
            get {
                List<ConditionalNodeLabelStyle> conditionalNodeLabelStyles = new List<ConditionalNodeLabelStyle>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
                    conditionalNodeLabelStyles.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
                return new ConditionalNodeLabelStyles(typedRuleSet, conditionalNodeLabelStyles);
            }
        }
        /// <summary>
        /// Inserts with a null key and no initial values, unlike InsertConditionalNodeIcon. The
        /// caller sets the fields afterwards through the returned wrapper.
        /// </summary>
        public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode conditionalNodeLabelStyleTreeNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, conditionalNodeLabelStyleTreeNode);
        }
        /// <summary>
        /// Vertices are keyed by a string path under Structure.Vertex. Whatever subtype sits at
        /// that path is wrapped by _InterfaceManager.VertexNew and returned as a Vertex.
        /// </summary>
        public Vertex Vertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode vertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            return _InterfaceManager.VertexNew(typedRuleSet, vertexTreeNode);
        }
        /// <summary>
        /// Returns every vertex child, whatever its subtype; the typed lists below filter this same
        /// set.
        /// </summary>
        public Vertices Vertices {
            get {
                List<Vertex> vertices = new List<Vertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                    vertices.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));

                return new Vertices(typedRuleSet, vertices);
            }
        }
        /// <summary>
        /// Delegates to InsertOnlyWayVertex, so a way vertex created through this class is an
        /// OnlyWayVertex node. The return is an implicit upcast.
        /// </summary>
        public WayVertex InsertWayVertex(string path)
        {
            return InsertOnlyWayVertex(path);
        }
        /// <summary>
        /// Delegates to InsertOnlyGuiVertex, passing both arguments through unchanged.
        /// </summary>
        public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
        {
            return InsertOnlyGuiVertex(path, referencedWayVertex);
        }
        /// <summary>
        /// Uses the same path lookup as Vertex, plus a type check. If the node at the path is not a
        /// WayVertex, the method returns null, just as when nothing is found there. For example, a
        /// path holding a GuiVertex gives null here but a vertex from Vertex(path).
        /// </summary>
        public WayVertex WayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode wayVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (wayVertexTreeNode != null && wayVertexTreeNode.Is(typedRuleSet.Structure.WayVertex))
                return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, wayVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Scans all vertex children and keeps only those whose node Is WayVertex, casting each
        /// wrapper to WayVertex.
        /// </summary>
        public WayVertices WayVertices {
            get {
                List<WayVertex> wayVertices = new List<WayVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.WayVertex))
                        wayVertices.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new WayVertices(typedRuleSet, wayVertices);
            }
        }
        /// <summary>
        /// Path lookup restricted to GuiVertex nodes; a missing path and a path holding another
        /// type both give null.
        /// </summary>
        public GuiVertex GuiVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode guiVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (guiVertexTreeNode != null && guiVertexTreeNode.Is(typedRuleSet.Structure.GuiVertex))
                return (GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, guiVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Filters the vertex children to GuiVertex nodes.
        /// </summary>
        public GuiVertices GuiVertices {
            get {
                List<GuiVertex> guiVertices = new List<GuiVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.GuiVertex))
                        guiVertices.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new GuiVertices(typedRuleSet, guiVertices);
            }
        }
        /// <summary>
        /// Looks up the View link whose linked node is wayVertex.Node under View__Kind.
        /// </summary>
        public View View(WayVertex wayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode viewTreeNode = Node.Child(typedRuleSet.Structure.View__Kind, wayVertex.Node);
            View view = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewTreeNode);
            return view;
        }
        /// <summary>
        /// Wraps every View link, including those that OnlyViews would select.
        /// </summary>
        public Views Views {
            get {
                List<View> views = new List<View>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.View__Kind))
                    views.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode));

                return new Views(typedRuleSet, views);
            }

        }
        /// <summary>
        /// Inserts a View link to wayVertex.Node, then wraps it.
        /// </summary>
        public View InsertView(WayVertex wayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode viewTreeNode = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { wayVertex.Node });
            return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewTreeNode);
        }
        /// <summary>
        /// Looked up by type alone as an OnlyNode. It is paired with InsertInsertingIncomingEvent,
        /// which creates it.
        /// </summary>
        public InsertingIncomingEvent InsertingIncomingEvent {
            get {
                Norrizo.Ralvivia.WritableNodeSet.OnlyNode insertingIncomingEventOnlyNode = Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, insertingIncomingEventOnlyNode);
            }
        }
        /// <summary>
        /// InsertChild is given only the type, with no key or values; the returned OnlyNode is
        /// wrapped.
        /// </summary>
        public InsertingIncomingEvent InsertInsertingIncomingEvent()
        {
            Norrizo.Ralvivia.WritableNodeSet.OnlyNode insertingIncomingEventOnlyNode = Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, insertingIncomingEventOnlyNode);
        }
        /// <summary>
        /// Deleting event child, found by type alone in the same way as the inserting one.
        /// </summary>
        public DeletingIncomingEvent DeletingIncomingEvent {
            get {
                Norrizo.Ralvivia.WritableNodeSet.OnlyNode deletingIncomingEventOnlyNode = Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, deletingIncomingEventOnlyNode);
            }
        }
        /// <summary>
        /// Creates the deleting event child with no initial values.
        /// </summary>
        public DeletingIncomingEvent InsertDeletingIncomingEvent()
        {
            Norrizo.Ralvivia.WritableNodeSet.OnlyNode deletingIncomingEventOnlyNode = Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, deletingIncomingEventOnlyNode);
        }
        /// <summary>
        /// Updating event child, found by type alone.
        /// </summary>
        public UpdatingIncomingEvent UpdatingIncomingEvent {
            get {
                Norrizo.Ralvivia.WritableNodeSet.OnlyNode updatingIncomingEventOnlyNode = Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, updatingIncomingEventOnlyNode);
            }
        }
        /// <summary>
        /// Creates the updating event child with no initial values.
        /// </summary>
        public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
        {
            Norrizo.Ralvivia.WritableNodeSet.OnlyNode updatingIncomingEventOnlyNode = Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, updatingIncomingEventOnlyNode);
        }
        /// <summary>
        /// Looks up the evaluator link under OneToOneEvaluator__Kind whose linked node is the
        /// action's Node. OnlyEvaluator uses the same lookup.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode oneToOneEvaluatorTreeNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
            OneToOneEvaluator oneToOneEvaluator = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, oneToOneEvaluatorTreeNode);
            return oneToOneEvaluator;
        }
        /// <summary>
        /// Wraps every evaluator link without filtering by subtype.
        /// </summary>
        public OneToOneEvaluators OneToOneEvaluators {
            get {
                List<OneToOneEvaluator> oneToOneEvaluators = new List<OneToOneEvaluator>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
                    oneToOneEvaluators.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode));

                return new OneToOneEvaluators(typedRuleSet, oneToOneEvaluators);
            }

        }
        /// <summary>
        /// Inserts a OneToOneEvaluator link to the action's Node.
        /// </summary>
        public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode oneToOneEvaluatorTreeNode = Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] { insertingUpdatingOutgoingNodeAction.Node });
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, oneToOneEvaluatorTreeNode);
        }
        /// <summary>
        /// Printings are keyed by their name string.
        /// </summary>
        public Printing Printing(string name)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode printingTreeNode = Node.Child(typedRuleSet.Structure.Printing, name);
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, printingTreeNode);
        }
        /// <summary>
        /// Wraps every Printing child in the order Children yields them.
        /// </summary>
        public Printings Printings {
            get {
                List<Printing> printings = new List<Printing>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Printing))
                    printings.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, treeNode));
                return new Printings(typedRuleSet, printings);
            }
        }
        /// <summary>
        /// Inserts a Printing keyed by name, setting both the generated file suffix and the file
        /// name in the same call through two FieldValue entries.
        /// </summary>
        public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode printingTreeNode = Node.InsertChild(typedRuleSet.Structure.Printing, name, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Printing__FileName, fileName));
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, printingTreeNode);
        }
        /// <summary>
        /// Converts the nodes reached through KeyKind__KeyParentKind into a KeyKinds collection.
        /// </summary>
        public KeyKinds ChildKeyKinds {
            get {
                return new KeyKinds(typedRuleSet, ChildKeyKinds_Convert(Node.Children(typedRuleSet.Structure.KeyKind__KeyParentKind)));
            }
        }
        /// <summary>
        /// Each node is cast to TreeNode and wrapped directly by KeyKind.New rather than through
        /// _InterfaceManager.
        /// </summary>
        private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<KeyKind> keyKinds = new List<KeyKind>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                keyKinds.Add(Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            return keyKinds;
        }
        /// <summary>
        /// Enumerates children through MonoParentKind__ParentKind, the same field entry that
        /// ParentKind reads and writes on this node.
        /// </summary>
        public MonoParentKinds ChildMonoParentKinds {
            get {
                    return new MonoParentKinds(typedRuleSet, ChildMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.MonoParentKind__ParentKind)));
            }
        }
        /// <summary>
        /// Wraps each node with _InterfaceManager.KindNew and casts it to MonoParentKind; a kind
        /// that doesn't implement it throws.
        /// </summary>
        private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<MonoParentKind> monoParentKinds = new List<MonoParentKind>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                monoParentKinds.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            return monoParentKinds;
        }
        /// <summary>
        /// Converts the nodes reached through State__StateParentKind into States.
        /// </summary>
        public States ReferringChildStates {
            get {
                    return new States(typedRuleSet, ReferringChildStates_Convert(Node.Children(typedRuleSet.Structure.State__StateParentKind)));
            }
        }
        /// <summary>
        /// Each node is cast to TreeNode and wrapped by State.New.
        /// </summary>
        private List<State> ReferringChildStates_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<State> states = new List<State>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                states.Add(Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            return states;
        }
        /// <summary>
        /// Gathers the NodeGetter nodes reached through NodeGetter__ReturnedKind.
        /// </summary>
        public NodeGetters NodeGetters_By_Returned {
            get {
                    return new NodeGetters(typedRuleSet, NodeGetters_By_Returned_Convert(Node.Children(typedRuleSet.Structure.NodeGetter__ReturnedKind)));
            }
        }
        /// <summary>
        /// Each node is cast to TreeNode and wrapped by NodeGetter.New.
        /// </summary>
        private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<NodeGetter> nodeGetters = new List<NodeGetter>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                nodeGetters.Add(NodeGetter.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            return nodeGetters;
        }
        /// <summary>
        /// Gathers the SqlFunction nodes reached through SqlFunction__SourceKind.
        /// </summary>
        public SqlFunctions SqlFunctions_By_Source {
            get {
                    return new SqlFunctions(typedRuleSet, SqlFunctions_By_Source_Convert(Node.Children(typedRuleSet.Structure.SqlFunction__SourceKind)));
            }
        }
        /// <summary>
        /// Each node is cast to TreeNode and wrapped by SqlFunction.New.
        /// </summary>
        private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<SqlFunction> sqlFunctions = new List<SqlFunction>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                sqlFunctions.Add(SqlFunction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            return sqlFunctions;
        }
        /// <summary>
        /// Gathers the OutgoingNodeAction nodes reached through OutgoingNodeAction__TargetKind.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions_By_Target {
            get {
                    return new OutgoingNodeActions(typedRuleSet, OutgoingNodeActions_By_Target_Convert(Node.Children(typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
            }
        }
        /// <summary>
        /// Each node is cast to TreeNode and wrapped by OutgoingNodeAction.New.
        /// </summary>
        private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<OutgoingNodeAction> outgoingNodeActions = new List<OutgoingNodeAction>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                outgoingNodeActions.Add(OutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            return outgoingNodeActions;
        }
        /// <summary>
        /// Gathers the WayBuilder nodes reached through WayBuilder__ParameterKind.
        /// </summary>
        public WayBuilders WayBuilders_By_Parameter {
            get {
                    return new WayBuilders(typedRuleSet, WayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.WayBuilder__ParameterKind)));
            }
        }
        /// <summary>
        /// Here each node is cast to OnlyNode, not TreeNode. A node of another kind throws
        /// InvalidCastException.
        /// </summary>
        private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<WayBuilder> wayBuilders = new List<WayBuilder>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                wayBuilders.Add(WayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)kindNode));
            return wayBuilders;
        }
        /// <summary>
        /// Gathers the GuiWayBuilder nodes reached through GuiWayBuilder__ParameterKind.
        /// </summary>
        public GuiWayBuilders GuiWayBuilders_By_Parameter {
            get {
                    return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
            }
        }
        /// <summary>
        /// Each node is cast to OnlyNode before GuiWayBuilder.New, as for WayBuilders.
        /// </summary>
        private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<GuiWayBuilder> guiWayBuilders = new List<GuiWayBuilder>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                guiWayBuilders.Add(GuiWayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)kindNode));
            return guiWayBuilders;
        }
        /// <summary>
        /// Gathers the KeyKindConstraint nodes reached through KeyKindConstraint__KeyParentKind.
        /// </summary>
        public KeyKindConstraints ChildKeyKindConstraints {
            get {
                    return new KeyKindConstraints(typedRuleSet, ChildKeyKindConstraints_Convert(Node.Children(typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
            }
        }
        /// <summary>
        /// Each node is cast to LinkNode before KeyKindConstraint.New; other node kinds throw
        /// InvalidCastException.
        /// </summary>
        private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            List<KeyKindConstraint> keyKindConstraints = new List<KeyKindConstraint>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
                keyKindConstraints.Add(KeyKindConstraint.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode));
            return keyKindConstraints;
        }
        /// <summary>
        /// Path lookup restricted to MonoParentWayVertex nodes; null when the path is missing or
        /// holds another type.
        /// </summary>
        public MonoParentWayVertex MonoParentWayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode monoParentWayVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (monoParentWayVertexTreeNode != null && monoParentWayVertexTreeNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
                return (MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, monoParentWayVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Filters the vertex children to MonoParentWayVertex nodes.
        /// </summary>
        public MonoParentWayVertices MonoParentWayVertices {
            get {
                List<MonoParentWayVertex> monoParentWayVertices = new List<MonoParentWayVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
                        monoParentWayVertices.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentWayVertices(typedRuleSet, monoParentWayVertices);
            }
        }
        /// <summary>
        /// Also delegates to InsertOnlyWayVertex, so InsertWayVertex and this method create the
        /// same kind of node.
        /// </summary>
        public MonoParentWayVertex InsertMonoParentWayVertex(string path)
        {
            return InsertOnlyWayVertex(path);
        }
        /// <summary>
        /// Path lookup restricted to MonoParentGuiVertex nodes.
        /// </summary>
        public MonoParentGuiVertex MonoParentGuiVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode monoParentGuiVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (monoParentGuiVertexTreeNode != null && monoParentGuiVertexTreeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
                return (MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, monoParentGuiVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Filters the vertex children to MonoParentGuiVertex nodes.
        /// </summary>
        public MonoParentGuiVertices MonoParentGuiVertices {
            get {
                List<MonoParentGuiVertex> monoParentGuiVertices = new List<MonoParentGuiVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
                        monoParentGuiVertices.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentGuiVertices(typedRuleSet, monoParentGuiVertices);
            }
        }
        /// <summary>
        /// Delegates to InsertOnlyGuiVertex, the same as InsertGuiVertex.
        /// </summary>
        public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
        {
            return InsertOnlyGuiVertex(path, referencedWayVertex);
        }
        /// <summary>
        /// Path lookup restricted to MonoParentVertex nodes.
        /// </summary>
        public MonoParentVertex MonoParentVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode monoParentVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (monoParentVertexTreeNode != null && monoParentVertexTreeNode.Is(typedRuleSet.Structure.MonoParentVertex))
                return (MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, monoParentVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Filters the vertex children to MonoParentVertex nodes.
        /// </summary>
        public MonoParentVertices MonoParentVertices {
            get {
                List<MonoParentVertex> monoParentVertices = new List<MonoParentVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.MonoParentVertex))
                        monoParentVertices.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentVertices(typedRuleSet, monoParentVertices);
            }
        }
        /// <summary>
        /// After the type check, the node is wrapped directly by OnlyWayVertex.New, not by
        /// _InterfaceManager.VertexNew.
        /// </summary>
        public OnlyWayVertex OnlyWayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyWayVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (onlyWayVertexTreeNode != null && onlyWayVertexTreeNode.Is(typedRuleSet.Structure.OnlyWayVertex))
                return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, onlyWayVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Filters the vertex children to OnlyWayVertex nodes, wrapping each with
        /// OnlyWayVertex.New.
        /// </summary>
        public OnlyWayVertices OnlyWayVertices {
            get {
                List<OnlyWayVertex> onlyWayVertices = new List<OnlyWayVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.OnlyWayVertex))
                        onlyWayVertices.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, treeNode));
                }
                return new OnlyWayVertices(typedRuleSet, onlyWayVertices);
            }
        }
        /// <summary>
        /// The one place in this class where a way vertex node is created. It inserts an
        /// OnlyWayVertex keyed by path with no initial values.
        /// </summary>
        public OnlyWayVertex InsertOnlyWayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyWayVertexTreeNode = Node.InsertChild(typedRuleSet.Structure.OnlyWayVertex, path);
            return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, onlyWayVertexTreeNode);
        }
        /// <summary>
        /// Path lookup restricted to OnlyGuiVertex nodes, wrapped by OnlyGuiVertex.New.
        /// </summary>
        public OnlyGuiVertex OnlyGuiVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyGuiVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (onlyGuiVertexTreeNode != null && onlyGuiVertexTreeNode.Is(typedRuleSet.Structure.OnlyGuiVertex))
                return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, onlyGuiVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Filters the vertex children to OnlyGuiVertex nodes.
        /// </summary>
        public OnlyGuiVertices OnlyGuiVertices {
            get {
                List<OnlyGuiVertex> onlyGuiVertices = new List<OnlyGuiVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.OnlyGuiVertex))
                        onlyGuiVertices.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, treeNode));
                }
                return new OnlyGuiVertices(typedRuleSet, onlyGuiVertices);
            }
        }
        /// <summary>
        /// Inserts an OnlyGuiVertex keyed by path and sets GuiVertex__ReferencedWayVertex in the
        /// same call through a StateNode. A null referencedWayVertex stores null instead of
        /// throwing.
        /// </summary>
        public OnlyGuiVertex InsertOnlyGuiVertex(string path, WayVertex referencedWayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyGuiVertexTreeNode = Node.InsertChild(typedRuleSet.Structure.OnlyGuiVertex, path, new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null? null: referencedWayVertex.Node));
            return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, onlyGuiVertexTreeNode);
        }
        /// <summary>
        /// Path lookup restricted to OnlyVertex nodes, wrapped through _InterfaceManager.VertexNew.
        /// </summary>
        public OnlyVertex OnlyVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyVertexTreeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (onlyVertexTreeNode != null && onlyVertexTreeNode.Is(typedRuleSet.Structure.OnlyVertex))
                return (OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, onlyVertexTreeNode);
            return null;
        }
        /// <summary>
        /// Filters the vertex children to OnlyVertex nodes.
        /// </summary>
        public OnlyVertices OnlyVertices {
            get {
                List<OnlyVertex> onlyVertices = new List<OnlyVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is(typedRuleSet.Structure.OnlyVertex))
                        onlyVertices.Add((OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new OnlyVertices(typedRuleSet, onlyVertices);
            }
        }
        /// <summary>
        /// Uses the same link lookup as View, but with no Is check; the found link goes straight to
        /// OnlyView.New. OnlyViews, by contrast, filters by type.
        /// </summary>
        public OnlyView OnlyView(OnlyWayVertex onlyWayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode onlyViewTreeNode = Node.Child(typedRuleSet.Structure.View__Kind, onlyWayVertex.Node);
            OnlyView onlyView = Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, onlyViewTreeNode);
            return onlyView;
        }
        /// <summary>
        /// Keeps only the View links whose node Is OnlyView.
        /// </summary>
        public OnlyViews OnlyViews {
            get {
                List<OnlyView> onlyViews = new List<OnlyView>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.View__Kind))
                {
                    if (linkNode.Is(typedRuleSet.Structure.OnlyView))
                        onlyViews.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, linkNode));
                }
                return new OnlyViews(typedRuleSet, onlyViews);
            }
        }
        /// <summary>
        /// Uses the same lookup as OneToOneEvaluator and wraps the result with OnlyEvaluator.New,
        /// with no type check.
        /// </summary>
        public OnlyEvaluator OnlyEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode onlyEvaluatorTreeNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
            OnlyEvaluator onlyEvaluator = Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, onlyEvaluatorTreeNode);
            return onlyEvaluator;
        }
        /// <summary>
        /// Keeps only the evaluator links whose node Is OnlyEvaluator.
        /// </summary>
        public OnlyEvaluators OnlyEvaluators {
            get {
                List<OnlyEvaluator> onlyEvaluators = new List<OnlyEvaluator>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
                {
                    if (linkNode.Is(typedRuleSet.Structure.OnlyEvaluator))
                        onlyEvaluators.Add(Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, linkNode));
                }
                return new OnlyEvaluators(typedRuleSet, onlyEvaluators);
            }
        }
        /// <summary>
        /// Uses the same CoreKind link lookup as LinkBetweenModeAndCoreBeingCoreKind, keyed by
        /// modeOptionalOnlyKind.Node, and wraps the result as the optional-only pair variant
        /// without a type check.
        /// </summary>
        public LinkBetweenModeAndCore_OptionalOnly_OptionalOnly LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingCoreOptionalOnlyKind(ModeOptionalOnlyKind modeOptionalOnlyKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode linkBetweenModeAndCore_OptionalOnly_OptionalOnlyTreeNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeOptionalOnlyKind.Node);
            LinkBetweenModeAndCore_OptionalOnly_OptionalOnly linkBetweenModeAndCore_OptionalOnly_OptionalOnly = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, linkBetweenModeAndCore_OptionalOnly_OptionalOnlyTreeNode);
            return linkBetweenModeAndCore_OptionalOnly_OptionalOnly;
        }

        /// <summary>
        /// Filters the CoreKind links to LinkBetweenModeAndCore_OptionalOnly_OptionalOnly nodes, so
        /// it returns a subset of LinksBetweenModeAndCoreBeingCoreKind in the same order.
        /// </summary>
        public LinksBetweenModeAndCore_OptionalOnly_OptionalOnly LinksBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingCoreOptionalOnlyKind {
            get {
                List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly> linkBetweenModeAndCore_OptionalOnly_OptionalOnlys = new List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                        if (linkNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly))
                        linkBetweenModeAndCore_OptionalOnly_OptionalOnlys.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(typedRuleSet, linkNode));
                }

                return new LinksBetweenModeAndCore_OptionalOnly_OptionalOnly(typedRuleSet, linkBetweenModeAndCore_OptionalOnly_OptionalOnlys);
            }

        }
    }
}
