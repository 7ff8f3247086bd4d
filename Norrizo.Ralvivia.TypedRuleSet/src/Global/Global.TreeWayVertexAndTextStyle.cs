/*
 * Exposes typed subscription events for two kinds of tree nodes, tree-way vertices and text
 * styles, on top of the untyped events of the writable node set. Each public event stores nothing
 * itself: its add and remove accessors reach into the rule set's Structure, pick the matching kind
 * or property object, and attach or detach a small struct convertor. When the node set fires, the
 * convertor wraps the raw Node as the typed object and wraps the NodeSetEventArgs as an
 * EventContextArgs bound to the same rule set. Only the TreeNode-backed node and the rule set
 * cross from the untyped side to the typed one.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	/// <summary>
	/// Typed event surface for tree-way vertices, limited to whole-node events: change, delete and
	/// insert in their Before, After and JustAfter forms.
	/// </summary>
	public class TreeWayVertexGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// Handler shape for every event below: the affected node, already wrapped as a
		/// TreeWayVertex, plus context built from the raw node-set arguments.
		/// </summary>
		public delegate void EventDelegate(TreeWayVertex treeWayVertex, EventContextArgs advancedDetails);
		/// <summary>
		/// Handler shape that also carries the string parameters from NodeSetEventArgs; only
		/// _EventWithParametersConvertor produces this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(TreeWayVertex treeWayVertex, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Rule set whose Structure is read each time an accessor runs, so a subscription binds to
		/// whatever Structure.TreeWayVertex is at that moment.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public TreeWayVertexGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Every accessor of this event and the ones after it casts Structure.TreeWayVertex to
		/// WritableNodeSet.Kind; if that object is not a Kind, the cast throws InvalidCastException
		/// and the handler is not attached.
		/// </summary>
		public event EventDelegate BeforeChange {
			// A new convertor is built per subscription, and its Perform method group becomes the
			// delegate stored on the underlying event, so the typed handler is only reachable
			// through that convertor.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			// Removal does not reuse the delegate made by add; it builds another convertor from
			// the same rule set and the same handler.
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeWayVertex).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Adapter from the node set's (Node, NodeSetEventArgs) callback to EventDelegate; it holds
		/// only the rule set and the typed handler it forwards to.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Signature matches the underlying node-set events, which is what lets Perform be
			/// added to them directly.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The raw node must be a TreeNode, or the cast throws before the handler runs;
				// TreeWayVertex.New wraps it with the rule set, and the args are wrapped the same
				// way, so the handler sees only typed objects.
				function(TreeWayVertex.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Same adapter as _EventConvertor, except that it also passes args.Parameters through to
		/// the handler unchanged.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Parameters come straight from args, in the order the node set supplied them, with no
			/// copy or check.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(TreeWayVertex.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
	/// <summary>
	/// Typed event surface for text styles: whole-node events like TreeWayVertexGlobal, plus
	/// per-field events for the name and for the four properties: foreground color, background
	/// color, font style and font family.
	/// </summary>
	public class TextStyleGlobal : __TypedRuleSetGlobal {
		public delegate void EventDelegate(TextStyle textStyle, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(TextStyle textStyle, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Read on every add or remove, as in TreeWayVertexGlobal; the kind and each property
		/// object are looked up again at that moment.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public TextStyleGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		public event EventDelegate BeforeChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// The name is treated as the node's key, so the name events use the key-change events of
		/// Structure.TextStyle directly, with no cast to Kind.
		/// </summary>
		public event EventDelegate BeforeUpdateName {
			// Mapping used by the three name events: BeforeUpdateName uses BeforeKeyChange,
			// AfterUpdateName uses OnKeyChange, and JustAfterUpdateName uses JustAfterKeyChange.
			add { typedRuleSet.Structure.TextStyle.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.TextStyle.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Each field event targets its own property object, such as TextStyle__ForegroundColor,
		/// cast to WritableNodeSet.Property; a handler therefore runs only for changes to that one
		/// field.
		/// </summary>
		public event EventDelegate BeforeUpdateForegroundColor {
			// For properties, Before maps to BeforeChange, After maps to OnChange and JustAfter
			// maps to JustAfterChange; the handler still receives the owning text style, not the
			// property value.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__ForegroundColor).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__ForegroundColor).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateBackgroundColor {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__BackgroundColor).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__BackgroundColor).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateFontStyle {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontStyle).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontStyle).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateFontFamily {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontFamily).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontFamily).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Whole-node events go back to casting Structure.TextStyle to Kind, exactly as the
		/// tree-way vertex events do.
		/// </summary>
		public event EventDelegate AfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Uses OnKeyChange on the kind, the key counterpart of the OnChange used by the After
		/// property events.
		/// </summary>
		public event EventDelegate AfterUpdateName {
			add { typedRuleSet.Structure.TextStyle.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.TextStyle.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Same After mapping as the other property events: subscribing here adds to OnChange on
		/// the foreground-color property.
		/// </summary>
		public event EventDelegate AfterUpdateForegroundColor {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__ForegroundColor).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__ForegroundColor).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateBackgroundColor {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__BackgroundColor).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__BackgroundColor).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateFontStyle {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontStyle).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontStyle).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateFontFamily {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontFamily).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontFamily).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TextStyle).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// JustAfter name handler, attached to JustAfterKeyChange without any cast.
		/// </summary>
		public event EventDelegate JustAfterUpdateName {
			add { typedRuleSet.Structure.TextStyle.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.TextStyle.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// JustAfter foreground-color handler, attached to JustAfterChange on the property object;
		/// the other three property JustAfter events follow the same pattern.
		/// </summary>
		public event EventDelegate JustAfterUpdateForegroundColor {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__ForegroundColor).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__ForegroundColor).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateBackgroundColor {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__BackgroundColor).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__BackgroundColor).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateFontStyle {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontStyle).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontStyle).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateFontFamily {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontFamily).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TextStyle__FontFamily).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Text-style twin of TreeWayVertexGlobal._EventConvertor; it differs only in wrapping the
		/// node with TextStyle.New.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// One adapter serves kind, key and property events alike, because each of them passes
			/// a Node and NodeSetEventArgs; a node that is not a TreeNode makes the cast throw.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(TextStyle.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Parameter-carrying adapter for text styles, forwarding args.Parameters alongside the
		/// wrapped node.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// The node is wrapped with TextStyle.New and the context with EventContextArgs, both
			/// bound to this rule set, before the handler is called.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(TextStyle.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
