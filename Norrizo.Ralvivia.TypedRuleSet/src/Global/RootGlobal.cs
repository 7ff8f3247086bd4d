/*
 * Gives typed access to the root record of one rule set through two groups of members: named
 * expressions that are built on first read, and before, after and just-after events for the root
 * kind and for individual root properties. Each expression getter asks the rule set's
 * ExpressionParser for one expression by name. The result is typed by a kind that the writable
 * node set finds by name. Each event accessor reads its target from typedRuleSet.Structure when
 * the handler is added or removed, casts that target to Kind, TreeKind or Property, and attaches a
 * converter struct. When the node set raises the event, the converter wraps the node with
 * Root.New, builds an EventContextArgs, and calls the subscriber's handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Typed facade over the root record of one rule set. Expression properties are built on first
    /// use and then cached. Each event forwards a typed handler to the matching untyped event on
    /// the root kind or on one of its property descriptors.
    /// </summary>
    public class RootGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// Every expression and event in this class resolves against this rule set. It is set once
        /// in the constructor and never reassigned.
        /// </summary>
        private TypedRuleSet typedRuleSet;

        //Expressions
        private Norrizo.Ralvivia.Expression.NodeStaticExpression ruleSetIconFilterExpression;
        /// <summary>
        /// Lazy getter: the expression and its FindKind lookup are created on the first read and
        /// reused afterwards. There is no locking, so two threads reading the property at the same
        /// moment can each build their own instance, and the last write wins.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression RuleSetIconFilterExpression { get { if (ruleSetIconFilterExpression == null) ruleSetIconFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "RuleSetIconFilter", typedRuleSet.WritableNodeSet.FindKind("IconFilter")); return ruleSetIconFilterExpression; } }
        /// <summary>
        /// The RuleSet, Accessing, Dual and Application variants differ only in the expression name
        /// passed to the parser. All four share the same IconFilter kind.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression accessingIconFilterExpression;
        /// <summary>
        /// Follows the same pattern as RuleSetIconFilterExpression. The field is assigned only
        /// after the constructor call returns, so if building the expression throws, the field
        /// stays null and the next read tries again rather than caching a broken value.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression AccessingIconFilterExpression { get { if (accessingIconFilterExpression == null) accessingIconFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "AccessingIconFilter", typedRuleSet.WritableNodeSet.FindKind("IconFilter")); return accessingIconFilterExpression; } }
        /// <summary>
        /// Backing field for DualIconFilterExpression. Null means the expression has not been built
        /// yet; once set, nothing in this class clears it.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression dualIconFilterExpression;
        /// <summary>
        /// The string passed to the parser is what selects the expression. Changing
        /// "DualIconFilter" binds a different expression even though the property name stays the
        /// same. The kind lookup by "IconFilter" runs only on the first successful read.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression DualIconFilterExpression { get { if (dualIconFilterExpression == null) dualIconFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "DualIconFilter", typedRuleSet.WritableNodeSet.FindKind("IconFilter")); return dualIconFilterExpression; } }
        /// <summary>
        /// Backing field for ApplicationIconFilterExpression, filled on first read and kept for the
        /// lifetime of this RootGlobal.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression applicationIconFilterExpression;
        /// <summary>
        /// Fourth member of the IconFilter group. Only the expression name "ApplicationIconFilter"
        /// distinguishes it from its three siblings.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression ApplicationIconFilterExpression { get { if (applicationIconFilterExpression == null) applicationIconFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "ApplicationIconFilter", typedRuleSet.WritableNodeSet.FindKind("IconFilter")); return applicationIconFilterExpression; } }
        /// <summary>
        /// Backing field for the first of four DsetaClassFilter expressions. This group repeats the
        /// RuleSet, Accessing, Dual and Application scheme of the IconFilter group, using the
        /// DsetaClassFilter kind instead.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression ruleSetDsetaClassFilterExpression;
        /// <summary>
        /// Built on first read with the name "RuleSetDsetaClassFilter". Like the other single-node
        /// expressions, it uses NodeStaticExpression and is typed by the kind found as
        /// "DsetaClassFilter".
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression RuleSetDsetaClassFilterExpression { get { if (ruleSetDsetaClassFilterExpression == null) ruleSetDsetaClassFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "RuleSetDsetaClassFilter", typedRuleSet.WritableNodeSet.FindKind("DsetaClassFilter")); return ruleSetDsetaClassFilterExpression; } }
        /// <summary>
        /// Backing field for AccessingDsetaClassFilterExpression; null until the getter first
        /// succeeds.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression accessingDsetaClassFilterExpression;
        /// <summary>
        /// Same construction as RuleSetDsetaClassFilterExpression except for the expression name
        /// "AccessingDsetaClassFilter". Each read after the first returns the cached instance
        /// without calling FindKind again.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression AccessingDsetaClassFilterExpression { get { if (accessingDsetaClassFilterExpression == null) accessingDsetaClassFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "AccessingDsetaClassFilter", typedRuleSet.WritableNodeSet.FindKind("DsetaClassFilter")); return accessingDsetaClassFilterExpression; } }
        /// <summary>
        /// Backing field for DualDsetaClassFilterExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression dualDsetaClassFilterExpression;
        /// <summary>
        /// Lazily builds the "DualDsetaClassFilter" expression typed by the DsetaClassFilter kind.
        /// There is no lock, so concurrent first reads may each construct an instance.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression DualDsetaClassFilterExpression { get { if (dualDsetaClassFilterExpression == null) dualDsetaClassFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "DualDsetaClassFilter", typedRuleSet.WritableNodeSet.FindKind("DsetaClassFilter")); return dualDsetaClassFilterExpression; } }
        /// <summary>
        /// Backing field for ApplicationDsetaClassFilterExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression applicationDsetaClassFilterExpression;
        /// <summary>
        /// Last member of the DsetaClassFilter group. Its construction matches the other three
        /// apart from the name "ApplicationDsetaClassFilter".
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression ApplicationDsetaClassFilterExpression { get { if (applicationDsetaClassFilterExpression == null) applicationDsetaClassFilterExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "ApplicationDsetaClassFilter", typedRuleSet.WritableNodeSet.FindKind("DsetaClassFilter")); return applicationDsetaClassFilterExpression; } }
        /// <summary>
        /// The Kinds expressions return node lists rather than single nodes, so they use
        /// NodeListStaticExpression. Their element kind is Kind.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression ruleSetKindsExpression;
        /// <summary>
        /// Builds the "RuleSetKinds" list expression on first read. The kind passed is the element
        /// kind of the list, not the kind of the list itself.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression RuleSetKindsExpression { get { if (ruleSetKindsExpression == null) ruleSetKindsExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "RuleSetKinds", typedRuleSet.WritableNodeSet.FindKind("Kind")); return ruleSetKindsExpression; } }
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression accessingKindsExpression;
        /// <summary>
        /// Same lazy list construction as RuleSetKindsExpression, using the name "AccessingKinds"
        /// and element kind "Kind".
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression AccessingKindsExpression { get { if (accessingKindsExpression == null) accessingKindsExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "AccessingKinds", typedRuleSet.WritableNodeSet.FindKind("Kind")); return accessingKindsExpression; } }
        /// <summary>
        /// Backing field for DualKindsExpression; null until first read.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression dualKindsExpression;
        /// <summary>
        /// Builds "DualKinds" as a list expression. The FindKind("Kind") lookup happens inside the
        /// null check, so it runs once per successful build.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression DualKindsExpression { get { if (dualKindsExpression == null) dualKindsExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "DualKinds", typedRuleSet.WritableNodeSet.FindKind("Kind")); return dualKindsExpression; } }
        /// <summary>
        /// Backing field for ApplicationKindsExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression applicationKindsExpression;
        /// <summary>
        /// Fourth Kinds variant. Only the name "ApplicationKinds" separates it from the other
        /// three.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression ApplicationKindsExpression { get { if (applicationKindsExpression == null) applicationKindsExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "ApplicationKinds", typedRuleSet.WritableNodeSet.FindKind("Kind")); return applicationKindsExpression; } }
        /// <summary>
        /// Backing field for ApplicationInheritanceLayersExpression. This class has only an
        /// Application variant of InheritanceLayers, BaseLinkKinds and the two MonoParentKind
        /// lists; there are no RuleSet, Accessing or Dual versions of them.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression applicationInheritanceLayersExpression;
        /// <summary>
        /// List expression named "ApplicationInheritanceLayers" whose elements are typed by the
        /// InheritanceLayer kind. Like the others, it is created on first read and then reused.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression ApplicationInheritanceLayersExpression { get { if (applicationInheritanceLayersExpression == null) applicationInheritanceLayersExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "ApplicationInheritanceLayers", typedRuleSet.WritableNodeSet.FindKind("InheritanceLayer")); return applicationInheritanceLayersExpression; } }
        /// <summary>
        /// Backing field for ApplicationBaseLinkKindsExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression applicationBaseLinkKindsExpression;
        /// <summary>
        /// List expression named "ApplicationBaseLinkKinds" with element kind "BaseLinkKind". Here
        /// the element kind differs from the plain Kind used by the Kinds group.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression ApplicationBaseLinkKindsExpression { get { if (applicationBaseLinkKindsExpression == null) applicationBaseLinkKindsExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "ApplicationBaseLinkKinds", typedRuleSet.WritableNodeSet.FindKind("BaseLinkKind")); return applicationBaseLinkKindsExpression; } }
        /// <summary>
        /// Despite the singular name, this is a list expression, the same as its BaseMonoParentKind
        /// sibling.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression applicationModeMonoParentKindExpression;
        /// <summary>
        /// Builds the "ApplicationModeMonoParentKind" list with element kind "ModeMonoParentKind".
        /// The name and the kind string happen to match, but they are passed separately and each
        /// can be changed on its own.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression ApplicationModeMonoParentKindExpression { get { if (applicationModeMonoParentKindExpression == null) applicationModeMonoParentKindExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "ApplicationModeMonoParentKind", typedRuleSet.WritableNodeSet.FindKind("ModeMonoParentKind")); return applicationModeMonoParentKindExpression; } }
        /// <summary>
        /// Backing field for ApplicationBaseMonoParentKindExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression applicationBaseMonoParentKindExpression;
        /// <summary>
        /// Lazily builds the "ApplicationBaseMonoParentKind" list expression with element kind
        /// "BaseMonoParentKind", in the same way as its ModeMonoParentKind sibling.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression ApplicationBaseMonoParentKindExpression { get { if (applicationBaseMonoParentKindExpression == null) applicationBaseMonoParentKindExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "ApplicationBaseMonoParentKind", typedRuleSet.WritableNodeSet.FindKind("BaseMonoParentKind")); return applicationBaseMonoParentKindExpression; } }
        /// <summary>
        /// Backing field for the first of four DsetaClasses list expressions. This group mirrors
        /// the Kinds group, with DsetaClass as the element kind.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression ruleSetDsetaClassesExpression;
        /// <summary>
        /// Builds "RuleSetDsetaClasses" as a list of DsetaClass nodes. It is the list counterpart
        /// of the single-node RuleSetDsetaClassFilterExpression, and each is cached separately.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression RuleSetDsetaClassesExpression { get { if (ruleSetDsetaClassesExpression == null) ruleSetDsetaClassesExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "RuleSetDsetaClasses", typedRuleSet.WritableNodeSet.FindKind("DsetaClass")); return ruleSetDsetaClassesExpression; } }
        /// <summary>
        /// Backing field for AccessingDsetaClassesExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression accessingDsetaClassesExpression;
        /// <summary>
        /// Same construction as RuleSetDsetaClassesExpression, using the name
        /// "AccessingDsetaClasses".
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression AccessingDsetaClassesExpression { get { if (accessingDsetaClassesExpression == null) accessingDsetaClassesExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "AccessingDsetaClasses", typedRuleSet.WritableNodeSet.FindKind("DsetaClass")); return accessingDsetaClassesExpression; } }
        /// <summary>
        /// Backing field for DualDsetaClassesExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression dualDsetaClassesExpression;
        /// <summary>
        /// Lazily builds "DualDsetaClasses" with DsetaClass elements. Like every getter here, a
        /// failed build leaves the field null so it can be retried.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression DualDsetaClassesExpression { get { if (dualDsetaClassesExpression == null) dualDsetaClassesExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "DualDsetaClasses", typedRuleSet.WritableNodeSet.FindKind("DsetaClass")); return dualDsetaClassesExpression; } }
        /// <summary>
        /// Backing field for ApplicationDsetaClassesExpression.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeListStaticExpression applicationDsetaClassesExpression;
        /// <summary>
        /// Last DsetaClasses variant, named "ApplicationDsetaClasses", with the same element kind
        /// as the other three.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeListStaticExpression ApplicationDsetaClassesExpression { get { if (applicationDsetaClassesExpression == null) applicationDsetaClassesExpression = new Norrizo.Ralvivia.Expression.NodeListStaticExpression(typedRuleSet.ExpressionParser, "ApplicationDsetaClasses", typedRuleSet.WritableNodeSet.FindKind("DsetaClass")); return applicationDsetaClassesExpression; } }
        /// <summary>
        /// The only single-node expression here that is not a filter. It is typed by the WayVertex
        /// kind.
        /// </summary>
        private Norrizo.Ralvivia.Expression.NodeStaticExpression startVertexExpression;
        /// <summary>
        /// Built on first read with the name "StartVertex". Unlike the four-variant groups, it has
        /// no RuleSet, Accessing, Dual or Application prefix.
        /// </summary>
        internal Norrizo.Ralvivia.Expression.NodeStaticExpression StartVertexExpression { get { if (startVertexExpression == null) startVertexExpression = new Norrizo.Ralvivia.Expression.NodeStaticExpression(typedRuleSet.ExpressionParser, "StartVertex", typedRuleSet.WritableNodeSet.FindKind("WayVertex")); return startVertexExpression; } }

        /// <summary>
        /// Nothing is resolved here. Expressions are built lazily, and event targets are looked up
        /// on every add or remove, so the structure only needs to be usable when those members are
        /// first touched.
        /// </summary>
        public RootGlobal(TypedRuleSet typedRuleSet)
        {
            // Stores the reference without a null check. A null rule set would show up only later,
            // as a NullReferenceException on the first expression read or event subscription.
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Signature for events that carry only the affected root record and its context.
        /// </summary>
        public delegate void EventDelegate(Root root, EventContextArgs advancedDetails);

        /// <summary>
        /// The add accessor wraps the handler in a new converter on each call. The remove accessor
        /// builds a separate converter around the same handler, so unsubscribing depends on the
        /// root kind's event treating those two delegates as equal. The cast to Kind throws
        /// InvalidCastException if Structure.Root is some other type.
        /// </summary>
        public event EventDelegate BeforeChange { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Same wiring as BeforeChange, but on the kind's BeforeDelete list. Structure.Root is read
        /// again on each add and remove, so both calls resolve the target at the time they run
        /// rather than at construction.
        /// </summary>
        public event EventDelegate BeforeDelete { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Code updates map to the key-change events, which only TreeKind exposes. That is why this
        /// event casts Structure.Root to TreeKind instead of Kind.
        /// </summary>
        public event EventDelegate BeforeUpdateCode { add { ((Norrizo.Ralvivia.WritableNodeSet.TreeKind)typedRuleSet.Structure.Root).BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.TreeKind)typedRuleSet.Structure.Root).BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Property-level events attach to the property descriptor, such as Root__ServiceName,
        /// rather than to the root kind. They therefore fire only for changes to that one property.
        /// </summary>
        public event EventDelegate BeforeUpdateServiceName { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceName).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceName).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Each property-level event reads one Root__ descriptor from Structure and casts it to
        /// Property. The cast throws InvalidCastException if that descriptor is some other type,
        /// and the subscription is then not made.
        /// </summary>
        public event EventDelegate BeforeUpdateServiceVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceVersion).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceVersion).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Fires before a change to the RuleSetVersion property only. The handler receives a Root
        /// built from whatever node the property's event passes.
        /// </summary>
        public event EventDelegate BeforeUpdateRuleSetVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__RuleSetVersion).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__RuleSetVersion).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the ArchitectWaysVersion property, wired through the plain converter,
        /// so handlers get no parameter array.
        /// </summary>
        public event EventDelegate BeforeUpdateArchitectWaysVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ArchitectWaysVersion).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ArchitectWaysVersion).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the ReverseModeKindNaming property, attached to that property's
        /// BeforeChange list.
        /// </summary>
        public event EventDelegate BeforeUpdateReverseModeKindNaming { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ReverseModeKindNaming).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ReverseModeKindNaming).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the ClientLazyLoading property. It is the last of the property events
        /// that use EventDelegate in the Before stage.
        /// </summary>
        public event EventDelegate BeforeUpdateClientLazyLoading { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ClientLazyLoading).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ClientLazyLoading).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }

        /// <summary>
        /// Signature for events on the Init and Test properties. It also carries the string
        /// parameters taken from the node-set event arguments.
        /// </summary>
        public delegate void EventWithParametersDelegate(Root root, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// These property events use the parameter-aware converter. Handlers receive
        /// args.Parameters as it is, including when it is null or empty.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateInit { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__Init).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__Init).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Attaches to BeforeChange of the InitBusinessLogic property through
        /// _EventWithParametersConvertor, so handlers get args.Parameters between the Root and the
        /// context.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateInitBusinessLogic { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitBusinessLogic).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitBusinessLogic).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the InitExpressions property, with the parameter array forwarded
        /// unchanged.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateInitExpressions { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitExpressions).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitExpressions).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the InitIcons property. It uses the same parameter-aware converter as
        /// the other Init and Test events.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateInitIcons { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitIcons).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitIcons).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the InitWays property, attached to that property's BeforeChange list.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateInitWays { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitWays).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitWays).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the TestUserError property. Handler type and converter match the Init
        /// events, so the parameter array is forwarded here too.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateTestUserError { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestUserError).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestUserError).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the TestInternalError property, wired through the parameter-aware
        /// converter.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateTestInternalError { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestInternalError).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestInternalError).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Before-event for the TestSendMessage property, the last of the Before stage. Add and
        /// remove each build their own converter around the value they receive.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateTestSendMessage { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestSendMessage).BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestSendMessage).BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After events use AfterNodeActionDelegate, so the converter's Perform method must fit the
        /// Before, After and JustAfter delegate types alike.
        /// </summary>
        public event EventDelegate AfterChange { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-stage counterpart of the insert notification on the root kind. There is no
        /// BeforeInsert event in this class.
        /// </summary>
        public event EventDelegate AfterInsert { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for deletion of a root record, attached to the root kind's AfterDelete list
        /// through the plain converter.
        /// </summary>
        public event EventDelegate AfterDelete { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// The after-event for a code change is OnKeyChange on the TreeKind, not an AfterKeyChange.
        /// </summary>
        public event EventDelegate AfterUpdateCode { add { ((Norrizo.Ralvivia.WritableNodeSet.TreeKind)typedRuleSet.Structure.Root).OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.TreeKind)typedRuleSet.Structure.Root).OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// For properties, the after-event is named OnChange, whereas the root kind exposes
        /// AfterChange.
        /// </summary>
        public event EventDelegate AfterUpdateServiceName { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceName).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceName).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the ServiceVersion property, attached to OnChange on that descriptor.
        /// </summary>
        public event EventDelegate AfterUpdateServiceVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceVersion).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceVersion).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the RuleSetVersion property, using OnChange like the other property
        /// after-events.
        /// </summary>
        public event EventDelegate AfterUpdateRuleSetVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__RuleSetVersion).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__RuleSetVersion).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the ArchitectWaysVersion property; it fires only for that property's own
        /// OnChange.
        /// </summary>
        public event EventDelegate AfterUpdateArchitectWaysVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ArchitectWaysVersion).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ArchitectWaysVersion).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the ReverseModeKindNaming property, wrapped by the plain converter.
        /// </summary>
        public event EventDelegate AfterUpdateReverseModeKindNaming { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ReverseModeKindNaming).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ReverseModeKindNaming).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the ClientLazyLoading property. It is the last After event in this class
        /// that uses EventDelegate.
        /// </summary>
        public event EventDelegate AfterUpdateClientLazyLoading { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ClientLazyLoading).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ClientLazyLoading).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-events for Init and Test properties keep the parameter-aware converter, so the
        /// after stage forwards args.Parameters just as the Before stage does.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateInit { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__Init).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__Init).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the InitBusinessLogic property, attached to its OnChange list.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateInitBusinessLogic { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitBusinessLogic).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitBusinessLogic).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the InitExpressions property, with the parameter array passed through.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateInitExpressions { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitExpressions).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitExpressions).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the InitIcons property, attached through _EventWithParametersConvertor.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateInitIcons { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitIcons).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitIcons).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the InitWays property, attached to its OnChange list.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateInitWays { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitWays).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitWays).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the TestUserError property, with parameters forwarded.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateTestUserError { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestUserError).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestUserError).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the TestInternalError property, wired like the other Test events.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateTestInternalError { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestInternalError).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestInternalError).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// After-event for the TestSendMessage property, the last event of the After stage.
        /// </summary>
        public event EventWithParametersDelegate AfterUpdateTestSendMessage { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestSendMessage).OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestSendMessage).OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// JustAfter events are a third notification stage, separate from After. Each has its own
        /// delegate type and its own subscriber list on the underlying kind or property.
        /// </summary>
        public event EventDelegate JustAfterChange { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after stage for inserts on the root kind, kept separate from the AfterInsert
        /// subscriber list.
        /// </summary>
        public event EventDelegate JustAfterInsert { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after stage for deletes on the root kind. It uses JustAfterNodeActionDelegate
        /// around the same converter type as AfterDelete.
        /// </summary>
        public event EventDelegate JustAfterDelete { add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Root).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// The just-after stage for code changes comes from TreeKind.JustAfterKeyChange, so this
        /// event also needs the TreeKind cast.
        /// </summary>
        public event EventDelegate JustAfterUpdateCode { add { ((Norrizo.Ralvivia.WritableNodeSet.TreeKind)typedRuleSet.Structure.Root).JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.TreeKind)typedRuleSet.Structure.Root).JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Property just-after events use JustAfterChange on the descriptor, unlike the After
        /// stage, which uses OnChange.
        /// </summary>
        public event EventDelegate JustAfterUpdateServiceName { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceName).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceName).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the ServiceVersion property.
        /// </summary>
        public event EventDelegate JustAfterUpdateServiceVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceVersion).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ServiceVersion).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the RuleSetVersion property, attached to that descriptor's
        /// JustAfterChange list.
        /// </summary>
        public event EventDelegate JustAfterUpdateRuleSetVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__RuleSetVersion).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__RuleSetVersion).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the ArchitectWaysVersion property.
        /// </summary>
        public event EventDelegate JustAfterUpdateArchitectWaysVersion { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ArchitectWaysVersion).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ArchitectWaysVersion).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the ReverseModeKindNaming property.
        /// </summary>
        public event EventDelegate JustAfterUpdateReverseModeKindNaming { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ReverseModeKindNaming).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ReverseModeKindNaming).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the ClientLazyLoading property, the last one in this stage that
        /// uses the plain converter.
        /// </summary>
        public event EventDelegate JustAfterUpdateClientLazyLoading { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ClientLazyLoading).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__ClientLazyLoading).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the Init property. Like its Before and After counterparts, it uses
        /// the parameter-aware converter and handler type.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateInit { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__Init).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__Init).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the InitBusinessLogic property, with the parameter array forwarded.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateInitBusinessLogic { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitBusinessLogic).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitBusinessLogic).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the InitExpressions property.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateInitExpressions { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitExpressions).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitExpressions).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the InitIcons property.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateInitIcons { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitIcons).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitIcons).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the InitWays property.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateInitWays { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitWays).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__InitWays).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the TestUserError property, with parameters passed through.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateTestUserError { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestUserError).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestUserError).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the TestInternalError property.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateTestInternalError { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestInternalError).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestInternalError).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }
        /// <summary>
        /// Just-after event for the TestSendMessage property, the last event in this class.
        /// </summary>
        public event EventWithParametersDelegate JustAfterUpdateTestSendMessage { add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestSendMessage).JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Root__TestSendMessage).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); } }

        /// <summary>
        /// Adapts an untyped node-set callback to EventDelegate. It captures the rule set so that
        /// each event can wrap the node in a typed Root.
        /// </summary>
        private struct _EventConvertor
        {
            /// <summary>
            /// The rule set passed to both Root.New and EventContextArgs on each call. Binding
            /// Perform into a delegate boxes a copy of this struct, so each delegate keeps its own
            /// copy of this field and of the handler.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            /// <summary>
            /// The subscriber's handler. Perform calls it synchronously, so any exception it throws
            /// propagates back to whoever raised the node-set event.
            /// </summary>
            private EventDelegate function;

            /// <summary>
            /// Stores both values as given. A null handler is not rejected here; it fails with a
            /// NullReferenceException only when Perform runs.
            /// </summary>
            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                // Kept so the Root wrapper and context built in Perform belong to the same rule
                // set whose structure the event was attached to.
                this.typedRuleSet = typedRuleSet;
                // The only reference to the subscriber's handler; nothing here reassigns it after
                // construction.
                this.function = function;
            }

            /// <summary>
            /// A new Root wrapper and a new EventContextArgs are created on every event. Handlers
            /// should not rely on receiving the same instance twice.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
            {
                // The node is wrapped as a Root whatever its actual kind. The subscription target
                // is what ensures only root or root-property events arrive here.
                function(Root.New(typedRuleSet, updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        /// <summary>
        /// Same adapter as _EventConvertor, but for EventWithParametersDelegate. It also forwards
        /// the event's parameter array.
        /// </summary>
        private struct _EventWithParametersConvertor
        {
            /// <summary>
            /// Rule set used to build the Root wrapper and the EventContextArgs in Perform.
            /// </summary>
            private TypedRuleSet typedRuleSet;
            /// <summary>
            /// Handler of EventWithParametersDelegate type. It is called synchronously from
            /// Perform, so its exceptions reach the event raiser.
            /// </summary>
            private EventWithParametersDelegate function;

            /// <summary>
            /// Stores the rule set and handler without checks, just as _EventConvertor does.
            /// </summary>
            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                // Same role as in _EventConvertor: ties the wrapped node to this rule set.
                this.typedRuleSet = typedRuleSet;
                // Stored for Perform; a null value would only surface when the event fires.
                this.function = function;
            }

            /// <summary>
            /// Unlike _EventConvertor.Perform, this method reads args.Parameters itself, so args
            /// must not be null here. The plain converter hands args to EventContextArgs without
            /// dereferencing it.
            /// </summary>
            public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
            {
                // args.Parameters is passed before the context object, which matches the parameter
                // order of EventWithParametersDelegate.
                function(Root.New(typedRuleSet, updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
}
