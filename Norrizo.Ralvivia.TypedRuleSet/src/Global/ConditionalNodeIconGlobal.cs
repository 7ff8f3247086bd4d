
/*
 * Republishes the change notifications for conditional node icons in a rule set as strongly typed
 * events. Each public event passes its subscriptions to a channel on the rule set's Structure. The
 * node-level channels cover change, insert, delete and key change, and per-field channels cover
 * condition, description, image copy and icon. When a channel fires, a small convertor struct
 * wraps the raw Node as a ConditionalNodeIcon and the raw NodeSetEventArgs as EventContextArgs,
 * both bound to the same rule set, and then calls the subscriber. Events come in Before, After and
 * JustAfter phases, and each is mapped to the matching channel member.
 */
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;

using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	/// <summary>
	/// Holds no handler lists of its own; every add and remove goes straight to the Structure
	/// channels, so subscriber state lives there.
	/// </summary>
	public class ConditionalNodeIconGlobal : __TypedRuleSetGlobal {
		
		/// <summary>
		/// Supplies the channels and is passed into every wrapped icon and context; a null here
		/// surfaces as a NullReferenceException on the first add or remove, not in the constructor.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Binds the wrapper to one rule set, so all events route to that rule set's Structure.
		/// </summary>
		public ConditionalNodeIconGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Signature for subscribers that need only the affected icon and the event context.
		/// </summary>
		public delegate void EventDelegate(ConditionalNodeIcon conditionalNodeIcon, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the raw parameters array taken from
		/// NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(ConditionalNodeIcon conditionalNodeIcon, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Captures the rule set and the typed subscriber so that Perform can serve as the raw
		/// (Node, NodeSetEventArgs) handler the channels expect.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Builds the ConditionalNodeIcon and EventContextArgs at delivery time; the cast
			/// assumes the channel raises TreeNode instances, and any other Node throws
			/// InvalidCastException before the subscriber runs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(ConditionalNodeIcon.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same bridging as _EventConvertor, but the raw parameters are also handed through.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// args.Parameters is passed as is, so the subscriber sees the array the channel
				// raised.
				function(ConditionalNodeIcon.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}


		/// <summary>
		/// Before-phase events: each add wraps the subscriber in a new convertor and attaches its
		/// Perform to the named channel, and each remove builds another convertor from the same
		/// rule set and subscriber and detaches that.
		/// </summary>
		public event EventDelegate BeforeChange 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Evaluation order changes come from the node key channel, so this event subscribes to
		/// BeforeKeyChange.
		/// </summary>
		public event EventDelegate BeforeUpdateEvaluationOrder 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Field-level event: it listens on the condition field's channel,
		/// ConditionalNodeIcon__Condition, instead of the node-level channel; description, image
		/// copy and icon below follow the same pattern.
		/// </summary>
		public event EventDelegate BeforeUpdateCondition 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Condition.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Condition.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateDescription 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Description.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Description.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateImageCopy 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateIcon 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Icon.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Icon.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}


		/// <summary>
		/// After-phase events: the node-level ones map to After-named members, while key and field
		/// changes map to OnKeyChange and OnChange.
		/// </summary>
		public event EventDelegate AfterChange 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// The after-phase evaluation order event is wired to OnKeyChange, not to an After-named
		/// member.
		/// </summary>
		public event EventDelegate AfterUpdateEvaluationOrder 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateCondition 
		{
			// Field channels expose their after phase as OnChange, so all four field After events
			// use it.
			add { typedRuleSet.Structure.ConditionalNodeIcon__Condition.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Condition.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateDescription 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Description.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Description.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateImageCopy 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateIcon 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Icon.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Icon.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}


		/// <summary>
		/// JustAfter-phase events map one to one onto the JustAfter members of the node and field
		/// channels.
		/// </summary>
		public event EventDelegate JustAfterChange 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// The key channel again carries evaluation order changes, here through JustAfterKeyChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateEvaluationOrder 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Condition field, JustAfter phase: uses the field channel's JustAfterChange, as the
		/// description, image copy and icon events below do.
		/// </summary>
		public event EventDelegate JustAfterUpdateCondition 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Condition.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Condition.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateDescription 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Description.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Description.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateImageCopy 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__ImageCopy.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Icon field, JustAfter phase: subscribers get the same typed wrapper shape as every other
		/// event here, built from the raw node at delivery.
		/// </summary>
		public event EventDelegate JustAfterUpdateIcon 
		{
			add { typedRuleSet.Structure.ConditionalNodeIcon__Icon.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ConditionalNodeIcon__Icon.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
	}
}
