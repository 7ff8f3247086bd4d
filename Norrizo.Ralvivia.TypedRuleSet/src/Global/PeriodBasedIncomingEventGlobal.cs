/*
 * Exposes the node-set events of the rule set's PeriodBasedIncomingEvent structure node, and of
 * its Period member node, as events whose handlers receive a typed PeriodBasedIncomingEvent
 * instead of a raw node. Each add or remove accessor wraps the caller's handler in a small struct
 * that remembers the rule set. It then passes that struct's Perform method, as a node-action
 * delegate, to the matching event on typedRuleSet.Structure. When the node set fires, Perform
 * casts the node to TreeNode, builds the typed wrapper and an EventContextArgs from the same rule
 * set, and calls the handler. The only shared state is the rule set given to the constructor,
 * which every accessor reads when a handler subscribes.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Multithreading;
	
	public class PeriodBasedIncomingEventGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// The rule set is stored as given and not checked here. A null value shows up as a
		/// NullReferenceException on the first add or remove, when Structure is read.
		/// </summary>
		public PeriodBasedIncomingEventGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Every accessor reads this field and copies it into each convertor, so wrappers and
		/// contexts are all built against this one rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Handler shape for every event in this class: the typed record plus an EventContextArgs
		/// built from the raw NodeSetEventArgs.
		/// </summary>
		public delegate void EventDelegate(PeriodBasedIncomingEvent periodBasedIncomingEvent, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant shape that also takes a string array; _EventWithParametersConvertor fills it
		/// from NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(PeriodBasedIncomingEvent periodBasedIncomingEvent, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Adapter that holds the rule set and a typed handler so that Perform can serve as a
		/// Before, After or JustAfter node-action delegate. Binding Perform to a delegate boxes a
		/// copy of this struct, and every add or remove builds its own copy.
		/// </summary>
		private struct _EventConvertor
		{
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Runs on each firing. The cast throws InvalidCastException if the node set reports a
			/// node that is not a TreeNode. New is called for every callback rather than reused
			/// here.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(PeriodBasedIncomingEvent.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}
		
		/// <summary>
		/// Same adapter as _EventConvertor, except that it also forwards the Parameters array from
		/// the event arguments to the handler.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(PeriodBasedIncomingEvent.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
		
		/// <summary>
		/// The remove accessors, here and below, build a fresh convertor and delegate around the
		/// handler and pass that to -=, mirroring the add side.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// Field-level event: it hooks BeforeChange on the Period member node, not on the record
		/// node. The convertor still casts that node to TreeNode and wraps it as a
		/// PeriodBasedIncomingEvent.
		/// </summary>
		public event EventDelegate BeforeUpdatePeriod
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent__Period.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent__Period.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// The after-side field event attaches to the Period node's OnChange event, not an
		/// AfterChange event, using the AfterNodeActionDelegate type.
		/// </summary>
		public event EventDelegate AfterUpdatePeriod
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent__Period.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent__Period.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// JustAfter events use the third delegate type. Perform's (Node, NodeSetEventArgs)
		/// signature is accepted by all three delegate types, so one convertor serves every timing.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// Completes the Period trio with BeforeUpdatePeriod and AfterUpdatePeriod, here through
		/// the member node's JustAfterChange event.
		/// </summary>
		public event EventDelegate JustAfterUpdatePeriod
		{
			add { typedRuleSet.Structure.PeriodBasedIncomingEvent__Period.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.PeriodBasedIncomingEvent__Period.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	}
}
