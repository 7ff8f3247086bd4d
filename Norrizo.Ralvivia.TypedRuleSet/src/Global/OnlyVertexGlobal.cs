/*
 * Exposes the node-set events for OnlyVertex nodes as events whose handlers receive typed
 * OnlyVertex objects instead of raw nodes. Each add or remove forwards to the same-named event on
 * typedRuleSet.Structure.OnlyVertex. The forwarded handler is the Perform method of a small struct
 * that holds the rule set and the caller's delegate. When the node set raises the event, Perform
 * turns the raw node into an OnlyVertex through _InterfaceManager.VertexNew and wraps the raw args
 * in EventContextArgs. The rule set passed to the constructor is the only state, and every wrapper
 * shares it.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{

public class OnlyVertexGlobal : __TypedRuleSetGlobal
{

	/// <summary>
	/// The rule set whose Structure receives all subscriptions and which is handed to each wrapper.
	/// The constructor does not check it for null, so a null fails on the first add or remove.
	/// </summary>
	private TypedRuleSet typedRuleSet;

	public OnlyVertexGlobal(TypedRuleSet typedRuleSet)
	{
		this.typedRuleSet = typedRuleSet;
	}


	/// <summary>
	/// Handler shape seen by subscribers: the typed vertex, plus EventContextArgs built from the
	/// node set's raw args and this rule set.
	/// </summary>
	public delegate void EventDelegate(OnlyVertex onlyVertex, EventContextArgs advancedDetails);
	
	public delegate void EventWithParametersDelegate(OnlyVertex onlyVertex, string[] parameters, EventContextArgs advancedDetails);


	public event EventDelegate BeforeChange
	{
		add
		{
			// The node set calls Perform, not the caller's delegate, so the conversion to a typed
			// vertex happens each time the event is raised.
			typedRuleSet.Structure.OnlyVertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			// Builds a new wrapper around the same handler and rule set, then detaches that
			// wrapper's Perform from the node-set event.
			typedRuleSet.Structure.OnlyVertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	/// <summary>
	/// Adapter that stores a typed handler and exposes Perform with the signature of the node-set
	/// event.
	/// </summary>
	private struct _EventConvertor
	{
		private TypedRuleSet typedRuleSet;

		private EventDelegate function;

		public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
		{
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}

		public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
		{
			// The node is cast to TreeNode and turned into a typed object, and the result is cast
			// to OnlyVertex. If the raised node is not a TreeNode, or VertexNew returns some other
			// type, the cast throws while the event is being raised.
			function.Invoke((OnlyVertex)Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.VertexNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}

	private struct _EventWithParametersConvertor
	{
		private TypedRuleSet typedRuleSet;

		private EventWithParametersDelegate function;

		public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
		{
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}

		public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
		{
			// Same conversion as the plain wrapper, but it also passes args.Parameters through as
			// the handler's string array.
			function.Invoke((OnlyVertex)Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.VertexNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}

	public event EventDelegate BeforeDelete
	{
		add
		{
			typedRuleSet.Structure.OnlyVertex.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OnlyVertex.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterChange
	{
		add
		{
			typedRuleSet.Structure.OnlyVertex.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OnlyVertex.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterInsert
	{
		add
		{
			typedRuleSet.Structure.OnlyVertex.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OnlyVertex.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterDelete
	{
		add
		{
			typedRuleSet.Structure.OnlyVertex.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OnlyVertex.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterChange
	{
		add
		{
			typedRuleSet.Structure.OnlyVertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OnlyVertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterInsert
	{
		add
		{
			typedRuleSet.Structure.OnlyVertex.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OnlyVertex.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterDelete
	{
		add
		{
			// Like every event in this class, this maps to the node-set event of the same name and
			// adds no filtering of its own.
			typedRuleSet.Structure.OnlyVertex.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OnlyVertex.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

}

}
