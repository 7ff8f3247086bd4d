/*
 * Offers typed events for CalendarIncomingEvent nodes by forwarding each subscription to the
 * matching untyped event on the rule set's Structure. An add or remove accessor wraps the handler
 * in an _EventConvertor and attaches or detaches its Perform. When the event fires, Perform casts
 * the Node to TreeNode, wraps it with CalendarIncomingEvent.New, wraps the args in
 * EventContextArgs and calls the handler. Besides the node-level events, three UpdateDateTime
 * events listen on the DateTime field's events. The rule set given at construction is the only
 * shared state.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// This class is used to declare events on the CalendarIncomingEvent node.
	/// A Node is a logical and/or physical part of the application e.g.
	/// Customer or Account.  Nodes are not to be confused with Kinds or Types
	/// which define types of Nodes - e.g. Customer is a Kind - or the most
	/// abstract class.  Nodes, however, are the concrete instances of their Kinds.
	/// </summary>
	public class CalendarIncomingEventGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Read by every accessor to reach Structure, and passed to each convertor so node wrappers
		/// and context args use this rule set.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// Stores the reference without checks; with null, the first add or remove throws a
		/// NullReferenceException.
		/// </summary>
		public CalendarIncomingEventGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}


		#region Declare Events

		/// <summary>
		/// Handler shape for all events here: the typed calendar node plus context args built from
		/// the raw NodeSetEventArgs.
		/// </summary>
		public delegate void EventDelegate(CalendarIncomingEvent calendarIncomingEvent, EventContextArgs advancedDetails);
		public event EventDelegate BeforeChange {
			add {
				// Each add creates a separate convertor, so one handler added twice is called
				// twice per raise.
				typedRuleSet.Structure.CalendarIncomingEvent.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				// A new convertor wrapping the same handler is built, and its Perform is detached
				// from the same event that add used.
				typedRuleSet.Structure.CalendarIncomingEvent.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate BeforeDelete {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Targets the DateTime field's BeforeChange, so it follows changes to that field rather
		/// than to the node as a whole.
		/// </summary>
		public event EventDelegate BeforeUpdateDateTime {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent__DateTime.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent__DateTime.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterChange {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterInsert {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterDelete {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Maps to the field's OnChange, not to an AfterChange event. The before and just-after
		/// DateTime events use BeforeChange and JustAfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateDateTime {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent__DateTime.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent__DateTime.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterChange {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterInsert {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterDelete {
			add {
				typedRuleSet.Structure.CalendarIncomingEvent.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterUpdateDateTime {
			add {
				// Uses the DateTime field's JustAfterChange, completing the Before, On and
				// JustAfter trio for that field.
				typedRuleSet.Structure.CalendarIncomingEvent__DateTime.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove {
				typedRuleSet.Structure.CalendarIncomingEvent__DateTime.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}






		/// <summary>
		/// Handler shape that also receives the string parameters from the event args. Within this
		/// class only _EventWithParametersConvertor uses it.
		/// </summary>
		public delegate void EventWithParametersDelegate(CalendarIncomingEvent calendarIncomingEvent, string[] parameters, EventContextArgs advancedDetails);

		#endregion

		#region Convertors

		/// <summary>
		/// Adapts the Structure's (Node, NodeSetEventArgs) callback to EventDelegate. Binding
		/// Perform boxes a copy of this struct that keeps the rule set and the handler.
		/// </summary>
		private struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The TreeNode cast throws InvalidCastException for any other node type. The typed
				// wrapper and context args are created on every raise, before the handler is
				// called.
				function(CalendarIncomingEvent.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}


		/// <summary>
		/// Like _EventConvertor, but it targets EventWithParametersDelegate and forwards the
		/// event's parameters.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters goes to the handler as it stands, between the wrapped node and
				// the context args.
				function(CalendarIncomingEvent.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		#endregion
	}
}
