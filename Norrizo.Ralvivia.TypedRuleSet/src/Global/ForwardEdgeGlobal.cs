/*
 * Exposes strongly typed ForwardEdge events to rule code by forwarding each subscription to an
 * untyped node-set event on the rule set's Structure. Each add accessor wraps the caller's
 * EventDelegate in an _EventConvertor. It then attaches that wrapper's Perform method, as a
 * Before, After or JustAfter node-action delegate, to the ForwardEdge node set itself or to one of
 * its per-property node sets such as ForwardEdge__AllowInsert. When the structure raises the
 * event, Perform builds a ForwardEdge from the raw node through _InterfaceManager.TypedEdgeNew. It
 * also packs the raw arguments and the rule set into an EventContextArgs before calling the
 * handler. The only shared state is the TypedRuleSet given to the constructor, which every
 * accessor and wrapper reads.
 */
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
//
// Summary:
//     This is one of the predefined global objects for this Typed Edge Set.
	public class ForwardEdgeGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every accessor reads this field. Its Structure supplies the node sets that are
		/// subscribed to, and it is copied into each wrapper so that the typed edge and the context
		/// args are built against the same rule set. Nothing in this class reassigns it after
		/// construction.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Stores the rule set without any check. A null value is accepted here and only fails
		/// later, when an add or remove accessor dereferences typedRuleSet.Structure and throws
		/// NullReferenceException.
		/// </summary>
		public ForwardEdgeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		// Kind Events

		public event EventDelegate BeforeChange 
		{
			// Whole-edge events like this one attach to the ForwardEdge node set's own events,
			// while the Update events below attach to separate per-property node sets. Each add
			// builds a new _EventConvertor that captures the rule set and the handler, so
			// subscribing the same handler twice adds two separate wrappers and the handler runs
			// twice per raise.
			add {typedRuleSet.Structure.ForwardEdge.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			// The remove accessor does not reuse the wrapper built by add. It builds a new one
			// around the given handler and passes that new delegate to the -= operator.
			remove {typedRuleSet.Structure.ForwardEdge.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeDelete 
		{
			add {typedRuleSet.Structure.ForwardEdge.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateAllowInsert 
		{
			// All BeforeUpdate accessors follow this shape: the node set is named ForwardEdge__
			// followed by the property name, and its BeforeChange event is used. To add another
			// property event, copy this pattern and name the matching node set in both add and
			// remove.
			add {typedRuleSet.Structure.ForwardEdge__AllowInsert.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AllowInsert.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeUpdateAllowDelete 
		{
			add {typedRuleSet.Structure.ForwardEdge__AllowDelete.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AllowDelete.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeUpdateAlternativeGroupingNodeLabel 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeUpdateAlternativeGroupingNodeToolTip 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeUpdateFilteringCondition 
		{
			add {typedRuleSet.Structure.ForwardEdge__FilteringCondition.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__FilteringCondition.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeUpdateAlternativeGroupingNodeIcon 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// After events use AfterNodeActionDelegate. The same _EventConvertor.Perform fits it
		/// because its (Node, NodeSetEventArgs) signature is bound to all three delegate types in
		/// this class.
		/// </summary>
		public event EventDelegate AfterChange 
		{
			add {typedRuleSet.Structure.ForwardEdge.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterInsert 
		{
			// Insert and delete notifications are hooked only on the whole-edge node set. The
			// per-property node sets are subscribed only for change-style events.
			add {typedRuleSet.Structure.ForwardEdge.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterDelete 
		{
			add {typedRuleSet.Structure.ForwardEdge.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateAllowInsert 
		{
			// AfterUpdate events attach to the property node set's OnChange event, whereas the
			// whole-edge AfterChange above attaches to an event named AfterChange. Keep this
			// pairing when adding a property.
			add {typedRuleSet.Structure.ForwardEdge__AllowInsert.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AllowInsert.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateAllowDelete 
		{
			add {typedRuleSet.Structure.ForwardEdge__AllowDelete.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AllowDelete.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateAlternativeGroupingNodeLabel 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateAlternativeGroupingNodeToolTip 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateFilteringCondition 
		{
			add {typedRuleSet.Structure.ForwardEdge__FilteringCondition.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__FilteringCondition.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateAlternativeGroupingNodeIcon 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterChange 
		{
			// JustAfter events use JustAfterNodeActionDelegate and, for the properties below, the
			// property node set's JustAfterChange event. So the Before, After and JustAfter
			// families each map to their own delegate type and source event.
			add {typedRuleSet.Structure.ForwardEdge.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterInsert 
		{
			add {typedRuleSet.Structure.ForwardEdge.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterDelete 
		{
			add {typedRuleSet.Structure.ForwardEdge.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateAllowInsert 
		{
			add {typedRuleSet.Structure.ForwardEdge__AllowInsert.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AllowInsert.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateAllowDelete 
		{
			add {typedRuleSet.Structure.ForwardEdge__AllowDelete.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AllowDelete.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateAlternativeGroupingNodeLabel 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateAlternativeGroupingNodeToolTip 
		{
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateFilteringCondition 
		{
			add {typedRuleSet.Structure.ForwardEdge__FilteringCondition.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__FilteringCondition.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateAlternativeGroupingNodeIcon 
		{
			// This is the last JustAfterUpdate event. Like the rest, it differs from its Before
			// and After counterparts only in the event and delegate type used; the node set
			// ForwardEdge__AlternativeGroupingNodeIcon stays the same.
			add {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// Adapter that binds a typed handler to an untyped node-set event, carrying the rule set
		/// and the handler as fields. Because it is a struct, binding its Perform method to a
		/// delegate boxes the instance, so each subscription holds its own copy of these two
		/// fields.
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
			/// The node set calls this with the affected node and the raw event args; the result
			/// reaches rule code only through the wrapped handler.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				// The node is cast to OnlyNode, so any other Node subtype throws
				// InvalidCastException before the handler runs. The TypedEdgeNew result is then
				// cast to ForwardEdge, which also throws if the factory returns another type. A
				// new EventContextArgs is built on every raise, pairing the raw args with the rule
				// set.
				function((ForwardEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adapter as _EventConvertor but for EventWithParametersDelegate. Besides the typed
		/// edge and context, it hands the handler the Parameters value read from the raw
		/// NodeSetEventArgs.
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

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				// args.Parameters goes to the handler with no copy or check made here. The casts
				// and the EventContextArgs construction behave exactly as in
				// _EventConvertor.Perform.
				function((ForwardEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

//
// Summary:
//     This delegate allows to wrap the code displayed in the Trees as Global objects
//     displayed in the Set Explorer as Code Templates.
//
// Parameters:
//   forwardEdge:
//     Is ForwardEdge object.
//
//   advancedDetails:
//     Contains additional detailed information about this event.
		public delegate void EventDelegate(ForwardEdge forwardEdge, EventContextArgs advancedDetails);

//
// Summary:
//     This delegate allows to wrap the code displayed in the Trees as Global objects
//     displayed in the Set Explorer as Code Templates.
//
// Parameters:
//   forwardEdge:
//     Is ForwardEdge object.
//
//   parameters:
//     This is a set of arbitrary textual values that are specified as invocation event
//     parameters.
//
//   advancedDetails:
//     Contains additional detailed information about this event.
		public delegate void EventWithParametersDelegate(ForwardEdge forwardEdge, string[] parameters, EventContextArgs advancedDetails);
	}
}
