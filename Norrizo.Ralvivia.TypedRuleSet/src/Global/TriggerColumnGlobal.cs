/*
 * Exposes TriggerColumn change notifications from the TypedRuleSet's structure as typed events.
 * Each accessor wraps the caller's handler in a convertor struct holding the TypedRuleSet, then
 * subscribes its Perform method to the same-named event on the structure's TriggerColumn entry.
 * When that entry raises an event with a raw node, Perform wraps the node as a TriggerColumn and
 * the raw arguments as EventContextArgs, then calls the handler. Unlike the StateEdge counterpart,
 * there are no UpdateState events here.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
/// <summary>
/// Global events
/// </summary>
public class TriggerColumnGlobal : __TypedRuleSetGlobal
{
	TypedRuleSet typedRuleSet;
	public TriggerColumnGlobal(TypedRuleSet typedRuleSet)
	{
		this.typedRuleSet = typedRuleSet;
	}

	/// <summary>
	/// Handler signature receiving the typed column and a context built around the raw event
	/// arguments.
	/// </summary>
	public delegate void EventDelegate(TriggerColumn triggerColumn, EventContextArgs advancedDetails);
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
		/// Runs on each raise; the node must be a LinkNode or the cast throws InvalidCastException,
		/// and TriggerColumn.New builds a fresh wrapper each time, together with a new
		/// EventContextArgs.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args)
		{
			function(TriggerColumn.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}

	public event EventDelegate BeforeChange
	{
		add
		{
			typedRuleSet.Structure.TriggerColumn.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			// Removal creates a new convertor from the same TypedRuleSet and handler and
			// unsubscribes its Perform.
			typedRuleSet.Structure.TriggerColumn.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate BeforeDelete
	{
		add
		{
			typedRuleSet.Structure.TriggerColumn.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerColumn.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterChange
	{
		add
		{
			typedRuleSet.Structure.TriggerColumn.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerColumn.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterInsert
	{
		add
		{
			typedRuleSet.Structure.TriggerColumn.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerColumn.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterDelete
	{
		add
		{
			typedRuleSet.Structure.TriggerColumn.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerColumn.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterChange
	{
		add
		{
			// The JustAfter events subscribe to their own JustAfter counterparts on the structure
			// entry, separate from the After ones.
			typedRuleSet.Structure.TriggerColumn.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerColumn.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterInsert
	{
		add
		{
			typedRuleSet.Structure.TriggerColumn.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerColumn.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterDelete
	{
		add
		{
			typedRuleSet.Structure.TriggerColumn.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.TriggerColumn.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	/// <summary>
	/// Variant that also hands the handler the string parameters from the raw arguments.
	/// </summary>
	public delegate void EventWithParametersDelegate(TriggerColumn triggerColumn, string[] parameters, EventContextArgs advancedDetails);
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
			// between the column and the context.
			function(TriggerColumn.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}
}
}
