/*
 * Re-exposes events on UpdatingIncomingEvent nodes so that handlers receive a typed
 * UpdatingIncomingEvent built from the raw node. Whole-node events (change, insert, delete and
 * their Before, After and Just variants) hook into the UpdatingIncomingEvent kind on the rule
 * set's Structure. The Update events instead hook into two separate properties,
 * UpdatingIncomingEvent__TriggeredOnInsert and UpdatingIncomingEvent__TriggeredOnDelete, so they
 * fire only when that property changes. Every accessor wraps the caller's handler in a
 * _EventConvertor that holds the rule set given to the constructor. When the event fires, the
 * convertor builds the typed object and an EventContextArgs before calling the handler.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class UpdatingIncomingEventGlobal : __TypedRuleSetGlobal
	{
		///<summary>
		///An object storing the type for the UpdatingIncomingEvent event.
		///</summary>
		///<param name="updatingIncomingEvent">
		///You can replace
		///the updatingIncomingEvent parameter by your own variable name.
		///</param>
		///<param name="advancedDetails">
		///Provides advanced information about the event, such the source of the event.
		///</param>
		public delegate void EventDelegate(UpdatingIncomingEvent updatingIncomingEvent, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Shared by every accessor and convertor; the Structure it exposes supplies both the kind
		/// and the two property objects the events attach to.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public UpdatingIncomingEventGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Whole-node events cast Structure.UpdatingIncomingEvent to WritableNodeSet.Kind each time
		/// a handler is added or removed; any other type throws InvalidCastException at
		/// subscription time.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Hooks into the property's BeforeChange rather than the kind's, so it fires only when
		/// UpdatingIncomingEvent__TriggeredOnInsert is about to change and not on other edits to
		/// the node.
		/// </summary>
		public event EventDelegate BeforeUpdateTriggeredOnInsert
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Mirrors BeforeUpdateTriggeredOnInsert, but for the
		/// UpdatingIncomingEvent__TriggeredOnDelete property.
		/// </summary>
		public event EventDelegate BeforeUpdateTriggeredOnDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterChange
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// On a property the After stage maps to OnChange, whereas whole-node After events use
		/// AfterChange, AfterInsert and AfterDelete on the kind.
		/// </summary>
		public event EventDelegate AfterUpdateTriggeredOnInsert
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Mirrors AfterUpdateTriggeredOnInsert for the UpdatingIncomingEvent__TriggeredOnDelete
		/// property, through its OnChange event.
		/// </summary>
		public event EventDelegate AfterUpdateTriggeredOnDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		
		/// <summary>
		/// Just* whole-node events map one to one onto the kind's JustAfter* events, so they sit
		/// beside the After* events as a separate timing stage.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingIncomingEvent).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// The property's JustAfterChange gives the TriggeredOnInsert value the same Just stage
		/// that JustAfterChange gives the whole node.
		/// </summary>
		public event EventDelegate JustAfterUpdateTriggeredOnInsert
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Mirrors JustAfterUpdateTriggeredOnInsert for the
		/// UpdatingIncomingEvent__TriggeredOnDelete property.
		/// </summary>
		public event EventDelegate JustAfterUpdateTriggeredOnDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		/// <summary>
		/// Carries the rule set and the caller's handler so that Perform matches the raw (Node,
		/// NodeSetEventArgs) handler shape used by both the kind and the property events.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			
			/// <summary>
			/// The typed object comes from UpdatingIncomingEvent.New, not from _InterfaceManager,
			/// after the raw node is cast to OnlyNode. A node of another type throws
			/// InvalidCastException when the event is raised, including for the property events,
			/// which report the same node.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function(UpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet)); }
		}
		
		///<summary>
		///An object storing the type for the UpdatingIncomingEvent event.
		///</summary>
		///<param name="updatingIncomingEvent">
		///You can replace
		///the updatingIncomingEvent parameter by your own variable name.
		///</param>
		///<param name="parameters">The parameters provided, without the parenthesis.</param>
		///<param name="advancedDetails">
		///Provides advanced information about the event, such the source of the event.
		///</param>
		public delegate void EventWithParametersDelegate(UpdatingIncomingEvent updatingIncomingEvent, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Works like _EventConvertor, but also forwards args.Parameters to the handler as its
		/// string array argument.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			
			/// <summary>
			/// The handler receives the Parameters array exactly as the node-set arguments carry
			/// it; nothing here checks it for null or copies it.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function(UpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
		}
	}
}
