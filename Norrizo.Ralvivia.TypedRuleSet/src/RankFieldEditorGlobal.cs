/*
 * Raises the rule set's rank field editor node events to callers as events whose handlers receive
 * a typed RankFieldEditor rather than a raw node. Each event accessor wraps the caller's handler
 * in a small converter struct and attaches it to, or detaches it from, the matching event on
 * typedRuleSet.Structure.RankFieldEditor. When the node set fires, the converter casts the node to
 * a TreeNode, builds the wrapper with RankFieldEditor.New and calls the handler with a fresh
 * EventContextArgs.
 */
using System.Web;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	namespace Global
	{
		public class RankFieldEditorGlobal : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal
		{
			/// <summary>
			/// Read on every add and remove to reach Structure, and handed to each converter so
			/// wrappers and context arguments are built against this same rule set.
			/// </summary>
			private TypedRuleSet typedRuleSet;

			/// <summary>
			/// Stores the reference without checking it, so a null rule set surfaces as a
			/// NullReferenceException at the first add or remove rather than here.
			/// </summary>
			public RankFieldEditorGlobal(TypedRuleSet typedRuleSet)
			{
				this.typedRuleSet = typedRuleSet;
			}

			/// <summary>
			/// Handler shape shared by all eight events: the affected node wrapped as a
			/// RankFieldEditor, plus context built from the raw node-set arguments.
			/// </summary>
			public delegate void EventDelegate(RankFieldEditor rankFieldEditor, EventContextArgs advancedDetails);
			/// <summary>
			/// Perform binds to BeforeNodeActionDelegate, AfterNodeActionDelegate and
			/// JustAfterNodeActionDelegate alike, so all three take a Node and NodeSetEventArgs and
			/// every event here reaches the handler the same way.
			/// </summary>
			public event EventDelegate BeforeChange
			{ 
				// A new converter is made on every add, so subscribing one handler twice attaches
				// two underlying delegates and it runs twice per event.
				add { typedRuleSet.Structure.RankFieldEditor.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate BeforeDelete
			{ 
				add { typedRuleSet.Structure.RankFieldEditor.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterChange
			{ 
				add { typedRuleSet.Structure.RankFieldEditor.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterInsert
			{ 
				add { typedRuleSet.Structure.RankFieldEditor.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate AfterDelete
			{ 
				add { typedRuleSet.Structure.RankFieldEditor.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			/// <summary>
			/// The JustAfter events differ from the After ones only in the underlying event and
			/// delegate type; the wrapping is identical.
			/// </summary>
			public event EventDelegate JustAfterChange
			{ 
				add { typedRuleSet.Structure.RankFieldEditor.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate JustAfterInsert
			{ 
				add { typedRuleSet.Structure.RankFieldEditor.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}
			public event EventDelegate JustAfterDelete
			{ 
				add { typedRuleSet.Structure.RankFieldEditor.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
				remove { typedRuleSet.Structure.RankFieldEditor.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			}

			/// <summary>
			/// Like EventDelegate, but with the string array from NodeSetEventArgs.Parameters
			/// passed between the node and the context.
			/// </summary>
			public delegate void EventWithParametersDelegate(RankFieldEditor rankFieldEditor, string[] parameters, EventContextArgs advancedDetails);

			/// <summary>
			/// Adapter that holds the rule set and the caller's handler so that Perform fits the
			/// node-set delegate signature; because it is a struct, each delegate bound to Perform
			/// boxes its own copy.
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
					// The direct cast throws InvalidCastException for a node that is not a
					// TreeNode, and a new EventContextArgs is built on each call, so nothing is
					// shared between invocations.
					function(RankFieldEditor.New(typedRuleSet, ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)), new EventContextArgs(args, typedRuleSet));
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
					// args.Parameters is passed through as is, so a null array reaches the handler
					// as null.
					function(RankFieldEditor.New(typedRuleSet, ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)), args.Parameters, new EventContextArgs(args, typedRuleSet));
				}
			}
		}
	}
}
