/*
 * Turns the rule set's web server node events into events whose handlers receive a typed WebServer
 * wrapper. Each add or remove creates a converter struct around the caller's handler and attaches
 * it to, or detaches it from, the matching event on typedRuleSet.Structure.WebServer. On firing,
 * the converter casts the node to an OnlyNode, not a TreeNode, wraps it with WebServer.New and
 * calls the handler with fresh EventContextArgs.
 */
using System.Web;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	namespace Global
	{
		public class WebServerGlobal : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal
		{
			/// <summary>
			/// Supplies Structure.WebServer for every event accessor and is copied into each
			/// converter so the wrapper and the context use the same rule set.
			/// </summary>
			private TypedRuleSet typedRuleSet;

			/// <summary>
			/// Keeps the reference as given; a null rule set only throws when a handler is first
			/// added or removed.
			/// </summary>
			public WebServerGlobal(TypedRuleSet typedRuleSet)
			{
				this.typedRuleSet = typedRuleSet;
			}

			/// <summary>
			/// Handler shape shared by all eight events: the affected node as a WebServer, plus
			/// context derived from the node-set arguments.
			/// </summary>
			public delegate void EventDelegate(WebServer webServer, EventContextArgs advancedDetails);
			/// <summary>
			/// One Perform method serves the Before, After and JustAfter delegate types, so those
			/// three share the same Node and NodeSetEventArgs parameters.
			/// </summary>
			public event EventDelegate BeforeChange
			{ 
				// A separate converter is created per add, so registering the same handler twice
				// yields two underlying delegates and two calls each time the event fires.
				add { typedRuleSet.Structure.WebServer.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate BeforeDelete
			{ 
				add { typedRuleSet.Structure.WebServer.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterChange
			{ 
				add { typedRuleSet.Structure.WebServer.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterInsert
			{ 
				add { typedRuleSet.Structure.WebServer.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterDelete
			{ 
				add { typedRuleSet.Structure.WebServer.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			/// <summary>
			/// The JustAfter events are wrapped the same way as the After ones and differ only in
			/// which event and delegate type they hook.
			/// </summary>
			public event EventDelegate JustAfterChange
			{ 
				add { typedRuleSet.Structure.WebServer.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate JustAfterInsert
			{ 
				add { typedRuleSet.Structure.WebServer.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate JustAfterDelete
			{ 
				add { typedRuleSet.Structure.WebServer.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WebServer.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}

			/// <summary>
			/// Same as EventDelegate with NodeSetEventArgs.Parameters inserted between the wrapped
			/// node and the context.
			/// </summary>
			public delegate void EventWithParametersDelegate(WebServer webServer, string[] parameters, EventContextArgs advancedDetails);

			/// <summary>
			/// Pairs the rule set with the caller's handler so Perform matches the node-set
			/// delegate; as a struct, it is boxed anew for each delegate built from it.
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

				public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
				{
					// The cast throws InvalidCastException if the node is not an OnlyNode, and a
					// new EventContextArgs is created for every invocation.
					function(WebServer.New(typedRuleSet, ((Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode)), new EventContextArgs(args, typedRuleSet));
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

				public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
				{
					// The Parameters array is handed through from the raw arguments without
					// copying or null checks.
					function(WebServer.New(typedRuleSet, ((Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode)), args.Parameters, new EventContextArgs(args, typedRuleSet));
				}
			}
		}
	}
}
