/*
 * Turns node-level notifications from the rule set's structure into typed callbacks for three
 * kinds of element: image layouts, heap edges and date-time field editors. Each Global class keeps
 * the TypedRuleSet it was built with. Subscribing to one of its events reads the matching member
 * of typedRuleSet.Structure and attaches a small convertor struct. That struct's Perform method
 * wraps the raw Node in a typed object and the raw NodeSetEventArgs in an EventContextArgs, then
 * calls the handler. Unsubscribing takes the same path with -=, and ImageLayoutGlobal also hands
 * out five named layouts, each looked up on first read and then kept.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
 
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
/// <summary>
/// Typed event hub and constant holder for image layouts. It has eight change, insert and delete
/// events plus three name events, all backed by Structure.ImageLayout.
/// </summary>
public class ImageLayoutGlobal : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal {
	/// <summary>
	/// Set once by the constructor and read on every subscribe, unsubscribe and constant lookup, so
	/// events attach to whatever Structure the rule set exposes at that moment.
	/// </summary>
	private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
	/// <summary>
	/// Handler shape for every event in this class: the affected item as an ImageLayout, plus the
	/// wrapped event context.
	/// </summary>
	public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.ImageLayout imageLayout, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
	/// <summary>
	/// Same as EventDelegate plus the string parameters carried on the raw event arguments, which
	/// _EventWithParametersConvertor supplies.
	/// </summary>
	public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.ImageLayout imageLayout, String[] parameters, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
	/// <summary>
	/// Pairs a typed handler with its rule set so that a bound Perform method can stand in for it
	/// on the untyped node events. Because this is a struct, it is boxed when Perform becomes a
	/// delegate target.
	/// </summary>
	private struct _EventConvertor {
		private TypedRuleSet typedRuleSet;
		private ImageLayoutGlobal.EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet, ImageLayoutGlobal.EventDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		/// <summary>
		/// Casting through object lets the code convert Node to TreeNode without a static relation
		/// between them; at run time a node that is not a TreeNode throws InvalidCastException
		/// before the handler runs. A fresh EventContextArgs wraps args on every call.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args) {
			function(Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(typedRuleSet, (TreeNode)(object)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}
	private struct _EventWithParametersConvertor {
		private TypedRuleSet typedRuleSet;
		private ImageLayoutGlobal.EventWithParametersDelegate function;
		public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, ImageLayoutGlobal.EventWithParametersDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		/// <summary>
		/// Works like the plain convertor but also forwards args.Parameters untouched, so a null or
		/// empty array reaches the handler exactly as it arrived.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args) {
			function(Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(typedRuleSet, (TreeNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}
	/// <summary>
	/// Each of these events maps one to one onto the same-named event of the Kind behind
	/// Structure.ImageLayout. The remove accessor builds a new convertor around the given handler
	/// and subtracts it from that same event.
	/// </summary>
	public event ImageLayoutGlobal.EventDelegate BeforeChange {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).BeforeChange += new BeforeNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).BeforeChange -= new BeforeNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Fires through the node set's BeforeDelete, so the handler receives the layout while it is
	/// still in the structure.
	/// </summary>
	public event ImageLayoutGlobal.EventDelegate BeforeDelete {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).BeforeDelete += new BeforeNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).BeforeDelete -= new BeforeNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Name updates map onto key-change events, which are reached on Structure.ImageLayout directly
	/// rather than through the Kind cast. The mapping is BeforeKeyChange here, then OnKeyChange and
	/// JustAfterKeyChange below.
	/// </summary>
	public event ImageLayoutGlobal.EventDelegate BeforeUpdateName {
		add {
			this.typedRuleSet.Structure.ImageLayout.BeforeKeyChange += new BeforeNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			this.typedRuleSet.Structure.ImageLayout.BeforeKeyChange -= new BeforeNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Before, After and JustAfter events take three different delegate types from the node set.
	/// One Perform method fits each of them, so all three share the (Node, NodeSetEventArgs) shape.
	/// </summary>
	public event ImageLayoutGlobal.EventDelegate AfterChange {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).AfterChange += new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).AfterChange -= new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event ImageLayoutGlobal.EventDelegate AfterInsert {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).AfterInsert += new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).AfterInsert -= new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event ImageLayoutGlobal.EventDelegate AfterDelete {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).AfterDelete += new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).AfterDelete -= new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// The public name AfterUpdateName differs from the underlying OnKeyChange; a handler added
	/// here must be removed here as well for the -= to target the same event.
	/// </summary>
	public event ImageLayoutGlobal.EventDelegate AfterUpdateName {
		add {
			this.typedRuleSet.Structure.ImageLayout.OnKeyChange += new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			this.typedRuleSet.Structure.ImageLayout.OnKeyChange -= new AfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// JustAfter events hook a third delegate family, separate from the After events above, but the
	/// handler receives the same typed wrapper and context.
	/// </summary>
	public event ImageLayoutGlobal.EventDelegate JustAfterChange {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).JustAfterChange += new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).JustAfterChange -= new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event ImageLayoutGlobal.EventDelegate JustAfterInsert {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).JustAfterInsert += new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).JustAfterInsert -= new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event ImageLayoutGlobal.EventDelegate JustAfterDelete {
		add {
			((kind)this.typedRuleSet.Structure.ImageLayout).JustAfterDelete += new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.ImageLayout).JustAfterDelete -= new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// The last name event binds to JustAfterKeyChange, completing the before, after and just-after
	/// trio for key changes.
	/// </summary>
	public event ImageLayoutGlobal.EventDelegate JustAfterUpdateName {
		add {
			this.typedRuleSet.Structure.ImageLayout.JustAfterKeyChange += new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			this.typedRuleSet.Structure.ImageLayout.JustAfterKeyChange -= new JustAfterNodeActionDelegate( new ImageLayoutGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Null means not yet found. A lookup that returns null is not kept, so the next read asks the
	/// rule set again.
	/// </summary>
	private ImageLayout _Center = null;
	/// <summary>
	/// On first read this looks up the layout keyed "Center" and then returns the cached object.
	/// For example, when the first lookup succeeds, two reads call typedRuleSet.ImageLayout once
	/// and return the same reference both times.
	/// </summary>
	public ImageLayout Center {
		get {
			if ( _Center == null ) _Center = typedRuleSet.ImageLayout("Center");
			return _Center;
		}
	}
	/// <summary>
	/// Cache for the "None" layout, with the same null-means-unresolved rule as _Center.
	/// </summary>
	private ImageLayout _None = null;
	/// <summary>
	/// Lazy lookup of the layout keyed "None", cached after the first non-null result.
	/// </summary>
	public ImageLayout None {
		get {
			if ( _None == null ) _None = typedRuleSet.ImageLayout("None");
			return _None;
		}
	}
	private ImageLayout _Stretch = null;
	/// <summary>
	/// Lazy lookup of the layout keyed "Stretch", repeated on each read until it returns something
	/// non-null.
	/// </summary>
	public ImageLayout Stretch {
		get {
			if ( _Stretch == null ) _Stretch = typedRuleSet.ImageLayout("Stretch");
			return _Stretch;
		}
	}
	private ImageLayout _Tile = null;
	/// <summary>
	/// Lazy lookup of the layout keyed "Tile", cached in _Tile once found.
	/// </summary>
	public ImageLayout Tile {
		get {
			if ( _Tile == null ) _Tile = typedRuleSet.ImageLayout("Tile");
			return _Tile;
		}
	}
	private ImageLayout _Zoom = null;
	/// <summary>
	/// Lazy lookup of the layout keyed "Zoom"; it has the same caching rule as the other four
	/// constants.
	/// </summary>
	public ImageLayout Zoom {
		get {
			if ( _Zoom == null ) _Zoom = typedRuleSet.ImageLayout("Zoom");
			return _Zoom;
		}
	}
	/// <summary>
	/// There is no null check here, so a null rule set surfaces only later, when an event is
	/// subscribed or a constant is read.
	/// </summary>
	public ImageLayoutGlobal( TypedRuleSet typedRuleSet ) {
		this.typedRuleSet = typedRuleSet;
	}
}
/// <summary>
/// Heap-edge counterpart of ImageLayoutGlobal. It has the same eight change, insert and delete
/// events, backed by Structure.HeapEdge, but no name events and no named constants.
/// </summary>
public class HeapEdgeGlobal : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal {
	private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
	/// <summary>
	/// The handler receives the edge as a HeapEdge, produced by the interface manager rather than
	/// by a New factory on the type.
	/// </summary>
	public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.HeapEdge heapEdge, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
	public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.HeapEdge heapEdge, String[] parameters, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
	private struct _EventConvertor {
		private TypedRuleSet typedRuleSet;
		private HeapEdgeGlobal.EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet, HeapEdgeGlobal.EventDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		/// <summary>
		/// Edges are wrapped differently from tree items: the raw node is cast to OnlyNode and
		/// passed to _InterfaceManager.TypedEdgeNew. That result is then cast to HeapEdge, and
		/// either cast throws InvalidCastException on a mismatched type.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args) {
			function((Norrizo.Ralvivia.TypedRuleSet.HeapEdge)(object)_InterfaceManager.TypedEdgeNew(typedRuleSet, (OnlyNode)(object)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}
	private struct _EventWithParametersConvertor {
		private TypedRuleSet typedRuleSet;
		private HeapEdgeGlobal.EventWithParametersDelegate function;
		public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, HeapEdgeGlobal.EventWithParametersDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		/// <summary>
		/// Same edge wrapping as the plain convertor, with args.Parameters passed through unchanged
		/// between the edge and the context.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args) {
			function((Norrizo.Ralvivia.TypedRuleSet.HeapEdge)(object)_InterfaceManager.TypedEdgeNew(typedRuleSet, (OnlyNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}
	/// <summary>
	/// Subscriptions go to Structure.HeapEdge, viewed through the Kind cast exactly as for image
	/// layouts.
	/// </summary>
	public event HeapEdgeGlobal.EventDelegate BeforeChange {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).BeforeChange += new BeforeNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).BeforeChange -= new BeforeNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event HeapEdgeGlobal.EventDelegate BeforeDelete {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).BeforeDelete += new BeforeNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).BeforeDelete -= new BeforeNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event HeapEdgeGlobal.EventDelegate AfterChange {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).AfterChange += new AfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).AfterChange -= new AfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Fires after an edge is inserted; the handler gets the new edge already wrapped as a
	/// HeapEdge.
	/// </summary>
	public event HeapEdgeGlobal.EventDelegate AfterInsert {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).AfterInsert += new AfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).AfterInsert -= new AfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event HeapEdgeGlobal.EventDelegate AfterDelete {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).AfterDelete += new AfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).AfterDelete -= new AfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event HeapEdgeGlobal.EventDelegate JustAfterChange {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).JustAfterChange += new JustAfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).JustAfterChange -= new JustAfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event HeapEdgeGlobal.EventDelegate JustAfterInsert {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).JustAfterInsert += new JustAfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).JustAfterInsert -= new JustAfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// The last heap-edge event binds to JustAfterDelete, so handlers see the edge wrapper built
	/// from the node passed to that notification.
	/// </summary>
	public event HeapEdgeGlobal.EventDelegate JustAfterDelete {
		add {
			((kind)this.typedRuleSet.Structure.HeapEdge).JustAfterDelete += new JustAfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.HeapEdge).JustAfterDelete -= new JustAfterNodeActionDelegate( new HeapEdgeGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Stores the rule set only; nothing is subscribed until a caller adds a handler to one of the
	/// events.
	/// </summary>
	public HeapEdgeGlobal( TypedRuleSet typedRuleSet ) {
		this.typedRuleSet = typedRuleSet;
	}
}
/// <summary>
/// Same wrapping for date-time field editors, backed by Structure.DateTimeFieldEditor. It has the
/// eight change, insert and delete events, with neither name events nor named constants.
/// </summary>
public class DateTimeFieldEditorGlobal : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetGlobal {
	private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
	/// <summary>
	/// The handler receives the item as a DateTimeFieldEditor together with the wrapped event
	/// context.
	/// </summary>
	public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor dateTimeFieldEditor, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
	public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor dateTimeFieldEditor, String[] parameters, Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
	private struct _EventConvertor {
		private TypedRuleSet typedRuleSet;
		private DateTimeFieldEditorGlobal.EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet, DateTimeFieldEditorGlobal.EventDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		/// <summary>
		/// The node is cast to TreeNode through object and wrapped by DateTimeFieldEditor.New, so a
		/// node of another type throws InvalidCastException before the handler is reached.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args) {
			function(Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor.New(typedRuleSet, (TreeNode)(object)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}
	private struct _EventWithParametersConvertor {
		private TypedRuleSet typedRuleSet;
		private DateTimeFieldEditorGlobal.EventWithParametersDelegate function;
		public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, DateTimeFieldEditorGlobal.EventWithParametersDelegate function) {
			this.typedRuleSet = typedRuleSet;
			this.function = function;
		}
		/// <summary>
		/// Adds args.Parameters between the wrapped editor and the context, leaving the array as
		/// the node set supplied it.
		/// </summary>
		public void Perform(Node updatedNode, NodeSetEventArgs args) {
			function(Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor.New(typedRuleSet, (TreeNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}
	/// <summary>
	/// Subscriptions attach to the Kind view of Structure.DateTimeFieldEditor; remove subtracts a
	/// freshly built convertor from the same event.
	/// </summary>
	public event DateTimeFieldEditorGlobal.EventDelegate BeforeChange {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).BeforeChange += new BeforeNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).BeforeChange -= new BeforeNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event DateTimeFieldEditorGlobal.EventDelegate BeforeDelete {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).BeforeDelete += new BeforeNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).BeforeDelete -= new BeforeNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event DateTimeFieldEditorGlobal.EventDelegate AfterChange {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).AfterChange += new AfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).AfterChange -= new AfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Fires after an editor item is inserted into the structure, through the node set's
	/// AfterInsert.
	/// </summary>
	public event DateTimeFieldEditorGlobal.EventDelegate AfterInsert {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).AfterInsert += new AfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).AfterInsert -= new AfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event DateTimeFieldEditorGlobal.EventDelegate AfterDelete {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).AfterDelete += new AfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).AfterDelete -= new AfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// JustAfter events use JustAfterNodeActionDelegate, but the same Perform method serves them as
	/// it does the Before and After events.
	/// </summary>
	public event DateTimeFieldEditorGlobal.EventDelegate JustAfterChange {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).JustAfterChange += new JustAfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).JustAfterChange -= new JustAfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	public event DateTimeFieldEditorGlobal.EventDelegate JustAfterInsert {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).JustAfterInsert += new JustAfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).JustAfterInsert -= new JustAfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Final event for editors; it mirrors JustAfterDelete on heap edges and image layouts.
	/// </summary>
	public event DateTimeFieldEditorGlobal.EventDelegate JustAfterDelete {
		add {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).JustAfterDelete += new JustAfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
		remove {
			((kind)this.typedRuleSet.Structure.DateTimeFieldEditor).JustAfterDelete -= new JustAfterNodeActionDelegate( new DateTimeFieldEditorGlobal._EventConvertor( this.typedRuleSet, value ).Perform );
		}
	}
	/// <summary>
	/// Stores the rule set only; the structure member is read fresh on every add or remove.
	/// </summary>
	public DateTimeFieldEditorGlobal( TypedRuleSet typedRuleSet ) {
		this.typedRuleSet = typedRuleSet;
	}
} // class global
} // namespace global
