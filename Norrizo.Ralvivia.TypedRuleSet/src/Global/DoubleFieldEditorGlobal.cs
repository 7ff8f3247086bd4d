/*
 * Publishes the change, insert and delete notifications of the DoubleFieldEditor kind in the
 * writable node set as events typed for the rule set. Every add or remove accessor casts
 * typedRuleSet.Structure.DoubleFieldEditor to WritableNodeSet.Kind and hooks an _EventConvertor's
 * Perform onto the matching kind event. Each time the node set fires, Perform turns the raw node
 * into a DoubleFieldEditor via DoubleFieldEditor.New, wraps the arguments in EventContextArgs, and
 * invokes the subscriber. Only kind-level events are offered.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class DoubleFieldEditorGlobal : __TypedRuleSetGlobal {

        /// <summary>
        /// Holds the rule set that is shared by all accessors and wrappers. It is set once and
        /// passed to DoubleFieldEditor.New and EventContextArgs.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public DoubleFieldEditorGlobal(TypedRuleSet typedRuleSet) : base() {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Subscribers get the typed editor and context carrying the raw node-set arguments
        /// together with the rule set.
        /// </summary>
        public delegate void EventDelegate(DoubleFieldEditor doubleFieldEditor,
            EventContextArgs advancedDetails);
        /// <summary>
        /// This variant also passes the string parameters from NodeSetEventArgs.Parameters.
        /// </summary>
        public delegate void EventWithParametersDelegate(DoubleFieldEditor doubleFieldEditor,
            string[] parameters, EventContextArgs advancedDetails);

    #region "BeforeChange" event
        /// <summary>
        /// Maps to the kind's BeforeChange. The Kind cast happens on every add, so a Structure
        /// member of the wrong type fails at subscription.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).BeforeChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            // Remove constructs a fresh wrapper from the same rule set and handler, mirroring add.
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).BeforeChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "BeforeChange" event

    #region "BeforeDelete" event
        /// <summary>
        /// Uses the same pattern as BeforeChange, but for the kind's BeforeDelete.
        /// </summary>
        public event EventDelegate BeforeDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).BeforeDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).BeforeDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "BeforeDelete" event

    #region "AfterChange" event
        public event EventDelegate AfterChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).AfterChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).AfterChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterChange" event

    #region "AfterInsert" event
        /// <summary>
        /// Attaches to AfterInsert, which is separate from JustAfterInsert below.
        /// </summary>
        public event EventDelegate AfterInsert {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).AfterInsert
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).AfterInsert
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterInsert" event

    #region "AfterDelete" event
        public event EventDelegate AfterDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).AfterDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).AfterDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterDelete" event

    #region "JustAfterChange" event
        /// <summary>
        /// JustAfterChange is its own event on the Kind; this class does not define its order
        /// relative to AfterChange.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).JustAfterChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).JustAfterChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterChange" event

    #region "JustAfterInsert" event
        public event EventDelegate JustAfterInsert {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).JustAfterInsert
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).JustAfterInsert
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterInsert" event

    #region "JustAfterDelete" event
        /// <summary>
        /// JustAfterDelete is the last of the nine kind events, following the Before, After and
        /// JustAfter groups above.
        /// </summary>
        public event EventDelegate JustAfterDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).JustAfterDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DoubleFieldEditor).JustAfterDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterDelete" event

        /// <summary>
        /// Adapts a node-set handler taking (Node, NodeSetEventArgs) into a call to EventDelegate.
        /// The struct fields hold the rule set and subscriber for later firings.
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

            public void Perform(Node updatedNode, NodeSetEventArgs args) {
                // Casts the node to TreeNode, which throws InvalidCastException before the
                // subscriber runs if the node is another type. DoubleFieldEditor.New and a new
                // EventContextArgs are called on every firing.
                function(DoubleFieldEditor.New(typedRuleSet, (TreeNode) updatedNode),
                    new EventContextArgs(args, typedRuleSet));
            }

        }

        /// <summary>
        /// Performs the same adaptation for EventWithParametersDelegate.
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
                // Forwards args.Parameters as given, between the typed editor and the context.
                function(DoubleFieldEditor.New(typedRuleSet, (TreeNode) updatedNode),
                    args.Parameters, new EventContextArgs(args, typedRuleSet));
            }

        }

    }
}
