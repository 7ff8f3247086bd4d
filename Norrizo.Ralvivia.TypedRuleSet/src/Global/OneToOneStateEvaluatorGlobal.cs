/*
 * Exposes change notifications for one-to-one state evaluator nodes as typed events. Each event
 * accessor forwards the subscription to an event on typedRuleSet.Structure, either on the
 * OneToOneStateEvaluator kind itself or on its __StateParentNode member. Handlers are not stored
 * here: each add wraps the caller's delegate in an _EventConvertor and subscribes that convertor's
 * Perform method. When the structure raises the event, Perform turns the raw Node and
 * NodeSetEventArgs into a OneToOneStateEvaluator wrapper and an EventContextArgs before calling
 * the handler. The rule set given to the constructor is the only state, shared by every accessor
 * and convertor.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class OneToOneStateEvaluatorGlobal:__TypedRuleSetGlobal
	{
		/// <summary>
		/// Source of the Structure events that are subscribed to, and the rule set handed to every
		/// convertor created by the accessors below.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public OneToOneStateEvaluatorGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Typed handler shape: the wrapped node plus the event context, in place of the untyped
		/// (Node, NodeSetEventArgs) signature the structure raises.
		/// </summary>
		public delegate void EventDelegate(OneToOneStateEvaluator oneToOneStateEvaluator, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(OneToOneStateEvaluator oneToOneStateEvaluator, string[] parameters, EventContextArgs advancedDetails);
		#region BeforeChange
		/// <summary>
		/// Whole-node events go to Structure.OneToOneStateEvaluator. A new convertor struct is
		/// built on every add and every remove, and creating a delegate from a struct's instance
		/// method boxes a copy of that struct.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.BeforeChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.BeforeChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeDelete
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.BeforeDelete += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.BeforeDelete -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region BeforeUpdateStateParentNode
		/// <summary>
		/// Member-level event: it maps to BeforeChange on the separate __StateParentNode structure
		/// entry, not on the evaluator kind.
		/// </summary>
		public event EventDelegate BeforeUpdateStateParentNode
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode.BeforeChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode.BeforeChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterChange
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.AfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.AfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterInsert
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.AfterInsert += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.AfterInsert -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterDelete
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.AfterDelete += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.AfterDelete -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region AfterUpdateStateParentNode
		/// <summary>
		/// For the member, the "After" event is named OnChange in the structure rather than
		/// AfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateStateParentNode
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode.OnChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode.OnChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterChange
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.JustAfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.JustAfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterInsert
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.JustAfterInsert += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.JustAfterInsert -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterDelete
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator.JustAfterDelete += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator.JustAfterDelete -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		#region JustAfterUpdateStateParentNode
		/// <summary>
		/// The JustAfter stage of the member maps to JustAfterChange on __StateParentNode,
		/// following the same pattern as the whole-node JustAfter events above.
		/// </summary>
		public event EventDelegate JustAfterUpdateStateParentNode
		{
			add { typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode.JustAfterChange += new _EventConvertor(typedRuleSet,value).Perform; }
			remove { typedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode.JustAfterChange -= new _EventConvertor(typedRuleSet,value).Perform; }
		}
		#endregion
		/// <summary>
		/// Adapter that captures the rule set and the typed handler, so that its Perform method
		/// fits the structure's untyped event signature.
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
			/// The cast to LinkNode throws InvalidCastException if the raised node is of another
			/// type. A fresh wrapper and a fresh EventContextArgs are built on every raise.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(OneToOneStateEvaluator.New(typedRuleSet,(LinkNode)updatedNode),new EventContextArgs(args,typedRuleSet));
			}
		}
		/// <summary>
		/// Same adaptation as _EventConvertor, except that args.Parameters is also passed to the
		/// handler as its string array.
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
				function(OneToOneStateEvaluator.New(typedRuleSet,(LinkNode)updatedNode),args.Parameters,new EventContextArgs(args,typedRuleSet));
			}
		}
	}
}
