/*
 * Exposes typed change events for three kinds of rule-set entries by adapting the node-level
 * events of the underlying node set. Each of the three classes keeps the TypedRuleSet it was built
 * with. Each event's add accessor wraps the caller's handler in a small struct whose Perform
 * method fits the node-level delegate, then attaches it to the matching event on
 * typedRuleSet.Structure. When that event is raised, Perform casts the raw Node to the kind the
 * wrapper expects and builds the typed wrapper through its New factory. It then calls the handler
 * with that wrapper and a new EventContextArgs made from the raw NodeSetEventArgs. Handlers are
 * not stored in these classes; subscriptions live on the Structure objects.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Typed event surface for TreeKeyEvaluator entries. Most events forward to
    /// typedRuleSet.Structure.TreeKeyEvaluator. The three UpdateKeyValue events forward instead to
    /// typedRuleSet.Structure.TreeKeyEvaluator__KeyValue, so a key-value update can be observed
    /// apart from other changes to the entry.
    /// </summary>
    public class TreeKeyEvaluatorGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Assigned only in the constructor in this class. Every accessor reads Structure through
        /// it at the moment of subscribing, and each convertor copies it so it can build wrappers
        /// later. A null here makes every add throw a NullReferenceException.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        /// Does no checking and subscribes to nothing; the node-level events are touched only when
        /// a caller uses one of the events below.
        /// </summary>
        public TreeKeyEvaluatorGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Handler shape for every event in this class: the affected entry, already wrapped as a
        /// TreeKeyEvaluator, plus an EventContextArgs built from the raw node-set arguments and
        /// this rule set.
        /// </summary>
        public delegate void EventDelegate(TreeKeyEvaluator treeKeyEvaluator, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(TreeKeyEvaluator treeKeyEvaluator, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapter from the typed handler to the (Node, NodeSetEventArgs) shape the node-level
        /// delegates accept. Binding Perform of a struct to a delegate boxes a copy of the struct,
        /// so the delegate keeps its own rule set and handler. A null handler is accepted here; the
        /// failure only appears as a NullReferenceException when the event is later raised.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private TreeKeyEvaluatorGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, TreeKeyEvaluatorGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// Runs once for each raise of the node-level event it is attached to. It converts the
            /// raw node and arguments on every call, so nothing from one raise is carried to the
            /// next.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The cast to OnlyNode throws InvalidCastException if the node-level event
                // delivers any other node type. In that case the handler is never reached, and the
                // exception goes back to whatever raised the event.
                function(TreeKeyEvaluator.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private TreeKeyEvaluatorGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, TreeKeyEvaluatorGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(TreeKeyEvaluator.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Passes the handler through to Structure.TreeKeyEvaluator.BeforeChange, wrapped so that
        /// it receives a TreeKeyEvaluator instead of a raw Node.
        /// </summary>
        public event TreeKeyEvaluatorGlobal.EventDelegate BeforeChange
        {
            add
            {
                // The convertor takes the current rule set and handler, and its Perform becomes
                // the BeforeNodeActionDelegate added to the node-level event. Adding the same
                // handler twice adds two separate delegates.
                typedRuleSet.Structure.TreeKeyEvaluator.BeforeChange += new BeforeNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.BeforeChange -= new BeforeNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event TreeKeyEvaluatorGlobal.EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator.BeforeDelete += new BeforeNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.BeforeDelete -= new BeforeNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// Uses the BeforeChange event of the key-value member, TreeKeyEvaluator__KeyValue, not the
        /// entry's own BeforeChange. Handlers here therefore run for key-value changes only, and
        /// the wrapper they get is still built from the node that event passes in.
        /// </summary>
        public event TreeKeyEvaluatorGlobal.EventDelegate BeforeUpdateKeyValue
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator__KeyValue.BeforeChange += new BeforeNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator__KeyValue.BeforeChange -= new BeforeNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// The first of the After group. These are built as AfterNodeActionDelegate values, while
        /// the Before group uses BeforeNodeActionDelegate. The same Perform fits both because each
        /// takes (Node, NodeSetEventArgs).
        /// </summary>
        public event TreeKeyEvaluatorGlobal.EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator.AfterChange += new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.AfterChange -= new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event TreeKeyEvaluatorGlobal.EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator.AfterInsert += new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.AfterInsert -= new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event TreeKeyEvaluatorGlobal.EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator.AfterDelete += new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.AfterDelete -= new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// Unlike AfterChange, this attaches to the OnChange event of TreeKeyEvaluator__KeyValue,
        /// not to an AfterChange event. Code that expects a strict Before/After/JustAfter pairing
        /// on the key-value member has to go by this mapping.
        /// </summary>
        public event TreeKeyEvaluatorGlobal.EventDelegate AfterUpdateKeyValue
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator__KeyValue.OnChange += new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator__KeyValue.OnChange -= new AfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// The JustAfter group is built as JustAfterNodeActionDelegate values on the same
        /// underlying objects. This gives each action kind a third node-level event in addition to
        /// its Before and After events.
        /// </summary>
        public event TreeKeyEvaluatorGlobal.EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator.JustAfterChange += new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.JustAfterChange -= new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event TreeKeyEvaluatorGlobal.EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator.JustAfterInsert += new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.JustAfterInsert -= new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event TreeKeyEvaluatorGlobal.EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator.JustAfterDelete += new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator.JustAfterDelete -= new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// Closes the key-value trio: BeforeUpdateKeyValue maps to BeforeChange,
        /// AfterUpdateKeyValue maps to OnChange, and this one maps to JustAfterChange, all on
        /// TreeKeyEvaluator__KeyValue.
        /// </summary>
        public event TreeKeyEvaluatorGlobal.EventDelegate JustAfterUpdateKeyValue
        {
            add
            {
                typedRuleSet.Structure.TreeKeyEvaluator__KeyValue.JustAfterChange += new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.TreeKeyEvaluator__KeyValue.JustAfterChange -= new JustAfterNodeActionDelegate(
                    new TreeKeyEvaluatorGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }
    }

    /// <summary>
    /// Typed event surface for SqlScriptReaderInfo entries. It has the same structure as the class
    /// above, with eight events that all forward to typedRuleSet.Structure.SqlScriptReaderInfo. It
    /// has no key-value events.
    /// </summary>
    public class SqlScriptReaderInfoGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Its use matches the field of the same name above: the accessors read Structure through
        /// it, and the convertors copy it.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        public SqlScriptReaderInfoGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// The handler gets the entry as a SqlScriptReaderInfo built from a LinkNode, together with
        /// the same EventContextArgs that the other classes pass.
        /// </summary>
        public delegate void EventDelegate(SqlScriptReaderInfo sqlScriptReaderInfo, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(SqlScriptReaderInfo sqlScriptReaderInfo, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Its boxing and null-handler behaviour match the TreeKeyEvaluator convertor. Only the
        /// target wrapper and the node cast differ.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private SqlScriptReaderInfoGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, SqlScriptReaderInfoGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Here the raw node must be a LinkNode, not an OnlyNode. A node-level event that
                // passes any other Node type throws InvalidCastException before the handler runs.
                function(SqlScriptReaderInfo.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private SqlScriptReaderInfoGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, SqlScriptReaderInfoGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(SqlScriptReaderInfo.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Forwards to Structure.SqlScriptReaderInfo.BeforeChange. As in every class here, there is
        /// no BeforeInsert counterpart; only Change and Delete have a Before event.
        /// </summary>
        public event SqlScriptReaderInfoGlobal.EventDelegate BeforeChange
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.BeforeChange += new BeforeNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.BeforeChange -= new BeforeNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// Forwards to the BeforeDelete event of the same structure member, with the same wrapping
        /// as BeforeChange.
        /// </summary>
        public event SqlScriptReaderInfoGlobal.EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.BeforeDelete += new BeforeNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.BeforeDelete -= new BeforeNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event SqlScriptReaderInfoGlobal.EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.AfterChange += new AfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.AfterChange -= new AfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event SqlScriptReaderInfoGlobal.EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.AfterInsert += new AfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.AfterInsert -= new AfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event SqlScriptReaderInfoGlobal.EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.AfterDelete += new AfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.AfterDelete -= new AfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// The JustAfter events of this class use JustAfterNodeActionDelegate, each attached to the
        /// same-named event on Structure.SqlScriptReaderInfo.
        /// </summary>
        public event SqlScriptReaderInfoGlobal.EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.JustAfterChange += new JustAfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.JustAfterChange -= new JustAfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event SqlScriptReaderInfoGlobal.EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.JustAfterInsert += new JustAfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.JustAfterInsert -= new JustAfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// The last event of this class. Like every other event here, it adds or removes one
        /// freshly built convertor delegate on the node-level event.
        /// </summary>
        public event SqlScriptReaderInfoGlobal.EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.JustAfterDelete += new JustAfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.SqlScriptReaderInfo.JustAfterDelete -= new JustAfterNodeActionDelegate(
                    new SqlScriptReaderInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }
    }

    /// <summary>
    /// Typed event surface for NodeListGetter entries. It repeats the SqlScriptReaderInfo layout:
    /// eight events forwarded to typedRuleSet.Structure.NodeListGetter and no key-value events.
    /// </summary>
    public class NodeListGetterGlobal : __TypedRuleSetGlobal
    {
        private TypedRuleSet typedRuleSet;

        public NodeListGetterGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// The handler gets the entry as a NodeListGetter built from a TreeNode, plus the
        /// EventContextArgs for the raise.
        /// </summary>
        public delegate void EventDelegate(NodeListGetter nodeListGetter, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(NodeListGetter nodeListGetter, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// It works like the other convertors, but builds NodeListGetter wrappers. Each
        /// subscription boxes its own copy of the rule set and handler.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private NodeListGetterGlobal.EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, NodeListGetterGlobal.EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The node is cast to TreeNode, so this class expects TreeNode instances from its
                // node-level events. Any other Node type throws InvalidCastException, and the
                // handler is skipped.
                function(NodeListGetter.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private NodeListGetterGlobal.EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, NodeListGetterGlobal.EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(NodeListGetter.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Forwards to Structure.NodeListGetter.BeforeChange through a new convertor built with the
        /// rule set held at the time of subscribing.
        /// </summary>
        public event NodeListGetterGlobal.EventDelegate BeforeChange
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.BeforeChange += new BeforeNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.BeforeChange -= new BeforeNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event NodeListGetterGlobal.EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.BeforeDelete += new BeforeNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.BeforeDelete -= new BeforeNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event NodeListGetterGlobal.EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.AfterChange += new AfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.AfterChange -= new AfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// Forwards to Structure.NodeListGetter.AfterInsert. Insert has only the After and
        /// JustAfter forms in this class.
        /// </summary>
        public event NodeListGetterGlobal.EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.AfterInsert += new AfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.AfterInsert -= new AfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event NodeListGetterGlobal.EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.AfterDelete += new AfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.AfterDelete -= new AfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event NodeListGetterGlobal.EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.JustAfterChange += new JustAfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.JustAfterChange -= new JustAfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        public event NodeListGetterGlobal.EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.JustAfterInsert += new JustAfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.JustAfterInsert -= new JustAfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }

        /// <summary>
        /// Last of the JustAfter group. Its delegate type and wrapping match those of
        /// JustAfterChange and JustAfterInsert above.
        /// </summary>
        public event NodeListGetterGlobal.EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.NodeListGetter.JustAfterDelete += new JustAfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
            remove
            {
                typedRuleSet.Structure.NodeListGetter.JustAfterDelete -= new JustAfterNodeActionDelegate(
                    new NodeListGetterGlobal._EventConvertor(typedRuleSet, value).Perform);
            }
        }
    }
}
