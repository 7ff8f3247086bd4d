/*
 * Wraps one node of a rule-set structure as a typed object for a base link kind, and gives typed
 * access to its stored fields, computed flags, child collections and click actions. A stored field
 * is read through the indexer on Node with a descriptor from typedRuleSet.Structure, and written
 * through the same indexer with typedRuleSet.RoleNode passed next to the value. A computed member
 * opens a ReadableUsableTransaction over the rule set's node set, evaluates an expression held in
 * typedRuleSet.Global against Node, and wraps the node or nodes that come back. Child lookups and
 * inserts go through Node.Child, Node.Children and Node.InsertChild, and their results are wrapped
 * by static New factories or by _InterfaceManager. No member stores a result: each read evaluates
 * or enumerates again and builds a new list.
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
    /// Carries the members of BaseKind, LinkKind and Kind on one class, grouped by the prefix of
    /// the Structure descriptor they use. The BaseLinkKind__ actions come first, then BaseKind__,
    /// Kind__ and LinkKind__ members, then collections of link, vertex and view children. No member
    /// here keeps state beyond the node references, so two wrappers over the same node see the same
    /// data.
    /// </summary>
    public class BaseLinkKind : __TypedRuleSetObject, BaseKind, LinkKind, Kind
    {
        /// <summary>
        /// Is the same node that the constructor hands to the base class, kept typed as TreeNode.
        /// Code needs it for Key and UpdateKey, and Config needs it for ParentHeapNode; every other
        /// member goes through the inherited Node.
        /// </summary>
        internal readonly TreeNode TreeNode;
        
        /// <summary>
        /// Protected, so outside code gets instances only through New, which checks the node's type
        /// first; a subclass can still call it directly with any tree node.
        /// </summary>
        protected BaseLinkKind(TypedRuleSet typedRuleSet, TreeNode baseLinkKindTreeNode) : base(typedRuleSet, baseLinkKindTreeNode)
        {
            TreeNode = baseLinkKindTreeNode;
        }
        
        /// <summary>
        /// Factory used wherever a node has to become a BaseLinkKind. A null node gives a null
        /// result, so a lookup that found nothing reaches the caller as null. A node that passes Is
        /// for the BaseLinkKind descriptor is wrapped. Any other node makes this throw
        /// ArgumentException.
        /// </summary>
        internal static BaseLinkKind New(TypedRuleSet typedRuleSet, TreeNode baseLinkKindTreeNode)
        {
            // The null test has to come first, because the Is call on the next check would
            // otherwise dereference a null node.
            if (baseLinkKindTreeNode == null)
                return null;
            if (baseLinkKindTreeNode.Is(typedRuleSet.Structure.BaseLinkKind))
                return new BaseLinkKind(typedRuleSet, baseLinkKindTreeNode);
            // Reached only by a non-null node that failed the type check, so a wrong node never
            // becomes a wrapper with a mismatched type.
            throw new ArgumentException("Unexpected type of TreeNode.");
        }   
        
        /// <summary>
        /// Fires the action behind the BaseLinkKind__InsertFinalModes descriptor on this node and
        /// passes the caller's strings and the rule set's role node along unchanged. Calling it
        /// with no arguments passes an empty array. What the action changes is decided by
        /// Node.Click and its handler, not here.
        /// </summary>
        public void InsertFinalModesClick(params string[] parameters)
        {
            Node.Click(typedRuleSet.Structure.BaseLinkKind__InsertFinalModes, parameters, typedRuleSet.RoleNode);
        }
        
        /// <summary>
        /// Same forwarding as InsertFinalModesClick, but with the
        /// BaseLinkKind__InsertDiagonalFinalModes descriptor.
        /// </summary>
        public void InsertDiagonalFinalModesClick(params string[] parameters)
        {
            Node.Click(typedRuleSet.Structure.BaseLinkKind__InsertDiagonalFinalModes, parameters, typedRuleSet.RoleNode);
        }
        
        /// <summary>
        /// Evaluated on every read: FirstKeyKindExpression from Global.BaseLinkKind runs against
        /// Node inside a read transaction, and its result is cast to TreeNode. KeyKind.New then
        /// wraps it, so an expression result that is not a TreeNode throws InvalidCastException
        /// here.
        /// </summary>
        public KeyKind FirstKeyKind
        {
            get
            {
                TreeNode result;
                // The using statement covers only the single evaluation line below it, so the
                // transaction is disposed before KeyKind.New runs and the wrapping happens outside
                // it.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = (TreeNode)typedRuleSet.Global.BaseLinkKind.FirstKeyKindExpression.Evaluate(Node, transaction);
                return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Finds the KeyKind child of this node whose key matches code. KeyKind.New wraps whatever
        /// Node.Child returns.
        /// </summary>
        public KeyKind KeyKind(string code)
        {
            TreeNode result = Node.Child(typedRuleSet.Structure.KeyKind, code);
            return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, result);
        }
        
        /// <summary>
        /// Unlike KeyKind(code), this does not look up by key. It passes the KeyKind child
        /// descriptor, the KeyKind__Rank field descriptor and the int rank to Node.FindChild, and
        /// wraps the node that search returns.
        /// </summary>
        public KeyKind FindKeyKindByRank(int rank)
        {
            TreeNode result = Node.FindChild(typedRuleSet.Structure.KeyKind, typedRuleSet.Structure.KeyKind__Rank, rank);
            return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, result);
        }
        
        /// <summary>
        /// Walks all KeyKind children in the order Node.Children yields them and wraps each one in
        /// a new list. A node with no such children gives an empty KeyKinds.
        /// </summary>
        public KeyKinds KeyKinds
        {
            get
            {
               List<KeyKind> result = new List<KeyKind>();
                foreach (TreeNode child in Node.Children(typedRuleSet.Structure.KeyKind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, child));
                return new KeyKinds(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Creates the KeyKind child in one call, with its key and two starting values: the
        /// KeyKind__KeyParentKind state pointing at keyParentKind's node, and the KeyKind__Version
        /// field holding version. When keyParentKind is null the state is given null, so no parent
        /// kind is needed and nothing is dereferenced. For example, InsertKeyKind("K1", null, "2")
        /// stores key "K1", an empty parent-kind state and version "2".
        /// </summary>
        public KeyKind InsertKeyKind(string code, Kind keyParentKind, string version)
        {
            TreeNode result = Node.InsertChild(typedRuleSet.Structure.KeyKind, code, new PropertyObject[] { new StateNode(TypedRuleSet.Structure.KeyKind__KeyParentKind, keyParentKind == null ? null : keyParentKind.Node), new FieldValue(TypedRuleSet.Structure.KeyKind__Version, version) });
            return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, result);
        }       
        
        /// <summary>
        /// Lists the nodes that Node.Children returns for the ModeLinkKind__BaseLinkKind
        /// descriptor. It passes a state descriptor rather than a child kind, the same way
        /// ChildKeyKinds passes KeyKind__KeyParentKind, which is the state InsertKeyKind fills.
        /// </summary>
        public ModeLinkKinds ModeLinkKinds
        {
            get
            {
                return new ModeLinkKinds(typedRuleSet, ModeLinkKinds_Convert(Node.Children(typedRuleSet.Structure.ModeLinkKind__BaseLinkKind)));
            }
        }
            
        /// <summary>
        /// Casts each node to TreeNode before handing it to ModeLinkKind.New. A node of any other
        /// type throws InvalidCastException partway through, and the partial list is dropped. Empty
        /// input gives an empty list.
        /// </summary>
        private List<ModeLinkKind> ModeLinkKinds_Convert(IEnumerable<Node> kindNodes)
        {
            List<ModeLinkKind> converted = new List<ModeLinkKind>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind.New(typedRuleSet, (TreeNode)kindNode));
            return converted;
        }
        
        /// <summary>
        /// A state slot that holds a reference to another node. The getter casts the stored value
        /// to TreeNode and lets LazyLoading.New wrap it.
        /// </summary>
        public LazyLoading LazyLoading
        {
            get
            {
                TreeNode treeNode = (TreeNode)Node[typedRuleSet.Structure.BaseKind__LazyLoading];
                LazyLoading result = Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(typedRuleSet, treeNode);
                return result;
            }
            set
            {
                // A null value is mapped to a null state, which clears the reference. The else
                // branch would throw on value.Node if this check were missing. The inner cast
                // fails with InvalidCastException if the wrapped node is not a TreeNode.
                if (value == null)
                    Node[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = null;
                else
                    Node[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = (Node)(TreeNode)value.Node;
            }
        }
        
        /// <summary>
        /// Same get/set pattern as LazyLoading, over the BaseKind__MigrationBehaviour state.
        /// </summary>
        public MigrationBehaviour MigrationBehaviour
        {
            get
            {
                TreeNode treeNode = (TreeNode)Node[typedRuleSet.Structure.BaseKind__MigrationBehaviour];
                MigrationBehaviour result = Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(typedRuleSet, treeNode);
                return result;
            }
            set
            {
                if (value == null)
                    Node[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = null;
                else
                    Node[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = (Node)(TreeNode)value.Node;
            }
        }
        
        /// <summary>
        /// The kind's code is the key of its tree node, not a field. The getter casts that key to
        /// string, so a null key gives null and a key of another type throws. The setter goes
        /// through UpdateKey instead of the field indexer, and, unlike the field setters, passes no
        /// role node.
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
        /// Read-only. Derived from the heap node above this tree node, which Config.New wraps, so
        /// the kind's Config follows from where the node sits and cannot be assigned here.
        /// </summary>
        public Config Config
        {
            get
            {
                HeapNode heap = TreeNode.ParentHeapNode;
                Config result = Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, heap);
                return result;
            }
        }
        
        /// <summary>
        /// A stored flag, unlike the computed Is* properties further down. It relies on the
        /// indexer's result converting implicitly to bool, as Name relies on the same indexer
        /// converting to string.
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
        /// Forwards to the Kind__DeleteAllNodes action with the role node. The name of this method
        /// does not limit what the handler removes.
        /// </summary>
        public void DeleteAllNodesClick(params string[] parameters)
        {
            Node.Click(typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
        }
        
        /// <summary>
        /// Plain string field read and written through the indexer. NodeNameFormula, Header,
        /// Description, NodeLabelFormula, NodeTooltip, GroupingNodeCode and GroupingNodeLabel below
        /// follow this same shape with their own Kind__ descriptors.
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
        /// A reference to an Icon node stored as state, with the same null-clears rule in the
        /// setter as LazyLoading. GroupingNodeIcon below uses a separate descriptor, so the node
        /// icon and the grouping icon are independent.
        /// </summary>
        public Icon NodeIcon
        {
            get
            {
                TreeNode treeNode = (TreeNode)Node[typedRuleSet.Structure.Kind__NodeIcon];
                Icon result = Norrizo.Ralvivia.TypedRuleSet.Icon.New(typedRuleSet, treeNode);
                return result;
            }
            set
            {
                if (value == null)
                    Node[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = null;
                else
                    Node[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = (Node)(TreeNode)value.Node;
            }
        }
        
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
        /// Same state pattern, wrapped by TextStyle.New. GroupingNodeLabelTextStyle uses the same
        /// wrapper over its own descriptor.
        /// </summary>
        public TextStyle NodeLabelTextStyle
        {
            get
            {
                TreeNode treeNode = (TreeNode)Node[typedRuleSet.Structure.Kind__NodeLabelTextStyle];
                TextStyle result = Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(typedRuleSet, treeNode);
                return result;
            }
            set
            {
                if (value == null)
                    Node[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = null;
                else
                    Node[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = (Node)(TreeNode)value.Node;
            }
        }
        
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
                TreeNode treeNode = (TreeNode)Node[typedRuleSet.Structure.Kind__GroupingNodeIcon];
                Icon result = Norrizo.Ralvivia.TypedRuleSet.Icon.New(typedRuleSet, treeNode);
                return result;
            }
            set
            {
                if (value == null)
                    Node[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = null;
                else
                    Node[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = (Node)(TreeNode)value.Node;
            }
        }
        
        public TextStyle GroupingNodeLabelTextStyle
        {
            get
            {
                TreeNode treeNode = (TreeNode)Node[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
                TextStyle result = Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(typedRuleSet, treeNode);
                return result;
            }
            set
            {
                if (value == null)
                    Node[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = null;
                else
                    Node[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = (Node)(TreeNode)value.Node;
            }
        }
        
        /// <summary>
        /// Same state pattern, over Kind__StorageMode and wrapped by StorageMode.New.
        /// </summary>
        public StorageMode StorageMode
        {
            get
            {
                TreeNode treeNode = (TreeNode)Node[typedRuleSet.Structure.Kind__StorageMode];
                StorageMode result = Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, treeNode);
                return result;
            }
            set
            {
                if (value == null)
                    Node[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = null;
                else
                    Node[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = (Node)(TreeNode)value.Node;
            }
        }
        
        /// <summary>
        /// A stored flag that callers set. It is not derived from an expression the way the Is*
        /// members that follow are.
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
        /// Computed on every read. IsRuleSetKindExpression from Global.Kind is evaluated against
        /// Node in a read transaction and gives a bool?. A null result throws
        /// ApplicationErrorException, so callers only ever get true or false: true gives true,
        /// false gives false, null throws.
        /// </summary>
        public bool IsRuleSetKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(Node, transaction);
                // The null check runs after the transaction has been disposed. Only the evaluation
                // itself happens inside the transaction.
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
                return (bool)result;
            }
        }
        
        /// <summary>
        /// Repeats the IsRuleSetKind pattern with its own expression and error message. Every Is*
        /// property down to IsRole is built the same way, and a new flag should keep the null check
        /// so that the (bool) cast never sees null.
        /// </summary>
        public bool IsAccessingKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsDualKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
                return (bool)result;
            }
        }
        
        /// <summary>
        /// Evaluated from IsApplicationKindExpression. The narrower IsApplication…Kind flags below
        /// each run their own expression, and none of them is worked out from another flag in this
        /// class.
        /// </summary>
        public bool IsApplicationKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsSupervised
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationLinkKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationStringTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationIntTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationRankTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationAutoIncrementTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationBaseMonoParentKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationModeMonoParentKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
                return (bool)result;
            }
        }
        
        /// <summary>
        /// Even though this wrapper only ever exists for nodes that passed the BaseLinkKind check
        /// in New, this flag is not fixed to true. Its value comes entirely from
        /// IsApplicationBaseLinkKindExpression.
        /// </summary>
        public bool IsApplicationBaseLinkKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationModeLinkKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationBaseStringTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationBaseIntTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationBaseRankTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationModeTreeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationBaseMandatoryOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationBaseOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationModeMandatoryOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationModeOptionalOnlyKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsApplicationBaseHeapKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
                return (bool)result;
            }
        }
        
        /// <summary>
        /// Computed from IsBaseKindWithoutModesExpression, like the other flags, and not from
        /// counting mode children such as ModeLinkKinds.
        /// </summary>
        public bool IsBaseKindWithoutModes
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
                return (bool)result;
            }
        }
        
        /// <summary>
        /// Computed from IsModeKindExpression, on the same terms as IsApplicationBaseLinkKind:
        /// nothing in this class fixes its value for a base link kind.
        /// </summary>
        public bool IsModeKind
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
                return (bool)result;
            }
        }
        
        public bool IsRoot
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsRootExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
                return (bool)result;
            }
        }
        
        public bool IsRole
        {
            get
            {
                bool? result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(Node, transaction);
                if (result == null) 
                    throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
                return (bool)result;
            }
        }
        
        /// <summary>
        /// The expression returns a sequence of nodes, evaluated inside the transaction and then
        /// walked after it. Each node is cast to TreeNode and turned into a Kind by
        /// _InterfaceManager.KindNew, so an empty sequence gives an empty Kinds, and a node that is
        /// not a TreeNode throws InvalidCastException.
        /// </summary>
        public Kinds NeighborhoodKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Same sequence pattern, but each node is wrapped by Property.New directly instead of
        /// going through _InterfaceManager.
        /// </summary>
        public Properties GetAllProperties
        {
            get
            {
                List<Property> result = new List<Property>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(Property.New(TypedRuleSet, node));
                return new Properties(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Like NeighborhoodKinds, but every wrapper from KindNew is also cast to
        /// MandatoryOnlyKind. If the expression yields a node whose wrapper does not implement it,
        /// the read throws InvalidCastException instead of skipping that node.
        /// </summary>
        public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
        {
            get
            {
                List<MandatoryOnlyKind> result = new List<MandatoryOnlyKind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(TypedRuleSet, node));
                return new MandatoryOnlyKinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Sequence of general kinds from GetChildMandatoryKindsExpression, with no narrowing cast.
        /// Compare GetChildOnlyMandatoryKinds, which casts each element.
        /// </summary>
        public Kinds GetChildMandatoryKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        public Kinds GetMandatoryChildhood
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Each KindNew result is cast to OnlyKind, with the same InvalidCastException risk as
        /// GetChildOnlyMandatoryKinds.
        /// </summary>
        public OnlyKinds GetOnlyChildhood
        {
            get
            {
                List<OnlyKind> result = new List<OnlyKind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add((OnlyKind)_InterfaceManager.KindNew(TypedRuleSet, node));
                return new OnlyKinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Each KindNew result is cast to HeapKind. Compare GetChildHeapKinds below, which builds
        /// BaseHeapKind wrappers directly.
        /// </summary>
        public HeapKinds GetHeapChildhood
        {
            get
            {
                List<HeapKind> result = new List<HeapKind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add((HeapKind)_InterfaceManager.KindNew(TypedRuleSet, node));
                return new HeapKinds(TypedRuleSet, result);
            }
        }
        
        public Kinds GetCoreKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        public Kinds GetAllCoreKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Wraps each node with BaseHeapKind.New instead of _InterfaceManager.KindNew, so every
        /// element is a BaseHeapKind whatever sort of kind the node is.
        /// </summary>
        public BaseHeapKinds GetChildHeapKinds
        {
            get
            {
                List<BaseHeapKind> result = new List<BaseHeapKind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(BaseHeapKind.New(TypedRuleSet, node));
                return new BaseHeapKinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Each KindNew result is cast to ModeKind. GetAllModeKinds below returns plain Kind
        /// wrappers from its own expression and does no cast.
        /// </summary>
        public ModeKinds GetModeKinds
        {
            get
            {
                List<ModeKind> result = new List<ModeKind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add((ModeKind)_InterfaceManager.KindNew(TypedRuleSet, node));
                return new ModeKinds(TypedRuleSet, result);
            }
        }
        
        public Kinds GetAllModeKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// The expression yields a single node, not a sequence. It is cast to TreeNode, then the
        /// KindNew result is cast to BaseKind, and either cast can throw InvalidCastException.
        /// </summary>
        public BaseKind GetBaseKind
        {
            get
            {
                TreeNode result;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    result = (TreeNode)typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(Node, transaction);
                return (BaseKind)_InterfaceManager.KindNew(TypedRuleSet, result);
            }
        }
        
        public Kinds GetOnlyAndHeapKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        public Kinds GetOneToOneKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Stored LinkKind flag. It is read and written like the Kind__ flags, only over a
        /// LinkKind__ descriptor.
        /// </summary>
        public bool BreaksOnSuccessfulCombinationChecking
        {
            get
            {
                return Node[typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking];
            }
            set
            {
                Node[typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking, typedRuleSet.RoleNode] = value;
            }
        }
        
        /// <summary>
        /// The four LinkKind__ actions that follow all forward their parameters and the role node
        /// to Node.Click. They differ only in the descriptor they pass.
        /// </summary>
        public void SmartDefaultNamingClick(params string[] parameters)
        {
            Node.Click(typedRuleSet.Structure.LinkKind__SmartDefaultNaming, parameters, typedRuleSet.RoleNode);
        }
        
        public void CreateParentGettersClick(params string[] parameters)
        {
            Node.Click(typedRuleSet.Structure.LinkKind__CreateParentGetters, parameters, typedRuleSet.RoleNode);
        }
        
        public void InsertFirstModesClick(params string[] parameters)
        {
            Node.Click(typedRuleSet.Structure.LinkKind__InsertFirstModes, parameters, typedRuleSet.RoleNode);
        }
        
        public void DeleteModesClick(params string[] parameters)
        {
            Node.Click(typedRuleSet.Structure.LinkKind__DeleteModes, parameters, typedRuleSet.RoleNode);
        }
        
        /// <summary>
        /// Evaluated from Global.LinkKind instead of Global.Kind, and wrapped through KindNew
        /// without a narrowing cast.
        /// </summary>
        public Kinds KeyParentKinds
        {
            get
            {
                List<Kind> result = new List<Kind>();
                IEnumerable<Node> nodes;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                    nodes = typedRuleSet.Global.LinkKind.KeyParentKindsExpression.Evaluate(Node, transaction);
                foreach (TreeNode node in nodes)
                    result.Add(_InterfaceManager.KindNew(TypedRuleSet, node));
                return new Kinds(TypedRuleSet, result);
            }
        }
        
        /// <summary>
        /// The single DsetaClass heap child of this node.
        /// </summary>
        public DsetaClass DsetaClass
        {
            get
            {
                // Node.Child is given only the descriptor and no key, and its result is taken as a
                // HeapNode.
                HeapNode heap = Node.Child(typedRuleSet.Structure.DsetaClass);
                DsetaClass result = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, heap);
                return result;
            }
        }
        
        /// <summary>
        /// Finds a link child by the CoreKind descriptor and a key made of the linked nodes, here
        /// just modeKind's node. A null modeKind throws NullReferenceException on modeKind.Node
        /// before any lookup.
        /// </summary>
        public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] { modeKind.Node });
            LinkBetweenModeAndCore result = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, link);
            return result;
        }
        
        /// <summary>
        /// Lists every link reached through the CoreKind descriptor, with no type filter.
        /// LinksBetweenModeAndCore_Link_LinkBeingCoreLinkKind further down filters the same
        /// children.
        /// </summary>
        public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
        {
            get
            {
                List<LinkBetweenModeAndCore> result = new List<LinkBetweenModeAndCore>();
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, link));
                return new LinksBetweenModeAndCore(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Inserts a LinkBetweenModeAndCore link, naming the CoreKind descriptor and the mode
        /// kind's node. It uses the same descriptor and node array as
        /// LinkBetweenModeAndCoreBeingCoreKind, so that lookup, given the same modeKind, is the one
        /// that finds the new link.
        /// </summary>
        public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            LinkNode result = Node.InsertChild(typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] { modeKind.Node });
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, result);
        }        
        
        /// <summary>
        /// Looks up the property group linked to this kind for one config, keyed by config's node
        /// under PropertyGroup__Kind. A null config throws on config.Node.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.PropertyGroup PropertyGroup(Config config)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.PropertyGroup__Kind, new Node[] { config.Node });
            Norrizo.Ralvivia.TypedRuleSet.PropertyGroup result = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, link);
            return result;
        }
        
        /// <summary>
        /// Lists every link under the PropertyGroup__Kind descriptor, one for each config this kind
        /// has a group in. An empty set gives an empty PropertyGroups.
        /// </summary>
        public PropertyGroups PropertyGroups
        {
            get
            {
                List<Norrizo.Ralvivia.TypedRuleSet.PropertyGroup> result = new List<Norrizo.Ralvivia.TypedRuleSet.PropertyGroup>();
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.PropertyGroup__Kind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, link));
                return new PropertyGroups(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Inserts the link with the same descriptor and key shape that PropertyGroup(config) uses
        /// to look it up.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.PropertyGroup InsertPropertyGroup(Config config)
        {
            LinkNode result = Node.InsertChild(typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, new Node[] { config.Node });
            return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, result);
        }        
        
        /// <summary>
        /// Same keyed-link lookup as PropertyGroup(config), over ClientAddOnRoleKind__Kind with the
        /// client add-on's node as key.
        /// </summary>
        public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[] { clientAddOn.Node });
            ClientAddOnRoleKind result = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, link);
            return result;
        }
        
        public ClientAddOnRoleKinds ClientAddOnRoleKinds
        {
            get
            {
                List<ClientAddOnRoleKind> result = new List<ClientAddOnRoleKind>();
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, link));
                return new ClientAddOnRoleKinds(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Inserts a ClientAddOnRoleKind link keyed by the add-on's node. A null clientAddOn throws
        /// before anything is inserted.
        /// </summary>
        public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            LinkNode result = Node.InsertChild(typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[] { clientAddOn.Node });
            return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, result);
        }        
        
        /// <summary>
        /// Keyed-link lookup over PlugInRoleKind__Kind. The list and insert members after it mirror
        /// the ClientAddOnRoleKind ones.
        /// </summary>
        public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.PlugInRoleKind__Kind, new Node[] { plugIn.Node });
            PlugInRoleKind result = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, link);
            return result;
        }
        
        public PlugInRoleKinds PlugInRoleKinds
        {
            get
            {
                List<PlugInRoleKind> result = new List<PlugInRoleKind>();
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.PlugInRoleKind__Kind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, link));
                return new PlugInRoleKinds(typedRuleSet, result);
            }
        }
        
        public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
        {
            LinkNode result = Node.InsertChild(typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, new Node[] { plugIn.Node });
            return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, result);
        }        
        
        /// <summary>
        /// Keyed-link lookup over PublicRoleKind__Kind, with the Root's node as key.
        /// </summary>
        public PublicRoleKind PublicRoleKind(Root root)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.PublicRoleKind__Kind, new Node[] { root.Node });
            PublicRoleKind result = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, link);
            return result;
        }
        
        public PublicRoleKinds PublicRoleKinds
        {
            get
            {
                List<PublicRoleKind> result = new List<PublicRoleKind>();
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.PublicRoleKind__Kind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, link));
                return new PublicRoleKinds(typedRuleSet, result);
            }
        }
        
        public PublicRoleKind InsertPublicRoleKind(Root root)
        {
            LinkNode result = Node.InsertChild(typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, new Node[] { root.Node });
            return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, result);
        }          
        
        /// <summary>
        /// Conditional icons are tree children keyed by an int evaluation order, so this finds the
        /// one whose key equals evaluationOrder.
        /// </summary>
        public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
        {
            TreeNode result = Node.Child(typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, result);
        }
        
        public ConditionalNodeIcons ConditionalNodeIcons
        {
            get
            {
                List<ConditionalNodeIcon> result = new List<ConditionalNodeIcon>();
                foreach (TreeNode conditionalNodeIcon in Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, conditionalNodeIcon));
                return new ConditionalNodeIcons(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Passes null as the key, so the caller gives no evaluation order, and the key the new
        /// node gets is left to InsertChild. The icon is stored as the ConditionalNodeIcon__Icon
        /// state, and a null icon stores a null state.
        /// </summary>
        public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
        {
            TreeNode result = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null, new PropertyObject[] { new StateNode(TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node) });
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, result);
        }
        
        /// <summary>
        /// Same int-keyed lookup as ConditionalNodeIcon, over ConditionalNodeLabelStyle children.
        /// </summary>
        public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
        {
            TreeNode result = Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, result);
        }
        
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
        {
            get
            {
                List<ConditionalNodeLabelStyle> result = new List<ConditionalNodeLabelStyle>();
                foreach (TreeNode conditionalNodeLabelStyle in Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, conditionalNodeLabelStyle));
                return new ConditionalNodeLabelStyles(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Inserts with a null key and no starting properties, so the new style carries nothing
        /// until the caller sets it through the returned wrapper.
        /// </summary>
        public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
        {
            TreeNode result = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, result);
        }
        
        /// <summary>
        /// Looks up any vertex child by its path key and wraps it through
        /// _InterfaceManager.VertexNew, without the type test the WayVertex and GuiVertex lookups
        /// apply.
        /// </summary>
        public Vertex Vertex(string path)
        {
            TreeNode result = Node.Child(typedRuleSet.Structure.Vertex, path);
            return _InterfaceManager.VertexNew(typedRuleSet, result);
        }
        
        /// <summary>
        /// Lists all vertex children of every sort, each wrapped by VertexNew.
        /// </summary>
        public Vertices Vertices
        {
            get
            {
                List<Vertex> result = new List<Vertex>();
                foreach (TreeNode vertex in Node.Children(typedRuleSet.Structure.Vertex))
                    result.Add(_InterfaceManager.VertexNew(typedRuleSet, vertex));
                return new Vertices(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Delegates to InsertLinkWayVertex, so a way vertex inserted through this method is always
        /// a LinkWayVertex, returned typed as WayVertex.
        /// </summary>
        public WayVertex InsertWayVertex(string path)
        {
            return InsertLinkWayVertex(path);
        }
        
        /// <summary>
        /// Delegates to InsertLinkGuiVertex. The referenced way vertex may be null, in which case
        /// its state is stored as null.
        /// </summary>
        public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
        {
            return InsertLinkGuiVertex(path, referencedWayVertex);
        }
        
        /// <summary>
        /// Looks up by path among all vertices, then keeps the node only if it is a WayVertex. A
        /// missing path and a path held by a vertex of another sort both give null, not an
        /// exception.
        /// </summary>
        public WayVertex WayVertex(string path)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.WayVertex))
                return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            return null;
        }
        
        /// <summary>
        /// Walks every vertex child and keeps only those passing Is for WayVertex, so the result is
        /// a subset of Vertices.
        /// </summary>
        public WayVertices WayVertices
        {
            get
            {
                List<WayVertex> result = new List<WayVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.WayVertex))
                        result.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new WayVertices(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Same filtered lookup as WayVertex(path), but testing for GuiVertex. A path that holds a
        /// way vertex gives null here.
        /// </summary>
        public GuiVertex GuiVertex(string path)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.GuiVertex))
                return (GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            return null;
        }
        
        public GuiVertices GuiVertices
        {
            get
            {
                List<GuiVertex> result = new List<GuiVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.GuiVertex))
                        result.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new GuiVertices(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Finds the view linked to this kind for one way vertex, keyed by that vertex's node under
        /// View__Kind.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.View View(WayVertex wayVertex)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.View__Kind, new Node[] { wayVertex.Node });
            Norrizo.Ralvivia.TypedRuleSet.View result = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, link);
            return result;
        }
        
        public Views Views
        {
            get
            {
                List<Norrizo.Ralvivia.TypedRuleSet.View> result = new List<Norrizo.Ralvivia.TypedRuleSet.View>();
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.View__Kind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, link));
                return new Views(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Inserts a View link keyed by the way vertex's node, matching the key shape
        /// View(wayVertex) looks up.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.View InsertView(WayVertex wayVertex)
        {
            LinkNode result = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, new Node[] { wayVertex.Node });
            return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, result);
        }        
        
        public InsertingIncomingEvent InsertingIncomingEvent
        {
            get
            {
                // Takes the event as a keyless OnlyNode child under its descriptor.
                // DeletingIncomingEvent and UpdatingIncomingEvent below follow the same shape.
                OnlyNode only = Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                InsertingIncomingEvent result = Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, only);
                return result;
            }
        }
        
        public InsertingIncomingEvent InsertInsertingIncomingEvent()
        {
            // Inserts with only the descriptor, so no key or starting values are given here.
            OnlyNode result = Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, result);
        }        
        
        public DeletingIncomingEvent DeletingIncomingEvent
        {
            get
            {
                OnlyNode only = Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                DeletingIncomingEvent result = Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, only);
                return result;
            }
        }
        
        public DeletingIncomingEvent InsertDeletingIncomingEvent()
        {
            OnlyNode result = Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, result);
        }        
        
        public UpdatingIncomingEvent UpdatingIncomingEvent
        {
            get
            {
                OnlyNode only = Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                UpdatingIncomingEvent result = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, only);
                return result;
            }
        }
        
        public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
        {
            OnlyNode result = Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, result);
        }        
        
        /// <summary>
        /// Keyed-link lookup over OneToOneEvaluator__Kind, with the outgoing node action's node as
        /// key. A null action throws on .Node.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[] { insertingUpdatingOutgoingNodeAction.Node });
            OneToOneEvaluator result = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, link);
            return result;
        }
        
        public OneToOneEvaluators OneToOneEvaluators
        {
            get
            {
                List<OneToOneEvaluator> result = new List<OneToOneEvaluator>();
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, link));
                return new OneToOneEvaluators(typedRuleSet, result);
            }
        }
        
        public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            LinkNode result = Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[] { insertingUpdatingOutgoingNodeAction.Node });
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, result);
        }        
        
        /// <summary>
        /// Printings are tree children keyed by name, and this returns the one with that key.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Printing Printing(string name)
        {
            TreeNode result = Node.Child(typedRuleSet.Structure.Printing, name);
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, result);
        }
        
        public Printings Printings
        {
            get
            {
                List<Norrizo.Ralvivia.TypedRuleSet.Printing> result = new List<Norrizo.Ralvivia.TypedRuleSet.Printing>();
                foreach (TreeNode printing in Node.Children(typedRuleSet.Structure.Printing))
                    result.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, printing));
                return new Printings(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Creates the printing with its name as key and two starting fields, GeneratedFileSuffix
        /// and FileName, in one insert.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
        {
            TreeNode result = Node.InsertChild(typedRuleSet.Structure.Printing, name, new PropertyObject[] { new FieldValue(typedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix), new FieldValue(typedRuleSet.Structure.Printing__FileName, fileName) });
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, result);
        }       
        
        /// <summary>
        /// Lists nodes under the KeyKind__KeyParentKind descriptor. That is the state InsertKeyKind
        /// fills from its keyParentKind argument, so this is the reverse of that reference.
        /// </summary>
        public KeyKinds ChildKeyKinds
        {
            get
            {
                return new KeyKinds(typedRuleSet, ChildKeyKinds_Convert(Node.Children(typedRuleSet.Structure.KeyKind__KeyParentKind)));
            }
        }
        
        /// <summary>
        /// Casts each node to TreeNode before KeyKind.New. A node of another type throws
        /// InvalidCastException.
        /// </summary>
        private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyKind> converted = new List<KeyKind>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, (TreeNode)kindNode));
            return converted;
        }
                
        public MonoParentKinds ChildMonoParentKinds
        {
            get
            {
                return new MonoParentKinds(typedRuleSet, ChildMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.MonoParentKind__ParentKind)));
            }
        }
        
        /// <summary>
        /// Wraps through KindNew, then casts to MonoParentKind. A wrapper that does not implement
        /// it throws InvalidCastException.
        /// </summary>
        private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Node> kindNodes)
        {
            List<MonoParentKind> converted = new List<MonoParentKind>();
            foreach (Node kindNode in kindNodes)
                converted.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)kindNode));
            return converted;
        }
                
        public States ReferringChildStates
        {
            get
            {
                return new States(typedRuleSet, ReferringChildStates_Convert(Node.Children(typedRuleSet.Structure.State__StateParentKind)));
            }
        }
        
        /// <summary>
        /// Casts each node to TreeNode and wraps it with State.New.
        /// </summary>
        private List<State> ReferringChildStates_Convert(IEnumerable<Node> kindNodes)
        {
            List<State> converted = new List<State>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, (TreeNode)kindNode));
            return converted;
        }
                
        public NodeGetters NodeGetters_By_Returned
        {
            get
            {
                return new NodeGetters(typedRuleSet, NodeGetters_By_Returned_Convert(Node.Children(typedRuleSet.Structure.NodeGetter__ReturnedKind)));
            }
        }
        
        /// <summary>
        /// Casts each node to TreeNode before NodeGetter.New. The SqlFunction and
        /// OutgoingNodeAction converters below do the same.
        /// </summary>
        private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Node> kindNodes)
        {
            List<NodeGetter> converted = new List<NodeGetter>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.NodeGetter.New(typedRuleSet, (TreeNode)kindNode));
            return converted;
        }
                
        public SqlFunctions SqlFunctions_By_Source
        {
            get
            {
                return new SqlFunctions(typedRuleSet, SqlFunctions_By_Source_Convert(Node.Children(typedRuleSet.Structure.SqlFunction__SourceKind)));
            }
        }
        
        private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Node> kindNodes)
        {
            List<SqlFunction> converted = new List<SqlFunction>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.SqlFunction.New(typedRuleSet, (TreeNode)kindNode));
            return converted;
        }
                
        public OutgoingNodeActions OutgoingNodeActions_By_Target
        {
            get
            {
                return new OutgoingNodeActions(typedRuleSet, OutgoingNodeActions_By_Target_Convert(Node.Children(typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
            }
        }
        
        private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Node> kindNodes)
        {
            List<OutgoingNodeAction> converted = new List<OutgoingNodeAction>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction.New(typedRuleSet, (TreeNode)kindNode));
            return converted;
        }
                
        public WayBuilders WayBuilders_By_Parameter
        {
            get
            {
                return new WayBuilders(typedRuleSet, WayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.WayBuilder__ParameterKind)));
            }
        }
        
        /// <summary>
        /// Unlike the converters above, this one casts each node to OnlyNode, not TreeNode, before
        /// WayBuilder.New. GuiWayBuilders_By_Parameter_Convert does the same.
        /// </summary>
        private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
        {
            List<WayBuilder> converted = new List<WayBuilder>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
            return converted;
        }
                
        public GuiWayBuilders GuiWayBuilders_By_Parameter
        {
            get
            {
                return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
            }
        }
        
        private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Node> kindNodes)
        {
            List<GuiWayBuilder> converted = new List<GuiWayBuilder>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(typedRuleSet, (OnlyNode)kindNode));
            return converted;
        }
                
        public KeyKindConstraints ChildKeyKindConstraints
        {
            get
            {
                return new KeyKindConstraints(typedRuleSet, ChildKeyKindConstraints_Convert(Node.Children(typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
            }
        }
        
        /// <summary>
        /// Casts each node to LinkNode before KeyKindConstraint.New, so the referring nodes are
        /// taken to be links here.
        /// </summary>
        private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyKindConstraint> converted = new List<KeyKindConstraint>();
            foreach (Node kindNode in kindNodes)
                converted.Add(Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(typedRuleSet, (LinkNode)kindNode));
            return converted;
        }
                
        /// <summary>
        /// Uses the same CoreKind descriptor and key shape as LinkBetweenModeAndCoreBeingCoreKind,
        /// but wraps the found link with the _Link_Link factory. It does no Is check first, unlike
        /// the list version below, so what happens to a link of another type is left to that
        /// factory.
        /// </summary>
        public LinkBetweenModeAndCore_Link_Link LinkBetweenModeAndCore_Link_LinkBeingCoreLinkKind(ModeLinkKind modeLinkKind)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] { modeLinkKind.Node });
            LinkBetweenModeAndCore_Link_Link result = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Link_Link.New(typedRuleSet, link);
            return result;
        }
        
        public LinksBetweenModeAndCore_Link_Link LinksBetweenModeAndCore_Link_LinkBeingCoreLinkKind
        {
            get
            {
                List<LinkBetweenModeAndCore_Link_Link> result = new List<LinkBetweenModeAndCore_Link_Link>();
                // Walks all CoreKind links and keeps only those passing Is for
                // LinkBetweenModeAndCore_Link_Link, so the result is a subset of
                // LinksBetweenModeAndCoreBeingCoreKind.
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    if (link.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link))
                        result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Link_Link.New(typedRuleSet, link));
                }
                return new LinksBetweenModeAndCore_Link_Link(typedRuleSet, result);
            }
        }        
        
        /// <summary>
        /// Same path lookup and Is test as WayVertex(path), but the LinkWayVertex wrapper is built
        /// directly with LinkWayVertex.New instead of through VertexNew.
        /// </summary>
        public LinkWayVertex LinkWayVertex(string path)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.LinkWayVertex))
                return Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(typedRuleSet, node);
            return null;
        }
        
        public LinkWayVertices LinkWayVertices
        {
            get
            {
                List<LinkWayVertex> result = new List<LinkWayVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.LinkWayVertex))
                        result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(typedRuleSet, node));
                }
                return new LinkWayVertices(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Inserts under the LinkWayVertex descriptor with path as key. All lookups by path go
        /// through the Vertex descriptor and then test the type with Is, so one path names one
        /// vertex whatever its sort.
        /// </summary>
        public LinkWayVertex InsertLinkWayVertex(string path)
        {
            TreeNode result = Node.InsertChild(typedRuleSet.Structure.LinkWayVertex, path);
            return Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(typedRuleSet, result);
        }
        
        /// <summary>
        /// Filtered lookup for LinkGuiVertex. It gives null when the path is missing or holds
        /// another sort of vertex.
        /// </summary>
        public LinkGuiVertex LinkGuiVertex(string path)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.LinkGuiVertex))
                return Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(typedRuleSet, node);
            return null;
        }
        
        public LinkGuiVertices LinkGuiVertices
        {
            get
            {
                List<LinkGuiVertex> result = new List<LinkGuiVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.LinkGuiVertex))
                        result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(typedRuleSet, node));
                }
                return new LinkGuiVertices(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Stores the referenced way vertex as the GuiVertex__ReferencedWayVertex state when the
        /// vertex is inserted, and a null reference stores a null state.
        /// </summary>
        public LinkGuiVertex InsertLinkGuiVertex(string path, WayVertex referencedWayVertex)
        {
            TreeNode result = Node.InsertChild(typedRuleSet.Structure.LinkGuiVertex, path, new PropertyObject[] { new StateNode(TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node) });
            return Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(typedRuleSet, result);
        }
        
        /// <summary>
        /// Filtered lookup for LinkVertex. Unlike the LinkWayVertex and LinkGuiVertex lookups, this
        /// one wraps through VertexNew and casts the result.
        /// </summary>
        public LinkVertex LinkVertex(string path)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (node != null && node.Is(typedRuleSet.Structure.LinkVertex))
                return (LinkVertex)_InterfaceManager.VertexNew(typedRuleSet, node);
            return null;
        }
        
        public LinkVertices LinkVertices
        {
            get
            {
                List<LinkVertex> result = new List<LinkVertex>();
                foreach (TreeNode node in Node.Children(typedRuleSet.Structure.Vertex))
                {
                    if (node.Is(typedRuleSet.Structure.LinkVertex))
                        result.Add((LinkVertex)_InterfaceManager.VertexNew(typedRuleSet, node));
                }
                return new LinkVertices(typedRuleSet, result);
            }
        }
        
        /// <summary>
        /// Keyed by the link way vertex's node under View__Kind, with no Is check on the found link
        /// before LinkView.New wraps it.
        /// </summary>
        public LinkView LinkView(LinkWayVertex linkWayVertex)
        {
            LinkNode link = Node.Child(typedRuleSet.Structure.View__Kind, new Node[] { linkWayVertex.Node });
            LinkView result = Norrizo.Ralvivia.TypedRuleSet.LinkView.New(typedRuleSet, link);
            return result;
        }
        
        public LinkViews LinkViews
        {
            get
            {
                List<LinkView> result = new List<LinkView>();
                // Keeps only the View__Kind links that pass Is for LinkView, so this is a subset
                // of Views.
                foreach (LinkNode link in Node.Children(typedRuleSet.Structure.View__Kind))
                {
                    if (link.Is(typedRuleSet.Structure.LinkView))
                        result.Add(Norrizo.Ralvivia.TypedRuleSet.LinkView.New(typedRuleSet, link));
                }
                return new LinkViews(typedRuleSet, result);
            }
        }
    }
}
