/*
 * Forwards typed subscriptions for KeyKindConstraint nodes to the untyped events of the rule set's
 * Structure. Kind-level events attach to Structure.KeyKindConstraint, and the three KeyParentKind
 * events attach to the KeyKindConstraint__KeyParentKind Property. Each subscription wraps the
 * handler in a new _EventConvertor that holds the TypedRuleSet. When the event fires, its Perform
 * method casts the raw Node to a LinkNode, wraps it with KeyKindConstraint.New, and builds an
 * EventContextArgs before invoking the handler. Handlers are stored on those structure objects,
 * not in this class.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;

	public class KeyKindConstraintGlobal : __TypedRuleSetGlobal
    {
		/// <summary>
		/// Supplies the Structure that every accessor reads, and is passed to the convertors so
		/// that the KeyKindConstraint wrapper and EventContextArgs refer to this rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Keeps the rule set without touching any event. A null value therefore only fails when an
		/// accessor reaches typedRuleSet.Structure.
		/// </summary>
		public KeyKindConstraintGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }


        public event EventDelegate BeforeChange
        {
            // Structure.KeyKindConstraint is cast with as. If it is not a Kind, the result is null
            // and the += throws NullReferenceException. The same applies to each accessor in this
            // class.
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// This and the other KeyParentKind events attach to the Property rather than the Kind, so
        /// they react only to that property changing. The Before variant uses the Property's
        /// BeforeChange.
        /// </summary>
        public event EventDelegate BeforeUpdateKeyParentKind
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint__KeyParentKind as Property)).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint__KeyParentKind as Property)).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        public event EventDelegate AfterChange
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterDelete
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterUpdateKeyParentKind
        {
            // AfterUpdateKeyParentKind attaches to the Property's OnChange, which is the
            // Property's counterpart to the Kind's AfterChange.
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint__KeyParentKind as Property)).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint__KeyParentKind as Property)).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }
        /// <summary>
        /// Each JustAfter event is wired to the Kind event of the same name, kept apart from the
        /// After event for the same action.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterDelete
        {
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint as Kind)).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterUpdateKeyParentKind
        {
            // The JustAfter variant for KeyParentKind uses the Property's JustAfterChange.
            add
            {
                ((typedRuleSet.Structure.KeyKindConstraint__KeyParentKind as Property)).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                ((typedRuleSet.Structure.KeyKindConstraint__KeyParentKind as Property)).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }


        /// <summary>
        /// Handler shape for every event in this class: the affected node as a KeyKindConstraint,
        /// plus EventContextArgs built from the raw event arguments and this rule set.
        /// </summary>
        public delegate void EventDelegate(KeyKindConstraint keyKindConstraint, EventContextArgs advancedDetails);
        /// <summary>
        /// Same as EventDelegate, with the event's string parameters inserted between the node and
        /// the context.
        /// </summary>
        public delegate void EventWithParametersDelegate(KeyKindConstraint keyKindConstraint, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Bridges the node set's (Node, NodeSetEventArgs) callback to EventDelegate. A new value
        /// is made per accessor call and holds the rule set and the handler.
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
                // KeyKindConstraint nodes are expected as LinkNode here, unlike the TreeNode cast
                // in the rank tree globals. Any other node type is passed to KeyKindConstraint.New
                // as null.
                function(KeyKindConstraint.New(typedRuleSet, updatedNode as LinkNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Bridges the same callback to EventWithParametersDelegate.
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
                // Wraps the node the same way as _EventConvertor.Perform and forwards
                // args.Parameters unchanged.
                function(KeyKindConstraint.New(typedRuleSet, updatedNode as LinkNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }

	}
}
