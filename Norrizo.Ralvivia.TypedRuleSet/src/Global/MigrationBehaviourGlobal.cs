/*
 * Gives typed access to migration behaviours in a rule set. Three named behaviours are fetched by
 * name on first use and then cached. Typed events report changes to behaviour nodes. Each event
 * accessor forwards a handler to the matching event on typedRuleSet.Structure through a convertor
 * struct, whose Perform wraps the raw node with MigrationBehaviour.New and the raw arguments as
 * EventContextArgs. Name events map to the key-change events of the behaviour node set, and
 * description events to the separate MigrationBehaviour__Description node set. Every lookup and
 * subscription goes through the rule set given to the constructor.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class MigrationBehaviourGlobal:__TypedRuleSetGlobal
	{
	#region Declarations
		/// <summary>
		/// Handler shape seen by subscribers. It receives the typed behaviour built from the raised
		/// node, plus context arguments that also carry the rule set.
		/// </summary>
		public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour migrationBehaviour, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate, except that the string parameters from the node-set event
		/// arguments are passed before the context.
		/// </summary>
		public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour migrationBehaviour, string[] parameters, EventContextArgs advancedDetails);
	#endregion
		
		/// <summary>
		/// Set once in the constructor. The named lookups and every event accessor go through it,
		/// so it must be non-null before any of them is used.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Caches for the three named behaviours. Each stays null until its property is read and
		/// the lookup returns a non-null value.
		/// </summary>
		private MigrationBehaviour _KeepDataAndKeepStructure;
		private MigrationBehaviour _KeepDataAndRemoveStructure;
		private MigrationBehaviour _RemoveDataAndKeepStructure;

		public MigrationBehaviour KeepDataAndKeepStructure
		{
			get
			{
				// A null result is not cached, so if the lookup returns null, the next read runs
				// it again. Once set, the cached object is returned for the life of this instance
				// and is never refreshed from the rule set.
				if (_KeepDataAndKeepStructure == null)
				{
					// The literal is the behaviour's name, which the MigrationBehaviour
					// lookup takes as its key.
					_KeepDataAndKeepStructure = this.typedRuleSet.MigrationBehaviour((string)"KeepDataAndKeepStructure");
				}
				return _KeepDataAndKeepStructure;
			}
		}

		public MigrationBehaviour KeepDataAndRemoveStructure
		{
			get
			{
				// Same lazy pattern as KeepDataAndKeepStructure, with its own name as the lookup
				// key.
				if (_KeepDataAndRemoveStructure == null)
				{
					_KeepDataAndRemoveStructure = this.typedRuleSet.MigrationBehaviour((string)"KeepDataAndRemoveStructure");
				}
				return _KeepDataAndRemoveStructure;
			}
		}

		public MigrationBehaviour RemoveDataAndKeepStructure
		{
			get
			{
				// Same lazy pattern again. Each of the three caches is filled independently of the
				// others.
				if (_RemoveDataAndKeepStructure == null)
				{
					_RemoveDataAndKeepStructure = this.typedRuleSet.MigrationBehaviour((string)"RemoveDataAndKeepStructure");
				}
				return _RemoveDataAndKeepStructure;
			}
		}

		/// <summary>
		/// Only stores the rule set. Nothing is looked up or subscribed until a property or event
		/// accessor is used.
		/// </summary>
		public MigrationBehaviourGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

	#region Events On Node Manipulations
		public event EventDelegate BeforeChange
		{
			// Each add builds a fresh convertor around the handler and subscribes its Perform,
			// bound as the delegate type that the underlying event needs.
			add { typedRuleSet.Structure.MigrationBehaviour.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.MigrationBehaviour.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Name updates surface as key changes of the behaviour node, so BeforeUpdateName
		/// subscribes to BeforeKeyChange.
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			add { typedRuleSet.Structure.MigrationBehaviour.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Description updates are raised by the MigrationBehaviour__Description node set, not by
		/// the behaviour node set. The same convertor still wraps whatever node that set raises as
		/// a MigrationBehaviour.
		/// </summary>
		public event EventDelegate BeforeUpdateDescription
		{
			add { typedRuleSet.Structure.MigrationBehaviour__Description.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour__Description.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.MigrationBehaviour.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.MigrationBehaviour.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.MigrationBehaviour.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// After name updates come from the behaviour set's OnKeyChange, and after description
		/// updates from the description set's OnChange. Both are bound as AfterNodeActionDelegate,
		/// like the other After events.
		/// </summary>
		public event EventDelegate AfterUpdateName
		{
			add { typedRuleSet.Structure.MigrationBehaviour.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateDescription
		{
			add { typedRuleSet.Structure.MigrationBehaviour__Description.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour__Description.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.MigrationBehaviour.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.MigrationBehaviour.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.MigrationBehaviour.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// The JustAfter name and description events follow the same split: JustAfterKeyChange on
		/// the behaviour set, and JustAfterChange on the description set.
		/// </summary>
		public event EventDelegate JustAfterUpdateName
		{
			add { typedRuleSet.Structure.MigrationBehaviour.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateDescription
		{
			add { typedRuleSet.Structure.MigrationBehaviour__Description.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.MigrationBehaviour__Description.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Holds the rule set and the subscriber's handler, so that a method with the node-set
		/// signature can call the typed handler when the event fires.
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
				// The cast to TreeNode throws InvalidCastException for any other node type.
				// MigrationBehaviour.New and a new EventContextArgs are called on every raise.
				function(MigrationBehaviour.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Like _EventConvertor, but for handlers of type EventWithParametersDelegate.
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
				// args.Parameters is passed through unchanged, so the handler gets whatever array
				// the node set supplied, including null.
				function(MigrationBehaviour.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	#endregion
	}
}
