/*
 * Exposes typed events for backward tree edge nodes of one TypedRuleSet. No public event stores
 * handlers. Its add and remove accessors wrap the caller's handler in a converter struct and
 * attach that struct's Perform method to the event of the same name on
 * typedRuleSet.Structure.BackwardTreeEdge. When the underlying event fires, Perform casts the raw
 * Node to OnlyNode, builds a BackwardTreeEdge wrapper and an EventContextArgs from the raw args,
 * and calls the handler. Before events cover change and delete, and After and JustAfter events
 * cover change, insert and delete.
 */
using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using NodeSetEventArgs = Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs;
using BeforeNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate;
using AfterNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate;
using JustAfterNodeActionDelegate = Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate;
using OnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class BackwardTreeEdgeGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Subscriber handler shape: gets the typed BackwardTreeEdge built from the raw node, plus
        /// EventContextArgs that pair the raw args with the rule set.
        /// </summary>
        public delegate void EventDelegate(BackwardTreeEdge backwardTreeEdge, EventContextArgs advancedDetails);
        /// <summary>
        /// Variant that also gets the raw event's Parameters array, as forwarded by
        /// _EventWithParametersConvertor.
        /// </summary>
        public delegate void EventWithParametersDelegate(BackwardTreeEdge backwardTreeEdge, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Rule set whose Structure supplies the underlying events and which every converter passes
        /// on to the wrapper and the context. It is assigned only in the constructor.
        /// </summary>
        TypedRuleSet typedRuleSet;

        public BackwardTreeEdgeGlobal(TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Holds the rule set and the subscriber's handler so that Perform matches the node-level
        /// handler signature. Each add and each remove builds a new instance.
        /// </summary>
        struct _EventConvertor {
            TypedRuleSet typedRuleSet;
            EventDelegate function;
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            /// <summary>
            /// The OnlyNode cast throws InvalidCastException for a node of another type before the
            /// handler is called. A new wrapper and context are made per firing.
            /// </summary>
            public void  Perform(Node updatedNode, NodeSetEventArgs args) {
                function(BackwardTreeEdge.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Same as _EventConvertor, but it also passes args.Parameters to the handler between the
        /// wrapper and the context.
        /// </summary>
        struct _EventWithParametersConvertor {
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }
            public void  Perform(Node updatedNode, NodeSetEventArgs args) {
                function(BackwardTreeEdge.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// The accessors read typedRuleSet.Structure at subscription time, so the handler goes onto
        /// that rule set's BackwardTreeEdge events.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeDelete {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// After events attach to AfterChange, AfterInsert and AfterDelete with the same
        /// conversion.
        /// </summary>
        public event EventDelegate AfterChange {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterInsert {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterDelete {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// JustAfter events attach to JustAfterChange, JustAfterInsert and JustAfterDelete, again
        /// through a fresh _EventConvertor per call.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterInsert {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterDelete {
            add {
                typedRuleSet.Structure.BackwardTreeEdge.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                typedRuleSet.Structure.BackwardTreeEdge.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    }
}
