/*
 * Exposes typed before, after and just-after events for trigger nodes by forwarding each
 * subscription to the matching event on the rule set's underlying structure. Every handler is
 * wrapped in a small convertor struct whose Perform method matches the untyped node-set signature.
 * When the structure fires, Perform turns the raw node into a Trigger and the raw event args into
 * EventContextArgs, then calls the handler. Whole-node events go to Structure.Trigger, while
 * per-property events go to the separate Trigger__Confirmation, Trigger__ShowInViews and
 * Trigger__Icon structures.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class TriggerGlobal : global::Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal
	{
		/// <summary>
		/// Rule set whose Structure supplies the underlying events, and which is handed to every
		/// Trigger and EventContextArgs the convertors create.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public TriggerGlobal(TypedRuleSet typedRuleSet) 
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Typed handler shape: the trigger node that raised the event, plus a context built from
		/// the structure's raw event args.
		/// </summary>
		public delegate void EventDelegate(Trigger trigger, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(Trigger trigger, string[] parameters, EventContextArgs advancedDetails);


		#region Conversion structures

		/// <summary>
		/// Carries the rule set and the typed handler so that its Perform method can be subscribed
		/// wherever the structure expects a (Node, NodeSetEventArgs) handler.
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

			/// <summary>
			/// Casts the raw node to TreeNode, so a node of any other type raises
			/// InvalidCastException here before the handler runs. The node is then wrapped via
			/// Trigger.New and the args via EventContextArgs, both tied to the stored rule set.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(Trigger.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(Trigger.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		#endregion

		#region Before events

		/// <summary>
		/// Fires before a trigger node changes. The add and remove accessors each build a fresh
		/// convertor around the handler and attach or detach its Perform on
		/// Structure.Trigger.BeforeChange.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.Trigger.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.Trigger.BeforeDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.BeforeDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Per-property before event: it hooks BeforeChange on the Trigger__Confirmation structure
		/// rather than on Structure.Trigger, so it concerns only that property. The ShowInViews and
		/// Icon events below follow the same pattern.
		/// </summary>
		public event EventDelegate BeforeUpdateConfirmation
		{
			add { typedRuleSet.Structure.Trigger__Confirmation.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__Confirmation.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateShowInViews
		{
			add { typedRuleSet.Structure.Trigger__ShowInViews.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__ShowInViews.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateIcon
		{
			add { typedRuleSet.Structure.Trigger__Icon.BeforeChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__Icon.BeforeChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		#endregion

		#region After events

		/// <summary>
		/// Whole-node after events map one to one onto AfterChange, AfterInsert and AfterDelete of
		/// Structure.Trigger.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.Trigger.AfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.AfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.Trigger.AfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.AfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.Trigger.AfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.AfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Unlike the whole-node after events above, the per-property after events attach to
		/// OnChange of their property structure rather than to an AfterChange event.
		/// </summary>
		public event EventDelegate AfterUpdateConfirmation
		{
			add { typedRuleSet.Structure.Trigger__Confirmation.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__Confirmation.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateShowInViews
		{
			add { typedRuleSet.Structure.Trigger__ShowInViews.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__ShowInViews.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateIcon
		{
			add { typedRuleSet.Structure.Trigger__Icon.OnChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__Icon.OnChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		#endregion

		#region JustAfter events

		/// <summary>
		/// Just-after events use JustAfterChange, JustAfterInsert and JustAfterDelete on
		/// Structure.Trigger, and JustAfterChange on each property structure. This gives a hook
		/// distinct from the after events.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.Trigger.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.Trigger.JustAfterInsert += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.JustAfterInsert -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.Trigger.JustAfterDelete += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger.JustAfterDelete -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateConfirmation
		{
			add { typedRuleSet.Structure.Trigger__Confirmation.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__Confirmation.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateShowInViews
		{
			add { typedRuleSet.Structure.Trigger__ShowInViews.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__ShowInViews.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateIcon
		{
			add { typedRuleSet.Structure.Trigger__Icon.JustAfterChange += new _EventConvertor(this.typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.Trigger__Icon.JustAfterChange -= new _EventConvertor(this.typedRuleSet, value).Perform; }
		}
		#endregion
	}
}
