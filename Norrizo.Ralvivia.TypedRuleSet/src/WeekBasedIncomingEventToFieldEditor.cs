/*
 * Wraps nodes of a writable node set in typed objects for one rule set, and turns typed property
 * reads and writes into indexer calls on the underlying node. Each class is built through an
 * internal static New factory. It returns null for a null node, tests the node's kind against a
 * descriptor in typedRuleSet.Structure, and then either constructs the wrapper or throws
 * ArgumentException. Abstract classes and _InterfaceManager do not construct anything; they
 * forward to the New of the first concrete kind that matches. Scalar properties read a field with
 * a one-argument indexer and write it with typedRuleSet.RoleNode as a second index. Reference
 * properties store the wrapped object's Node, or null, and wrap it again on every read.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Type corresponding to the Tree kind "WeekBasedIncomingEvent".
    /// </summary>
    public partial class WeekBasedIncomingEvent : CyclicalIncomingEvent
    {
        #region Constructors

        /// <summary>
        /// Being protected, this constructor is reached from outside only through New or a
        /// subclass, so the kind check in New runs before a wrapper exists; both arguments pass
        /// unchanged to CyclicalIncomingEvent.
        /// </summary>
        protected WeekBasedIncomingEvent(TypedRuleSet typedRuleSet, TreeNode weekBasedIncomingEventTreeNode)
        : base(typedRuleSet, weekBasedIncomingEventTreeNode)
        {
        }

        /// <summary>
        /// A null node yields null instead of an exception, so a caller can pass the content of an
        /// empty slot straight in and test the result; a node of the wrong kind is treated as an
        /// error, not as null.
        /// </summary>
        internal static WeekBasedIncomingEvent New(TypedRuleSet typedRuleSet, TreeNode weekBasedIncomingEventTreeNode)
        {

            // Handled before the kind test, so a missing node maps to null and is never asked
            // about its kind.
            if ((weekBasedIncomingEventTreeNode == null))
            {
                return null;
            }

            // The test uses the WeekBasedIncomingEvent descriptor held by the rule set's
            // Structure, so the same node can only be judged against the structure of the rule set
            // it is wrapped for.
            if (weekBasedIncomingEventTreeNode.Is(typedRuleSet.Structure.WeekBasedIncomingEvent))
            {
                // A new wrapper is allocated on every call, so two calls for the same node return
                // two distinct objects; compare the nodes, not the wrappers, when checking
                // identity.
                return new WeekBasedIncomingEvent(typedRuleSet, weekBasedIncomingEventTreeNode);
            }
            // Reached only when the node is non-null and fails the kind test; the message does not
            // name the kind that was expected.
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        #endregion Constructors

        #region Class fields and properties

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Monday".
        /// </summary>
        /// <remarks>
        /// <para>Set if the notification must be dispached on monday.</para>
        /// </remarks>
        public bool Monday
        {
            // Reads go through the one-argument indexer keyed only by the Monday field descriptor,
            // and the value it yields is returned as bool.
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Monday];
            }
            set
            {

                // Writes add typedRuleSet.RoleNode as a second index while reads omit it, so a
                // write is made under that role node and a read takes whatever the one-argument
                // indexer returns for the field.
                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Monday, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Tuesday".
        /// </summary>
        /// <remarks>
        /// <para>Set if the notification must be dispached on tuesday.</para>
        /// </remarks>
        public bool Tuesday
        {
            // Same read and write pattern as Monday, differing only in the descriptor; for
            // example, setting Monday and Thursday to true and leaving the other five false
            // describes an event on two days of the week.
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday];
            }
            set
            {

                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Tuesday, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Wednesday".
        /// </summary>
        /// <remarks>
        /// <para>Set if the notification must be dispached on wednesday.</para>
        /// </remarks>
        public bool Wednesday
        {
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday];
            }
            set
            {

                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Wednesday, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Thursday".
        /// </summary>
        /// <remarks>
        /// <para>Set if the notification must be dispached on thursday.</para>
        /// </remarks>
        public bool Thursday
        {
            // The seven day flags are separate fields with separate descriptors, and each accessor
            // touches only its own descriptor.
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday];
            }
            set
            {

                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Thursday, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Friday".
        /// </summary>
        /// <remarks>
        /// <para>Set if the notification must be dispached on friday.</para>
        /// </remarks>
        public bool Friday
        {
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Friday];
            }
            set
            {

                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Friday, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Saturday".
        /// </summary>
        /// <remarks>
        /// <para>Set if the notification must be dispached on saturday.</para>
        /// </remarks>
        public bool Saturday
        {
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday];
            }
            set
            {

                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Saturday, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Sunday".
        /// </summary>
        /// <remarks>
        /// <para>Set if the notification must be dispached on sunday.</para>
        /// </remarks>
        public bool Sunday
        {
            // Sunday ends the set of day flags; adding another day flag would need a matching
            // descriptor in Structure as well as an accessor pair like this one.
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday];
            }
            set
            {

                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Sunday, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Time".
        /// </summary>
        /// <remarks>
        /// <para>Configures the hour for the dispatch of the notification</para>
        /// </remarks>
        public DateTime Time
        {
            // Time is held in its own field slot as a DateTime and uses the same read and write
            // pattern as the day flags.
            get
            {
                return this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Time];
            }
            set
            {

                // Written under the rule set's role node, like every other field setter in this
                // class.
                this.TreeNode[typedRuleSet.Structure.WeekBasedIncomingEvent__Time, typedRuleSet.RoleNode] = value;
            }
        }

        #endregion CClass fields and properties
    }
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Type corresponding to the Tree kind "TriggerEvaluator".
    /// </summary>
    /// <remarks>
    /// Embeds an acyclic call to a Trigger.
    /// </remarks>
    public partial class TriggerEvaluator : PropertyEvaluator
    {
        #region Constructors

        /// <summary>
        /// Unlike the tree-node wrappers above, this kind wraps a LinkNode, which the
        /// PropertyEvaluator base receives as is.
        /// </summary>
        protected TriggerEvaluator(TypedRuleSet typedRuleSet, LinkNode triggerEvaluatorLinkNode)
        : base(typedRuleSet, triggerEvaluatorLinkNode)
        {
        }

        /// <summary>
        /// Same null, kind test and throw sequence as the tree-node factories, but applied to a
        /// LinkNode, and the error message names LinkNode.
        /// </summary>
        internal static TriggerEvaluator New(TypedRuleSet typedRuleSet, LinkNode triggerEvaluatorLinkNode)
        {

            if ((triggerEvaluatorLinkNode == null))
            {
                return null;
            }

            if (triggerEvaluatorLinkNode.Is(typedRuleSet.Structure.TriggerEvaluator))
            {
                return new TriggerEvaluator(typedRuleSet, triggerEvaluatorLinkNode);
            }
            throw new System.ArgumentException("Unexpected type of LinkNode.");
        }

        #endregion Constructors

        #region Class fields and properties

        /// <summary>
        /// Field corresponding to the SingleLinkRole "Trigger".
        /// </summary>
        /// <remarks>
        /// <para>Points to a Trigger.</para>
        /// </remarks>
        public Trigger Trigger
        {
            get
            {
                // The trigger is reached through the key role PropertyEvaluator__Property declared
                // for the PropertyEvaluator base, not through a role of its own; KeyNode yields
                // the TreeNode at that end of the link.
                TreeNode instance = this.LinkNode.KeyNode(typedRuleSet.Structure.PropertyEvaluator__Property);
                // The property has no setter, so the trigger cannot be replaced through this
                // wrapper; every read wraps the key node again through Trigger.New.
                return Trigger.New(typedRuleSet, instance);
            }
        }

        #endregion CClass fields and properties
    }
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Type corresponding to the abstract Tree kind "SqlCallScript".
    /// </summary>
    /// <remarks>
    /// Is the root of the declarative calls to SQLScripts and SQLScriptReader. The Name field is redondant with that of Node root and must always be specified equal.
    /// </remarks>
    public abstract partial class SqlCallScript : SqlCall
    {

        #region Constructors

        /// <summary>
        /// The class is abstract, so this constructor runs only as part of building
        /// SqlCallScriptReader or another concrete subclass.
        /// </summary>
        protected SqlCallScript(TypedRuleSet typedRuleSet, TreeNode sqlCallScriptTreeNode)
        : base(typedRuleSet, sqlCallScriptTreeNode)
        {
        }

        /// <summary>
        /// Dispatches to a concrete factory instead of constructing anything, because an abstract
        /// type cannot be instantiated.
        /// </summary>
        internal static SqlCallScript New(TypedRuleSet typedRuleSet, TreeNode sqlCallScriptTreeNode)
        {

            if ((sqlCallScriptTreeNode == null))
            {
                return null;
            }

            // The reader kind is tested before the non-query kind, and the first test that
            // succeeds decides which factory wraps the node.
            if (sqlCallScriptTreeNode.Is(typedRuleSet.Structure.SqlCallScriptReader))
            {
                return SqlCallScriptReader.New(typedRuleSet, sqlCallScriptTreeNode);
            }
            if (sqlCallScriptTreeNode.Is(typedRuleSet.Structure.SqlCallScriptNonQuery))
            {
                return SqlCallScriptNonQuery.New(typedRuleSet, sqlCallScriptTreeNode);
            }
            // A node of neither concrete kind throws here, including one whose kind is only the
            // abstract SqlCallScript.
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        #endregion Constructors

        #region Class fields and properties

        /// <summary>
        /// Field corresponding to the SingleState "sqlScript".
        /// </summary>
        /// <remarks>
        /// <para>Link to the Sql Script to be call.</para>
        /// </remarks>
        public SqlScript SqlScript
        {
            get
            {
                // Reads the ExternalCall__ExternalFunction slot, which is named after an ancestor
                // kind; SqlCallScriptReader reads the same slot, so on a reader both properties
                // see the same stored node.
                TreeNode instance = this.TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction];
                return SqlScript.New(typedRuleSet, instance);
            }
            set
            {
                // A null value clears the slot explicitly, since there is no wrapper to take a
                // Node from.
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    // The wrapped node is stored, not the wrapper, so a later read returns a new
                    // SqlScript around that node rather than the object that was assigned.
                    this.TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        #endregion CClass fields and properties
    }
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Type corresponding to the Tree kind "SqlCallScriptReader".
    /// </summary>
    /// <remarks>
    /// Is the root of the declarative calls to SQLScriptReader.
    /// </remarks>
    public partial class SqlCallScriptReader : SqlCallScript
    {
        #region Constructors

        protected SqlCallScriptReader(TypedRuleSet typedRuleSet, TreeNode sqlCallScriptReaderTreeNode)
        : base(typedRuleSet, sqlCallScriptReaderTreeNode)
        {
        }

        /// <summary>
        /// Builds only the reader kind directly; SqlCallScript.New reaches this factory when the
        /// reader test matches.
        /// </summary>
        internal static SqlCallScriptReader New(TypedRuleSet typedRuleSet, TreeNode sqlCallScriptReaderTreeNode)
        {

            if ((sqlCallScriptReaderTreeNode == null))
            {
                return null;
            }

            if (sqlCallScriptReaderTreeNode.Is(typedRuleSet.Structure.SqlCallScriptReader))
            {
                return new SqlCallScriptReader(typedRuleSet, sqlCallScriptReaderTreeNode);
            }
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        #endregion Constructors

        #region Class fields and properties

        /// <summary>
        /// Field corresponding to the SingleState "sqlScript".
        /// </summary>
        /// <remarks>
        /// <para>Link to the Sql Script to be call.</para>
        /// </remarks>
        public SqlScriptReader SqlScriptReader
        {
            get
            {
                // Same slot as SqlCallScript.SqlScript, so assigning through either property
                // replaces what the other returns.
                TreeNode instance = this.TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction];
                return SqlScriptReader.New(typedRuleSet, instance);
            }
            set
            {
                // Null clears the slot and a non-null value stores its node, mirroring the base
                // class setter.
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        #endregion CClass fields and properties
    }
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Type corresponding to the Tree kind "NodeFiltering".
    /// </summary>
    /// <remarks>
    /// <para>Defines a filtering criteria in conjunction with a named section. Please refer to ConfiguredView for more details about the filtering.</para>
    /// </remarks>
    public partial class NodeFiltering
    :
        __TypedRuleSetObject
    {
        /// <summary>
        /// Returns the corresponding TreeNode instance.
        /// </summary>
        public TreeNode TreeNode { get { return (TreeNode)this.Node; } }

        #region Constructors

        /// <summary>
        /// Derives from __TypedRuleSetObject directly rather than from an editor or call base; the
        /// TreeNode accessor above casts the inherited Node back, which holds because this
        /// constructor accepts only a TreeNode.
        /// </summary>
        protected NodeFiltering(TypedRuleSet typedRuleSet, TreeNode nodeFilteringTreeNode)
        : base(typedRuleSet, nodeFilteringTreeNode)
        {
        }

        /// <summary>
        /// Follows the shared factory sequence: null gives null, a NodeFiltering node gives a new
        /// wrapper, and any other kind throws.
        /// </summary>
        internal static NodeFiltering New(TypedRuleSet typedRuleSet, TreeNode nodeFilteringTreeNode)
        {

            if ((nodeFilteringTreeNode == null))
            {
                return null;
            }

            if (nodeFilteringTreeNode.Is(typedRuleSet.Structure.NodeFiltering))
            {
                return new NodeFiltering(typedRuleSet, nodeFilteringTreeNode);
            }
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        #endregion Constructors

        #region Class fields and properties

        /// <summary>
        /// Field corresponding to the Key.
        /// </summary>
        /// <remarks>
        /// <para>Name used in the ConfiguredView to refer to this filter.</para>
        /// </remarks>
        public  string Name
        {
            get
            {
                // The name is the node's key itself and not a separate field, so the name by which
                // a ConfiguredView refers to this filter and the key of the node are the same
                // value.
                return (string)this.TreeNode.Key;
            }
            set
            {
                // Renaming goes through UpdateKey rather than the field indexer, so unlike the
                // other setters no role node is passed.
                this.TreeNode.UpdateKey(value);
            }
        }


        /// <summary>
        /// Field corresponding to the SingleLinkRole "ConfiguredView".
        /// </summary>
        /// <remarks>
        /// <para>Link to the ConfiguredView to wich the filter applies.</para>
        /// </remarks>
        public  ConfiguredView ConfiguredView
        {
            get
            {
                // The owning view is not stored in a field; it is the parent link node of this
                // tree node, so a filter belongs to whatever view its node sits under.
                LinkNode instance = this.TreeNode.ParentLinkNode;
                // Wrapped on each read, with no setter, so the filter cannot be moved to another
                // view through this property.
                ConfiguredView _return = ConfiguredView.New(this.typedRuleSet, instance);
                return _return;
            }
        }


        /// <summary>
        /// Field corresponding to the SingleRoleStateField "Condition".
        /// </summary>
        /// <remarks>
        /// <para>Additional filtering criteria.</para>
        /// </remarks>
        public string Condition
        {
            get
            {
                // Condition is a plain string field, read and written with the same indexer
                // pattern as the fields of the other wrappers.
                return this.TreeNode[typedRuleSet.Structure.NodeFiltering__Condition];
            }
            set
            {
                this.TreeNode[typedRuleSet.Structure.NodeFiltering__Condition, typedRuleSet.RoleNode] = value;
            }
        }

        #endregion CClass fields and properties
    }
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Groups static factories for Kind, TypedEdge, TypedNodeAction and Vertex, each working like
    /// the New of an abstract class: it tests the concrete kinds in a fixed order and hands off to
    /// the New of the first match; being internal, it is usable only inside this assembly.
    /// </summary>
    internal class _InterfaceManager
    {

        /// <remarks>
        /// Cast the provided Node as an instance of Kind
        /// </remarks>
        public static Kind KindNew(TypedRuleSet typedRuleSet, TreeNode kindTreeNode)
        {
            // A null node returns null before any kind test, matching the class factories.
            if (kindTreeNode == null)
            {
                return null;
            }

            // Fourteen kinds are tested in the order written: the six Base tree kinds,
            // ModeTreeKind, the mandatory-only and optional-only pairs, the link pair, then
            // BaseHeapKind; if a node answered true for two descriptors, the earlier branch would
            // decide.
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseStringTreeKind))
            {
                return BaseStringTreeKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseIntTreeKind))
            {
                return BaseIntTreeKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseRankTreeKind))
            {
                return BaseRankTreeKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseAutoIncrementTreeKind))
            {
                return BaseAutoIncrementTreeKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseDecimalTreeKind))
            {
                return BaseDecimalTreeKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseDateTimeTreeKind))
            {
                return BaseDateTimeTreeKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.ModeTreeKind))
            {
                return ModeTreeKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseMandatoryOnlyKind))
            {
                return BaseMandatoryOnlyKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.ModeMandatoryOnlyKind))
            {
                return ModeMandatoryOnlyKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseOptionalOnlyKind))
            {
                return BaseOptionalOnlyKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.ModeOptionalOnlyKind))
            {
                return ModeOptionalOnlyKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseLinkKind))
            {
                return BaseLinkKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.ModeLinkKind))
            {
                return ModeLinkKind.New(typedRuleSet, kindTreeNode);
            }
            if (kindTreeNode.Is(typedRuleSet.Structure.BaseHeapKind))
            {
                return BaseHeapKind.New(typedRuleSet, kindTreeNode);
            }
            // The same message text is thrown by all four dispatchers here, so it does not tell
            // which of them rejected the node.
            throw new System.ArgumentException("The provided node is not of an expected Kind.");
        }

        /// <remarks>
        /// Cast the provided Node as an instance of TypedEdge
        /// </remarks>
        public static TypedEdge TypedEdgeNew(TypedRuleSet typedRuleSet, OnlyNode typedEdgeOnlyNode)
        {
            // Takes an OnlyNode, not a TreeNode, and tests ten kinds as Forward and Backward pairs
            // for the Tree, Only, Link, Heap and State families.
            if (typedEdgeOnlyNode == null)
            {
                return null;
            }

            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardTreeEdge))
            {
                return ForwardTreeEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardTreeEdge))
            {
                return BackwardTreeEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardOnlyEdge))
            {
                return ForwardOnlyEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardOnlyEdge))
            {
                return BackwardOnlyEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardLinkEdge))
            {
                return ForwardLinkEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardLinkEdge))
            {
                return BackwardLinkEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardHeapEdge))
            {
                return ForwardHeapEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardHeapEdge))
            {
                return BackwardHeapEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardStateEdge))
            {
                return ForwardStateEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            if (typedEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardStateEdge))
            {
                return BackwardStateEdge.New(typedRuleSet, typedEdgeOnlyNode);
            }
            // Reached when none of the ten edge kinds match, including for a node whose kind
            // belongs to another dispatcher.
            throw new System.ArgumentException("The provided node is not of an expected Kind.");
        }

        /// <remarks>
        /// Cast the provided Node as an instance of TypedNodeAction
        /// </remarks>
        public static TypedNodeAction TypedNodeActionNew(TypedRuleSet typedRuleSet, OnlyNode typedNodeActionOnlyNode)
        {
            // Also takes an OnlyNode; the four Inserting kinds, for Tree, Only, Link and Heap
            // nodes, are tested before the four Updating kinds.
            if (typedNodeActionOnlyNode == null)
            {
                return null;
            }

            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.InsertingTreeNodeAction))
            {
                return InsertingTreeNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.InsertingOnlyNodeAction))
            {
                return InsertingOnlyNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.InsertingLinkNodeAction))
            {
                return InsertingLinkNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.InsertingHeapNodeAction))
            {
                return InsertingHeapNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingTreeNodeAction))
            {
                return UpdatingTreeNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingOnlyNodeAction))
            {
                return UpdatingOnlyNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingLinkNodeAction))
            {
                return UpdatingLinkNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            if (typedNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingHeapNodeAction))
            {
                return UpdatingHeapNodeAction.New(typedRuleSet, typedNodeActionOnlyNode);
            }
            // Any node outside these eight action kinds throws, so a new action kind needs a
            // branch here before it can be wrapped through TypedNodeAction.
            throw new System.ArgumentException("The provided node is not of an expected Kind.");
        }

        /// <remarks>
        /// Cast the provided Node as an instance of Vertex
        /// </remarks>
        public static Vertex VertexNew(TypedRuleSet typedRuleSet, TreeNode vertexTreeNode)
        {
            // Takes a TreeNode and tests eight kinds: the four Way vertices for Tree, Only, Link
            // and Heap nodes, then the four Gui vertices for the same node types.
            if (vertexTreeNode == null)
            {
                return null;
            }

            if (vertexTreeNode.Is(typedRuleSet.Structure.TreeWayVertex))
            {
                return TreeWayVertex.New(typedRuleSet, vertexTreeNode);
            }
            if (vertexTreeNode.Is(typedRuleSet.Structure.OnlyWayVertex))
            {
                return OnlyWayVertex.New(typedRuleSet, vertexTreeNode);
            }
            if (vertexTreeNode.Is(typedRuleSet.Structure.LinkWayVertex))
            {
                return LinkWayVertex.New(typedRuleSet, vertexTreeNode);
            }
            if (vertexTreeNode.Is(typedRuleSet.Structure.HeapWayVertex))
            {
                return HeapWayVertex.New(typedRuleSet, vertexTreeNode);
            }
            if (vertexTreeNode.Is(typedRuleSet.Structure.TreeGuiVertex))
            {
                return TreeGuiVertex.New(typedRuleSet, vertexTreeNode);
            }
            if (vertexTreeNode.Is(typedRuleSet.Structure.OnlyGuiVertex))
            {
                return OnlyGuiVertex.New(typedRuleSet, vertexTreeNode);
            }
            if (vertexTreeNode.Is(typedRuleSet.Structure.LinkGuiVertex))
            {
                return LinkGuiVertex.New(typedRuleSet, vertexTreeNode);
            }
            if (vertexTreeNode.Is(typedRuleSet.Structure.HeapGuiVertex))
            {
                return HeapGuiVertex.New(typedRuleSet, vertexTreeNode);
            }
            // Unmatched vertex nodes throw rather than returning null, so null from this method
            // means only that the input was null.
            throw new System.ArgumentException("The provided node is not of an expected Kind.");
        }

    }
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Type corresponding to the abstract Tree kind "FieldEditor".
    /// </summary>
    /// <remarks>
    /// <para>Default base class for all Field editor. Refer to the specific implementation documentation for additional details.</para>
    /// </remarks>
    public abstract partial class FieldEditor : AttributeEditor
    {

        #region Constructors

        /// <summary>
        /// Only reachable from the constructors of the concrete editors, since the class is
        /// abstract.
        /// </summary>
        protected FieldEditor(TypedRuleSet typedRuleSet, TreeNode fieldEditorTreeNode)
        : base(typedRuleSet, fieldEditorTreeNode)
        {
        }

        /// <summary>
        /// Dispatches across nine concrete editors, from StringFieldEditor to ImageFieldEditor,
        /// returning the result of the first whose kind matches.
        /// </summary>
        internal static FieldEditor New(TypedRuleSet typedRuleSet, TreeNode fieldEditorTreeNode)
        {

            // Null maps to null, so an unset editor slot reads as null instead of throwing.
            if ((fieldEditorTreeNode == null))
            {
                return null;
            }

            // The tests run in the order written, and the first match decides the subclass; an
            // editor kind added to Structure without a branch here falls through to the exception.
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.StringFieldEditor))
            {
                return StringFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.BoolFieldEditor))
            {
                return BoolFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.IntFieldEditor))
            {
                return IntFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.DoubleFieldEditor))
            {
                return DoubleFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.DecimalFieldEditor))
            {
                return DecimalFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.DateTimeFieldEditor))
            {
                return DateTimeFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.RankFieldEditor))
            {
                return RankFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.IconFieldEditor))
            {
                return IconFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            if (fieldEditorTreeNode.Is(typedRuleSet.Structure.ImageFieldEditor))
            {
                return ImageFieldEditor.New(typedRuleSet, fieldEditorTreeNode);
            }
            // Thrown both for unrelated kinds and for a node whose kind is only the abstract
            // FieldEditor, since neither can be built as a concrete editor.
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        #endregion Constructors

        #region Class fields and properties

        #endregion CClass fields and properties
    }
}
