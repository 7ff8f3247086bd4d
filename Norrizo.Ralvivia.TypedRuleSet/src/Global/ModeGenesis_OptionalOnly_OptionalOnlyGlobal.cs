/*
 * Exposes the change notifications of the node-set kind at
 * typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly as events whose handlers receive a
 * typed ModeGenesis_OptionalOnly_OptionalOnly instead of a raw node. Each event accessor wraps the
 * caller's handler in an _EventConvertor and attaches that convertor's Perform method to the
 * same-named event of the kind. When the kind fires, Perform casts the node to LinkNode, passes it
 * with the rule set to ModeGenesis_OptionalOnly_OptionalOnly.New, builds an EventContextArgs from
 * the raw arguments and calls the handler. The class holds no handlers itself; the kind object
 * keeps the subscriptions.
 */
using System;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class ModeGenesis_OptionalOnly_OptionalOnlyGlobal : __TypedRuleSetGlobal
	{
		
		/// <summary>
		/// Handler shape for every event below: the affected entity as a
		/// ModeGenesis_OptionalOnly_OptionalOnly, plus a context built from the raw
		/// NodeSetEventArgs and the rule set.
		/// </summary>
		public delegate void EventDelegate(ModeGenesis_OptionalOnly_OptionalOnly modeGenesis_OptionalOnly_OptionalOnly, EventContextArgs advancedDetails);
		/// <summary>
		/// Same shape as EventDelegate with the string parameters added;
		/// _EventWithParametersConvertor fills them from NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(ModeGenesis_OptionalOnly_OptionalOnly modeGenesis_OptionalOnly_OptionalOnly, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Supplies the Structure each accessor subscribes to, and is bound into every wrapper and
		/// context. It is set once in the constructor with no null check, so a null value fails
		/// only on the first subscription, when Structure is read.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public ModeGenesis_OptionalOnly_OptionalOnlyGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Adapts a typed handler to the raw (Node, NodeSetEventArgs) signature. Perform is bound
		/// to before, after and just-after delegate types alike, so all three take those two
		/// arguments. Each add or remove call builds its own instance.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The LinkNode cast throws InvalidCastException if the kind reports any other node
				// type, before the handler runs. New is called and a new EventContextArgs is built
				// on every firing.
				function( ModeGenesis_OptionalOnly_OptionalOnly.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Variant for handlers that also want the event's string parameters.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The args.Parameters reference is forwarded unchanged, so a null or empty array
				// reaches the handler as it is.
				function( ModeGenesis_OptionalOnly_OptionalOnly.New(typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Each accessor reads typedRuleSet.Structure when it is called and casts the entry to
		/// WritableNodeSet.Kind. Remove builds a new convertor from the same rule set and handler
		/// and detaches its Perform.
		/// </summary>
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// The After events attach through AfterNodeActionDelegate and use the same Perform as the
		/// Before events.
		/// </summary>
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// The JustAfter events attach through JustAfterNodeActionDelegate. When they fire relative
		/// to the After events is decided by the kind's own event raising, not by this class.
		/// </summary>
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_OptionalOnly_OptionalOnlyGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_OptionalOnly_OptionalOnly).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
