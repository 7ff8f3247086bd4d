using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	///<summary>
	///This class contains all the functions and events declarable inside the 'global' region of the rule-set.
	///</summary>
	public class PropertyEvaluatorGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Structure is read through this field on each add and remove, so subscriptions follow the
		/// structure the rule set exposes at that moment.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		///<summary>
		///Constructor to the 'PropertyEvaluatorGlobal' class.
		///</summary>
		///<param name="typedRuleSet">The associated 'TypedRuleSet' object.</param>
		public PropertyEvaluatorGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		///Function prototype definition for a before-event notification without parameters.
		///</summary>
		public delegate void EventDelegate(PropertyEvaluator propertyEvaluator, EventContextArgs advancedDetails);
		/// <summary>
		///Function prototype definition for a before-event notification with parameters.
		///</summary>
		public delegate void EventWithParametersDelegate(PropertyEvaluator propertyEvaluator, string[] parameters, EventContextArgs advancedDetails);

		///<summary>
		///This event (called BeforeChange) is triggered just before the change occurs.
		///</summary>
		public event EventDelegate BeforeChange
		{
			// Whole-element events cast the structure entry to Kind. The attribute events further
			// down cast their entries to Property instead. A wrong type throws
			// InvalidCastException when subscribing.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			// Removal wraps the handler in a new _EventConvertor instead of reusing the instance
			// made in add.
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called BeforeDelete) is triggered just before the delete occurs.
		///</summary>
		public event EventDelegate BeforeDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).BeforeDelete += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).BeforeDelete -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called BeforeUpdateValueSettingOrder) is triggered just before the update occurs.
		///</summary>
		public event EventDelegate BeforeUpdateValueSettingOrder
		{
			// This attribute event hooks the BeforeChange of the ValueSettingOrder Property, not
			// of the PropertyEvaluator Kind. Handlers still receive a PropertyEvaluator built from
			// the notified node.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder).BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder).BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called BeforeUpdateSetOnlyOncePerTransaction) is triggered just before the update occurs.
		///</summary>
		public event EventDelegate BeforeUpdateSetOnlyOncePerTransaction
		{
			// Same pattern as the ValueSettingOrder event, bound to the SetOnlyOncePerTransaction
			// Property's BeforeChange.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction).BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction).BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterChange) is triggered just after a change occurs.
		///</summary>
		public event EventDelegate AfterChange
		{
			// AfterNodeActionDelegate wraps the same Perform used for before-events, since both
			// delegate types share the node-plus-args signature.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).AfterChange += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).AfterChange -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterInsert) is triggered just after a node or tree has been inserted.
		///</summary>
		public event EventDelegate AfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).AfterInsert += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).AfterInsert -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterDelete) is triggered just after a node or tree has been deleted.
		///</summary>
		public event EventDelegate AfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).AfterDelete += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).AfterDelete -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterUpdateValueSettingOrder) is triggered just after the update has occurred.
		///</summary>
		public event EventDelegate AfterUpdateValueSettingOrder
		{
			// The after-update attribute events subscribe to the Property's OnChange, which has no
			// separate insert or delete counterpart here. The Kind-level after-events use
			// AfterChange, AfterInsert and AfterDelete instead.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder).OnChange += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder).OnChange -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterUpdateSetOnlyOncePerTransaction) is triggered just after the update has occurred.
		///</summary>
		public event EventDelegate AfterUpdateSetOnlyOncePerTransaction
		{
			// Mirrors AfterUpdateValueSettingOrder, bound to the SetOnlyOncePerTransaction
			// Property's OnChange.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction).OnChange += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction).OnChange -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterChange) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterChange
		{
			// JustAfter events take JustAfterNodeActionDelegate. The wrapper's Perform fits that
			// type as it fits the before and after types.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterInsert) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).JustAfterInsert += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).JustAfterInsert -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterDelete) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).JustAfterDelete += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.PropertyEvaluator).JustAfterDelete -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterUpdateValueSettingOrder) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterUpdateValueSettingOrder
		{
			// Attribute-level JustAfterChange on the ValueSettingOrder Property. Handlers go
			// through the same _EventConvertor, so they receive a PropertyEvaluator.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder).JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__ValueSettingOrder).JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterUpdateSetOnlyOncePerTransaction) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterUpdateSetOnlyOncePerTransaction
		{
			// Attribute-level JustAfterChange on the SetOnlyOncePerTransaction Property.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction).JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.PropertyEvaluator__SetOnlyOncePerTransaction).JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This class converts events without parameters.
		///</summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// The captured rule set is passed to both EventContextArgs and PropertyEvaluator.New
			/// on every notification.
			/// </summary>
			TypedRuleSet typedRuleSet;
			EventDelegate function;
			///<summary>
			///Constructor to the _EventConvertor class.
			///</summary>
			///<param name="typedRuleSet">The associated 'TypedRuleSet' object.</param>
			///<param name="function">The function caller.</param>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Shared by every event in this class, including the attribute events. Each call
			/// creates a new EventContextArgs and a new PropertyEvaluator wrapper.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				EventContextArgs advancedDetails = new EventContextArgs(args, typedRuleSet);
				// Unlike the other two element types, this one casts the node to LinkNode, so any
				// notification carrying a different node type throws InvalidCastException before
				// the handler runs. A null node passes the cast unchanged.
				function(PropertyEvaluator.New(typedRuleSet, (LinkNode)updatedNode), advancedDetails);
			}
		}

		///<summary>
		///This class converts events with parameters.
		///</summary>
		private struct _EventWithParametersConvertor
		{
			/// <summary>
			/// Same captured state as _EventConvertor, plus a handler that takes the parameter
			/// strings.
			/// </summary>
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			///<summary>
			///Constructor to the _EventWithParametersConvertor class.
			///</summary>
			///<param name="typedRuleSet">The associated 'TypedRuleSet' object.</param>
			///<param name="function">The function caller.</param>
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				EventContextArgs advancedDetails = new EventContextArgs(args, typedRuleSet);
				// Parameters are passed straight from args.Parameters, with no copy and no null
				// check. The node must be a LinkNode, as in _EventConvertor.
				function(PropertyEvaluator.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, advancedDetails);
			}
		}

	}
}
