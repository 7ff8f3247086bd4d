using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>
  /// Module with access methods for the node type Icon.<br/>
  /// </summary>
  public partial class IconGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Signature that icon subscribers implement. The raw node is wrapped as a typed Icon, and
		/// the raw event args are wrapped together with the owning rule set.
		/// </summary>
		public delegate void EventDelegate(Icon icon, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate, but it also passes the string parameters carried by the raw event
		/// args.
		/// </summary>
		public delegate void EventWithParametersDelegate(Icon icon, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// The rule set passed here resolves every icon key, structure member and expression parser
		/// that this class uses.
		/// </summary>
		public IconGlobal(TypedRuleSet typedRuleSet)
		{
			// Every accessor and event on this instance reads through this reference. The lazily
			// built values are therefore tied to this rule set only.
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Adapts a typed EventDelegate to the raw node-set delegates. It keeps the rule set so
		/// that each raw notification can be turned into an Icon before the callback runs.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// Casting through object lets the compiler accept Node to TreeNode without a static
			/// relation between them. If the node is not a TreeNode at run time, the cast throws
			/// InvalidCastException before the callback is reached.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function(Norrizo.Ralvivia.TypedRuleSet.Icon.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)(object)updatedNode), new EventContextArgs(args, typedRuleSet)); }
		}

		/// <summary>
		/// Variant of _EventConvertor for callbacks that also need the event's parameters.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// The parameters are taken straight from args.Parameters, so whatever the raw event
			/// carries (including null) reaches the callback unchanged.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function(Norrizo.Ralvivia.TypedRuleSet.Icon.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
		}
		/// <summary>
		/// Every add and remove below builds a new convertor and a new delegate around the caller's
		/// function. The Kind events come from structure member Icon through a Kind cast.
		/// "UpdateCode" events map to the key-change events, and "UpdateImage" events map to the
		/// Icon__Image property.
		/// </summary>
		public event EventDelegate BeforeChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		public event EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// "Code" here is the icon's key: this subscribes to BeforeKeyChange with no Kind cast,
		/// unlike the change, insert and delete events.
		/// </summary>
		public event EventDelegate BeforeUpdateCode { add { typedRuleSet.Structure.Icon.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { typedRuleSet.Structure.Icon.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// Image notifications come from the Icon__Image property node, cast to the writable
		/// Property type. They are separate from the icon's own BeforeChange.
		/// </summary>
		public event EventDelegate BeforeUpdateImage { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Icon__Image).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Icon__Image).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// After events use AfterNodeActionDelegate. The Before, After and JustAfter groups each
		/// hook a different delegate type on the same sources.
		/// </summary>
		public event EventDelegate AfterChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		public event EventDelegate AfterInsert { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		public event EventDelegate AfterDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// The after-key-change event is named OnKeyChange on the structure member, not
		/// AfterKeyChange.
		/// </summary>
		public event EventDelegate AfterUpdateCode { add { typedRuleSet.Structure.Icon.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { typedRuleSet.Structure.Icon.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// For the image property, the after event is named OnChange.
		/// </summary>
		public event EventDelegate AfterUpdateImage { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Icon__Image).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Icon__Image).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// The JustAfter family uses JustAfterNodeActionDelegate on the same Kind as the Before and
		/// After events.
		/// </summary>
		public event EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		public event EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		public event EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.Icon).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// Key-change counterpart of JustAfterChange, hooked on JustAfterKeyChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateCode { add { typedRuleSet.Structure.Icon.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { typedRuleSet.Structure.Icon.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
		/// <summary>
		/// Image counterpart, hooked on the Icon__Image property's JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateImage { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Icon__Image).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Icon__Image).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }

		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_AutoIncrementKey_dis".
		/// </summary>
		public Icon TreeKind_AutoIncrementKey_dis { get { if (_TreeKind_AutoIncrementKey_dis == null) _TreeKind_AutoIncrementKey_dis = typedRuleSet.Icon("TreeKind_AutoIncrementKey_dis"); return _TreeKind_AutoIncrementKey_dis; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_dis".
		/// </summary>
		public Icon TreeKind_dis { get { if (_TreeKind_dis == null) _TreeKind_dis = typedRuleSet.Icon("TreeKind_dis"); return _TreeKind_dis; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_IntKey".
		/// </summary>
		public Icon TreeKind_IntKey { get { if (_TreeKind_IntKey == null) _TreeKind_IntKey = typedRuleSet.Icon("TreeKind_IntKey"); return _TreeKind_IntKey; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_IntKey_Abstract".
		/// </summary>
		public Icon TreeKind_IntKey_Abstract { get { if (_TreeKind_IntKey_Abstract == null) _TreeKind_IntKey_Abstract = typedRuleSet.Icon("TreeKind_IntKey_Abstract"); return _TreeKind_IntKey_Abstract; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_IntKey_Abstract_dis".
		/// </summary>
		public Icon TreeKind_IntKey_Abstract_dis { get { if (_TreeKind_IntKey_Abstract_dis == null) _TreeKind_IntKey_Abstract_dis = typedRuleSet.Icon("TreeKind_IntKey_Abstract_dis"); return _TreeKind_IntKey_Abstract_dis; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_IntKey_dis".
		/// </summary>
		public Icon TreeKind_IntKey_dis { get { if (_TreeKind_IntKey_dis == null) _TreeKind_IntKey_dis = typedRuleSet.Icon("TreeKind_IntKey_dis"); return _TreeKind_IntKey_dis; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_StringKey".
		/// </summary>
		public Icon TreeKind_StringKey { get { if (_TreeKind_StringKey == null) _TreeKind_StringKey = typedRuleSet.Icon("TreeKind_StringKey"); return _TreeKind_StringKey; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_StringKey_A_dis".
		/// </summary>
		public Icon TreeKind_StringKey_A_dis { get { if (_TreeKind_StringKey_A_dis == null) _TreeKind_StringKey_A_dis = typedRuleSet.Icon("TreeKind_StringKey_A_dis"); return _TreeKind_StringKey_A_dis; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_StringKey_Abstract".
		/// </summary>
		public Icon TreeKind_StringKey_Abstract { get { if (_TreeKind_StringKey_Abstract == null) _TreeKind_StringKey_Abstract = typedRuleSet.Icon("TreeKind_StringKey_Abstract"); return _TreeKind_StringKey_Abstract; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKind_StringKey_dis".
		/// </summary>
		public Icon TreeKind_StringKey_dis { get { if (_TreeKind_StringKey_dis == null) _TreeKind_StringKey_dis = typedRuleSet.Icon("TreeKind_StringKey_dis"); return _TreeKind_StringKey_dis; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKindKeyDetails".
		/// </summary>
		public Icon TreeKindKeyDetails { get { if (_TreeKindKeyDetails == null) _TreeKindKeyDetails = typedRuleSet.Icon("TreeKindKeyDetails"); return _TreeKindKeyDetails; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeKindKeys".
		/// </summary>
		public Icon TreeKindKeys { get { if (_TreeKindKeys == null) _TreeKindKeys = typedRuleSet.Icon("TreeKindKeys"); return _TreeKindKeys; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeOutDse".
		/// </summary>
		public Icon TreeOutDse { get { if (_TreeOutDse == null) _TreeOutDse = typedRuleSet.Icon("TreeOutDse"); return _TreeOutDse; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeParentColumn".
		/// </summary>
		public Icon TreeParentColumn { get { if (_TreeParentColumn == null) _TreeParentColumn = typedRuleSet.Icon("TreeParentColumn"); return _TreeParentColumn; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeParentNodeColumn".
		/// </summary>
		public Icon TreeParentNodeColumn { get { if (_TreeParentNodeColumn == null) _TreeParentNodeColumn = typedRuleSet.Icon("TreeParentNodeColumn"); return _TreeParentNodeColumn; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeUpdatingOutDse".
		/// </summary>
		public Icon TreeUpdatingOutDse { get { if (_TreeUpdatingOutDse == null) _TreeUpdatingOutDse = typedRuleSet.Icon("TreeUpdatingOutDse"); return _TreeUpdatingOutDse; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeView".
		/// </summary>
		public Icon TreeView { get { if (_TreeView == null) _TreeView = typedRuleSet.Icon("TreeView"); return _TreeView; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TreeWayVertex".
		/// </summary>
		public Icon TreeWayVertex { get { if (_TreeWayVertex == null) _TreeWayVertex = typedRuleSet.Icon("TreeWayVertex"); return _TreeWayVertex; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TriggerColumn".
		/// </summary>
		public Icon TriggerColumn { get { if (_TriggerColumn == null) _TriggerColumn = typedRuleSet.Icon("TriggerColumn"); return _TriggerColumn; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "TriggerEvaluator".
		/// </summary>
		public Icon TriggerEvaluator { get { if (_TriggerEvaluator == null) _TriggerEvaluator = typedRuleSet.Icon("TriggerEvaluator"); return _TriggerEvaluator; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UnderlyingMarket3_32".
		/// </summary>
		public Icon UnderlyingMarket3_32 { get { if (_UnderlyingMarket3_32 == null) _UnderlyingMarket3_32 = typedRuleSet.Icon("UnderlyingMarket3_32"); return _UnderlyingMarket3_32; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UniqueChildMergedViewColumn".
		/// </summary>
		public Icon UniqueChildMergedViewColumn { get { if (_UniqueChildMergedViewColumn == null) _UniqueChildMergedViewColumn = typedRuleSet.Icon("UniqueChildMergedViewColumn"); return _UniqueChildMergedViewColumn; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingIncomingEvent".
		/// </summary>
		public Icon UpdatingIncomingEvent { get { if (_UpdatingIncomingEvent == null) _UpdatingIncomingEvent = typedRuleSet.Icon("UpdatingIncomingEvent"); return _UpdatingIncomingEvent; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingInDse".
		/// </summary>
		public Icon UpdatingInDse { get { if (_UpdatingInDse == null) _UpdatingInDse = typedRuleSet.Icon("UpdatingInDse"); return _UpdatingInDse; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingOutgoingHeapNodeAction".
		/// </summary>
		public Icon UpdatingOutgoingHeapNodeAction { get { if (_UpdatingOutgoingHeapNodeAction == null) _UpdatingOutgoingHeapNodeAction = typedRuleSet.Icon("UpdatingOutgoingHeapNodeAction"); return _UpdatingOutgoingHeapNodeAction; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingOutgoingLinkNodeAction".
		/// </summary>
		public Icon UpdatingOutgoingLinkNodeAction { get { if (_UpdatingOutgoingLinkNodeAction == null) _UpdatingOutgoingLinkNodeAction = typedRuleSet.Icon("UpdatingOutgoingLinkNodeAction"); return _UpdatingOutgoingLinkNodeAction; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingOutgoingNodeAction".
		/// </summary>
		public Icon UpdatingOutgoingNodeAction { get { if (_UpdatingOutgoingNodeAction == null) _UpdatingOutgoingNodeAction = typedRuleSet.Icon("UpdatingOutgoingNodeAction"); return _UpdatingOutgoingNodeAction; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingOutgoingOnlyNodeAction".
		/// </summary>
		public Icon UpdatingOutgoingOnlyNodeAction { get { if (_UpdatingOutgoingOnlyNodeAction == null) _UpdatingOutgoingOnlyNodeAction = typedRuleSet.Icon("UpdatingOutgoingOnlyNodeAction"); return _UpdatingOutgoingOnlyNodeAction; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingOutgoingTreeNodeAction".
		/// </summary>
		public Icon UpdatingOutgoingTreeNodeAction { get { if (_UpdatingOutgoingTreeNodeAction == null) _UpdatingOutgoingTreeNodeAction = typedRuleSet.Icon("UpdatingOutgoingTreeNodeAction"); return _UpdatingOutgoingTreeNodeAction; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "UpdatingTreeOutDse".
		/// </summary>
		public Icon UpdatingTreeOutDse { get { if (_UpdatingTreeOutDse == null) _UpdatingTreeOutDse = typedRuleSet.Icon("UpdatingTreeOutDse"); return _UpdatingTreeOutDse; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "View".
		/// </summary>
		public Icon View { get { if (_View == null) _View = typedRuleSet.Icon("View"); return _View; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "ViewConditionalNodeIcon".
		/// </summary>
		public Icon ViewConditionalNodeIcon { get { if (_ViewConditionalNodeIcon == null) _ViewConditionalNodeIcon = typedRuleSet.Icon("ViewConditionalNodeIcon"); return _ViewConditionalNodeIcon; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "ViewConditionalNodeLabelStyle".
		/// </summary>
		public Icon ViewConditionalNodeLabelStyle { get { if (_ViewConditionalNodeLabelStyle == null) _ViewConditionalNodeLabelStyle = typedRuleSet.Icon("ViewConditionalNodeLabelStyle"); return _ViewConditionalNodeLabelStyle; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "WarningMessage".
		/// </summary>
		public Icon WarningMessage { get { if (_WarningMessage == null) _WarningMessage = typedRuleSet.Icon("WarningMessage"); return _WarningMessage; } }
		/// <summary>
		/// Icon node.<br/>
		/// The unique key of this node is "WayVertex".
		/// </summary>
		public Icon WayVertex { get { if (_WayVertex == null) _WayVertex = typedRuleSet.Icon("WayVertex"); return _WayVertex; } }

		/// <summary>
		/// Cached boolean expression "sourceIcon.IsRuleSetIcon", parsed against the Kind named
		/// "Icon". It is parsed on the first read and reused after that.
		/// </summary>
		internal BoolSourceExpression IsRuleSetIconExpression
		{
			get
			{
				// A null check guards the cache, so the parse runs once per instance unless the
				// constructor yields null. There is no lock, so concurrent first reads may each
				// build an expression, and the last one stored wins.
				if (isRuleSetIconExpression == null)
					isRuleSetIconExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceIcon.IsRuleSetIcon", typedRuleSet.WritableNodeSet.FindKind("Icon"));
				// Later reads return the same instance, so the parser and Kind lookup from the
				// first read stay in effect.
				return isRuleSetIconExpression;
			}
		}

		/// <summary>
		/// Cached boolean expression "sourceIcon.IsAccessingIcon" over the "Icon" Kind, built
		/// lazily like IsRuleSetIconExpression.
		/// </summary>
		internal BoolSourceExpression IsAccessingIconExpression
		{
			get
			{
				// Same lazy, unlocked build-once pattern: the first read parses the expression,
				// and later reads reuse it.
				if (isAccessingIconExpression == null)
					isAccessingIconExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceIcon.IsAccessingIcon", typedRuleSet.WritableNodeSet.FindKind("Icon"));
				return isAccessingIconExpression;
			}
		}

		/// <summary>
		/// Cached boolean expression "sourceIcon.IsDualIcon" over the "Icon" Kind, built lazily on
		/// first read.
		/// </summary>
		internal BoolSourceExpression IsDualIconExpression
		{
			get
			{
				// Same lazy, unlocked build-once pattern as the other classifying expressions.
				if (isDualIconExpression == null)
					isDualIconExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceIcon.IsDualIcon", typedRuleSet.WritableNodeSet.FindKind("Icon"));
				return isDualIconExpression;
			}
		}

		/// <summary>
		/// Cached boolean expression "sourceIcon.IsApplicationIcon" over the "Icon" Kind, built
		/// lazily on first read.
		/// </summary>
		internal BoolSourceExpression IsApplicationIconExpression
		{
			get
			{
				// Same lazy, unlocked build-once pattern. The Kind is looked up by the name "Icon"
				// only during this first build.
				if (isApplicationIconExpression == null)
					isApplicationIconExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceIcon.IsApplicationIcon", typedRuleSet.WritableNodeSet.FindKind("Icon"));
				return isApplicationIconExpression;
			}
		}
	}
}
