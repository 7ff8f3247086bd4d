/*
 * Republishes the rule set's warning message node events as events whose handlers get a typed
 * WarningMessage in place of the raw node. Adding a handler wraps it in a converter struct bound
 * to the rule set and hooks the converter's Perform onto the matching event of
 * typedRuleSet.Structure.WarningMessage. When the event fires, Perform casts the node to a
 * TreeNode, wraps it with WarningMessage.New and calls the handler with new EventContextArgs made
 * from the raw arguments.
 */
using System.Web;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	namespace Global
	{
		public class WarningMessageGlobal : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal
		{
			/// <summary>
			/// Rule set whose Structure.WarningMessage supplies the underlying events; it is passed
			/// to every converter so each wrapper belongs to this rule set.
			/// </summary>
			private TypedRuleSet typedRuleSet;

			/// <summary>
			/// No null check: the reference is first dereferenced when a handler is added or
			/// removed, and a null one fails there.
			/// </summary>
			public WarningMessageGlobal(TypedRuleSet typedRuleSet)
			{
				this.typedRuleSet = typedRuleSet;
			}

			/// <summary>
			/// Handler shape shared by all eight events: the node as a WarningMessage, plus context
			/// built from the node-set arguments and the rule set.
			/// </summary>
			public delegate void EventDelegate(WarningMessage warningMessage, EventContextArgs advancedDetails);
			/// <summary>
			/// The Before, After and JustAfter events bind the same Perform method to three
			/// node-set delegate types, so those types must share the Node and NodeSetEventArgs
			/// signature.
			/// </summary>
			public event EventDelegate BeforeChange
			{ 
				// Each add builds a fresh converter, so adding the same handler twice leaves two
				// underlying subscriptions and two calls per event.
				add { typedRuleSet.Structure.WarningMessage.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate BeforeDelete
			{ 
				add { typedRuleSet.Structure.WarningMessage.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterChange
			{ 
				add { typedRuleSet.Structure.WarningMessage.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterInsert
			{ 
				add { typedRuleSet.Structure.WarningMessage.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterDelete
			{ 
				add { typedRuleSet.Structure.WarningMessage.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			/// <summary>
			/// The JustAfter events are wrapped exactly like the After ones; only the underlying
			/// event and delegate type change.
			/// </summary>
			public event EventDelegate JustAfterChange
			{ 
				add { typedRuleSet.Structure.WarningMessage.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate JustAfterInsert
			{ 
				add { typedRuleSet.Structure.WarningMessage.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate JustAfterDelete
			{ 
				add { typedRuleSet.Structure.WarningMessage.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.WarningMessage.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}

			/// <summary>
			/// Parameterised handler shape: the string array comes from NodeSetEventArgs.Parameters
			/// and sits between the wrapped node and the context.
			/// </summary>
			public delegate void EventWithParametersDelegate(WarningMessage warningMessage, string[] parameters, EventContextArgs advancedDetails);

			/// <summary>
			/// Carries the rule set and the caller's handler so Perform can match the node-set
			/// delegate; being a struct, it is boxed separately for each delegate made from it.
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
					// The cast throws InvalidCastException unless the node is a TreeNode, and each
					// call gets its own EventContextArgs, so no context is carried between events.
					function(WarningMessage.New(typedRuleSet, ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)), new EventContextArgs(args, typedRuleSet));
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
					// Parameters is forwarded from the raw arguments untouched, including when it
					// is null or empty.
					function(WarningMessage.New(typedRuleSet, ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)), args.Parameters, new EventContextArgs(args, typedRuleSet));
				}
			}
		}
	}
}
