/*
 * Turns the node-set events behind the rule set's OneToOneAttributeEvaluator into events whose
 * handlers receive OneToOneAttributeEvaluator wrappers. Whole-node events (change, insert, delete)
 * forward to typedRuleSet.Structure.OneToOneAttributeEvaluator. The per-attribute events forward
 * instead to the separate structure entries for the ValueSettingOrder and
 * SetOnlyOncePerTransaction attributes. Each accessor wraps the handler in an _EventConvertor and
 * adds or removes the convertor's Perform on the chosen structure event. On firing, Perform builds
 * the wrapper through OneToOneAttributeEvaluator.New from the node cast to LinkNode and passes an
 * EventContextArgs built from the args and the rule set. Besides the rule set held from
 * construction, no state is kept.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
    public class OneToOneAttributeEvaluatorGlobal : __TypedRuleSetGlobal {
        /// <summary>
        /// Provides every Structure event used here and is passed on to each convertor for building
        /// wrappers and context args.
        /// </summary>
        private TypedRuleSet typedRuleSet;
        public OneToOneAttributeEvaluatorGlobal (TypedRuleSet typedRuleSet) {
            this.typedRuleSet = typedRuleSet;
        }
        /// <summary>
        /// Handler form for all events in this class, including the attribute-specific ones: the
        /// evaluator that changed and the change details.
        /// </summary>
        public delegate void EventDelegate (OneToOneAttributeEvaluator oneToOneAttributeEvaluator, EventContextArgs advancedDetails) ;
        /// <summary>
        /// Form with the change's string parameters, built only by _EventWithParametersConvertor.
        /// </summary>
        public delegate void EventWithParametersDelegate (OneToOneAttributeEvaluator oneToOneAttributeEvaluator, string [] parameters, EventContextArgs advancedDetails) ;
		/// <summary>
		/// Each add or remove creates a new convertor for the handler; subscriptions are held by
		/// the structure's event, not by this class.
		/// </summary>
		public event EventDelegate BeforeChange {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.BeforeChange += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.BeforeChange -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.BeforeDelete += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.BeforeDelete -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Hooks the BeforeChange event of the ValueSettingOrder attribute's own structure entry
		/// rather than the evaluator node's, so it fires only for changes routed through that
		/// attribute.
		/// </summary>
		public event EventDelegate BeforeUpdateValueSettingOrder {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder.BeforeChange += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder.BeforeChange -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Same pattern as BeforeUpdateValueSettingOrder, aimed at the SetOnlyOncePerTransaction
		/// attribute entry.
		/// </summary>
		public event EventDelegate BeforeUpdateSetOnlyOncePerTransaction {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction.BeforeChange += new _EventConvertor (this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction.BeforeChange -= new _EventConvertor (this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Whole-node counterpart of the attribute events: it hooks AfterChange on the evaluator
		/// structure itself.
		/// </summary>
		public event EventDelegate AfterChange {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// The After form for an attribute maps to that attribute entry's OnChange event, while the
		/// whole-node After events map to AfterChange, AfterInsert and AfterDelete.
		/// </summary>
		public event EventDelegate AfterUpdateValueSettingOrder {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// OnChange of the SetOnlyOncePerTransaction attribute entry, mirroring
		/// AfterUpdateValueSettingOrder.
		/// </summary>
		public event EventDelegate AfterUpdateSetOnlyOncePerTransaction {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator.JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// JustAfter events for an attribute use the attribute entry's JustAfterChange, so each
		/// attribute has a Before, an After and a JustAfter hook.
		/// </summary>
		public event EventDelegate JustAfterUpdateValueSettingOrder {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__ValueSettingOrder.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// JustAfterChange of the SetOnlyOncePerTransaction attribute entry, following the same
		/// mapping as the ValueSettingOrder event above.
		/// </summary>
		public event EventDelegate JustAfterUpdateSetOnlyOncePerTransaction {
			add { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { this.typedRuleSet.Structure.OneToOneAttributeEvaluator__SetOnlyOncePerTransaction.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Adapter holding the rule set and the typed handler, whose Perform matches the
		/// structure's (Node, NodeSetEventArgs) callback; the same struct serves the node and
		/// attribute events.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet; private EventDelegate function; public _EventConvertor (TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet; this.function = function;
			}public void Perform (Node updatedNode, NodeSetEventArgs args) {
				// Attribute and node events alike pass the evaluator's node here, so it must be a
				// LinkNode or the cast throws InvalidCastException; a new wrapper and
				// EventContextArgs are made per firing.
				this.function (OneToOneAttributeEvaluator.New (this.typedRuleSet, (LinkNode) updatedNode), new EventContextArgs (args, this.typedRuleSet)); } } private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet; private EventWithParametersDelegate function; public _EventWithParametersConvertor (TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet; this.function = function; } public void Perform (Node updatedNode, NodeSetEventArgs args) {
				// Like the plain convertor, plus args.Parameters passed as the handler's second
				// argument.
				this.function (OneToOneAttributeEvaluator.New (this.typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs (args, this.typedRuleSet)); } } } }
