/*
 * Re-raises the node structure's one-to-one field evaluator events as typed events bound to one
 * rule set. Subscribing through an accessor builds an _EventConvertor around the handler and hooks
 * its Perform onto the corresponding event of Structure.OneToOneFieldEvaluator, or of
 * Structure.OneToOneFieldEvaluator__FieldValue for the FieldValue events. When the event fires,
 * Perform casts the node to LinkNode, builds an evaluator with OneToOneFieldEvaluator.New plus a
 * fresh EventContextArgs, and calls the handler. All accessors share the single rule set passed to
 * the constructor.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    using Norrizo.Ralvivia.WritableNodeSet;

    /// <summary>
    /// Keeps no handlers itself; every subscription is stored on the structure's events.
    /// </summary>
    public class OneToOneFieldEvaluatorGlobal :
        __TypedRuleSetGlobal
    {
        /// <summary>
        /// Subscriber signature: the evaluator wrapping the changed node, plus context built from
        /// the raw args and the rule set.
        /// </summary>
        public delegate void EventDelegate(
            OneToOneFieldEvaluator oneToOneFieldEvaluator, EventContextArgs advancedDetails);

        /// <summary>
        /// Subscriber signature that also receives the string parameters from NodeSetEventArgs.
        /// </summary>
        public delegate void EventWithParametersDelegate(
            OneToOneFieldEvaluator oneToOneFieldEvaluator, string[] parameters,
            EventContextArgs advancedDetails);

        /// <summary>
        /// Carries the rule set and handler so that Perform fits the structure's (Node,
        /// NodeSetEventArgs) event type; a new instance is built on each add and each remove.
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
            /// The node is cast to LinkNode rather than OnlyNode as in LinkEdgeGlobal; any other
            /// node type throws InvalidCastException before the handler is reached.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // A new evaluator and a new EventContextArgs are created per invocation, so
                // handlers get fresh wrapper objects each time the event fires.
                function(
                    OneToOneFieldEvaluator.New(
                        typedRuleSet, (LinkNode)updatedNode),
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
            /// the second argument.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(
                    OneToOneFieldEvaluator.New(
                        typedRuleSet, (LinkNode)updatedNode),
                    args.Parameters,
                    new EventContextArgs(
                        args, typedRuleSet
                    )
            );
            }
        }
        /// <summary>
        /// Read on every add and remove to reach Structure; it is never reassigned after
        /// construction.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        /// <summary>
        /// Not checked for null; a null rule set only fails, with NullReferenceException, when an
        /// event is first subscribed.
        /// </summary>
        public OneToOneFieldEvaluatorGlobal(TypedRuleSet typedRuleSet) :
            base()
        {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Accessors forward to the same-named event on Structure.OneToOneFieldEvaluator, apart
        /// from the three FieldValue events.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate BeforeDelete
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// Hooks BeforeChange on OneToOneFieldEvaluator__FieldValue rather than on the evaluator
        /// itself.
        /// </summary>
        public event EventDelegate BeforeUpdateFieldValue
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterChange
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterInsert
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate AfterDelete
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// The After variant for FieldValue attaches to OnChange, not AfterChange, on
        /// OneToOneFieldEvaluator__FieldValue.
        /// </summary>
        public event EventDelegate AfterUpdateFieldValue
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterChange
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterInsert
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        public event EventDelegate JustAfterDelete
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
        /// <summary>
        /// Attaches to JustAfterChange on OneToOneFieldEvaluator__FieldValue.
        /// </summary>
        public event EventDelegate JustAfterUpdateFieldValue
        {
            add { typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
            remove { typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
        }
    }
}
