/*
 * Turns the node-set events of the rule set's RankField structure node, and of its Format member
 * node, into events that hand subscribers a typed RankField. Subscribing wraps the handler in a
 * convertor struct carrying the rule set, and registers the convertor's Perform on the matching
 * event of typedRuleSet.Structure. On a firing, Perform casts the raw node to TreeNode, builds a
 * RankField through RankField.New and an EventContextArgs from the same rule set, then invokes the
 * handler. Record-level events cover change, insert and delete at three timings; the Format events
 * track only that member's changes.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Multithreading;
	using RankField = Norrizo.Ralvivia.TypedRuleSet.RankField;
	
	public class RankFieldGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Keeps the rule set for later subscriptions; nothing is registered with the node set
		/// until a handler is added.
		/// </summary>
		public RankFieldGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Shared by all accessors and copied into each convertor at subscribe time.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Subscribers get the typed RankField and an EventContextArgs, never the raw node.
		/// </summary>
		public delegate void EventDelegate(RankField rankField, EventContextArgs advancedDetails);
		/// <summary>
		/// Shape with an extra parameters array, supplied from NodeSetEventArgs.Parameters by
		/// _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(RankField rankField, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Carries the rule set and handler into the node-set callback. Because it is a struct,
		/// creating the bound delegate boxes a copy, so each accessor call gets an independent
		/// instance.
		/// </summary>
		private struct _EventConvertor
		{
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// The TreeNode cast fails with InvalidCastException for any other node type. A new
			/// EventContextArgs is built for every firing from the raw args and the stored rule
			/// set.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(RankField.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}
		
		/// <summary>
		/// Like _EventConvertor, but it forwards args.Parameters as the middle argument.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Builds the typed RankField the same way as the plain convertor, before passing the
			/// parameter array along.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				function(RankField.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
		
		/// <summary>
		/// Record-level before event. The remove accessor wraps the handler in a new convertor and
		/// delegate before calling -=.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.RankField.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.RankField.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// Hooks the Format member node's BeforeChange event. The node it reports is still cast to
		/// TreeNode and wrapped as a RankField.
		/// </summary>
		public event EventDelegate BeforeUpdateFormat
		{
			add { typedRuleSet.Structure.RankField__Format.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField__Format.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.RankField.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.RankField.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.RankField.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// The after-side Format event goes through the member node's OnChange event, typed as
		/// AfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate AfterUpdateFormat
		{
			add { typedRuleSet.Structure.RankField__Format.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField__Format.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// JustAfter events use JustAfterNodeActionDelegate; the same Perform method fits this
		/// delegate type too.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.RankField.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.RankField.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.RankField.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		
		/// <summary>
		/// Format counterpart of JustAfterChange, attached to the member node's JustAfterChange
		/// event.
		/// </summary>
		public event EventDelegate JustAfterUpdateFormat
		{
			add { typedRuleSet.Structure.RankField__Format.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.RankField__Format.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	}
}
