using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Exposes the state column's node-set events as typed events. Each handler is wrapped so that
	/// it receives a StateColumn and an EventContextArgs instead of the raw Node and
	/// NodeSetEventArgs. Events for the record itself go to Structure.StateColumn, and events for
	/// single settings go to the matching Structure.StateColumn__ member.
	/// </summary>
	public class StateColumnGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every wrapper built by the accessors carries this rule set, so the objects handed to
		/// subscribers belong to the rule set this instance was made for.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// The rule set's Structure is read on each add and remove, not cached here, so it has to
		/// be available whenever a handler is attached or detached.
		/// </summary>
		public StateColumnGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Event for 'stateColumn' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Removal builds a new convertor instead of reusing the one added here. A handler only
			// detaches if the event source treats two convertors holding the same rule set and
			// handler as equal. Every remove accessor below depends on the same rule.
			add { typedRuleSet.Structure.StateColumn.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'stateColumn' occurring just before a deletion
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.StateColumn.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'alternativeNodeLabel' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateAlternativeNodeLabel
		{
			// Per-setting "before" events attach to that setting's BeforeChange. The matching
			// "after" events below attach to its OnChange, not to an AfterChange.
			add { typedRuleSet.Structure.StateColumn__AlternativeNodeLabel.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__AlternativeNodeLabel.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'textFilteringEnabled' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateTextFilteringEnabled
		{
			add { typedRuleSet.Structure.StateColumn__TextFilteringEnabled.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__TextFilteringEnabled.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'filteringCondition' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateFilteringCondition
		{
			add { typedRuleSet.Structure.StateColumn__FilteringCondition.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__FilteringCondition.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'selectableNodes' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateSelectableNodes
		{
			add { typedRuleSet.Structure.StateColumn__SelectableNodes.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__SelectableNodes.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'showIcon' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateShowIcon
		{
			add { typedRuleSet.Structure.StateColumn__ShowIcon.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__ShowIcon.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'alphabeticalSorting' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateAlphabeticalSorting
		{
			add { typedRuleSet.Structure.StateColumn__AlphabeticalSorting.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__AlphabeticalSorting.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'wrappingWayVertex' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateWrappingWayVertex
		{
			add { typedRuleSet.Structure.StateColumn__WrappingWayVertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__WrappingWayVertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'comboBoxBehavior' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateComboBoxBehavior
		{
			add { typedRuleSet.Structure.StateColumn__ComboBoxBehavior.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__ComboBoxBehavior.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'sortByDataTypeGetter' occurring just before its content change
		/// </summary>
		public event EventDelegate BeforeUpdateSortByDataTypeGetter
		{
			add { typedRuleSet.Structure.StateColumn__SortByDataTypeGetter.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__SortByDataTypeGetter.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'stateColumn' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterChange
		{
			// AfterChange is the record-level change event. Changes to a single setting are raised
			// through that setting's own OnChange, which is what the AfterUpdate... events
			// subscribe to.
			add { typedRuleSet.Structure.StateColumn.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'stateColumn' occurring just after its creation
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.StateColumn.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'stateColumn' occurring just after a deletion
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.StateColumn.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'alternativeNodeLabel' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateAlternativeNodeLabel
		{
			// AfterUpdate events map to the setting's OnChange. Keep this pairing in step with the
			// JustAfterUpdate events, which map to the same setting's JustAfterChange.
			add { typedRuleSet.Structure.StateColumn__AlternativeNodeLabel.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__AlternativeNodeLabel.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'textFilteringEnabled' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateTextFilteringEnabled
		{
			add { typedRuleSet.Structure.StateColumn__TextFilteringEnabled.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__TextFilteringEnabled.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'filteringCondition' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateFilteringCondition
		{
			add { typedRuleSet.Structure.StateColumn__FilteringCondition.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__FilteringCondition.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'selectableNodes' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateSelectableNodes
		{
			add { typedRuleSet.Structure.StateColumn__SelectableNodes.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__SelectableNodes.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'showIcon' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateShowIcon
		{
			add { typedRuleSet.Structure.StateColumn__ShowIcon.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__ShowIcon.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'alphabeticalSorting' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateAlphabeticalSorting
		{
			add { typedRuleSet.Structure.StateColumn__AlphabeticalSorting.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__AlphabeticalSorting.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'wrappingWayVertex' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateWrappingWayVertex
		{
			add { typedRuleSet.Structure.StateColumn__WrappingWayVertex.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__WrappingWayVertex.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'comboBoxBehavior' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateComboBoxBehavior
		{
			add { typedRuleSet.Structure.StateColumn__ComboBoxBehavior.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__ComboBoxBehavior.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'sortByDataTypeGetter' occurring just after its content change
		/// </summary>
		public event EventDelegate AfterUpdateSortByDataTypeGetter
		{
			add { typedRuleSet.Structure.StateColumn__SortByDataTypeGetter.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__SortByDataTypeGetter.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'stateColumn' occurring after all 'AfterChange' operations
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// The JustAfter events are raised only after every handler of the matching After event
			// has run. Put work that needs all After handlers finished here rather than in
			// AfterChange.
			add { typedRuleSet.Structure.StateColumn.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'stateColumn' occurring after all 'AfterInsert' operations
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.StateColumn.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'stateColumn' occurring after all 'AfterDelete' operations
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.StateColumn.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'alternativeNodeLabel' occurring after all 'AfterUpdateAlternativeNodeLabel' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateAlternativeNodeLabel
		{
			// This runs after all AfterUpdateAlternativeNodeLabel handlers. The same ordering
			// holds for each JustAfterUpdate event that follows.
			add { typedRuleSet.Structure.StateColumn__AlternativeNodeLabel.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__AlternativeNodeLabel.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'textFilteringEnabled' occurring after all 'AfterUpdateTextFilteringEnabled' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateTextFilteringEnabled
		{
			add { typedRuleSet.Structure.StateColumn__TextFilteringEnabled.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__TextFilteringEnabled.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'filteringCondition' occurring after all 'AfterUpdateFilteringCondition' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateFilteringCondition
		{
			add { typedRuleSet.Structure.StateColumn__FilteringCondition.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__FilteringCondition.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'selectableNodes' occurring after all 'AfterUpdateSelectableNodes' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateSelectableNodes
		{
			add { typedRuleSet.Structure.StateColumn__SelectableNodes.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__SelectableNodes.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'showIcon' occurring after all 'AfterUpdateShowIcon' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateShowIcon
		{
			add { typedRuleSet.Structure.StateColumn__ShowIcon.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__ShowIcon.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'alphabeticalSorting' occurring after all 'AfterUpdateAlphabeticalSorting' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateAlphabeticalSorting
		{
			add { typedRuleSet.Structure.StateColumn__AlphabeticalSorting.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__AlphabeticalSorting.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'wrappingWayVertex' occurring after all 'AfterUpdateWrappingWayVertex' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateWrappingWayVertex
		{
			add { typedRuleSet.Structure.StateColumn__WrappingWayVertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__WrappingWayVertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'comboBoxBehavior' occurring after all 'AfterUpdateComboBoxBehavior' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateComboBoxBehavior
		{
			add { typedRuleSet.Structure.StateColumn__ComboBoxBehavior.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__ComboBoxBehavior.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Event for 'sortByDataTypeGetter' occurring after all 'AfterUpdateSortByDataTypeGetter' operations
		/// </summary>
		public event EventDelegate JustAfterUpdateSortByDataTypeGetter
		{
			add { typedRuleSet.Structure.StateColumn__SortByDataTypeGetter.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.StateColumn__SortByDataTypeGetter.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Adapts an untyped node-set callback to a typed EventDelegate. It must stay a struct
		/// holding only these two fields. Removal compares a freshly built convertor with the one
		/// that was added, so any extra state or a switch to a reference type could stop handlers
		/// from detaching.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;

			/// <summary>
			/// Stores the rule set and the subscriber's handler. Nothing is invoked until Perform
			/// runs.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// A new StateColumn and a new EventContextArgs are built on every call. Subscribers
			/// should not expect the same instance across events, even for the same node.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast throws InvalidCastException if the event source passes a node that is
				// not a LinkNode. Every event wired in this class therefore has to come from a
				// source that raises LinkNode instances.
				function(StateColumn.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adapter as _EventConvertor, but it also forwards the parameter array from the event
		/// arguments. The same struct and field rules apply if it is wired to events.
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

			/// <summary>
			/// A null args would throw here, because args.Parameters is read before the handler is
			/// called.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Parameters are passed exactly as held in args, with no copy or null check, so
				// the handler sees whatever array the event source supplied.
				function(StateColumn.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Signature for every typed event in this class. It receives the affected state column and
		/// context built from the original node-set arguments.
		/// </summary>
		public delegate void EventDelegate(StateColumn stateColumn, EventContextArgs advancedDetails);

		/// <summary>
		/// Variant signature that also takes the string parameters carried by the event.
		/// </summary>
		public delegate void EventWithParametersDelegate(StateColumn stateColumn, string[] parameters, EventContextArgs advancedDetails);
	}
}
