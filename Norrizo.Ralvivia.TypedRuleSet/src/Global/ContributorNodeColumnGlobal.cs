/*
 * Exposes the change, insert and delete notifications of the ContributorNodeColumn kind in the
 * writable node set as events typed for the rule set. Each add or remove accessor reaches through
 * typedRuleSet.Structure to the matching Kind event, or to the ShowIconInDataGrid Property event,
 * and attaches or detaches a handler wrapped in _EventConvertor. When the node set fires, the
 * wrapper turns the raw Node into a ContributorNodeColumn and the NodeSetEventArgs into
 * EventContextArgs, both bound to this rule set, and then calls the subscriber. Structure is read
 * at subscription time, not when an event fires.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class ContributorNodeColumnGlobal : __TypedRuleSetGlobal {

        /// <summary>
        /// Holds the rule set whose Structure supplies every underlying event and which each
        /// wrapper passes on to the typed column and the context. It is assigned only in the
        /// constructor.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        /// <summary>
        /// A null rule set is not checked here. It would surface as a NullReferenceException at the
        /// first add or remove.
        /// </summary>
        public ContributorNodeColumnGlobal(TypedRuleSet typedRuleSet) : base() {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Handlers receive the typed column built from the changed node, plus context that wraps
        /// the raw node-set arguments together with the rule set.
        /// </summary>
        public delegate void EventDelegate(ContributorNodeColumn contributorNodeColumn,
            EventContextArgs advancedDetails);
        /// <summary>
        /// Adds the string parameters carried in NodeSetEventArgs.Parameters;
        /// _EventWithParametersConvertor adapts node-set calls to this shape.
        /// </summary>
        public delegate void EventWithParametersDelegate(ContributorNodeColumn contributorNodeColumn,
            string[] parameters, EventContextArgs advancedDetails);

    #region "BeforeChange" event
        /// <summary>
        /// Forwards to the kind-level BeforeChange. The cast to WritableNodeSet.Kind throws
        /// InvalidCastException during subscription if Structure.ContributorNodeColumn is not a
        /// Kind.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).BeforeChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            // Removal builds a new _EventConvertor from the same rule set and handler, the same
            // way add does.
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).BeforeChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "BeforeChange" event

    #region "BeforeDelete" event
        /// <summary>
        /// Uses the same pattern as BeforeChange, but attaches to the kind's BeforeDelete.
        /// </summary>
        public event EventDelegate BeforeDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).BeforeDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).BeforeDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "BeforeDelete" event

    #region "BeforeUpdateShowIconInDataGrid" event
        /// <summary>
        /// Attaches to the Property object for ShowIconInDataGrid, not to the column kind, so it is
        /// cast to Property instead of Kind; a wrong type throws at subscription.
        /// </summary>
        public event EventDelegate BeforeUpdateShowIconInDataGrid {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid).BeforeChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid).BeforeChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "BeforeUpdateShowIconInDataGrid" event

    #region "AfterChange" event
        /// <summary>
        /// Attaches to the kind-level AfterChange, which is separate from the property-level
        /// AfterUpdateShowIconInDataGrid below.
        /// </summary>
        public event EventDelegate AfterChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).AfterChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).AfterChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterChange" event

    #region "AfterInsert" event
        public event EventDelegate AfterInsert {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).AfterInsert
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).AfterInsert
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterInsert" event

    #region "AfterDelete" event
        public event EventDelegate AfterDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).AfterDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).AfterDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterDelete" event

    #region "AfterUpdateShowIconInDataGrid" event
        /// <summary>
        /// For this property, the After event maps to the Property's OnChange. Before maps to
        /// BeforeChange and JustAfter maps to JustAfterChange.
        /// </summary>
        public event EventDelegate AfterUpdateShowIconInDataGrid {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid).OnChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid).OnChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterUpdateShowIconInDataGrid" event

    #region "JustAfterChange" event
        /// <summary>
        /// JustAfterChange is a separate event from AfterChange on the same Kind; the node set
        /// decides the order between them, not this class.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).JustAfterChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).JustAfterChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterChange" event

    #region "JustAfterInsert" event
        public event EventDelegate JustAfterInsert {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).JustAfterInsert
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).JustAfterInsert
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterInsert" event

    #region "JustAfterDelete" event
        public event EventDelegate JustAfterDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).JustAfterDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.ContributorNodeColumn).JustAfterDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterDelete" event

    #region "JustAfterUpdateShowIconInDataGrid" event
        /// <summary>
        /// Attaches to the property's JustAfterChange and completes the Before, After and JustAfter
        /// trio for ShowIconInDataGrid.
        /// </summary>
        public event EventDelegate JustAfterUpdateShowIconInDataGrid {
            add {
                ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid).JustAfterChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid).JustAfterChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterUpdateShowIconInDataGrid" event

        /// <summary>
        /// Adapts the node-set handler signature (Node, NodeSetEventArgs) to EventDelegate. It
        /// stores the rule set and the subscriber, so the Perform method group carries both as its
        /// delegate target.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) : 
                this() {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// The cast to OnlyNode throws InvalidCastException before the subscriber runs if the
            /// event supplies another node type. ContributorNodeColumn.New and a new
            /// EventContextArgs are called on each firing.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args) {
                function(ContributorNodeColumn.New(typedRuleSet, (OnlyNode) updatedNode),
                    new EventContextArgs(args, typedRuleSet));
            }

        }

        /// <summary>
        /// Performs the same adaptation for EventWithParametersDelegate, holding the rule set and
        /// subscriber the same way.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, 
                EventWithParametersDelegate function)
                : this() {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args) {
                // Passes args.Parameters straight through, with no copy or null check, between the
                // typed column and the context.
                function(ContributorNodeColumn.New(typedRuleSet, (OnlyNode) updatedNode),
                    args.Parameters, new EventContextArgs(args, typedRuleSet));
            }

        }

    }
}
