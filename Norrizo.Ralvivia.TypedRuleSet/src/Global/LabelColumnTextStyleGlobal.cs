/*
 * Exposes typed events for label column text style nodes on top of the node set's untyped change
 * notifications. Subscribing to any event wraps the handler in a convertor struct and attaches its
 * Perform method to one of three sources: the LabelColumnTextStyle kind, its Condition or
 * TextStyle property node, or, for EvaluationOrder, the kind's key-change events. Each source is
 * looked up through typedRuleSet.Structure at the time of the add or remove. On notification
 * Perform casts the updated node to TreeNode, builds a LabelColumnTextStyle with
 * LabelColumnTextStyle.New and hands it to the handler with an EventContextArgs made from the same
 * rule set. Events come in Before, After and JustAfter stages for the whole node and for each of
 * its three values.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class LabelColumnTextStyleGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Source of the Structure nodes the events are attached to, and the rule set given to each
		/// convertor.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// Stores the rule set only; subscriptions happen in the event accessors.
		/// </summary>
		public LabelColumnTextStyleGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handler shape used by all events here: the typed text style node and the context built
		/// around the raw arguments.
		/// </summary>
		public delegate void EventDelegate(LabelColumnTextStyle labelColumnTextStyle, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(LabelColumnTextStyle labelColumnTextStyle, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Adapts a typed handler to the node set's (Node, NodeSetEventArgs) handler shape; as a
		/// struct, each method-group conversion of Perform boxes its own copy of the rule set and
		/// handler.
		/// </summary>
		struct _EventConvertor {
			TypedRuleSet typedRuleSet; 
			EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// A node that is not a TreeNode makes the cast throw before the handler runs; each
			/// call creates new wrapper and context objects.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(LabelColumnTextStyle.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Variant of the convertor for handlers that also take parameters.
		/// </summary>
		struct _EventWithParametersConvertor {
			TypedRuleSet typedRuleSet; 
			EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Passes args.Parameters through as the middle argument.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(LabelColumnTextStyle.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Raised before any change to a label column text style node via the kind's BeforeChange;
		/// the cast requires Structure.LabelColumnTextStyle to be a WritableNodeSet.Kind.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Evaluation order is watched through the kind's BeforeKeyChange event rather than a
		/// property node, so it fires when the node's key changes.
		/// </summary>
		public event EventDelegate BeforeUpdateEvaluationOrder
		{
			// No cast is applied here, so the event is taken from the static type of
			// Structure.LabelColumnTextStyle itself.
			add { typedRuleSet.Structure.LabelColumnTextStyle.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.LabelColumnTextStyle.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Condition and TextStyle each have their own property node, so these events react only to
		/// changes of that one value.
		/// </summary>
		public event EventDelegate BeforeUpdateCondition
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__Condition).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__Condition).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateTextStyle
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__TextStyle).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__TextStyle).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Kind-level After events map to AfterChange, AfterInsert and AfterDelete of the same
		/// kind.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// The After stage for evaluation order uses OnKeyChange, just as the value-level After
		/// events use OnChange on their property nodes.
		/// </summary>
		public event EventDelegate AfterUpdateEvaluationOrder
		{
			add { typedRuleSet.Structure.LabelColumnTextStyle.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.LabelColumnTextStyle.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Attached to the Condition property node's OnChange event.
		/// </summary>
		public event EventDelegate AfterUpdateCondition
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__Condition).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__Condition).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateTextStyle
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__TextStyle).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__TextStyle).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Kind-level JustAfter events forward to the node set's JustAfter events of the same
		/// stage.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.LabelColumnTextStyle).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// The JustAfter stage of evaluation order comes from JustAfterKeyChange on the kind.
		/// </summary>
		public event EventDelegate JustAfterUpdateEvaluationOrder
		{
			add { typedRuleSet.Structure.LabelColumnTextStyle.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.LabelColumnTextStyle.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateCondition
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__Condition).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__Condition).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Each remove accessor here mirrors its add, building the convertor from the same rule set
		/// and handler before detaching it.
		/// </summary>
		public event EventDelegate JustAfterUpdateTextStyle
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__TextStyle).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.LabelColumnTextStyle__TextStyle).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
	}
}
