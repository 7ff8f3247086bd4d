/*
 * Exposes the change, insert and delete events of the AppliArchitect kind with handlers typed for
 * AppliArchitect. Each add or remove accessor forwards to the matching event on the writable node
 * set's kind, wrapping the typed handler in an _EventConvertor that holds the rule set and the
 * handler. When the kind raises the event, Perform turns the raw node into an AppliArchitect and
 * the raw arguments into EventContextArgs before calling the handler. No subscriptions are stored
 * here; the kind's events hold them.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event hub for AppliArchitect nodes: Kind-level change, insert and delete events.
	/// </summary>
	public class AppliArchitectGlobal : __TypedRuleSetGlobal
	{
		
		public delegate void EventDelegate(AppliArchitect appliArchitect, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(AppliArchitect appliArchitect, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Read on every add and remove, so the AppliArchitect kind is looked up in the rule set's
		/// structure each time a handler is attached or detached.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public AppliArchitectGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Holds the two values Perform needs; a new converter is made for each add and each
		/// remove.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private AppliArchitectGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, AppliArchitectGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The node must be a TreeNode: the cast throws for any other node type before the
				// handler is reached.
				function( AppliArchitect.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Remove builds a new converter from the same rule set and handler and unsubscribes that
		/// delegate from the kind.
		/// </summary>
		public event AppliArchitectGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event AppliArchitectGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event AppliArchitectGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event AppliArchitectGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event AppliArchitectGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// The JustAfter events use the writable kind's JustAfterNodeActionDelegate; otherwise they
		/// are wired exactly like the After events.
		/// </summary>
		public event AppliArchitectGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event AppliArchitectGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event AppliArchitectGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.AppliArchitect).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
