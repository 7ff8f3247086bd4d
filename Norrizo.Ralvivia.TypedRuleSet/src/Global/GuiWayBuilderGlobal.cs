///////////////////////////////////////////////////////////////////////

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Gives rule code typed events for the GuiWayBuilder node set and for four of its member
	/// structures: NextVertexPathSuffix, ParameterKind, ParameterReferenceWayVertex and
	/// BuildANewGuiWay. Each accessor wraps the subscriber in a converter that captures the shared
	/// TypedRuleSet, then subscribes the converter's Perform to an event on typedRuleSet.Structure.
	/// When that event fires, Perform turns the raw node into a GuiWayBuilder and the raw arguments
	/// into EventContextArgs before calling the subscriber. Only the BuildANewGuiWay events use the
	/// parameter-carrying converter, which also passes on the event's string parameters.
	/// </summary>
	public class GuiWayBuilderGlobal
	:	__TypedRuleSetGlobal
	{
		/// <summary>
		/// Captured by every converter and used to reach Structure in each accessor; assigned only
		/// in the constructor.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public GuiWayBuilderGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handler for whole-builder events and for the per-member updates that carry no extra
		/// data.
		/// </summary>
		public delegate void EventDelegate(GuiWayBuilder guiWayBuilder, EventContextArgs advancedDetails);
		/// <summary>
		/// Handler for the BuildANewGuiWay updates, which also receive the string array taken from
		/// the raw event arguments' Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(GuiWayBuilder guiWayBuilder, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Whole-builder events subscribe to the same-named event on Structure.GuiWayBuilder; each
		/// add and each remove constructs a new converter around the given handler.
		/// </summary>
		public event EventDelegate BeforeChange { add { typedRuleSet.Structure.GuiWayBuilder.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeDelete { add { typedRuleSet.Structure.GuiWayBuilder.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// The BeforeUpdate events hook BeforeChange on the matching GuiWayBuilder__ member
		/// structure rather than on GuiWayBuilder itself.
		/// </summary>
		public event EventDelegate BeforeUpdateNextVertexPathSuffix { add { typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateParameterKind { add { typedRuleSet.Structure.GuiWayBuilder__ParameterKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__ParameterKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate BeforeUpdateParameterReferenceWayVertex { add { typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// Uses the parameter-carrying converter, so handlers also get the Parameters of the
		/// triggering event.
		/// </summary>
		public event EventWithParametersDelegate BeforeUpdateBuildANewGuiWay { add { typedRuleSet.Structure.GuiWayBuilder__BuildANewGuiWay.BeforeChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__BuildANewGuiWay.BeforeChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// The whole-builder After events map one-to-one onto the GuiWayBuilder events of the same
		/// name.
		/// </summary>
		public event EventDelegate AfterChange { add { typedRuleSet.Structure.GuiWayBuilder.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterInsert { add { typedRuleSet.Structure.GuiWayBuilder.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterDelete { add { typedRuleSet.Structure.GuiWayBuilder.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// For the member structures, the AfterUpdate events subscribe to OnChange, not to an event
		/// named AfterChange; renaming either side must keep this pairing.
		/// </summary>
		public event EventDelegate AfterUpdateNextVertexPathSuffix { add { typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix.OnChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateParameterKind { add { typedRuleSet.Structure.GuiWayBuilder__ParameterKind.OnChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__ParameterKind.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate AfterUpdateParameterReferenceWayVertex { add { typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex.OnChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventWithParametersDelegate AfterUpdateBuildANewGuiWay { add { typedRuleSet.Structure.GuiWayBuilder__BuildANewGuiWay.OnChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__BuildANewGuiWay.OnChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// The JustAfter events, like the After events, target the same-named events on
		/// GuiWayBuilder.
		/// </summary>
		public event EventDelegate JustAfterChange { add { typedRuleSet.Structure.GuiWayBuilder.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterInsert { add { typedRuleSet.Structure.GuiWayBuilder.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterDelete { add { typedRuleSet.Structure.GuiWayBuilder.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; } }
		/// <summary>
		/// The per-member JustAfterUpdate events map to JustAfterChange on that member's structure.
		/// </summary>
		public event EventDelegate JustAfterUpdateNextVertexPathSuffix { add { typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateParameterKind { add { typedRuleSet.Structure.GuiWayBuilder__ParameterKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__ParameterKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventDelegate JustAfterUpdateParameterReferenceWayVertex { add { typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; } }
		public event EventWithParametersDelegate JustAfterUpdateBuildANewGuiWay { add { typedRuleSet.Structure.GuiWayBuilder__BuildANewGuiWay.JustAfterChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.GuiWayBuilder__BuildANewGuiWay.JustAfterChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform; } }

		/// <summary>
		/// Adapter holding the rule set and one handler; Perform has the raw node-event signature,
		/// so it can be subscribed directly to Structure events.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// Unlike the ExternalService converter, this one casts the node to OnlyNode, so a node
			/// of another kind throws InvalidCastException before the handler is reached.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { this.function(GuiWayBuilder.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet)); }
		}
		/// <summary>
		/// Same adapter for EventWithParametersDelegate handlers; used only by the three
		/// BuildANewGuiWay events.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// args.Parameters is forwarded unchanged, placed between the typed builder and the
			/// context to match the delegate's parameter order.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { this.function(GuiWayBuilder.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
		}
	}
}
///////////////////////////////////////////////////////////////////////
