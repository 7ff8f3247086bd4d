/*
 * Provides typed events for OnlyEdge items by attaching adapters to the untyped events of the
 * OnlyEdge Kind in the rule set's Structure. Unlike the other globals, it exposes only Kind-level
 * change, insert and delete events, with no property-specific ones. Each add or remove wraps the
 * handler in a new _EventConvertor carrying the TypedRuleSet. When the Kind raises an event, the
 * raw node is cast to OnlyNode and turned into a typed edge through _InterfaceManager.TypedEdgeNew
 * before the handler runs. No handlers are stored here.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;

	public class OnlyEdgeGlobal : __TypedRuleSetGlobal
    {
		/// <summary>
		/// Provides Structure.OnlyEdge to every accessor and is captured by each convertor so that
		/// the typed edge and EventContextArgs are built for this rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Only records the rule set. A null value fails later, when an accessor reads Structure
		/// from it.
		/// </summary>
		public OnlyEdgeGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }


        public event EventDelegate BeforeChange
        {
            // If Structure.OnlyEdge is not a Kind, the as cast yields null and the += throws
            // NullReferenceException. Every accessor below follows this pattern.
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        public event EventDelegate AfterChange
        {
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        public event EventDelegate AfterDelete
        {
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        /// <summary>
        /// The JustAfter events map one-to-one onto the Kind's JustAfterChange, JustAfterInsert and
        /// JustAfterDelete, separate from the After events.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        public event EventDelegate JustAfterDelete
        {
            add
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.OnlyEdge as Kind)).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }


        /// <summary>
        /// Handler shape for all events here: the edge typed as OnlyEdge, plus EventContextArgs
        /// combining the raw event arguments with this rule set.
        /// </summary>
        public delegate void EventDelegate(OnlyEdge onlyEdge, EventContextArgs advancedDetails);
        /// <summary>
        /// Adds the event's string parameters between the edge and the context.
        /// </summary>
        public delegate void EventWithParametersDelegate(OnlyEdge onlyEdge, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Adapts the Kind's (Node, NodeSetEventArgs) callback to EventDelegate, with a new value
        /// per accessor call.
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

            public void Perform(Node updatedNode, NodeSetEventArgs args)
            {
                // The node goes through two as casts. A node that is not an OnlyNode reaches
                // TypedEdgeNew as null, and a result from TypedEdgeNew that is not an OnlyEdge
                // reaches the handler as null.
                function(_InterfaceManager.TypedEdgeNew(typedRuleSet, updatedNode as OnlyNode) as OnlyEdge, new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Adapts the same callback to EventWithParametersDelegate.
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
                // Builds the edge the same way as _EventConvertor.Perform and passes
                // args.Parameters through unchanged.
                function(_InterfaceManager.TypedEdgeNew(typedRuleSet, updatedNode as OnlyNode) as OnlyEdge, args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

	}
}
