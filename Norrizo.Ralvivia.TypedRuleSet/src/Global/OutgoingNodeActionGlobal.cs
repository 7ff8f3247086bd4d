/*
 * Exposes typed events for OutgoingNodeAction nodes by forwarding each subscription to the
 * matching untyped event on the rule set's Structure. Each add or remove accessor wraps the
 * caller's handler in a fresh _EventConvertor that holds the rule set and the handler. When the
 * underlying event fires, Perform turns the raw Node into an OutgoingNodeAction and the
 * NodeSetEventArgs into EventContextArgs before calling the handler. Events come in Before, After
 * and JustAfter phases, plus a TargetKind variant of each that listens on the
 * OutgoingNodeAction__TargetKind source instead of the OutgoingNodeAction source.
 */
using Norrizo.Ralvivia.TypedRuleSet.Global;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    /// <summary>
    ///   Static events for  all objects of the Kind type
    /// </summary>
    public class OutgoingNodeActionGlobal : __TypedRuleSetGlobal {

        /// <summary>
        /// Set once by the constructor and read on every add and remove, so Structure is looked up
        /// each time a handler is attached or detached; a null rule set shows up as a
        /// NullReferenceException on the first add.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        ///   Instantiate a new <see cref = "OutgoingNodeActionGlobal" /> instance
        /// </summary>
        /// <param name = "typedRuleSet">
        ///   The typed rule set this object belongs to
        /// </param>
        public OutgoingNodeActionGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Occurs prior to a node being modified.
        /// </summary>
        public event EventDelegate BeforeChange {
            add {
                // The same Perform method is bound to BeforeNodeActionDelegate here and to
                // AfterNodeActionDelegate and JustAfterNodeActionDelegate below, so its (Node,
                // NodeSetEventArgs) parameters must stay compatible with all three delegate types.
                typedRuleSet.Structure.OutgoingNodeAction.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                // Removal builds a new convertor around the same handler and detaches it from the
                // same underlying event; add and remove must name the same source event, or an add
                // would have no matching remove.
                typedRuleSet.Structure.OutgoingNodeAction.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs prior to a node being deleted.
        /// </summary>
        public event EventDelegate BeforeDelete {
            add {
                // Delete has only a Before and an After/JustAfter form here; there is no
                // BeforeInsert, so insert handlers can only observe a node that is already in
                // place.
                typedRuleSet.Structure.OutgoingNodeAction.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs prior to the node referred to by "TargetKind" being updated
        /// </summary>
        public event EventDelegate BeforeUpdateTargetKind {
            add {
                // Listens on BeforeChange of OutgoingNodeAction__TargetKind rather than of
                // OutgoingNodeAction, so handlers added here and handlers added to BeforeChange
                // sit in separate lists on different sources.
                typedRuleSet.Structure.OutgoingNodeAction__TargetKind.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction__TargetKind.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }

 

        /// <summary>
        /// Occurs after a node has been modified.
        /// </summary>
        public event EventDelegate AfterChange {
            add {
                typedRuleSet.Structure.OutgoingNodeAction.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a new node has been inserted
        /// </summary>
        public event EventDelegate AfterInsert {
            add {
                typedRuleSet.Structure.OutgoingNodeAction.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a node was deleted.
        /// </summary>
        public event EventDelegate AfterDelete {
            add {
                typedRuleSet.Structure.OutgoingNodeAction.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after the node referred to by "TargetKind" has been updated
        /// </summary>
        public event EventDelegate AfterUpdateTargetKind {
            add {
                // On the __TargetKind source the after-phase event is named OnChange, not
                // AfterChange as on the node source, while the just-after variant below uses
                // JustAfterChange; renaming either side breaks this mapping.
                typedRuleSet.Structure.OutgoingNodeAction__TargetKind.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction__TargetKind.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }

        /// <summary>
        /// Occurs after a node has been modified.
        /// </summary>
        public event EventDelegate JustAfterChange {
            add {
                // JustAfter events use their own delegate type and their own list on the source,
                // so subscribing to AfterChange does not also subscribe to JustAfterChange; a
                // handler wanting both must be added twice.
                typedRuleSet.Structure.OutgoingNodeAction.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a new node has been inserted
        /// </summary>
        public event EventDelegate JustAfterInsert {
            add {
                typedRuleSet.Structure.OutgoingNodeAction.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after a node was deleted.
        /// </summary>
        public event EventDelegate JustAfterDelete {
            add {
                typedRuleSet.Structure.OutgoingNodeAction.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }
        /// <summary>
        /// Occurs after the node referred to by "TargetKind" has been updated
        /// </summary>
        public event EventDelegate JustAfterUpdateTargetKind {
            add {
                typedRuleSet.Structure.OutgoingNodeAction__TargetKind.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
            remove {
                typedRuleSet.Structure.OutgoingNodeAction__TargetKind.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);
            }
        }

 

        /// <summary>
        /// Adapter used as the target of the underlying delegate: each subscription creates one
        /// instance, boxed when Perform is bound, carrying the rule set and the typed handler, so
        /// no state is shared between subscriptions.
        /// </summary>
        private struct _EventConvertor {
           
            TypedRuleSet typedRuleSet;
            EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// The cast to TreeNode throws InvalidCastException if the source raises the event with
            /// another node type. A null handler fails here with NullReferenceException when the
            /// event fires, not when it is added. The typed node comes from OutgoingNodeAction.New,
            /// and the raw args are paired with the rule set in EventContextArgs.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function.Invoke(OutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Same adaptation as _EventConvertor, but for handlers of EventWithParametersDelegate,
        /// which also receive the event's parameter strings between the node and the context.
        /// </summary>
        private struct _EventWithParametersConvertor {
           
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is passed as the same array reference, so a handler that changes
                // its elements changes what the event args hold.
                function.Invoke(OutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Signature used by every typed event in this class: the wrapped node first, then the
        /// context built from the raw args and the rule set.
        /// </summary>
        public delegate void EventDelegate(OutgoingNodeAction outgoingNodeAction, EventContextArgs advancedDetails);

        public delegate void EventWithParametersDelegate(OutgoingNodeAction outgoingNodeAction, string[] parameters, EventContextArgs advancedDetails);
    }
}
