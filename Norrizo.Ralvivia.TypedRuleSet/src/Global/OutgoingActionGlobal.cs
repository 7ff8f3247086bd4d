/*
 * Exposes change notifications for outgoing action nodes as typed events and keeps two lazily
 * built boolean expressions about them. Each event accessor subscribes to an event on
 * typedRuleSet.Structure: on the OutgoingAction kind for whole-node and evaluation-order events,
 * or on one of its per-member entries (Condition, BreaksIfConditionIsTrue, Description,
 * DataProcessingLocation). Every add wraps the caller's delegate in an _EventConvertor, whose
 * Perform method turns the raised Node and NodeSetEventArgs into an OutgoingAction wrapper and an
 * EventContextArgs. The two internal expression properties parse a fixed source text against the
 * OutgoingAction kind on first access and reuse the result afterwards.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class OutgoingActionGlobal:__TypedRuleSetGlobal
	{
		/// <summary>
		/// Shared by all accessors, all convertors and the expression builders: it supplies
		/// Structure, ExpressionParser and WritableNodeSet.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public OutgoingActionGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Typed handler shapes. The second adds a string[] of parameters and is only used through
		/// _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventDelegate(OutgoingAction outgoingAction, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(OutgoingAction outgoingAction, string[] parameters, EventContextArgs advancedDetails);
		#region BeforeChange
		/// <summary>
		/// Whole-node Before events go straight to the OutgoingAction structure entry. Each add and
		/// remove builds a fresh convertor around the caller's delegate.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.OutgoingAction.BeforeChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.BeforeChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeDelete
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.OutgoingAction.BeforeDelete += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.BeforeDelete -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeUpdateEvaluationOrder
		/// <summary>
		/// Evaluation order is handled by the kind's key-change events: a change of evaluation
		/// order is raised as BeforeKeyChange on OutgoingAction, not on a separate member entry.
		/// </summary>
		public event EventDelegate BeforeUpdateEvaluationOrder
		{
			add { typedRuleSet.Structure.OutgoingAction.BeforeKeyChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.BeforeKeyChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeUpdateCondition
		/// <summary>
		/// The member events for Condition, BreaksIfConditionIsTrue, Description and
		/// DataProcessingLocation each subscribe to that member's own structure entry
		/// (OutgoingAction__&lt;Member&gt;) instead of to the kind.
		/// </summary>
		public event EventDelegate BeforeUpdateCondition
		{
			add { typedRuleSet.Structure.OutgoingAction__Condition.BeforeChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__Condition.BeforeChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeUpdateBreaksIfConditionIsTrue
		public event EventDelegate BeforeUpdateBreaksIfConditionIsTrue
		{
			add { typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue.BeforeChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue.BeforeChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeUpdateDescription
		public event EventDelegate BeforeUpdateDescription
		{
			add { typedRuleSet.Structure.OutgoingAction__Description.BeforeChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__Description.BeforeChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeUpdateDataProcessingLocation
		public event EventDelegate BeforeUpdateDataProcessingLocation
		{
			add { typedRuleSet.Structure.OutgoingAction__DataProcessingLocation.BeforeChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__DataProcessingLocation.BeforeChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterChange
		/// <summary>
		/// The After stage for the whole node maps one to one onto AfterChange, AfterInsert and
		/// AfterDelete of the kind.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.OutgoingAction.AfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.AfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterInsert
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.OutgoingAction.AfterInsert += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.AfterInsert -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterDelete
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.OutgoingAction.AfterDelete += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.AfterDelete -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterUpdateEvaluationOrder
		/// <summary>
		/// After an evaluation-order update, the structure raises OnKeyChange, which is that
		/// event's name in place of an "AfterKeyChange".
		/// </summary>
		public event EventDelegate AfterUpdateEvaluationOrder
		{
			add { typedRuleSet.Structure.OutgoingAction.OnKeyChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.OnKeyChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterUpdateCondition
		/// <summary>
		/// Member "After" events map to OnChange on each member's entry. The Before stage uses
		/// BeforeChange and the JustAfter stage uses JustAfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateCondition
		{
			add { typedRuleSet.Structure.OutgoingAction__Condition.OnChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__Condition.OnChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterUpdateBreaksIfConditionIsTrue
		public event EventDelegate AfterUpdateBreaksIfConditionIsTrue
		{
			add { typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue.OnChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue.OnChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterUpdateDescription
		public event EventDelegate AfterUpdateDescription
		{
			add { typedRuleSet.Structure.OutgoingAction__Description.OnChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__Description.OnChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterUpdateDataProcessingLocation
		public event EventDelegate AfterUpdateDataProcessingLocation
		{
			add { typedRuleSet.Structure.OutgoingAction__DataProcessingLocation.OnChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__DataProcessingLocation.OnChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterChange
		/// <summary>
		/// JustAfter events form a third stage, separate from After, each with its own structure
		/// event. Subscribing to one stage does not subscribe to the others.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.OutgoingAction.JustAfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.JustAfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterInsert
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.OutgoingAction.JustAfterInsert += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.JustAfterInsert -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterDelete
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.OutgoingAction.JustAfterDelete += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.JustAfterDelete -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterUpdateEvaluationOrder
		/// <summary>
		/// The JustAfter stage for evaluation order uses JustAfterKeyChange on the kind, in line
		/// with BeforeKeyChange and OnKeyChange above.
		/// </summary>
		public event EventDelegate JustAfterUpdateEvaluationOrder
		{
			add { typedRuleSet.Structure.OutgoingAction.JustAfterKeyChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction.JustAfterKeyChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterUpdateCondition
		public event EventDelegate JustAfterUpdateCondition
		{
			add { typedRuleSet.Structure.OutgoingAction__Condition.JustAfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__Condition.JustAfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterUpdateBreaksIfConditionIsTrue
		public event EventDelegate JustAfterUpdateBreaksIfConditionIsTrue
		{
			add { typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue.JustAfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue.JustAfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterUpdateDescription
		public event EventDelegate JustAfterUpdateDescription
		{
			add { typedRuleSet.Structure.OutgoingAction__Description.JustAfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__Description.JustAfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterUpdateDataProcessingLocation
		public event EventDelegate JustAfterUpdateDataProcessingLocation
		{
			add { typedRuleSet.Structure.OutgoingAction__DataProcessingLocation.JustAfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OutgoingAction__DataProcessingLocation.JustAfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		/// <summary>
		/// Adapter that holds the rule set and the typed handler, so that Perform can be subscribed
		/// where the structure expects (Node, NodeSetEventArgs).
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet,EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// OutgoingAction nodes are cast to TreeNode, while the one-to-one evaluator's
			/// convertor casts to LinkNode. A node of another type makes the cast throw
			/// InvalidCastException before the handler runs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(OutgoingAction.New(typedRuleSet,(TreeNode)updatedNode),new EventContextArgs(args,typedRuleSet));
			}
		}
		/// <summary>
		/// Identical to _EventConvertor, except that it also forwards args.Parameters to the
		/// handler.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet,EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(OutgoingAction.New(typedRuleSet,(TreeNode)updatedNode),args.Parameters,new EventContextArgs(args,typedRuleSet));
			}
		}
		/// <summary>
		/// Built on first access and cached in _isMessageExpression, so the source text is parsed
		/// only once for each OutgoingActionGlobal.
		/// </summary>
		internal BoolSourceExpression IsMessageExpression
		{
			get
			{
				if (_isMessageExpression == null)
				{
					// The expression is tied to the "OutgoingAction" kind found in the writable
					// node set. Its text refers to sourceOutgoingAction, so it is evaluated
					// against a source outgoing action node.
					_isMessageExpression =
						new BoolSourceExpression(
							typedRuleSet.ExpressionParser,
							"sourceOutgoingAction.IsMessage",
							typedRuleSet.WritableNodeSet.FindKind("OutgoingAction"));
				}
				return _isMessageExpression;
			}
		}
		/// <summary>
		/// Null until IsMessageExpression is first read, and set exactly once by that getter.
		/// </summary>
		private BoolSourceExpression _isMessageExpression;
		/// <summary>
		/// Same lazy pattern as IsMessageExpression, with its own cache field, so building one
		/// expression does not build the other.
		/// </summary>
		internal BoolSourceExpression IsOutgoingNodeActionExpression
		{
			get
			{
				if (_isOutgoingNodeActionExpression == null)
				{
					// It is parsed with the rule set's ExpressionParser and bound to the
					// OutgoingAction kind, just like IsMessageExpression.
					_isOutgoingNodeActionExpression =
						new BoolSourceExpression(
							typedRuleSet.ExpressionParser,
							"sourceOutgoingAction.IsOutgoingNodeAction",
							typedRuleSet.WritableNodeSet.FindKind("OutgoingAction"));
				}
				return _isOutgoingNodeActionExpression;
			}
		}
		/// <summary>
		/// Null until IsOutgoingNodeActionExpression is first read. After that it holds the parsed
		/// expression for later reads.
		/// </summary>
		private BoolSourceExpression _isOutgoingNodeActionExpression;
	}
}
