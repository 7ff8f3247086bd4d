/*
 * Exposes TriggerEvaluator change notifications from the TypedRuleSet's structure as typed events.
 * Each accessor wraps the caller's handler in a convertor struct that stores the TypedRuleSet,
 * then subscribes the convertor's Perform to the same-named event of the structure's
 * TriggerEvaluator entry. On each raise, Perform turns the raw node into a TriggerEvaluator and
 * the raw arguments into EventContextArgs before calling the handler, so handlers never see the
 * untyped node.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
/// <summary>
/// Global events
/// </summary>
public class TriggerEvaluatorGlobal : __TypedRuleSetGlobal
{
	/// <summary>
	/// Set once by the constructor; it is used both to reach the structure entry and to build
	/// wrappers.
	/// </summary>
	TypedRuleSet typedRuleSet;
	public TriggerEvaluatorGlobal(TypedRuleSet typedRuleSet)
	{
		this.typedRuleSet = typedRuleSet;
	}

	/// <summary>
	/// Handler signature taking the typed evaluator and a context built around the raw event
	/// arguments.
	/// </summary>
	public delegate void EventDelegate(TriggerEvaluator triggerEvaluator, EventContextArgs advancedDetails);
	private struct _EventConvertor
	{
		TypedRuleSet typedRuleSet;
		EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
		{
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		/// <summary>
		/// The node is cast to LinkNode, so any other node kind throws InvalidCastException before
		/// the handler runs; a new wrapper and a new EventContextArgs are made per call.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args)
		{
			function(TriggerEvaluator.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}

	public event EventDelegate BeforeChange
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			// Removal builds a new convertor from the same TypedRuleSet and handler and
			// unsubscribes its Perform.
			typedRuleSet.Structure.TriggerEvaluator.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate BeforeDelete
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerEvaluator.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterChange
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerEvaluator.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterInsert
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerEvaluator.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterDelete
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerEvaluator.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterChange
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerEvaluator.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterInsert
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerEvaluator.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterDelete
	{
		add
		{
			typedRuleSet.Structure.TriggerEvaluator.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerEvaluator.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	/// <summary>
	/// Variant whose handler also receives the string parameters from the raw arguments.
	/// </summary>
	public delegate void EventWithParametersDelegate(TriggerEvaluator triggerEvaluator, string[] parameters, EventContextArgs advancedDetails);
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
			// Same LinkNode cast and wrapping as the plain convertor, with args.Parameters passed
			// between the evaluator and the context.
			function(TriggerEvaluator.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}
}
}
