/*
 * Gives typed subscriptions to notifications about Message entries in a TypedRuleSet and about
 * individual fields of those entries. Each event's add and remove accessors forward to an event on
 * typedRuleSet.Structure. Whole-entry events go to Structure.Message, while per-field events go to
 * the Message__MessageText, Message__MessageBoxTitle, Message__Addressees and
 * Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent members. The caller's handler is wrapped in
 * a private convertor struct. Its Perform turns the raw node and arguments into a Message and an
 * EventContextArgs before calling the handler, and this object stores no handlers itself.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;
	
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Report", "1.0.0.0")]
	public class MessageGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Handler signature: the affected entry as a Message, plus the raw arguments combined with
		/// the owning rule set. Field-level events use this same signature, so their handlers also
		/// receive a Message built from whatever node the field event reports.
		/// </summary>
		public delegate void EventDelegate(global::Norrizo.Ralvivia.TypedRuleSet.Message message, global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
		
		
		/// <summary>
		/// Variant that also receives the raw event's string parameters; it is paired with
		/// _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(global::Norrizo.Ralvivia.TypedRuleSet.Message message, System.String[] parameters, global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
		
		
		/// <summary>
		/// Source of Structure for every accessor. Structure is read on each add or remove, so a
		/// subscription attaches to whatever it returns at that moment. A null value only fails,
		/// with NullReferenceException, on the first add or remove.
		/// </summary>
		private global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
		
		
		public MessageGlobal(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Whole-entry events map one-to-one by name onto Structure.Message. Each add attaches a
		/// new convertor's Perform, so subscribing one handler twice makes it run twice per
		/// notification.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate BeforeChange {
			add{
				typedRuleSet.Structure.Message.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate BeforeDelete {
			add{
				typedRuleSet.Structure.Message.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// Per-field Before events attach to the field member's BeforeChange. For example, a
		/// handler added here runs when Message__MessageText raises BeforeChange, and it receives a
		/// Message built from the reported node.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate BeforeUpdateMessageText {
			add{
				typedRuleSet.Structure.Message__MessageText.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__MessageText.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate BeforeUpdateMessageBoxTitle {
			add{
				typedRuleSet.Structure.Message__MessageBoxTitle.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__MessageBoxTitle.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate BeforeUpdateAddressees {
			add{
				typedRuleSet.Structure.Message__Addressees.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__Addressees.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// Field members are named Message__ plus the field name. The event name puts BeforeUpdate,
		/// AfterUpdate or JustAfterUpdate in front of that same field name.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate BeforeUpdateOnlyTriggeredIfRelatedToAnUserIncomingEvent {
			add{
				typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate AfterChange {
			add{
				typedRuleSet.Structure.Message.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// AfterInsert and AfterDelete exist only for the whole entry; field members are hooked
		/// here only for change events.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate AfterInsert {
			add{
				typedRuleSet.Structure.Message.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate AfterDelete {
			add{
				typedRuleSet.Structure.Message.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// AfterUpdate events attach to the field member's OnChange event. The whole-entry
		/// AfterChange above instead attaches to Structure.Message.AfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate AfterUpdateMessageText {
			add{
				typedRuleSet.Structure.Message__MessageText.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__MessageText.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate AfterUpdateMessageBoxTitle {
			add{
				typedRuleSet.Structure.Message__MessageBoxTitle.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__MessageBoxTitle.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate AfterUpdateAddressees {
			add{
				typedRuleSet.Structure.Message__Addressees.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__Addressees.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate AfterUpdateOnlyTriggeredIfRelatedToAnUserIncomingEvent {
			add{
				typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// The entry-level JustAfter events use Structure.Message's JustAfterChange,
		/// JustAfterInsert and JustAfterDelete.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate JustAfterChange {
			add{
				typedRuleSet.Structure.Message.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate JustAfterInsert {
			add{
				typedRuleSet.Structure.Message.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate JustAfterDelete {
			add{
				typedRuleSet.Structure.Message.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		/// <summary>
		/// Per-field JustAfter events attach to the field member's JustAfterChange. Each field is
		/// therefore reachable here through three hooks: BeforeChange, OnChange and
		/// JustAfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate JustAfterUpdateMessageText {
			add{
				typedRuleSet.Structure.Message__MessageText.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__MessageText.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate JustAfterUpdateMessageBoxTitle {
			add{
				typedRuleSet.Structure.Message__MessageBoxTitle.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__MessageBoxTitle.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate JustAfterUpdateAddressees {
			add{
				typedRuleSet.Structure.Message__Addressees.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__Addressees.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate JustAfterUpdateOnlyTriggeredIfRelatedToAnUserIncomingEvent {
			add{
				typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove{
				typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		
		
		/// <summary>
		/// Adapts a MessageGlobal.EventDelegate to the untyped node-event signature. Creating the
		/// Perform delegate boxes this struct, so each subscription holds its own copy of the rule
		/// set and handler.
		/// </summary>
		private struct _EventConvertor
		{
			private global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
			
			private global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate function;
			
			public _EventConvertor(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Casts the node to TreeNode, so other Node types throw InvalidCastException. It
			/// builds the typed entry directly with Message.New, not through _InterfaceManager, and
			/// passes it with a fresh EventContextArgs wrapping args and the rule set. This runs
			/// once per raised notification, so a new Message and a new context object are made
			/// each time.
			/// </summary>
			public void Perform(Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function(global::Norrizo.Ralvivia.TypedRuleSet.Message.New(typedRuleSet, ((global::Norrizo.Ralvivia.WritableNodeSet.TreeNode)(updatedNode))), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		
		/// <summary>
		/// Same capture as _EventConvertor, for EventWithParametersDelegate handlers.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
			
			private global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, global::Norrizo.Ralvivia.TypedRuleSet.Global.MessageGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Like _EventConvertor.Perform, but it also passes args.Parameters between the Message
			/// and the context, as the same array reference, without copying or checking it.
			/// </summary>
			public void Perform(Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function(global::Norrizo.Ralvivia.TypedRuleSet.Message.New(typedRuleSet, ((global::Norrizo.Ralvivia.WritableNodeSet.TreeNode)(updatedNode))), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
