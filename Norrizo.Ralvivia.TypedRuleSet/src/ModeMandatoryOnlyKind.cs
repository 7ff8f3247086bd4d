/*
 * Wraps one tree node of a rule set as a typed object and exposes that node's stored values,
 * computed expressions and child and link collections as ordinary C# members. Stored values are
 * read through the node's property indexer. Every write also passes the rule set's RoleNode.
 * Computed members open a readable transaction, evaluate an expression held on the rule set's
 * global Kind object against this node, and turn the resulting nodes into typed wrappers. Child
 * and link members look up, list or insert nodes under this node and wrap each one with the
 * matching type's New factory or with the interface manager.
 */
using System.Collections.Generic;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Typed view of a node that passed the ModeMandatoryOnlyKind test in New. The long interface
    /// list is met by the members below, so one instance can be handed to code expecting any of
    /// those interfaces. The MandatoryOnly-specific members sit next to the general ones the wider
    /// interfaces need. This class adds no state beyond the TreeNode field, so every getter reads
    /// the node set as it is at the moment of the call.
    /// </summary>
    public class ModeMandatoryOnlyKind: __TypedRuleSetObject, ModeOnlyKind, ModeMonoParentKind, ModeKind, MandatoryOnlyKind, OnlyKind, MonoParentKind, Kind
    {
        /// <summary>
        /// Kept typed as TreeNode so the indexer, Key, UpdateKey, ParentHeapNode and Click calls
        /// below can be made directly. The same node is also handed to the base constructor. The
        /// child and link members go through the base class's Node member instead of this field.
        /// </summary>
        internal readonly TreeNode TreeNode;

        /// <summary>
        /// Protected, so code outside the class hierarchy must go through New, which checks the
        /// node's type first. The constructor itself does no type check on the node it receives.
        /// </summary>
        protected ModeMandatoryOnlyKind (TypedRuleSet typedRuleSet, TreeNode modeMandatoryOnlyKindTreeNode) : base (typedRuleSet, modeMandatoryOnlyKindTreeNode)
        {
            TreeNode = modeMandatoryOnlyKindTreeNode;
        }

        /// <summary>
        /// Factory that turns a raw node into this wrapper. There are three outcomes: null in gives
        /// null out, a node passing the type test gives a new wrapper, and anything else throws. A
        /// fresh wrapper object is created on every call, so two calls with the same node give two
        /// distinct instances over one node.
        /// </summary>
        internal static ModeMandatoryOnlyKind New (TypedRuleSet typedRuleSet, TreeNode modeMandatoryOnlyKindTreeNode)
        {
            // A missing node is not an error here. The caller gets null and must check for it
            // before using any member.
            if (modeMandatoryOnlyKindTreeNode == null) return null;
            if (modeMandatoryOnlyKindTreeNode.Is (typedRuleSet.Structure.ModeMandatoryOnlyKind)) return new ModeMandatoryOnlyKind (typedRuleSet, modeMandatoryOnlyKindTreeNode);
            // Any other node type ends here with ArgumentException. So New returns either null or
            // a wrapper over a node that passed the Is test, never a wrapper of the wrong type.
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        public
        ModeGenesis_MandatoryOnly_MandatoryOnly ModeGenesis_MandatoryOnly_MandatoryOnly (ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly)
        {
           // Finds this kind's genesis link for the given inheritance application. Node.Child is
           // asked for the child reached through the ModeGenesis__ModeMonoParentKind property and
           // keyed by the argument's node. The argument must not be null, since its Node is read
           // before the lookup. Unlike the collection below, no Is filter is applied before
           // wrapping, so the typed genesis factory receives whatever link the lookup found.
           var linkNode = Node.Child (typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, applyingOfInheritance_MandatoryOnly.Node); 
           var modeGenesis = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly.New (typedRuleSet, linkNode);
            return modeGenesis;
        }

        public
        ModeGeneses_MandatoryOnly_MandatoryOnly ModeGeneses_MandatoryOnly_MandatoryOnly
        {
            get
            {
                // Uses the same link property as the untyped ModeGeneses further down, but keeps a
                // child only if it passes the Is test for the MandatoryOnly_MandatoryOnly genesis
                // type. For example, with three genesis links of which one has that type,
                // ModeGeneses holds three wrappers and this list holds one. Each read builds a new
                // list and a new collection object.
                var r = new List<ModeGenesis_MandatoryOnly_MandatoryOnly> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind))
                {
                    if (linkNode.Is (typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly)) r.Add (Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly.New (typedRuleSet, linkNode));
                }
                return new ModeGeneses_MandatoryOnly_MandatoryOnly (typedRuleSet, r);
            }
        }

        public
        LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingModeMandatoryOnlyKind (MandatoryOnlyKind coreMandatoryOnlyKind)
        {
           // Looks up the mode-and-core link reached through the LinkBetweenModeAndCore__ModeKind
           // property, keyed by the given core kind's node. The BeingCore variant near the end of
           // the class reads the same link type through the __CoreKind property instead. Pick the
           // method whose property matches the side this kind plays in the link.
           var linkNode = Node.Child (typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreMandatoryOnlyKind.Node); 
           var linkBetweenModeAndCore = LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New (typedRuleSet, linkNode);
            return linkBetweenModeAndCore;
        }

        public
        LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingModeMandatoryOnlyKind
        {
            get
            {
                // Lists the mode-side links of the MandatoryOnly_MandatoryOnly type only. Children
                // returned for the ModeKind property that fail the Is test are skipped rather than
                // wrapped. The untyped LinksBetweenModeAndCoreBeingModeKind property wraps every
                // child instead.
                var r = new List<LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
                {
                    if (linkNode.Is (typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly)) r.Add (LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New (typedRuleSet, linkNode));
                }
                return new LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly (typedRuleSet, r);
            }
        }
        public BaseMonoParentKind BaseMonoParentKind
        {
            get { 
                // Reads a node-valued property. _InterfaceManager.KindNew picks the wrapper type
                // from the stored node, and the cast then requires that wrapper to be a
                // BaseMonoParentKind. Any other wrapper makes the getter throw
                // InvalidCastException.
                var treeNode = TreeNode [typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind]; 
                return (BaseMonoParentKind) _InterfaceManager.KindNew (typedRuleSet, treeNode);
            }
            set {
                // Null is written as an explicit null to clear the reference. Dereferencing
                // value.Node on a null value would throw, which is why the setter branches.
                // Otherwise the referenced kind's node is stored. Both branches pass the role
                // node, as all writes in this class do.
                if (value == null) { TreeNode [typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind, typedRuleSet.RoleNode] = null; }
                else { TreeNode [typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind, typedRuleSet.RoleNode] = value.Node; }
            }
        }

        public bool Implemented
        {
            // Stored flag read straight from the node. The getter passes only the property. The
            // setter also passes the rule set's RoleNode, a pairing shared by every stored value
            // in this class.
            get { return TreeNode [typedRuleSet.Structure.ModeKind__Implemented]; }
            set { TreeNode [typedRuleSet.Structure.ModeKind__Implemented, typedRuleSet.RoleNode] = value; }
        }

        public string Code
        {
            // The node's key serves as this kind's code. The getter casts Key to string, so a key
            // of another type fails with InvalidCastException, while a null key gives null. The
            // setter goes through UpdateKey rather than the property indexer, so no role node is
            // passed on this write.
            get { return (string) TreeNode.Key; }
            set { TreeNode.UpdateKey (value); }
        }

        public Config Config
        {
            // Derived from the tree position rather than from a stored reference: this node's
            // ParentHeapNode is wrapped by Config.New. There is no setter, so the owning config
            // cannot be changed through this member.
            get { var heapNode = TreeNode.ParentHeapNode; return Norrizo.Ralvivia.TypedRuleSet.Config.New (typedRuleSet, heapNode); }
        }

        public bool AreTypedConstantsGenerated
        {
            // Another stored flag, using the same read and write pattern as Implemented. Each read
            // goes to the node, so the value is never cached on the wrapper.
            get { return TreeNode [typedRuleSet.Structure.Kind__AreTypedConstantsGenerated]; }
            set { TreeNode [typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, typedRuleSet.RoleNode] = value; }
        }

        public void DeleteAllNodesClick (params string[] parameters)
        {
            // Fires the Kind__DeleteAllNodes action on this node through Click rather than
            // deleting anything in this method. The params array is forwarded unchanged, so a call
            // with no arguments passes an empty array. The role node goes along as it does with
            // property writes.
            TreeNode.Click (typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
        }

        public string Name
        {
            // Plain string value. The setter passes the given string to the node unchanged, null
            // included, and this wrapper applies no length or format check.
            get { return TreeNode [typedRuleSet.Structure.Kind__Name]; }
            set { TreeNode [typedRuleSet.Structure.Kind__Name, typedRuleSet.RoleNode] = value; }
        }

        public string NodeNameFormula
        {
            // A formula is stored here as text. This wrapper neither parses nor evaluates it; it
            // only reads and writes the string.
            get { return TreeNode [typedRuleSet.Structure.Kind__NodeNameFormula]; }
            set { TreeNode [typedRuleSet.Structure.Kind__NodeNameFormula, typedRuleSet.RoleNode] = value; }
        }

        public string Header
        {
            // Stored string with the usual read and role-node write. It has no link to Name or
            // Description in this code; each is a separate property.
            get { return TreeNode [typedRuleSet.Structure.Kind__Header]; }
            set { TreeNode [typedRuleSet.Structure.Kind__Header, typedRuleSet.RoleNode] = value; }
        }

        public string Description
        {
            // Free-text value stored on the node. Like the other strings, it is written as given.
            get { return TreeNode [typedRuleSet.Structure.Kind__Description]; }
            set { TreeNode [typedRuleSet.Structure.Kind__Description, typedRuleSet.RoleNode] = value; }
        }

        public Icon NodeIcon
        {
            // Reads the icon reference and wraps it with Icon.New. Writing null takes the explicit
            // null branch, which clears the reference instead of reading value.Node on a null
            // object.
            get { var treeNode = TreeNode [typedRuleSet.Structure.Kind__NodeIcon]; return Icon.New (typedRuleSet, treeNode); }
            set { if (value == null) { TreeNode [typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = null; } else { TreeNode [typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = value.Node; } }
        }

        public string NodeLabelFormula
        {
            // Second formula string, separate from NodeNameFormula. This wrapper stores it as text
            // and does not evaluate it.
            get { return TreeNode [typedRuleSet.Structure.Kind__NodeLabelFormula]; }
            set { TreeNode [typedRuleSet.Structure.Kind__NodeLabelFormula, typedRuleSet.RoleNode] = value; }
        }

        public TextStyle NodeLabelTextStyle
        {
            // Text style reference using the same null-clearing write as NodeIcon. The getter
            // hands the stored node, which may be absent, to TextStyle.New.
            get { var treeNode = TreeNode [typedRuleSet.Structure.Kind__NodeLabelTextStyle]; return TextStyle.New (typedRuleSet, treeNode); }
            set { if (value == null) { TreeNode [typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = null; } else { TreeNode [typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node; } }
        }

        public string NodeTooltip
        {
            // Tooltip text read and written as a plain string.
            get { return TreeNode [typedRuleSet.Structure.Kind__NodeTooltip]; }
            set { TreeNode [typedRuleSet.Structure.Kind__NodeTooltip, typedRuleSet.RoleNode] = value; }
        }

        public string GroupingNodeCode
        {
            // Stored code string for the grouping node. It is separate from this kind's own Code,
            // which lives in the node key rather than in a property.
            get { return TreeNode [typedRuleSet.Structure.Kind__GroupingNodeCode]; }
            set { TreeNode [typedRuleSet.Structure.Kind__GroupingNodeCode, typedRuleSet.RoleNode] = value; }
        }

        public string GroupingNodeLabel
        {
            // Label string for the grouping node. It is independent of NodeLabelFormula and stored
            // as plain text.
            get { return TreeNode [typedRuleSet.Structure.Kind__GroupingNodeLabel]; }
            set { TreeNode [typedRuleSet.Structure.Kind__GroupingNodeLabel, typedRuleSet.RoleNode] = value; }
        }

        public Icon GroupingNodeIcon
        {
            // Icon for the grouping node, held in its own property. Setting it leaves NodeIcon
            // untouched, and null again clears the reference through the explicit null branch.
            get { var treeNode = TreeNode [typedRuleSet.Structure.Kind__GroupingNodeIcon]; return Icon.New (typedRuleSet, treeNode); }
            set { if (value == null) { TreeNode [typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = null; } else { TreeNode [typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = value.Node; } }
        }

        public TextStyle GroupingNodeLabelTextStyle
        {
            // Grouping label style reference. It is wrapped by TextStyle.New on read and cleared
            // by writing null.
            get { var treeNode = TreeNode [typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle]; return TextStyle.New (typedRuleSet, treeNode); }
            set { if (value == null) { TreeNode [typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = null; } else { TreeNode [typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node; } }
        }

        public StorageMode StorageMode
        {
            // Storage mode is a node reference rather than a value, so it is wrapped by
            // StorageMode.New. The usual null branch keeps the setter from dereferencing a null
            // value.
            get { var treeNode = TreeNode [typedRuleSet.Structure.Kind__StorageMode]; return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New (typedRuleSet, treeNode); }
            set { if (value == null) { TreeNode [typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = null; } else { TreeNode [typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = value.Node; } }
        }

        public bool IsReferenceData
        {
            // Stored flag, read without a transaction, unlike the computed Is… flags below.
            get { return TreeNode [typedRuleSet.Structure.Kind__IsReferenceData]; }
            set { TreeNode [typedRuleSet.Structure.Kind__IsReferenceData, typedRuleSet.RoleNode] = value; }
        }

        public bool IsRuleSetKind
        {
            // Computed, not stored. Each read opens a ReadableUsableTransaction over the rule
            // set's node set, evaluates IsRuleSetKindExpression from the global Kind object
            // against this node, and closes the transaction when the using block ends. The
            // expression yields bool?, and a null result becomes ApplicationErrorException.
            // Callers therefore get true, false or an exception, never a default false. Nothing is
            // cached, so two reads can differ if the node set changes between them.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");}
        }

        public bool IsAccessingKind
        {
            // Same evaluate-or-throw pattern, using IsAccessingKindExpression. The transaction is
            // disposed before the null check runs, so the exception is raised with no transaction
            // open.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");}
        }

        public bool IsDualKind
        {
            // Uses IsDualKindExpression. Every read costs one transaction and one evaluation, so
            // code testing several of these flags for many kinds pays that cost for each flag and
            // each kind.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");}
        }

        public bool IsApplicationKind
        {
            // This flag and the IsApplication… flags after it each evaluate the expression of the
            // same name on the global Kind object. None of them derives its answer from another
            // flag here, so any relation between them holds only as far as the expressions enforce
            // it.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");}
        }

        public bool IsSupervised
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");}
        }

        public bool IsApplicationTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");}
        }

        public bool IsApplicationLinkKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");}
        }

        public bool IsApplicationOnlyKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");}
        }

        public bool IsApplicationOptionalOnlyKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");}
        }

        public bool IsApplicationStringTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");}
        }

        public bool IsApplicationIntTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");}
        }

        public bool IsApplicationRankTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");}
        }

        public bool IsApplicationAutoIncrementTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");}
        }

        public bool IsApplicationBaseMonoParentKind
        {
            // The Base and Mode application flags from here on keep the same shape. Only the
            // expression name changes, so adding a new flag means adding a matching expression on
            // the global Kind object.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");}
        }

        public bool IsApplicationModeMonoParentKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");}
        }

        public bool IsApplicationBaseLinkKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");}
        }

        public bool IsApplicationModeLinkKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");}
        }

        public bool IsApplicationBaseStringTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");}
        }

        public bool IsApplicationBaseIntTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");}
        }

        public bool IsApplicationBaseRankTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");}
        }

        public bool IsApplicationModeTreeKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");}
        }

        public bool IsApplicationBaseMandatoryOnlyKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");}
        }

        public bool IsApplicationBaseOptionalOnlyKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");}
        }

        public bool IsApplicationModeMandatoryOnlyKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");}
        }

        public bool IsApplicationModeOptionalOnlyKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");}
        }

        public bool IsApplicationBaseHeapKind
        {
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");}
        }

        public bool IsBaseKindWithoutModes
        {
            // Computed from IsBaseKindWithoutModesExpression. It does not read GetModeKinds, even
            // though both concern this kind's modes; the two members evaluate separate
            // expressions.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");}
        }

        public bool IsModeKind
        {
            // Evaluated through IsModeKindExpression like the others. It is not hard-coded to
            // true, even though this class is itself a mode kind.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");}
        }

        public bool IsRoot
        {
            // Evaluated per read, with a null result raising ApplicationErrorException, like the
            // other computed flags.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsRootExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");}
        }

        public bool IsRole
        {
            // Last of the boolean evaluations. It uses IsRoleExpression and has the same
            // transaction and null handling.
            get { bool? __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate (Node, transaction); }  if (__resultValue != null) return __resultValue.Value; throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");}
        }

        public Kinds NeighborhoodKinds
        {
            // Collection form of the computed pattern. The expression returns a sequence of nodes,
            // and the foreach casts each one to TreeNode, so a node of another class throws
            // InvalidCastException. Each node is then given to _InterfaceManager.KindNew, which
            // picks the wrapper type per node. The list is wrapped in a new Kinds object on every
            // read.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public Properties GetAllProperties
        {
            // Every result is a property node, so Property.New is called directly instead of going
            // through the interface manager's type choice.
            get { var result = new List<Property> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (Property.New (this.TypedRuleSet, value));} return new Properties (this.TypedRuleSet, result);}
        }

        public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
        {
            // Each wrapper from KindNew is cast to MandatoryOnlyKind, so the expression must
            // return only nodes whose wrappers implement that interface. Any other node makes the
            // whole read fail with InvalidCastException.
            get { var result = new List<MandatoryOnlyKind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add ((MandatoryOnlyKind)_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new MandatoryOnlyKinds (this.TypedRuleSet, result);}
        }

        public Kinds GetChildMandatoryKinds
        {
            // Results are kept as plain Kind with no narrowing cast, so mixed wrapper types are
            // allowed.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public Kinds GetMandatoryChildhood
        {
            // Same untyped conversion as GetChildMandatoryKinds, but driven by
            // GetMandatoryChildhoodExpression.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public OnlyKinds GetOnlyChildhood
        {
            // Narrows each wrapper to OnlyKind. A result whose wrapper is not an OnlyKind throws
            // during the loop, and no partial collection is returned.
            get { var result = new List<OnlyKind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add ((OnlyKind)_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new OnlyKinds (this.TypedRuleSet, result);}
        }

        public HeapKinds GetHeapChildhood
        {
            // Narrows each wrapper to HeapKind with the same cast-or-throw rule.
            get { var result = new List<HeapKind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add ((HeapKind)_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new HeapKinds (this.TypedRuleSet, result);}
        }

        public Kinds GetCoreKinds
        {
            // Untyped list from GetCoreKindsExpression.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public Kinds GetAllCoreKinds
        {
            // Untyped list from GetAllCoreKindsExpression. The two core lists come from separate
            // expressions and are not merged here.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public BaseHeapKinds GetChildHeapKinds
        {
            // Wraps results with BaseHeapKind.New directly. The interface manager is bypassed, so
            // every returned node must suit that one factory.
            get { var result = new List<BaseHeapKind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (BaseHeapKind.New (this.TypedRuleSet, value));} return new BaseHeapKinds (this.TypedRuleSet, result);}
        }

        public ModeKinds GetModeKinds
        {
            // Narrows each wrapper to ModeKind.
            get { var result = new List<ModeKind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add ((ModeKind)_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new ModeKinds (this.TypedRuleSet, result);}
        }

        public Kinds GetAllModeKinds
        {
            // Kept as plain Kind, unlike GetModeKinds, which narrows each item to ModeKind.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public BaseKind GetBaseKind
        {
            // Single-node form. The evaluation result is cast to TreeNode inside the transaction.
            // KindNew's wrapper is then cast to BaseKind, so a wrapper of another type throws
            // InvalidCastException. No null check is made here before the wrapper is built.
            get {TreeNode result;  using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { result = (TreeNode) typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate (Node, transaction); }  return (BaseKind)_InterfaceManager.KindNew (this.TypedRuleSet, result);}
        }

        public Kinds GetOnlyAndHeapKinds
        {
            // Untyped list from GetOnlyAndHeapKindsExpression.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public Kinds GetOneToOneKinds
        {
            // Untyped list from GetOneToOneKindsExpression.
            get { var result = new List<Kind> (); IEnumerable<Node> __resultValue; using (var transaction = new ReadableUsableTransaction (typedRuleSet.WritableNodeSet.NodeSet)) { __resultValue = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate (Node, transaction); }  foreach (TreeNode value in __resultValue) {result.Add (_InterfaceManager.KindNew (this.TypedRuleSet, value));} return new Kinds (this.TypedRuleSet, result);}
        }

        public Kind ParentKind
        {
            // Parent reference wrapped by KindNew with no narrowing cast, so any kind wrapper is
            // returned as Kind.
            get { var treeNode = TreeNode [typedRuleSet.Structure.MonoParentKind__ParentKind]; return _InterfaceManager.KindNew (typedRuleSet, treeNode); }
            set {
                // Null clears the parent reference explicitly. Otherwise the given kind's node is
                // stored, together with the role node.
                if (value == null) { TreeNode [typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = null; }
                else { TreeNode [typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = value.Node; }
            }
        }

        public ModeGenesis ModeGenesis (ApplyingOfInheritance applyingOfInheritance)
        {
           // Untyped counterpart of ModeGenesis_MandatoryOnly_MandatoryOnly. It uses the same link
           // property and key, but ModeGenesis.New does the wrapping.
           var linkNode = Node.Child (typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, applyingOfInheritance.Node); 
           var modeGenesis = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New (typedRuleSet, linkNode);
            return modeGenesis;
        }

        public
        ModeGeneses ModeGeneses
        {
            get
            {
                // Wraps every child returned for the ModeGenesis__ModeMonoParentKind property,
                // with no type filter, in the order Children yields them.
                var r = new List<ModeGenesis> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New (typedRuleSet, linkNode));
                }
                return new ModeGeneses (typedRuleSet, r);
            }
        }

        public
        ModeGenesis InsertModeGenesis (ApplyingOfInheritance applyingOfInheritance, ModePrefix modePrefix)
        {
           // Creates a ModeGenesis link node under this node through the
           // ModeGenesis__ModeMonoParentKind property. The applying node goes in the Node array
           // and is the lookup key for ModeGenesis. modePrefix is optional: a null prefix stores a
           // null ModePrefix state, but applyingOfInheritance must not be null.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.ModeGenesis, typedRuleSet.Structure.ModeGenesis__ModeMonoParentKind, new Node[] {applyingOfInheritance.Node}, new PropertyObject []{new StateNode(this.TypedRuleSet.Structure.ModeGenesis__ModePrefix, modePrefix == null ? null : modePrefix.Node)}); 
           var modeGenesis = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New (typedRuleSet, linkNode);
            return modeGenesis;
        }

        public
        LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingModeKind (Kind coreKind)
        {
           // Mode-side lookup of a generic mode-and-core link, keyed by the core kind's node and
           // wrapped by LinkBetweenModeAndCore.New.
           var linkNode = Node.Child (typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, coreKind.Node); 
           var linkBetweenModeAndCore = LinkBetweenModeAndCore.New (typedRuleSet, linkNode);
            return linkBetweenModeAndCore;
        }

        public
        LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingModeKind
        {
            get
            {
                // Wraps every link returned for the __ModeKind property. The typed MandatoryOnly
                // list near the top filters these same children.
                var r = new List<LinkBetweenModeAndCore> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
                {
                    r.Add (LinkBetweenModeAndCore.New (typedRuleSet, linkNode));
                }
                return new LinksBetweenModeAndCore (typedRuleSet, r);
            }
        }

        public
        LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingModeKind (Kind coreKind)
        {
           // Inserts a link through the __ModeKind property with the core kind's node as its key.
           // No initial property values are passed.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind, new Node[] {coreKind.Node}); 
           var linkBetweenModeAndCore = LinkBetweenModeAndCore.New (typedRuleSet, linkNode);
            return linkBetweenModeAndCore;
        }

        public
        DsetaClass DsetaClass
        {
            get
            {
                // Fetches the child of the DsetaClass type by type alone, with no key, and wraps
                // it. This class offers no insert for it.
                var heapNode = Node.Child (typedRuleSet.Structure.DsetaClass);
                var dsetaClass = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New (typedRuleSet, heapNode);
                return dsetaClass;
            }
        }

        public
        LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind (ModeKind modeKind)
        {
           // Core-side lookup: the same link type reached through the __CoreKind property, keyed
           // by the mode kind's node.
           var linkNode = Node.Child (typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node); 
           var linkBetweenModeAndCore = LinkBetweenModeAndCore.New (typedRuleSet, linkNode);
            return linkBetweenModeAndCore;
        }

        public
        LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
        {
            get
            {
                // Wraps every link returned for the __CoreKind property, unfiltered.
                var r = new List<LinkBetweenModeAndCore> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    r.Add (LinkBetweenModeAndCore.New (typedRuleSet, linkNode));
                }
                return new LinksBetweenModeAndCore (typedRuleSet, r);
            }
        }

        public
        LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind (ModeKind modeKind)
        {
           // Inserts the same link type as InsertLinkBetweenModeAndCoreBeingModeKind, but through
           // the __CoreKind property with the mode kind's node in the array.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Node[] {modeKind.Node}); 
           var linkBetweenModeAndCore = LinkBetweenModeAndCore.New (typedRuleSet, linkNode);
            return linkBetweenModeAndCore;
        }

        public
        PropertyGroup PropertyGroup (Config config)
        {
           // Property group for this kind under one config, keyed by the config's node through
           // PropertyGroup__Kind.
           var linkNode = Node.Child (typedRuleSet.Structure.PropertyGroup__Kind, config.Node); 
           var propertyGroup = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New (typedRuleSet, linkNode);
            return propertyGroup;
        }

        public
        PropertyGroups PropertyGroups
        {
            get
            {
                // Wraps every PropertyGroup__Kind child. There is one entry per child returned,
                // with no de-duplication by config.
                var r = new List<PropertyGroup> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.PropertyGroup__Kind))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New (typedRuleSet, linkNode));
                }
                return new PropertyGroups (typedRuleSet, r);
            }
        }

        public
        PropertyGroup InsertPropertyGroup (Config config)
        {
           // Creates a PropertyGroup link keyed by the config's node. The config must not be null,
           // since its Node is read while the array is built.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, new Node[] {config.Node}); 
           var propertyGroup = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New (typedRuleSet, linkNode);
            return propertyGroup;
        }

        public
        ClientAddOnRoleKind ClientAddOnRoleKind (ClientAddOn clientAddOn)
        {
           // Role link between this kind and a client add-on, looked up by the add-on's node.
           var linkNode = Node.Child (typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node); 
           var clientAddOnRoleKind = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New (typedRuleSet, linkNode);
            return clientAddOnRoleKind;
        }

        public
        ClientAddOnRoleKinds ClientAddOnRoleKinds
        {
            get
            {
                // Wraps every ClientAddOnRoleKind__Kind child.
                var r = new List<ClientAddOnRoleKind> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New (typedRuleSet, linkNode));
                }
                return new ClientAddOnRoleKinds (typedRuleSet, r);
            }
        }

        public
        ClientAddOnRoleKind InsertClientAddOnRoleKind (ClientAddOn clientAddOn)
        {
           // Inserts a ClientAddOnRoleKind link with the add-on's node as its key and no initial
           // values.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Node[] {clientAddOn.Node}); 
           var clientAddOnRoleKind = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New (typedRuleSet, linkNode);
            return clientAddOnRoleKind;
        }

        public
        PlugInRoleKind PlugInRoleKind (PlugIn plugIn)
        {
           // Plug-in role link looked up through PlugInRoleKind__Kind, keyed by the plug-in's
           // node.
           var linkNode = Node.Child (typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node); 
           var plugInRoleKind = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New (typedRuleSet, linkNode);
            return plugInRoleKind;
        }

        public
        PlugInRoleKinds PlugInRoleKinds
        {
            get
            {
                // Wraps every plug-in role link in Children order.
                var r = new List<PlugInRoleKind> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.PlugInRoleKind__Kind))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New (typedRuleSet, linkNode));
                }
                return new PlugInRoleKinds (typedRuleSet, r);
            }
        }

        public
        PlugInRoleKind InsertPlugInRoleKind (PlugIn plugIn)
        {
           // Inserts a plug-in role link keyed by the plug-in's node.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, new Node[] {plugIn.Node}); 
           var plugInRoleKind = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New (typedRuleSet, linkNode);
            return plugInRoleKind;
        }

        public
        PublicRoleKind PublicRoleKind (Root root)
        {
           // Public role link looked up by the root's node.
           var linkNode = Node.Child (typedRuleSet.Structure.PublicRoleKind__Kind, root.Node); 
           var publicRoleKind = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New (typedRuleSet, linkNode);
            return publicRoleKind;
        }

        public
        PublicRoleKinds PublicRoleKinds
        {
            get
            {
                // Wraps every PublicRoleKind__Kind child.
                var r = new List<PublicRoleKind> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.PublicRoleKind__Kind))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New (typedRuleSet, linkNode));
                }
                return new PublicRoleKinds (typedRuleSet, r);
            }
        }

        public
        PublicRoleKind InsertPublicRoleKind (Root root)
        {
           // Inserts a public role link keyed by the root's node.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, new Node[] {root.Node}); 
           var publicRoleKind = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New (typedRuleSet, linkNode);
            return publicRoleKind;
        }

        public
        ConditionalNodeIcon ConditionalNodeIcon (int evaluationOrder)
        {
           // Conditional icons are tree children keyed by an integer evaluation order rather than
           // by a node or string. For example, ConditionalNodeIcon(2) asks for the child whose key
           // is 2.
           var treeNode = Node.Child (typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder); 
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New (typedRuleSet, treeNode);
        }

        public
        ConditionalNodeIcons ConditionalNodeIcons
        {
            get
            {
                var r = new List<ConditionalNodeIcon> ();
                // Wraps each ConditionalNodeIcon child in the order Children returns them. No
                // sorting by evaluation order is done here.
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.ConditionalNodeIcon))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New (typedRuleSet, treeNode));
                }
                return new ConditionalNodeIcons (typedRuleSet, r);
            }
        }

        public
        ConditionalNodeIcon InsertConditionalNodeIcon (Icon icon)
        {
           // Inserts with a null key argument, where keyed inserts elsewhere pass a path or name,
           // so this method supplies no evaluation order. The icon goes in as a StateNode
           // reference, and a null icon stores a null reference.
           var treeNode = Node.InsertChild (typedRuleSet.Structure.ConditionalNodeIcon, null, new PropertyObject []{new StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node)}); 
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New (typedRuleSet, treeNode);
        }

        public
        ConditionalNodeLabelStyle ConditionalNodeLabelStyle (int evaluationOrder)
        {
           // Integer-keyed lookup like ConditionalNodeIcon, for label styles.
           var treeNode = Node.Child (typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder); 
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New (typedRuleSet, treeNode);
        }

        public
        ConditionalNodeLabelStyles ConditionalNodeLabelStyles
        {
            get
            {
                var r = new List<ConditionalNodeLabelStyle> ();
                // Wraps each label style child in Children order.
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.ConditionalNodeLabelStyle))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New (typedRuleSet, treeNode));
                }
                return new ConditionalNodeLabelStyles (typedRuleSet, r);
            }
        }

        public
        ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle ()
        {
           // Inserts with a null key and no initial properties. Unlike InsertConditionalNodeIcon,
           // it sets no reference at creation.
           var treeNode = Node.InsertChild (typedRuleSet.Structure.ConditionalNodeLabelStyle, null); 
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New (typedRuleSet, treeNode);
        }

        public
        Vertex Vertex (string path)
        {
           // Vertices are children keyed by a string path. _InterfaceManager.VertexNew picks the
           // wrapper type for whatever vertex node sits at that path.
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path); 
            return _InterfaceManager.VertexNew (typedRuleSet, treeNode);
        }

        public
        Vertices Vertices
        {
            get
            {
                var r = new List<Vertex> ();
                // Wraps every Vertex child, whatever its subtype. The typed lists below filter
                // this same child set.
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    r.Add (_InterfaceManager.VertexNew (typedRuleSet, treeNode));
                }
                return new Vertices (typedRuleSet, r);
            }
        }

        public
        WayVertex InsertWayVertex (string path)
        {
                        // Delegates to InsertOnlyWayVertex, so a way vertex inserted through this
                        // member is created with the OnlyWayVertex type.
                        return InsertOnlyWayVertex (path); 
        }

        public
        GuiVertex InsertGuiVertex (string path, WayVertex referencedWayVertex)
        {
                        // Delegates to InsertOnlyGuiVertex, so the new gui vertex has the
                        // OnlyGuiVertex type and references referencedWayVertex.
                        return InsertOnlyGuiVertex (path, referencedWayVertex); 
        }

        public
        WayVertex WayVertex (string path)
        {
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            // Type-filtered lookup. If the node at the path fails the WayVertex test, null is
            // returned, even though Vertex(path) would still find and wrap it.
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.WayVertex)) {return (WayVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode); }
            return null;
        }

        public
        WayVertices WayVertices
        {
            get
            {
                // Keeps only the Vertex children that pass the WayVertex test. The same node can
                // also show up in other typed lists whose test it passes.
                var r = new List<WayVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.WayVertex)) r.Add ((WayVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode));
                }
                return new WayVertices (typedRuleSet, r);

            }
        }

        public
        GuiVertex GuiVertex (string path)
        {
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            // Same filtered lookup for the GuiVertex type, returning null for a missing path and
            // for a node of another type alike.
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.GuiVertex)) {return (GuiVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode); }
            return null;
        }

        public
        GuiVertices GuiVertices
        {
            get
            {
                // Filters the shared Vertex child set down to nodes passing the GuiVertex test.
                var r = new List<GuiVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.GuiVertex)) r.Add ((GuiVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode));
                }
                return new GuiVertices (typedRuleSet, r);

            }
        }

        public
        View View (WayVertex wayVertex)
        {
           // View link keyed by a way vertex's node through View__Kind.
           var linkNode = Node.Child (typedRuleSet.Structure.View__Kind, wayVertex.Node); 
           var view = Norrizo.Ralvivia.TypedRuleSet.View.New (typedRuleSet, linkNode);
            return view;
        }

        public
        Views Views
        {
            get
            {
                // Wraps every View__Kind child. OnlyViews further down filters the same set.
                var r = new List<View> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.View__Kind))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.View.New (typedRuleSet, linkNode));
                }
                return new Views (typedRuleSet, r);
            }
        }

        public
        View InsertView (WayVertex wayVertex)
        {
           // Inserts a View link keyed by the way vertex's node, with no initial values.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, new Node[] {wayVertex.Node}); 
           var view = Norrizo.Ralvivia.TypedRuleSet.View.New (typedRuleSet, linkNode);
            return view;
        }

        public InsertingIncomingEvent InsertingIncomingEvent
        {
            // Single child of the InsertingIncomingEvent type, fetched by type with no key and
            // wrapped by its factory.
            get { var onlyNode = Node.Child (typedRuleSet.Structure.InsertingIncomingEvent); return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New (typedRuleSet, onlyNode); }
        }

        public InsertingIncomingEvent InsertInsertingIncomingEvent ()
        {
           // Inserts the event child by type alone, with no key and no initial properties.
           var onlyNode = Node.InsertChild (typedRuleSet.Structure.InsertingIncomingEvent); 
            return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New (typedRuleSet, onlyNode);
        }

        public DeletingIncomingEvent DeletingIncomingEvent
        {
            // Keyless single child of the DeletingIncomingEvent type.
            get { var onlyNode = Node.Child (typedRuleSet.Structure.DeletingIncomingEvent); return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New (typedRuleSet, onlyNode); }
        }

        public DeletingIncomingEvent InsertDeletingIncomingEvent ()
        {
           // Inserts the deleting event child by type alone.
           var onlyNode = Node.InsertChild (typedRuleSet.Structure.DeletingIncomingEvent); 
            return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New (typedRuleSet, onlyNode);
        }

        public UpdatingIncomingEvent UpdatingIncomingEvent
        {
            // Keyless single child of the UpdatingIncomingEvent type.
            get { var onlyNode = Node.Child (typedRuleSet.Structure.UpdatingIncomingEvent); return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New (typedRuleSet, onlyNode); }
        }

        public UpdatingIncomingEvent InsertUpdatingIncomingEvent ()
        {
           // Inserts the updating event child by type alone.
           var onlyNode = Node.InsertChild (typedRuleSet.Structure.UpdatingIncomingEvent); 
            return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New (typedRuleSet, onlyNode);
        }

        public
        OneToOneEvaluator OneToOneEvaluator (InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
           // Evaluator link keyed by an outgoing node action's node through
           // OneToOneEvaluator__Kind.
           var linkNode = Node.Child (typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node); 
           var oneToOneEvaluator = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New (typedRuleSet, linkNode);
            return oneToOneEvaluator;
        }

        public
        OneToOneEvaluators OneToOneEvaluators
        {
            get
            {
                // Wraps every OneToOneEvaluator__Kind child. OnlyEvaluators filters this same set.
                var r = new List<OneToOneEvaluator> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.OneToOneEvaluator__Kind))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New (typedRuleSet, linkNode));
                }
                return new OneToOneEvaluators (typedRuleSet, r);
            }
        }

        public
        OneToOneEvaluator InsertOneToOneEvaluator (InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
           // Inserts an evaluator link keyed by the action's node.
           var linkNode = Node.InsertChild (typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, new Node[] {insertingUpdatingOutgoingNodeAction.Node}); 
           var oneToOneEvaluator = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New (typedRuleSet, linkNode);
            return oneToOneEvaluator;
        }

        public
        Printing Printing (string name)
        {
           // Printings are tree children keyed by their name string.
           var treeNode = Node.Child (typedRuleSet.Structure.Printing, name); 
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New (typedRuleSet, treeNode);
        }

        public
        Printings Printings
        {
            get
            {
                var r = new List<Printing> ();
                // Wraps every Printing child.
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Printing))
                {
                    r.Add (Norrizo.Ralvivia.TypedRuleSet.Printing.New (typedRuleSet, treeNode));
                }
                return new Printings (typedRuleSet, r);
            }
        }

        public
        Printing InsertPrinting (string name, string generatedFileSuffix, string fileName)
        {
           // Inserts a Printing keyed by name. The suffix and file name go in as FieldValue
           // entries, which hold plain values, whereas the node references elsewhere use
           // StateNode. Null strings are passed through as given.
           var treeNode = Node.InsertChild (typedRuleSet.Structure.Printing, name, new PropertyObject[] {new FieldValue (this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix), new FieldValue (this.TypedRuleSet.Structure.Printing__FileName, fileName)}); 
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New (typedRuleSet, treeNode);
        }
        public KeyKinds ChildKeyKinds
        {
            // Lists the nodes that Node.Children returns for the KeyKind__KeyParentKind property
            // and wraps them as KeyKinds. The conversion is done by the private helper below.
            get { return new KeyKinds (typedRuleSet, ChildKeyKinds_Convert (Node.Children (typedRuleSet.Structure.KeyKind__KeyParentKind))); }
        }

        /// <summary>
        /// Each node is cast to TreeNode before KeyKind.New, so a node of another class throws
        /// InvalidCastException and no list is returned.
        /// </summary>
        private List<KeyKind> ChildKeyKinds_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<KeyKind>();
            foreach (var node in kindNodes)
            {
                list.Add (KeyKind.New (typedRuleSet, (TreeNode) node));
            }
            return list;
        }

        public MonoParentKinds ChildMonoParentKinds
        {
            // Nodes returned for MonoParentKind__ParentKind, the same property that ParentKind
            // reads and writes on each child kind.
            get { return new MonoParentKinds (typedRuleSet, ChildMonoParentKinds_Convert (Node.Children (typedRuleSet.Structure.MonoParentKind__ParentKind))); }
        }

        /// <summary>
        /// Uses the interface manager because these kinds can be of several wrapper types, then
        /// narrows each wrapper to MonoParentKind with a cast that throws on mismatch.
        /// </summary>
        private List<MonoParentKind> ChildMonoParentKinds_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<MonoParentKind>();
            foreach (var node in kindNodes)
            {
                list.Add ((MonoParentKind)_InterfaceManager.KindNew (typedRuleSet, (TreeNode) node));
            }
            return list;
        }

        public States ReferringChildStates
        {
            // State nodes returned for the State__StateParentKind property, each wrapped as a
            // State.
            get { return new States (typedRuleSet, ReferringChildStates_Convert (Node.Children (typedRuleSet.Structure.State__StateParentKind))); }
        }

        private List<State> ReferringChildStates_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<State>();
            foreach (var node in kindNodes)
            {
                list.Add (State.New (typedRuleSet, (TreeNode) node));
            }
            return list;
        }

        /// <summary>
        /// Node getters returned for NodeGetter__ReturnedKind, wrapped from TreeNode casts.
        /// </summary>
        public NodeGetters NodeGetters_By_Returned
        {
            get { return new NodeGetters (typedRuleSet, NodeGetters_By_Returned_Convert (Node.Children (typedRuleSet.Structure.NodeGetter__ReturnedKind))); }
        }

        private List<NodeGetter> NodeGetters_By_Returned_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<NodeGetter>();
            foreach (var node in kindNodes)
            {
                list.Add (NodeGetter.New (typedRuleSet, (TreeNode) node));
            }
            return list;
        }

        /// <summary>
        /// SQL functions returned for SqlFunction__SourceKind.
        /// </summary>
        public SqlFunctions SqlFunctions_By_Source
        {
            get { return new SqlFunctions (typedRuleSet, SqlFunctions_By_Source_Convert (Node.Children (typedRuleSet.Structure.SqlFunction__SourceKind))); }
        }

        private List<SqlFunction> SqlFunctions_By_Source_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<SqlFunction>();
            foreach (var node in kindNodes)
            {
                list.Add (SqlFunction.New (typedRuleSet, (TreeNode) node));
            }
            return list;
        }

        /// <summary>
        /// Outgoing node actions returned for OutgoingNodeAction__TargetKind.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions_By_Target
        {
            get { return new OutgoingNodeActions (typedRuleSet, OutgoingNodeActions_By_Target_Convert (Node.Children (typedRuleSet.Structure.OutgoingNodeAction__TargetKind))); }
        }

        private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<OutgoingNodeAction>();
            foreach (var node in kindNodes)
            {
                list.Add (OutgoingNodeAction.New (typedRuleSet, (TreeNode) node));
            }
            return list;
        }

        /// <summary>
        /// Way builders returned for WayBuilder__ParameterKind.
        /// </summary>
        public WayBuilders WayBuilders_By_Parameter
        {
            get { return new WayBuilders (typedRuleSet, WayBuilders_By_Parameter_Convert (Node.Children (typedRuleSet.Structure.WayBuilder__ParameterKind))); }
        }

        private List<WayBuilder> WayBuilders_By_Parameter_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<WayBuilder>();
            foreach (var node in kindNodes)
            {
                // Cast to OnlyNode rather than TreeNode, which matches the factory's parameter. A
                // tree node of another class here would throw InvalidCastException.
                list.Add (WayBuilder.New (typedRuleSet, (OnlyNode) node));
            }
            return list;
        }

        public GuiWayBuilders GuiWayBuilders_By_Parameter
        {
            // Gui way builders returned for GuiWayBuilder__ParameterKind, also converted through
            // OnlyNode casts.
            get { return new GuiWayBuilders (typedRuleSet, GuiWayBuilders_By_Parameter_Convert (Node.Children (typedRuleSet.Structure.GuiWayBuilder__ParameterKind))); }
        }

        private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<GuiWayBuilder>();
            foreach (var node in kindNodes)
            {
                list.Add (GuiWayBuilder.New (typedRuleSet, (OnlyNode) node));
            }
            return list;
        }

        public KeyKindConstraints ChildKeyKindConstraints
        {
            // Key kind constraints returned for KeyKindConstraint__KeyParentKind.
            get { return new KeyKindConstraints (typedRuleSet, ChildKeyKindConstraints_Convert (Node.Children (typedRuleSet.Structure.KeyKindConstraint__KeyParentKind))); }
        }

        private List<KeyKindConstraint> ChildKeyKindConstraints_Convert (IEnumerable<Node> kindNodes)
        {
            var list = new List<KeyKindConstraint>();
            foreach (var node in kindNodes)
            {
                // Cast to LinkNode before wrapping, so every node returned for this property must
                // be a link node.
                list.Add (KeyKindConstraint.New (typedRuleSet, (LinkNode) node));
            }
            return list;
        }

        public
        MonoParentWayVertex MonoParentWayVertex (string path)
        {
           // Filtered path lookup for the MonoParentWayVertex type, returning null when the path
           // is missing or the type test fails.
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.MonoParentWayVertex)) {return (MonoParentWayVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode); }
            return null;
        }

        public
        MonoParentWayVertices MonoParentWayVertices
        {
            get
            {
                // Filters the Vertex children to MonoParentWayVertex nodes.
                var r = new List<MonoParentWayVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.MonoParentWayVertex)) r.Add ((MonoParentWayVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode));
                }
                return new MonoParentWayVertices (typedRuleSet, r);

            }
        }

        public
        MonoParentWayVertex InsertMonoParentWayVertex (string path)
        {
                        // Routes through InsertOnlyWayVertex, so the new node has the
                        // OnlyWayVertex type and is returned as a MonoParentWayVertex.
                        return InsertOnlyWayVertex (path); 
        }

        public
        MonoParentGuiVertex MonoParentGuiVertex (string path)
        {
           // Filtered path lookup for the MonoParentGuiVertex type.
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.MonoParentGuiVertex)) {return (MonoParentGuiVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode); }
            return null;
        }

        public
        MonoParentGuiVertices MonoParentGuiVertices
        {
            get
            {
                // Filters the Vertex children to MonoParentGuiVertex nodes.
                var r = new List<MonoParentGuiVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.MonoParentGuiVertex)) r.Add ((MonoParentGuiVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode));
                }
                return new MonoParentGuiVertices (typedRuleSet, r);

            }
        }

        public
        MonoParentGuiVertex InsertMonoParentGuiVertex (string path, WayVertex referencedWayVertex)
        {
                        // Routes through InsertOnlyGuiVertex, like InsertGuiVertex.
                        return InsertOnlyGuiVertex (path, referencedWayVertex); 
        }

        public
        MonoParentVertex MonoParentVertex (string path)
        {
           // Filtered path lookup for the MonoParentVertex type.
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.MonoParentVertex)) {return (MonoParentVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode); }
            return null;
        }

        public
        MonoParentVertices MonoParentVertices
        {
            get
            {
                // Filters the Vertex children to MonoParentVertex nodes.
                var r = new List<MonoParentVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.MonoParentVertex)) r.Add ((MonoParentVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode));
                }
                return new MonoParentVertices (typedRuleSet, r);

            }
        }

        public
        OnlyWayVertex OnlyWayVertex (string path)
        {
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            // The type test is the same as in the other lookups, but OnlyWayVertex.New wraps the
            // node directly instead of going through VertexNew plus a cast.
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.OnlyWayVertex)) {return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New (typedRuleSet, treeNode); }
            return null;
        }

        public
        OnlyWayVertices OnlyWayVertices
        {
            get
            {
                // Filters to OnlyWayVertex nodes and wraps each with the direct factory.
                var r = new List<OnlyWayVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.OnlyWayVertex)) r.Add (Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New (typedRuleSet, treeNode));
                }
                return new OnlyWayVertices (typedRuleSet, r);

            }
        }

        public
        OnlyWayVertex InsertOnlyWayVertex (string path)
        {
           // The only member here that creates a way vertex node. It uses the OnlyWayVertex type
           // with path as the key and no initial values, and InsertWayVertex and
           // InsertMonoParentWayVertex both end here.
           var treeNode = Node.InsertChild (typedRuleSet.Structure.OnlyWayVertex, path); 
            return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New (typedRuleSet, treeNode);
        }

        public
        OnlyGuiVertex OnlyGuiVertex (string path)
        {
           // Filtered path lookup for the OnlyGuiVertex type, wrapped by its own factory.
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.OnlyGuiVertex)) {return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New (typedRuleSet, treeNode); }
            return null;
        }

        public
        OnlyGuiVertices OnlyGuiVertices
        {
            get
            {
                // Filters to OnlyGuiVertex nodes.
                var r = new List<OnlyGuiVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.OnlyGuiVertex)) r.Add (Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New (typedRuleSet, treeNode));
                }
                return new OnlyGuiVertices (typedRuleSet, r);

            }
        }

        public
        OnlyGuiVertex InsertOnlyGuiVertex (string path, WayVertex referencedWayVertex)
        {
           // Creates the gui vertex under path and stores referencedWayVertex as a StateNode. A
           // null reference is allowed and stored as null. InsertGuiVertex and
           // InsertMonoParentGuiVertex both end here.
           var treeNode = Node.InsertChild (typedRuleSet.Structure.OnlyGuiVertex, path, new PropertyObject []{new StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node)}); 
            return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New (typedRuleSet, treeNode);
        }

        public
        OnlyVertex OnlyVertex (string path)
        {
           // Filtered path lookup for the OnlyVertex type, through VertexNew and a cast.
           var treeNode = Node.Child (typedRuleSet.Structure.Vertex, path);
            if (treeNode != null && treeNode.Is (typedRuleSet.Structure.OnlyVertex)) {return (OnlyVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode); }
            return null;
        }

        public
        OnlyVertices OnlyVertices
        {
            get
            {
                // Filters the Vertex children to OnlyVertex nodes.
                var r = new List<OnlyVertex> ();
                foreach (TreeNode treeNode in Node.Children (typedRuleSet.Structure.Vertex))
                {
                    if (treeNode.Is (typedRuleSet.Structure.OnlyVertex)) r.Add ((OnlyVertex)_InterfaceManager.VertexNew (typedRuleSet, treeNode));
                }
                return new OnlyVertices (typedRuleSet, r);

            }
        }

        public
        OnlyView OnlyView (OnlyWayVertex onlyWayVertex)
        {
           // Looks up a View__Kind link keyed by the way vertex's node and wraps it as an
           // OnlyView. No type check is made before wrapping, unlike OnlyViews.
           var linkNode = Node.Child (typedRuleSet.Structure.View__Kind, onlyWayVertex.Node); 
           var onlyView = Norrizo.Ralvivia.TypedRuleSet.OnlyView.New (typedRuleSet, linkNode);
            return onlyView;
        }

        public
        OnlyViews OnlyViews
        {
            get
            {
                // Keeps only View__Kind children that pass the OnlyView test.
                var r = new List<OnlyView> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.View__Kind))
                {
                    if (linkNode.Is (typedRuleSet.Structure.OnlyView)) r.Add (Norrizo.Ralvivia.TypedRuleSet.OnlyView.New (typedRuleSet, linkNode));
                }
                return new OnlyViews (typedRuleSet, r);
            }
        }

        public
        OnlyEvaluator OnlyEvaluator (InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
           // Uses the OneToOneEvaluator__Kind property, the same one OneToOneEvaluator uses, but
           // wraps the found link with OnlyEvaluator.New and applies no type test first.
           var linkNode = Node.Child (typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node); 
           var onlyEvaluator = Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New (typedRuleSet, linkNode);
            return onlyEvaluator;
        }

        public
        OnlyEvaluators OnlyEvaluators
        {
            get
            {
                // Filters the evaluator links to those passing the OnlyEvaluator test.
                var r = new List<OnlyEvaluator> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.OneToOneEvaluator__Kind))
                {
                    if (linkNode.Is (typedRuleSet.Structure.OnlyEvaluator)) r.Add (Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New (typedRuleSet, linkNode));
                }
                return new OnlyEvaluators (typedRuleSet, r);
            }
        }

        public
        LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingCoreMandatoryOnlyKind (ModeMandatoryOnlyKind modeMandatoryOnlyKind)
        {
           // Core-side typed lookup: the link is reached through the __CoreKind property, keyed by
           // the given mode kind's node, and wrapped as the MandatoryOnly_MandatoryOnly link type
           // without a type test.
           var linkNode = Node.Child (typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeMandatoryOnlyKind.Node); 
           var linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly = LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New (typedRuleSet, linkNode);
            return linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly;
        }

        public
        LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingCoreMandatoryOnlyKind
        {
            get
            {
                // Core-side counterpart of the typed mode-side list near the top. It keeps only
                // the __CoreKind children that pass the MandatoryOnly_MandatoryOnly test.
                var r = new List<LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly> ();
                foreach (LinkNode linkNode in Node.Children (typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    if (linkNode.Is (typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly)) r.Add (LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New (typedRuleSet, linkNode));
                }
                return new LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly (typedRuleSet, r);
            }
        }
    }
}
