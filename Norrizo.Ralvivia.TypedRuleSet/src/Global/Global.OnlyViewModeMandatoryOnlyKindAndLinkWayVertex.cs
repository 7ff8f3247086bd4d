/*
 * Exposes node-set events of three kinds in a typed rule set as events whose handlers receive
 * typed wrappers instead of raw nodes. Each of the three classes keeps the TypedRuleSet it was
 * built with and, on every add or remove, looks up one kind in its Structure, casts it to
 * WritableNodeSet.Kind and forwards the subscription to the matching event there. A handler is not
 * subscribed directly: it is wrapped in a small private struct whose Perform method has the
 * node-set signature (Node, NodeSetEventArgs). When the kind raises the event, Perform casts the
 * node, builds the typed wrapper through its New factory and an EventContextArgs from the raw
 * args, and then calls the handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event front for the OnlyView kind; its nodes arrive as LinkNode and reach handlers as
	/// OnlyView values.
	/// </summary>
	public class OnlyViewGlobal : __TypedRuleSetGlobal
	{
    #region constructor, attributes
		/// <summary>
		/// Stored once by the constructor; every accessor and every convertor reads Structure from
		/// it, so a null here surfaces as a NullReferenceException on the first add or remove, not
		/// at construction.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		/// <summary>
		/// Only stores the reference; the OnlyView kind is looked up on each add and remove, not
		/// here.
		/// </summary>
		public OnlyViewGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }
		#endregion
		#region events
    /// <summary>
    /// The add accessor wraps the handler in a new _EventConvertor and subscribes its Perform to
    /// the kind's own event; the cast throws InvalidCastException if Structure.OnlyView is not a
    /// WritableNodeSet.Kind. All eight events of this class follow the same pattern, differing only
    /// in which kind event they forward to.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      // Removal builds a second, separate convertor around the same handler and unsubscribes its
      // Perform from the kind's event.
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeDelete
		{
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
  }
    public event EventDelegate AfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterDelete
		{
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
    public event EventDelegate JustAfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// Same forwarding as the other events; the order in which the kind raises BeforeX, JustAfterX
    /// and AfterX is decided by WritableNodeSet, not here.
    /// </summary>
    public event EventDelegate JustAfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyView).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
		#endregion
		#region delegates
		/// <summary>
		/// Handler shape for every event of this class: the node as an OnlyView plus an
		/// EventContextArgs built from the raw node-set args and the typed rule set.
		/// </summary>
		public delegate void EventDelegate(OnlyView onlyView, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant handler shape that also receives string parameters, taken from
		/// NodeSetEventArgs.Parameters by _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(OnlyView onlyView, string[] parameters, EventContextArgs advancedDetails);
		#endregion
		#region structs
		/// <summary>
		/// Adapter from the node-set event signature to EventDelegate; it carries the rule set and
		/// the handler so Perform can rebuild typed objects on each raise.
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
			/// Runs once per raise: for example, when a node n is inserted and the kind raises
			/// AfterInsert(n, args), it calls function(OnlyView.New(typedRuleSet, (LinkNode)n), new
			/// EventContextArgs(args, typedRuleSet)).
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast throws InvalidCastException if the raised node is not a LinkNode; a
				// fresh EventContextArgs is built for each call.
				function(OnlyView.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
    /// <summary>
    /// Same adaptation as _EventConvertor for EventWithParametersDelegate handlers.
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
        // Passes args.Parameters through as given, between the typed node and the context args.
        function(OnlyView.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion
  }
	/// <summary>
	/// Typed event front for the ModeMandatoryOnlyKind kind; unlike OnlyViewGlobal its nodes are
	/// cast to TreeNode.
	/// </summary>
	public class ModeMandatoryOnlyKindGlobal : __TypedRuleSetGlobal
	{
    #region constructor, attributes
		private TypedRuleSet typedRuleSet;
		/// <summary>
		/// Only stores the reference; the kind is resolved from Structure on each add and remove.
		/// </summary>
		public ModeMandatoryOnlyKindGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }
		#endregion
		#region events
    /// <summary>
    /// Forwards to Structure.ModeMandatoryOnlyKind through a new _EventConvertor per add or remove,
    /// exactly as in OnlyViewGlobal; a kind that is not a WritableNodeSet.Kind fails the cast with
    /// InvalidCastException.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeDelete
		{
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
  }
    public event EventDelegate AfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterDelete
		{
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
    public event EventDelegate JustAfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ModeMandatoryOnlyKind).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
		#endregion
		#region delegates
		/// <summary>
		/// Handlers receive the node wrapped as ModeMandatoryOnlyKind together with the
		/// EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(ModeMandatoryOnlyKind modeMandatoryOnlyKind, string[] parameters, EventContextArgs advancedDetails);
		#endregion
		#region structs
		/// <summary>
		/// Carries the rule set and handler so each raise can be converted to the typed call.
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
			/// Converts each raise: the node is cast to TreeNode, wrapped by
			/// ModeMandatoryOnlyKind.New with the stored rule set, and handed to the handler with
			/// new EventContextArgs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// A node that is not a TreeNode makes the cast throw InvalidCastException before
				// the handler runs.
				function(ModeMandatoryOnlyKind.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
        // Parameter variant: inserts args.Parameters between the typed node and the context args.
        function(ModeMandatoryOnlyKind.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion
  }
	/// <summary>
	/// Typed event front for the LinkWayVertex kind; its nodes are cast to TreeNode, like those of
	/// ModeMandatoryOnlyKindGlobal.
	/// </summary>
	public class LinkWayVertexGlobal : __TypedRuleSetGlobal
	{
    #region constructor, attributes
		private TypedRuleSet typedRuleSet;
		/// <summary>
		/// Only stores the reference; Structure.LinkWayVertex is read on each add and remove.
		/// </summary>
		public LinkWayVertexGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }
		#endregion
		#region events
    /// <summary>
    /// Forwards to Structure.LinkWayVertex through a new _EventConvertor per add or remove,
    /// following the same pattern as the other two classes.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeDelete
		{
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
  }
    public event EventDelegate AfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterDelete
		{
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
    public event EventDelegate JustAfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.LinkWayVertex).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
		#endregion
		#region delegates
		/// <summary>
		/// Handlers receive the node wrapped as LinkWayVertex together with the EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(LinkWayVertex linkWayVertex, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(LinkWayVertex linkWayVertex, string[] parameters, EventContextArgs advancedDetails);
		#endregion
		#region structs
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
			/// Runs per raise, so each call gets the result of its own LinkWayVertex.New call and a
			/// new EventContextArgs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// A node that is not a TreeNode makes the cast throw InvalidCastException before
				// the handler is reached.
				function(LinkWayVertex.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
        // Parameter variant: args.Parameters is passed through as given, between the typed node
        // and the context args.
        function(LinkWayVertex.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion
  }
}
