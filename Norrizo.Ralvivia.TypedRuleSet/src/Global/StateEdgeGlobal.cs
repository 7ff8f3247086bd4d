/*
 * Exposes StateEdge change notifications from the TypedRuleSet's structure as typed events. Each
 * event accessor wraps the caller's handler in a small convertor struct that captures the
 * TypedRuleSet, then subscribes the convertor's Perform method to the matching event on the
 * untyped structure entry. When the structure raises the event with a raw node, Perform turns the
 * node into a StateEdge and the raw arguments into EventContextArgs before calling the handler.
 * Change, insert and delete events come from the StateEdge entry, while the UpdateState events
 * come from its State member.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
/// <summary>
/// Global events
/// </summary>
public class StateEdgeGlobal : __TypedRuleSetGlobal
{
	TypedRuleSet typedRuleSet;
	public StateEdgeGlobal(TypedRuleSet typedRuleSet)
	{
		this.typedRuleSet = typedRuleSet;
	}

	/// <summary>
	/// Handler signature receiving the typed edge plus a context object built around the raw event
	/// arguments.
	/// </summary>
	public delegate void EventDelegate(StateEdge stateEdge, EventContextArgs advancedDetails);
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
		/// Runs on each raise: the node is cast to OnlyNode and the result of TypedEdgeNew is cast
		/// to StateEdge, so a node of another kind raises InvalidCastException before the handler
		/// runs; a new EventContextArgs is made per call.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args)
		{
			function((StateEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}

	public event EventDelegate BeforeChange
	{
		add
		{
			typedRuleSet.Structure.StateEdge.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			// Removal builds a fresh convertor from the same TypedRuleSet and handler and
			// unsubscribes its Perform.
			typedRuleSet.Structure.StateEdge.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate BeforeDelete
	{
		add
		{
			typedRuleSet.Structure.StateEdge.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate BeforeUpdateState
	{
		add
		{
			// Hooks BeforeChange on StateEdge__State, not on StateEdge, so it follows that
			// member's change events.
			typedRuleSet.Structure.StateEdge__State.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge__State.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterChange
	{
		add
		{
			typedRuleSet.Structure.StateEdge.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterInsert
	{
		add
		{
			typedRuleSet.Structure.StateEdge.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterDelete
	{
		add
		{
			typedRuleSet.Structure.StateEdge.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate AfterUpdateState
	{
		add
		{
			// The After variant for the State member maps to its OnChange event, not to an
			// AfterChange one.
			typedRuleSet.Structure.StateEdge__State.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge__State.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterChange
	{
		add
		{
			typedRuleSet.Structure.StateEdge.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterInsert
	{
		add
		{
			typedRuleSet.Structure.StateEdge.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterDelete
	{
		add
		{
			typedRuleSet.Structure.StateEdge.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	public event EventDelegate JustAfterUpdateState
	{
		add
		{
			typedRuleSet.Structure.StateEdge__State.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
		}
		remove
		{
			typedRuleSet.Structure.StateEdge__State.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
		}
	}

	/// <summary>
	/// Like EventDelegate, but the handler also receives the string parameters carried by the raw
	/// event arguments.
	/// </summary>
	public delegate void EventWithParametersDelegate(StateEdge stateEdge, string[] parameters, EventContextArgs advancedDetails);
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
			// Same conversion as the plain convertor, passing args.Parameters through unchanged
			// between the edge and the context.
			function((StateEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}
}
}
