/*
 * Exposes eight typed events that forward subscriptions to the events of the same name on
 * typedRuleSet.Structure.UpdatingOnlyNodeAction. Each add or remove wraps the caller's handler in
 * an _EventConvertor bound to the rule set, then attaches or detaches that wrapper's Perform. When
 * an underlying event fires with a raw Node, Perform casts it to OnlyNode, wraps it via
 * UpdatingOnlyNodeAction.New and calls the handler with an EventContextArgs built from the raw
 * arguments.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class UpdatingOnlyNodeActionGlobal : __TypedRuleSetGlobal
	{
		//Events are below
	  
		private TypedRuleSet typedRuleSet;
	 
		public UpdatingOnlyNodeActionGlobal(TypedRuleSet typedRuleSet)
	  	{
	  		this.typedRuleSet = typedRuleSet;
	  	}
		///Actions
		public event EventDelegate BeforeChange
		{
			add 
			{
	  			// Each subscription builds a new wrapper, so adding the same handler twice
	  			// attaches two wrappers and the handler then runs twice per event.
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				// Detaching builds a fresh wrapper from the same rule set and handler instead of
				// reusing the instance created when it was added.
				typedRuleSet.Structure.UpdatingOnlyNodeAction.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}
		public event EventDelegate BeforeDelete
		{
			add 
			{
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				typedRuleSet.Structure.UpdatingOnlyNodeAction.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}
		public event EventDelegate AfterChange
		{
			add 
			{
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				typedRuleSet.Structure.UpdatingOnlyNodeAction.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}
		public event EventDelegate AfterInsert
		{
			add 
			{
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				typedRuleSet.Structure.UpdatingOnlyNodeAction.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}
		public event EventDelegate AfterDelete
		{
			add 
			{
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				typedRuleSet.Structure.UpdatingOnlyNodeAction.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}
		public event EventDelegate JustAfterChange
		{
			add 
			{
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				typedRuleSet.Structure.UpdatingOnlyNodeAction.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}
		public event EventDelegate JustAfterInsert
		{
			add 
			{
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				typedRuleSet.Structure.UpdatingOnlyNodeAction.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}
		public event EventDelegate JustAfterDelete
		{
			add 
			{
	  			typedRuleSet.Structure.UpdatingOnlyNodeAction.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	  		}
			remove 
			{
				typedRuleSet.Structure.UpdatingOnlyNodeAction.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	  		}
		}

		/// <summary>
		/// Adapter that keeps the rule set and the caller's typed handler, turning the untyped
		/// (Node, NodeSetEventArgs) callback into the typed signature.
		/// </summary>
		struct _EventConvertor
	  	{
	     	private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast throws InvalidCastException if the raised node is not an OnlyNode, and
				// a new typed wrapper is built on every call.
				function(UpdatingOnlyNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		struct _EventWithParametersConvertor
	  	{
	     	private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Works like _EventConvertor.Perform but also hands args.Parameters to the handler
				// as its string array.
				function(UpdatingOnlyNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			
		}
		/// <summary>
		/// Handler signature, where advancedDetails pairs the raw event arguments with the rule
		/// set.
		/// </summary>
		public delegate void EventDelegate(UpdatingOnlyNodeAction updatingOnlyNodeAction, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(UpdatingOnlyNodeAction updatingOnlyNodeAction, string[] parameters, EventContextArgs advancedDetails);
	}
}
