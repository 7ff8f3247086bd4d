/*
 * Gives typed event hooks for SingleNodeGetterExpressionColumn records. Each subscription is
 * forwarded to the matching node event on typedRuleSet.Structure, either on the column kind or on
 * its ShowIcon field. A handler is wrapped in a convertor struct whose Perform method fits the
 * node delegate. When the event fires, the node is cast to LinkNode and wrapped with
 * SingleNodeGetterExpressionColumn.New, and the raw arguments become EventContextArgs. The
 * TypedRuleSet given to the constructor is the only state.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class SingleNodeGetterExpressionColumnGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Supplies the Structure whose nodes raise the events, and is passed to every wrapper the
		/// convertors create.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public SingleNodeGetterExpressionColumnGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Handler shape for the events below; the record arrives wrapped, and the raw node event
		/// data is in advancedDetails.
		/// </summary>
		public delegate void EventDelegate(SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn, EventContextArgs advancedDetails);
		/// <summary>
		/// Shape that also receives the node event's string parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Whole-record Before events attach through BeforeNodeActionDelegate to the column kind's
		/// BeforeChange and BeforeDelete.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeUpdateShowIcon
		{
			// The ShowIcon events hook the field's own structure node: BeforeChange here, OnChange
			// for the After variant and JustAfterChange for the JustAfter one.
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// After events bind AfterNodeActionDelegate to AfterChange, AfterInsert and AfterDelete on
		/// the column kind.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateShowIcon
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// JustAfter events mirror the After set through JustAfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateShowIcon
		{
			add { typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Each add or remove constructs a new value of this struct from the rule set and the
		/// handler. Binding Perform boxes that copy as the delegate's target.
		/// </summary>
		private struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Unlike the Role hooks, the raised node must be a LinkNode; any other node type
				// makes the cast throw InvalidCastException before the handler runs.
				function.Invoke(SingleNodeGetterExpressionColumn.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Passes args.Parameters through unchanged between the wrapped record and the
				// context.
				function.Invoke(SingleNodeGetterExpressionColumn.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
