/*
 * Exposes link-edge change notifications from a rule set's node structure as typed events. Each
 * accessor wraps the caller's handler in an _EventConvertor and attaches its Perform method to the
 * matching untyped event on typedRuleSet.Structure.LinkEdge, or on LinkEdge__KeyKind for the
 * KeyKind events. When the structure raises that event with a Node and NodeSetEventArgs, Perform
 * turns the node into a LinkEdge and the args into an EventContextArgs, then calls the handler.
 * The rule set given to the constructor is the one piece of state that every accessor and
 * convertor shares.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Holds no handler list of its own, so every subscription lives in the structure's event
    /// fields.
    /// </summary>
    public class LinkEdgeGlobal :
        __TypedRuleSetGlobal
    {
        /// <summary>
        /// Subscriber signature: the typed edge involved plus context built from the raw args and
        /// the rule set.
        /// </summary>
        public delegate void EventDelegate(
            LinkEdge linkEdge, EventContextArgs advancedDetails);

        /// <summary>
        /// Subscriber signature that also receives the string parameters carried by
        /// NodeSetEventArgs.
        /// </summary>
        public delegate void EventWithParametersDelegate(
            LinkEdge linkEdge, string[] parameters,
            EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts a typed handler to the structure's (Node, NodeSetEventArgs) signature by
        /// capturing the rule set and the handler; a new instance is built on every add and every
        /// remove.
        /// </summary>
        private struct _EventConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// The incoming node must be an OnlyNode, or the cast throws InvalidCastException
            /// before the handler runs.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Builds the edge through _InterfaceManager.TypedEdgeNew and casts the result to
                // LinkEdge, and creates a fresh EventContextArgs for every call.
                function(
                    (LinkEdge)_InterfaceManager.TypedEdgeNew(
                        typedRuleSet, (OnlyNode)updatedNode),
                    new EventContextArgs(
                        args, typedRuleSet
                    )
            );
            }
        }

        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            /// <summary>
            /// Same conversion as _EventConvertor.Perform, with args.Parameters passed through as
            /// the handler's second argument.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(
                    (LinkEdge)_InterfaceManager.TypedEdgeNew(
                        typedRuleSet, (OnlyNode)updatedNode),
                    args.Parameters,
                    new EventContextArgs(
                        args, typedRuleSet
                    )
            );
            }
        }
        /// <summary>
        /// Its Structure is read on each add and remove to find the event being targeted.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        /// There is no null check, so a null rule set surfaces as a NullReferenceException on the
        /// first subscribe.
        /// </summary>
        public LinkEdgeGlobal(TypedRuleSet typedRuleSet) :
            base()
        {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Each accessor from here on forwards to the event of the same name on Structure.LinkEdge,
        /// except the three KeyKind events.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.LinkEdge.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.LinkEdge.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// Hooks BeforeChange on LinkEdge__KeyKind instead of on the edge itself.
        /// </summary>
        public event EventDelegate BeforeUpdateKeyKind
        {
            add { typedRuleSet.Structure.LinkEdge__KeyKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge__KeyKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.LinkEdge.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.LinkEdge.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.LinkEdge.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// The After variant for KeyKind attaches to OnChange, not AfterChange, on
        /// LinkEdge__KeyKind.
        /// </summary>
        public event EventDelegate AfterUpdateKeyKind
        {
            add { typedRuleSet.Structure.LinkEdge__KeyKind.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge__KeyKind.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.LinkEdge.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.LinkEdge.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.LinkEdge.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// Attaches to JustAfterChange on LinkEdge__KeyKind.
        /// </summary>
        public event EventDelegate JustAfterUpdateKeyKind
        {
            add { typedRuleSet.Structure.LinkEdge__KeyKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.LinkEdge__KeyKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
    }
}
