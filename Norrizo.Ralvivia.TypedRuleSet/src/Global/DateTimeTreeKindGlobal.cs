/*
 * Turns the change, insert and delete notifications of the DateTimeTreeKind kind in the writable
 * node set into events typed for the rule set. Each event's add and remove accessors cast
 * typedRuleSet.Structure.DateTimeTreeKind to WritableNodeSet.Kind and attach or detach a handler
 * wrapped in _EventConvertor. When the node set fires, the wrapper builds the typed object through
 * _InterfaceManager.KindNew, wraps the arguments in EventContextArgs, and calls the subscriber.
 * Unlike the column class, it exposes only kind-level events and no property-level ones.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class DateTimeTreeKindGlobal : __TypedRuleSetGlobal {

        /// <summary>
        /// Holds the rule set that supplies Structure to the accessors and is handed to KindNew and
        /// EventContextArgs on each firing. It is assigned only in the constructor.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public DateTimeTreeKindGlobal(TypedRuleSet typedRuleSet) : base() {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Handlers receive the typed DateTimeTreeKind and context built from the raw node-set
        /// arguments.
        /// </summary>
        public delegate void EventDelegate(DateTimeTreeKind dateTimeTreeKind,
            EventContextArgs advancedDetails);
        /// <summary>
        /// The parameterized form also receives NodeSetEventArgs.Parameters as a string array.
        /// </summary>
        public delegate void EventWithParametersDelegate(DateTimeTreeKind dateTimeTreeKind,
            string[] parameters, EventContextArgs advancedDetails);

    #region "BeforeChange" event
        /// <summary>
        /// Casts the Structure member to Kind when subscribing, so a member of another type throws
        /// InvalidCastException here rather than when the event fires.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).BeforeChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            // Detaching wraps the handler again with the same rule set, exactly as add does.
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).BeforeChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "BeforeChange" event

    #region "BeforeDelete" event
        public event EventDelegate BeforeDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).BeforeDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).BeforeDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "BeforeDelete" event

    #region "AfterChange" event
        /// <summary>
        /// Uses the same forwarding pattern, applied to the kind's AfterChange.
        /// </summary>
        public event EventDelegate AfterChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).AfterChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).AfterChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterChange" event

    #region "AfterInsert" event
        public event EventDelegate AfterInsert {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).AfterInsert
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).AfterInsert
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterInsert" event

    #region "AfterDelete" event
        public event EventDelegate AfterDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).AfterDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).AfterDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "AfterDelete" event

    #region "JustAfterChange" event
        /// <summary>
        /// JustAfterChange is a distinct Kind event from AfterChange; the node set decides when
        /// each is raised relative to the other.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).JustAfterChange
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).JustAfterChange
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterChange" event

    #region "JustAfterInsert" event
        public event EventDelegate JustAfterInsert {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).JustAfterInsert
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).JustAfterInsert
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterInsert" event

    #region "JustAfterDelete" event
        /// <summary>
        /// JustAfterDelete completes the set of nine kind-level events; there is no JustBefore
        /// counterpart here.
        /// </summary>
        public event EventDelegate JustAfterDelete {
            add {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).JustAfterDelete
                   += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove {
                ((WritableNodeSet.Kind) typedRuleSet.Structure.DateTimeTreeKind).JustAfterDelete
                   -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
    #endregion "JustAfterDelete" event

        /// <summary>
        /// Bridges the node-set callback signature to EventDelegate by keeping the rule set and
        /// subscriber as struct fields, which travel with the Perform delegate.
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
                // This call makes two casts. The incoming node is cast to TreeNode, and the result
                // of _InterfaceManager.KindNew is cast to DateTimeTreeKind. Either cast throws
                // InvalidCastException before the subscriber runs if the types differ.
                function((DateTimeTreeKind) _InterfaceManager.KindNew(typedRuleSet, (TreeNode) updatedNode),
                    new EventContextArgs(args, typedRuleSet));
            }

        }

        /// <summary>
        /// Uses the same bridge for EventWithParametersDelegate.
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
                // Builds the typed node the same way, with KindNew and a cast, then forwards
                // args.Parameters unchanged as the middle argument.
                function((DateTimeTreeKind) _InterfaceManager.KindNew(typedRuleSet, (TreeNode) updatedNode),
                    args.Parameters, new EventContextArgs(args, typedRuleSet));
            }

        }

    }
}
