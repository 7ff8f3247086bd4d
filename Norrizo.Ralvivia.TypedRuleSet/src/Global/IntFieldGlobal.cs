/*
 * Exposes typed subscription points for node events of the IntField kind and of its MinValue,
 * MaxValue and Format properties, all held on the rule set's Structure. Every public event
 * accessor wraps the caller's handler in a _EventConvertor and adds or removes that adapter's
 * Perform method on the matching Structure event. When Structure raises an event, Perform casts
 * the node to TreeNode, wraps it with IntField.New, and calls the handler with it and an
 * EventContextArgs built from the raw args and the rule set. A handler added here therefore sees
 * IntField objects instead of raw nodes.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class IntFieldGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// This rule set is shared by every accessor and copied into each adapter. Structure is
		/// read at each add or remove, not cached, so subscriptions follow the Structure present at
		/// that call.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public IntFieldGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// This adapter bridges the untyped node delegates and the typed EventDelegate. Its Perform
		/// method fits BeforeNodeActionDelegate, AfterNodeActionDelegate and
		/// JustAfterNodeActionDelegate, so one type covers before, after and just-after events.
		/// Being a struct, it is boxed when Perform is bound into a delegate, and that boxed copy
		/// holds the rule set and handler for the subscription's lifetime.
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
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// A node that is not a TreeNode makes the cast throw InvalidCastException before
				// the handler runs. IntField.New and EventContextArgs are created anew on every
				// raise, so the handler gets no object shared with earlier raises.
				function(IntField.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// This variant hands the handler args.Parameters as its string array, between the IntField
		/// and the EventContextArgs.
		/// </summary>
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
				function(IntField.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// In both handler shapes the typed IntField comes first and the EventContextArgs comes
		/// last. Only the parameters variant adds the raw string array in between.
		/// </summary>
		public delegate void EventDelegate(IntField intField,EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(IntField intField,string[] parameters,EventContextArgs advancedDetails);
		#region Kind: IntField
		/// <summary>
		/// Each kind event here forwards to the event of the same name on Structure.IntField,
		/// through the before, after or just-after delegate type that event needs. Remove wraps the
		/// given handler in a fresh adapter before unsubscribing it.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.IntField.BeforeChange+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.BeforeChange-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.IntField.BeforeDelete+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.BeforeDelete-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.IntField.AfterChange+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.AfterChange-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.IntField.AfterInsert+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.AfterInsert-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.IntField.AfterDelete+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.AfterDelete-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.IntField.JustAfterChange+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.JustAfterChange-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.IntField.JustAfterInsert+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.JustAfterInsert-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.IntField.JustAfterDelete+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField.JustAfterDelete-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		#endregion
		#region Property: IntField.MinValue
		/// <summary>
		/// The MinValue events target Structure.IntField__MinValue. BeforeUpdate maps to
		/// BeforeChange, AfterUpdate to OnChange rather than AfterChange, and JustAfterUpdate to
		/// JustAfterChange.
		/// </summary>
		public event EventDelegate BeforeUpdateMinValue
		{
			add { typedRuleSet.Structure.IntField__MinValue.BeforeChange+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__MinValue.BeforeChange-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterUpdateMinValue
		{
			add { typedRuleSet.Structure.IntField__MinValue.OnChange+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__MinValue.OnChange-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterUpdateMinValue
		{
			add { typedRuleSet.Structure.IntField__MinValue.JustAfterChange+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__MinValue.JustAfterChange-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		#endregion
		#region Property: IntField.MaxValue
		/// <summary>
		/// The MaxValue events follow the same mapping on Structure.IntField__MaxValue, with the
		/// after-update case going through OnChange.
		/// </summary>
		public event EventDelegate BeforeUpdateMaxValue
		{
			add { typedRuleSet.Structure.IntField__MaxValue.BeforeChange+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__MaxValue.BeforeChange-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterUpdateMaxValue
		{
			add { typedRuleSet.Structure.IntField__MaxValue.OnChange+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__MaxValue.OnChange-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterUpdateMaxValue
		{
			add { typedRuleSet.Structure.IntField__MaxValue.JustAfterChange+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__MaxValue.JustAfterChange-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		#endregion
		#region Property: IntField.Format
		/// <summary>
		/// The Format events follow the same mapping on Structure.IntField__Format. As with every
		/// event in this class, the handler receives an IntField built by IntField.New from
		/// whatever node Structure passes, not a separate property object.
		/// </summary>
		public event EventDelegate BeforeUpdateFormat
		{
			add { typedRuleSet.Structure.IntField__Format.BeforeChange+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__Format.BeforeChange-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterUpdateFormat
		{
			add { typedRuleSet.Structure.IntField__Format.OnChange+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__Format.OnChange-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterUpdateFormat
		{
			add { typedRuleSet.Structure.IntField__Format.JustAfterChange+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.IntField__Format.JustAfterChange-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		#endregion
	}
}
