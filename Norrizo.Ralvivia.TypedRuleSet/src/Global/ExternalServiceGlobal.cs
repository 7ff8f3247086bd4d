///////////////////////////////////////////////////////////////////////

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Exposes the rule set's ExternalService node-set notifications as events whose handlers get a
	/// typed ExternalService and an EventContextArgs instead of a raw node and raw arguments. Each
	/// event accessor wraps the subscriber in an _EventConvertor that captures the shared
	/// TypedRuleSet. It then hands the converter's Perform method to the event of the same name on
	/// typedRuleSet.Structure.ExternalService. When that event fires, Perform builds the typed
	/// wrapper and context and calls the subscriber.
	/// </summary>
	public class ExternalServiceGlobal
	:	__TypedRuleSetGlobal
	{
		/// <summary>
		/// Supplies Structure for every accessor and is captured by each converter, so wrappers and
		/// contexts are built against this same rule set; assigned only in the constructor.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public ExternalServiceGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handler shape for every event below: the node arrives already wrapped as an
		/// ExternalService, and the raw event arguments arrive wrapped in EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(ExternalService externalService, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(ExternalService externalService, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Each add allocates a new converter around the given handler and subscribes its Perform
		/// to the same-named event on Structure.ExternalService; remove builds a converter from the
		/// same rule set and handler and unsubscribes its Perform. The seven accessors below follow
		/// this pattern exactly, differing only in the target event.
		/// </summary>
		public event EventDelegate BeforeChange { add { typedRuleSet.Structure.ExternalService.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeDelete { add { typedRuleSet.Structure.ExternalService.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterChange { add { typedRuleSet.Structure.ExternalService.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterInsert { add { typedRuleSet.Structure.ExternalService.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterDelete { add { typedRuleSet.Structure.ExternalService.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterChange { add { typedRuleSet.Structure.ExternalService.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterInsert { add { typedRuleSet.Structure.ExternalService.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterDelete { add { typedRuleSet.Structure.ExternalService.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.ExternalService.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; } }

		/// <summary>
		/// Value type pairing the rule set with one subscriber; Perform matches the raw node-event
		/// signature, so it can be subscribed directly to Structure events.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// The cast to TreeNode means a node of any other kind throws InvalidCastException
			/// before the handler runs; ExternalService.New and a new EventContextArgs are
			/// evaluated on every firing.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { this.function(ExternalService.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet)); }
		}
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { this.function(ExternalService.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
		}
	}
}
///////////////////////////////////////////////////////////////////////
