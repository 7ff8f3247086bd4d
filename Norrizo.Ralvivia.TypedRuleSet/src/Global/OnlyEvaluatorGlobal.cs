/*
 * Exposes the node-level change events of the rule set's OnlyEvaluator kind as events whose
 * handlers get a typed OnlyEvaluator wrapper instead of a raw node. Each add or remove accessor
 * casts typedRuleSet.Structure.OnlyEvaluator to WritableNodeSet.Kind and attaches or detaches a
 * delegate bound to a new _EventConvertor, which holds the rule set and the caller's handler. When
 * the kind raises an event, Perform casts the node to LinkNode, wraps it with OnlyEvaluator.New
 * and passes it to the handler along with an EventContextArgs built from the raw arguments and the
 * same rule set.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Keeps no handler list of its own; every subscription is stored on the kind object reached
	/// through the rule set's Structure.
	/// </summary>
	public class OnlyEvaluatorGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Read by every accessor, so Structure.OnlyEvaluator is looked up each time a handler is
		/// added or removed, not once in the constructor.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public OnlyEvaluatorGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Shape of every typed event here; advancedDetails wraps the raw NodeSetEventArgs together
		/// with the rule set.
		/// </summary>
		public delegate void EventDelegate (OnlyEvaluator onlyEvaluator, EventContextArgs advancedDetails);
		
		/// <summary>
		/// EventDelegate plus the event's Parameters array; only _EventWithParametersConvertor
		/// produces calls of this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate (OnlyEvaluator onlyEvaluator, String [] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// The Before events adapt through BeforeNodeActionDelegate, the After events through
		/// AfterNodeActionDelegate and the JustAfter events through JustAfterNodeActionDelegate.
		/// All three bind to the same Perform method, so each must take a Node and a
		/// NodeSetEventArgs.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			// Detaching builds a fresh adapter from the same rule set and handler instead of
			// reusing the one made when the handler was added.
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate BeforeDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate AfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate JustAfterChange
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate JustAfterInsert
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		
		public event EventDelegate JustAfterDelete
		{
			add
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyEvaluator).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Adapter from the node-level callback to a typed handler. Because it is a struct, it is
		/// boxed when Perform is bound to a delegate, so each delegate holds its own copy of both
		/// fields.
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
			
			/// <summary>
			/// Called by the kind with the affected node. If the node is not a LinkNode, the cast
			/// throws InvalidCastException before the handler runs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// OnlyEvaluator.New and a new EventContextArgs are called on every firing, using
				// the rule set captured at subscription.
				function(OnlyEvaluator.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Variant adapter for EventWithParametersDelegate handlers. It places args.Parameters
		/// between the wrapper and the context.
		/// </summary>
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
				// Uses the same LinkNode cast as the plain adapter, so a node of another type
				// throws before the handler sees Parameters.
				function(OnlyEvaluator.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
