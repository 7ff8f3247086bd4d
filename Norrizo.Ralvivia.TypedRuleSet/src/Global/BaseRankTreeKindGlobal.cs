/*
 * Exposes typed events for BaseRankTreeKind nodes by forwarding each subscription to the untyped
 * events of the rule set's structure objects. Each add or remove accessor wraps the caller's
 * handler in a new _EventConvertor that captures the TypedRuleSet, and attaches its Perform method
 * to an event on either the BaseRankTreeKind Kind or the BaseRankTreeKind__KeyFormat Property.
 * When the node set raises that event, Perform turns the raw Node into a BaseRankTreeKind and the
 * NodeSetEventArgs into an EventContextArgs before it calls the handler. The class keeps no
 * handler list of its own, so subscriptions live on the objects reached through
 * typedRuleSet.Structure.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;

	public class BaseRankTreeKindGlobal : __TypedRuleSetGlobal
    {
		/// <summary>
		/// Gives access to the Structure whose Kind and Property events are hooked. It is also
		/// handed to every convertor so that wrapped nodes and contexts are built against this rule
		/// set.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Only stores the rule set and subscribes nothing, so a null argument first shows up as a
		/// NullReferenceException at the first add or remove.
		/// </summary>
		public BaseRankTreeKindGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }


        public event EventDelegate BeforeChange
        {
            // If Structure.BaseRankTreeKind is not a Kind, the as cast yields null and the += on
            // it throws NullReferenceException. Every accessor below uses the same pattern.
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// This event and the other two KeyFormat events attach to the KeyFormat Property rather
        /// than the Kind, so they only see changes to that one property. Here Before maps to the
        /// Property's BeforeChange.
        /// </summary>
        public event EventDelegate BeforeUpdateKeyFormat
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind__KeyFormat as Property)).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind__KeyFormat as Property)).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        public event EventDelegate AfterChange
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterDelete
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterUpdateKeyFormat
        {
            // The After variant for KeyFormat attaches to the Property's OnChange, not to an event
            // named AfterChange.
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind__KeyFormat as Property)).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind__KeyFormat as Property)).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        /// <summary>
        /// Each JustAfter event forwards to the Kind event of the same name, which is separate from
        /// the After event for the same action.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterDelete
        {
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind as Kind)).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterUpdateKeyFormat
        {
            // The JustAfter variant for KeyFormat uses the Property's JustAfterChange, which
            // completes the Before, OnChange and JustAfter trio for that property.
            add
            {
                ((typedRuleSet.Structure.BaseRankTreeKind__KeyFormat as Property)).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.BaseRankTreeKind__KeyFormat as Property)).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }


        /// <summary>
        /// Every event here uses this handler shape: the node already wrapped as a
        /// BaseRankTreeKind, plus an EventContextArgs built from the raw NodeSetEventArgs and this
        /// rule set.
        /// </summary>
        public delegate void EventDelegate(BaseRankTreeKind baseRankTreeKind, EventContextArgs advancedDetails);
        /// <summary>
        /// This variant also receives the string array read from NodeSetEventArgs.Parameters.
        /// </summary>
        public delegate void EventWithParametersDelegate(BaseRankTreeKind baseRankTreeKind, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts the node set's (Node, NodeSetEventArgs) callback to EventDelegate. Each accessor
        /// call builds a fresh value holding the rule set and the caller's handler.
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
            /// Runs once per raised event. updatedNode is cast with as, so a node that is not a
            /// TreeNode reaches BaseRankTreeKind.New as null, and a new EventContextArgs is created
            /// on each call.
            /// </summary>
            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                function(BaseRankTreeKind.New(typedRuleSet, updatedNode as TreeNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Adapts the same callback to EventWithParametersDelegate for handlers that need the
        /// event's parameters.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            private TypedRuleSet typedRuleSet;
            private EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // Does the same node and context conversion as _EventConvertor.Perform and passes
                // args.Parameters through unchanged, between the node and the context.
                function(BaseRankTreeKind.New(typedRuleSet, updatedNode as TreeNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

	}
}
