/*
 * Exposes view-related rule-set notifications as strongly typed C# events by forwarding each
 * subscription to an event on the rule set's node-set structure. Every add or remove accessor
 * wraps the caller's handler in a small convertor struct whose Perform method matches the node-set
 * handler signature. When the structure raises the event, Perform casts the changed node to a link
 * node, builds a View and an EventContextArgs from it, and calls the wrapped handler. Whole-view
 * events hook Structure.View, while per-setting events hook a separate structure member such as
 * View__ReadOnly. No handler list is kept here; the only state is the rule set passed to the
 * constructor.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	#region ViewGlobal
	/// <summary>
	/// Each accessor reads typedRuleSet.Structure at the moment of the add or remove, so a
	/// subscription lands on whatever structure the rule set holds at that time.
	/// </summary>
	public class ViewGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Shared by every accessor and copied into every convertor, so handlers always receive
		/// View objects tied to this same rule set; it must not be null, because every add and
		/// remove dereferences it.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Only stores the rule set; nothing is subscribed until a caller adds a handler to one of
		/// the events below.
		/// </summary>
		public ViewGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Handler shape for events that need only the affected view; advancedDetails is built from
		/// the raw node-set arguments together with the rule set.
		/// </summary>
		public delegate void EventDelegate(View view, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant for the column commands, which also hand the handler the string parameters
		/// carried by the node-set event arguments.
		/// </summary>
		public delegate void EventWithParametersDelegate(View view, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Before events subscribe to BeforeChange or BeforeDelete on the structure member. Each
		/// add builds a new convertor around value, so adding the same handler twice makes two
		/// subscriptions that each call it. Remove mirrors add with a fresh convertor built from
		/// the same rule set and handler.
		/// </summary>
		public event EventDelegate BeforeChange { add { typedRuleSet.Structure.View.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeDelete { add { typedRuleSet.Structure.View.BeforeDelete += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.BeforeDelete -= new EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// From here on, the Update events target per-setting members named View__ followed by the
		/// setting, so this handler is attached only to View__ReadOnly.BeforeChange and not to
		/// View.BeforeChange.
		/// </summary>
		public event EventDelegate BeforeUpdateReadOnly { add { typedRuleSet.Structure.View__ReadOnly.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__ReadOnly.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateAlternativeName { add { typedRuleSet.Structure.View__AlternativeName.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeName.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateAlternativeHeader { add { typedRuleSet.Structure.View__AlternativeHeader.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeHeader.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateAlternativeNodeLabel { add { typedRuleSet.Structure.View__AlternativeNodeLabel.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeLabel.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateAlternativeNodeTooltip { add { typedRuleSet.Structure.View__AlternativeNodeTooltip.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeTooltip.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateAlternativeDescription { add { typedRuleSet.Structure.View__AlternativeDescription.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeDescription.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateCollapsedByDefault { add { typedRuleSet.Structure.View__CollapsedByDefault.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__CollapsedByDefault.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateAlternativeNodeIcon { add { typedRuleSet.Structure.View__AlternativeNodeIcon.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeIcon.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateAlternativeNodeLabelTextStyle { add { typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle.BeforeChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle.BeforeChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Uses the parameter-carrying convertor, so the handler receives args.Parameters alongside
		/// the view and the context.
		/// </summary>
		public event EventWithParametersDelegate BeforeUpdateCreateDefaultColumns { add { typedRuleSet.Structure.View__CreateDefaultColumns.BeforeChange += new EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__CreateDefaultColumns.BeforeChange -= new EventWithParametersConvertor(typedRuleSet, value).Perform; } }
		public event EventWithParametersDelegate BeforeUpdateRemoveAllExistingColumns { add { typedRuleSet.Structure.View__RemoveAllExistingColumns.BeforeChange += new EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__RemoveAllExistingColumns.BeforeChange -= new EventWithParametersConvertor(typedRuleSet, value).Perform; } }

		/// <summary>
		/// The whole-view After events map one-to-one onto AfterChange, AfterInsert and AfterDelete
		/// of Structure.View.
		/// </summary>
		public event EventDelegate AfterChange { add { typedRuleSet.Structure.View.AfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.AfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterInsert { add { typedRuleSet.Structure.View.AfterInsert += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.AfterInsert -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterDelete { add { typedRuleSet.Structure.View.AfterDelete += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.AfterDelete -= new EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// The per-setting After events attach to the member's OnChange event, not to an
		/// AfterChange event; the public name says After, but the hook underneath is OnChange.
		/// </summary>
		public event EventDelegate AfterUpdateReadOnly { add { typedRuleSet.Structure.View__ReadOnly.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__ReadOnly.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateAlternativeName { add { typedRuleSet.Structure.View__AlternativeName.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeName.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateAlternativeHeader { add { typedRuleSet.Structure.View__AlternativeHeader.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeHeader.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateAlternativeNodeLabel { add { typedRuleSet.Structure.View__AlternativeNodeLabel.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeLabel.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateAlternativeNodeTooltip { add { typedRuleSet.Structure.View__AlternativeNodeTooltip.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeTooltip.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateAlternativeDescription { add { typedRuleSet.Structure.View__AlternativeDescription.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeDescription.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateCollapsedByDefault { add { typedRuleSet.Structure.View__CollapsedByDefault.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__CollapsedByDefault.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateAlternativeNodeIcon { add { typedRuleSet.Structure.View__AlternativeNodeIcon.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeIcon.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateAlternativeNodeLabelTextStyle { add { typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle.OnChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle.OnChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Same OnChange mapping as the settings above, but with the parameter-carrying convertor
		/// so the column command's parameters reach the handler.
		/// </summary>
		public event EventWithParametersDelegate AfterUpdateCreateDefaultColumns { add { typedRuleSet.Structure.View__CreateDefaultColumns.OnChange += new EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__CreateDefaultColumns.OnChange -= new EventWithParametersConvertor(typedRuleSet, value).Perform; } }
		public event EventWithParametersDelegate AfterUpdateRemoveAllExistingColumns { add { typedRuleSet.Structure.View__RemoveAllExistingColumns.OnChange += new EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__RemoveAllExistingColumns.OnChange -= new EventWithParametersConvertor(typedRuleSet, value).Perform; } }

		/// <summary>
		/// JustAfter events follow the same pattern against JustAfterChange, JustAfterInsert and
		/// JustAfterDelete. Whether these run before or after the matching After or OnChange events
		/// is decided by the structure, not by this class.
		/// </summary>
		public event EventDelegate JustAfterChange { add { typedRuleSet.Structure.View.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterInsert { add { typedRuleSet.Structure.View.JustAfterInsert += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.JustAfterInsert -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterDelete { add { typedRuleSet.Structure.View.JustAfterDelete += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View.JustAfterDelete -= new EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// The per-setting JustAfter events attach to the JustAfterChange event of the View__
		/// member for that setting.
		/// </summary>
		public event EventDelegate JustAfterUpdateReadOnly { add { typedRuleSet.Structure.View__ReadOnly.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__ReadOnly.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateAlternativeName { add { typedRuleSet.Structure.View__AlternativeName.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeName.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateAlternativeHeader { add { typedRuleSet.Structure.View__AlternativeHeader.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeHeader.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateAlternativeNodeLabel { add { typedRuleSet.Structure.View__AlternativeNodeLabel.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeLabel.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateAlternativeNodeTooltip { add { typedRuleSet.Structure.View__AlternativeNodeTooltip.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeTooltip.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateAlternativeDescription { add { typedRuleSet.Structure.View__AlternativeDescription.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeDescription.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateCollapsedByDefault { add { typedRuleSet.Structure.View__CollapsedByDefault.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__CollapsedByDefault.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateAlternativeNodeIcon { add { typedRuleSet.Structure.View__AlternativeNodeIcon.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeIcon.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateAlternativeNodeLabelTextStyle { add { typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle.JustAfterChange += new EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__AlternativeNodeLabelTextStyle.JustAfterChange -= new EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// The two column commands again use the parameter-carrying convertor, here hooked to
		/// JustAfterChange.
		/// </summary>
		public event EventWithParametersDelegate JustAfterUpdateCreateDefaultColumns { add { typedRuleSet.Structure.View__CreateDefaultColumns.JustAfterChange += new EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__CreateDefaultColumns.JustAfterChange -= new EventWithParametersConvertor(typedRuleSet, value).Perform; } }
		public event EventWithParametersDelegate JustAfterUpdateRemoveAllExistingColumns { add { typedRuleSet.Structure.View__RemoveAllExistingColumns.JustAfterChange += new EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.View__RemoveAllExistingColumns.JustAfterChange -= new EventWithParametersConvertor(typedRuleSet, value).Perform; } }

		/// <summary>
		/// Adapts the node-set handler signature to EventDelegate. Binding Perform as a delegate
		/// boxes the struct, so each accessor call produces its own independent copy holding only
		/// the rule set and the wrapped handler.
		/// </summary>
		private struct EventConvertor
		{
			/// <summary>
			/// Needed by Perform to build the View and EventContextArgs; it is the same rule set
			/// the enclosing ViewGlobal holds.
			/// </summary>
			private TypedRuleSet	typedRuleSet;
			/// <summary>
			/// The subscriber's handler, called once for every time the structure raises the hooked
			/// event.
			/// </summary>
			private EventDelegate	function;

			/// <summary>
			/// Captures the pair at add or remove time; no validation is done, so a null function
			/// only fails when Perform is called.
			/// </summary>
			public EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Called by the structure with the changed node and the node-set event arguments. The
			/// cast to WritableNodeSet.LinkNode means a node of any other kind raises
			/// InvalidCastException before the handler runs.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// A new View and a new EventContextArgs are built on every call. For example, when
				// View__AlternativeName raises OnChange for a link node, a handler added via
				// AfterUpdateAlternativeName receives View.New(typedRuleSet, thatNode) plus the
				// wrapped args.
				function(View.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Same adapter as EventConvertor but for EventWithParametersDelegate; among the events
		/// above it is used only by CreateDefaultColumns and RemoveAllExistingColumns.
		/// </summary>
		private struct EventWithParametersConvertor
		{
			/// <summary>
			/// Same role as in EventConvertor: the rule set used to build the View and the context
			/// for each call.
			/// </summary>
			private TypedRuleSet					typedRuleSet;
			/// <summary>
			/// The subscriber's handler, which takes the parameters between the view and the
			/// context.
			/// </summary>
			private EventWithParametersDelegate	function;

			/// <summary>
			/// Stores the pair unchecked, just like the EventConvertor constructor.
			/// </summary>
			public EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Same cast and construction steps as EventConvertor.Perform, so a node that is not a
			/// link node fails the same way.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// args.Parameters is passed on without being copied here, in the order view,
				// parameters, then context; a handler that changes the array alters whatever
				// args.Parameters returned.
				function(View.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
	#endregion
}
