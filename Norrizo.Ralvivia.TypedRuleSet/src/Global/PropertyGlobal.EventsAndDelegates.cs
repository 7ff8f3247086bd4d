
/*
 * Exposes typed events for the rule set's property nodes, each forwarding to an event on
 * Structure.Property or on one of its field entries such as Property__Name, Property__Rank or
 * Property__NodeEditor. Adding a handler wraps it in an _EventConvertor whose Perform builds a
 * Property from the raw TreeNode through Property.New and wraps the raw arguments in
 * EventContextArgs. Before events are offered only for NodeEditor, NodeTextStyle and
 * NodeTextAlignment, while After and JustAfter events cover the whole property (change, insert,
 * delete, code) and each listed field. Every wrapper uses the typedRuleSet of this PropertyGlobal
 * as it stands when the handler is added.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	#region PropertyGlobal
	public partial class PropertyGlobal : __TypedRuleSetGlobal {
		#region events
		/// <summary>
		/// The Before events attach to BeforeChange on a field's own Structure entry, not on
		/// Structure.Property, and use BeforeNodeActionDelegate.
		/// </summary>
		public event EventDelegate BeforeUpdateNodeEditor {
			// The handler is wrapped in a new _EventConvertor bound to this instance's
			// typedRuleSet; the delegate and the boxed struct copy it targets stay referenced by
			// the underlying event.
			add {typedRuleSet.Structure.Property__NodeEditor.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			// remove repeats the wrapping of add with a fresh convertor and hands the result to
			// -=.
			remove {typedRuleSet.Structure.Property__NodeEditor.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeUpdateNodeTextStyle {
			add {typedRuleSet.Structure.Property__NodeTextStyle.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeTextStyle.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate BeforeUpdateNodeTextAlignment {
			add {typedRuleSet.Structure.Property__NodeTextAlignment.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeTextAlignment.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// AfterChange, AfterInsert and AfterDelete attach to Structure.Property itself, the
		/// whole-property level, rather than to a field entry.
		/// </summary>
		public event EventDelegate AfterChange {
			add {typedRuleSet.Structure.Property.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterInsert {
			add {typedRuleSet.Structure.Property.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// Like every handler here, an AfterDelete handler gets a Property newly built by
		/// Property.New from the node the underlying event reports.
		/// </summary>
		public event EventDelegate AfterDelete {
			add {typedRuleSet.Structure.Property.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// AfterUpdateCode attaches to Property.OnKeyChange, the only After event in this class
		/// taken from a key event rather than a change, insert or delete event.
		/// </summary>
		public event EventDelegate AfterUpdateCode {
			add {typedRuleSet.Structure.Property.OnKeyChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.OnKeyChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// From here each AfterUpdate event attaches to OnChange of the matching Property__ entry,
		/// for example AfterUpdateName to Property__Name.OnChange, and the handler receives the
		/// Property built from whatever node that entry passes as updatedNode.
		/// </summary>
		public event EventDelegate AfterUpdateName {
			add {typedRuleSet.Structure.Property__Name.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Name.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterUpdateHeader {
			add {typedRuleSet.Structure.Property__Header.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Header.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterUpdateDescription {
			add {typedRuleSet.Structure.Property__Description.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Description.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterUpdateRank {
			add {typedRuleSet.Structure.Property__Rank.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Rank.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// Same pattern for the UseTextStyleForNameAndHeader entry; as with every event here, the
		/// reported node must be a TreeNode or the cast in Perform throws.
		/// </summary>
		public event EventDelegate AfterUpdateUseTextStyleForNameAndHeader {
			add {typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterUpdateTriggeredOnInsert {
			add {typedRuleSet.Structure.Property__TriggeredOnInsert.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__TriggeredOnInsert.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// AfterUpdateNodeEditor shares the Property__NodeEditor entry with BeforeUpdateNodeEditor,
		/// so a subscriber can be called both at BeforeChange and at OnChange of one update;
		/// NodeTextStyle and NodeTextAlignment are paired the same way.
		/// </summary>
		public event EventDelegate AfterUpdateNodeEditor {
			add {typedRuleSet.Structure.Property__NodeEditor.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeEditor.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterUpdateNodeTextStyle {
			add {typedRuleSet.Structure.Property__NodeTextStyle.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeTextStyle.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate AfterUpdateNodeTextAlignment {
			add {typedRuleSet.Structure.Property__NodeTextAlignment.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeTextAlignment.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// The JustAfter events mirror the After ones through JustAfterNodeActionDelegate;
		/// JustAfterChange, JustAfterInsert and JustAfterDelete sit on Structure.Property.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add {typedRuleSet.Structure.Property.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterInsert {
			add {typedRuleSet.Structure.Property.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterDelete {
			add {typedRuleSet.Structure.Property.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// Uses Property.JustAfterKeyChange, matching the use of OnKeyChange by AfterUpdateCode.
		/// </summary>
		public event EventDelegate JustAfterUpdateCode {
			add {typedRuleSet.Structure.Property.JustAfterKeyChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property.JustAfterKeyChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// Field-level JustAfterUpdate events attach to JustAfterChange of the Property__ entry,
		/// whereas the AfterUpdate ones attach to OnChange of that same entry.
		/// </summary>
		public event EventDelegate JustAfterUpdateName {
			add {typedRuleSet.Structure.Property__Name.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Name.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterUpdateHeader {
			add {typedRuleSet.Structure.Property__Header.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Header.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterUpdateDescription {
			add {typedRuleSet.Structure.Property__Description.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Description.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterUpdateRank {
			add {typedRuleSet.Structure.Property__Rank.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__Rank.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterUpdateUseTextStyleForNameAndHeader {
			add {typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterUpdateTriggeredOnInsert {
			add {typedRuleSet.Structure.Property__TriggeredOnInsert.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__TriggeredOnInsert.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		/// <summary>
		/// The three display fields close the list and are the only ones with Before, After and
		/// JustAfter hooks all present.
		/// </summary>
		public event EventDelegate JustAfterUpdateNodeEditor {
			add {typedRuleSet.Structure.Property__NodeEditor.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeEditor.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterUpdateNodeTextStyle {
			add {typedRuleSet.Structure.Property__NodeTextStyle.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeTextStyle.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		public event EventDelegate JustAfterUpdateNodeTextAlignment {
			add {typedRuleSet.Structure.Property__NodeTextAlignment.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Property__NodeTextAlignment.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		#endregion
		#region delegate types
		#region EventDelegate, EventWithParametersDelegate
		/// <summary>
		/// Handler shape for every event in this class: the Property built from the raw node, and
		/// EventContextArgs with the raw arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(Property property, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also carries the event's Parameters array; calls of this shape come from
		/// _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(Property property, string[] parameters, EventContextArgs advancedDetails);
		#endregion
		#region (private struct) _EventConvertor, _EventWithParametersConvertor
		/// <summary>
		/// Struct adapter whose Perform fits the Before, After and JustAfter node-action delegates
		/// alike, which lets one convertor type serve every event above.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			/// <summary>
			/// Typed handler from the subscriber; Perform calls it directly, so an exception it
			/// throws propagates to whatever raised the underlying event.
			/// </summary>
			private PropertyGlobal.EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, PropertyGlobal.EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				// The cast throws InvalidCastException when updatedNode is not a TreeNode, before
				// Property.New or the handler runs; a fresh EventContextArgs is created for each
				// call.
				this.function(Property.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}
		}
		/// <summary>
		/// Same adapter for EventWithParametersDelegate handlers.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private PropertyGlobal.EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, PropertyGlobal.EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				// args.Parameters is read on each call and placed between the property and the
				// context, so the handler sees the array the raw arguments hold at that moment.
				this.function(Property.New(this.typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
