/*
 * Exposes the root node of a rule set's node tree as a typed object. Scalar fields become
 * properties, action fields become click methods, and each kind of child node gets a keyed lookup,
 * a list getter and usually an insert method. Every member reaches the tree through the inherited
 * Node and the shared typedRuleSet, takes structure handles from typedRuleSet.Structure, and wraps
 * each returned node with the matching type's New factory. Members derived by global expressions
 * instead open a ReadableUsableTransaction on the node set, evaluate one expression from
 * typedRuleSet.Global.Root, and wrap the result after the transaction has ended. Nothing is cached
 * here, so every access goes back to the tree or re-runs its expression, and each result reflects
 * the tree at the moment of the call.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed view of the rule-set root node. Getters read fields without a role node, while setters,
  /// clicks and inserts pass typedRuleSet.RoleNode, so every write runs under that role.
  /// </summary>
  public class Root: __TypedRuleSetObject
  {
    /// <summary>
    /// Always binds to the root of the writable node set owned by typedRuleSet, whatever node a
    /// caller might have in mind.
    /// </summary>
    internal Root(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet): base(typedRuleSet, typedRuleSet.WritableNodeSet.Root)
    {
    }

    /// <summary>
    /// The RootNode argument is never read. The instance always wraps
    /// typedRuleSet.WritableNodeSet.Root, so passing another node changes nothing.
    /// </summary>
    internal static Root New(global::Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, Node RootNode)
    {
      // Each call creates a new Root object, so two calls give distinct wrappers around the same
      // root node, and comparing them by reference gives false.
      return new Root(typedRuleSet);
    }

    /// <summary>
    /// Reads go through Node[field] with no role, and writes pass RoleNode. The same pattern holds
    /// for every field-backed property below.
    /// </summary>
    public string ServiceName { get { return Node[typedRuleSet.Structure.Root__ServiceName]; } set { Node[typedRuleSet.Structure.Root__ServiceName, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Mirrors ServiceName with the Root__ServiceVersion handle. For example, setting
    /// ServiceVersion to "2.1" hands that string and RoleNode to the indexer, while reading it back
    /// calls the indexer with the field handle alone.
    /// </summary>
    public string ServiceVersion { get { return Node[typedRuleSet.Structure.Root__ServiceVersion]; } set { Node[typedRuleSet.Structure.Root__ServiceVersion, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Each *Click method fires the named action field on the root node under RoleNode. The params
    /// array is passed through unchanged, and an empty array is allowed.
    /// </summary>
    public void InitClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__Init, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// Calling InitBusinessLogicClick("a", "b") hands Click a two-element array in that order, plus
    /// the Root__InitBusinessLogic handle and RoleNode. The five Init methods differ only in the
    /// action handle they pass.
    /// </summary>
    public void InitBusinessLogicClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__InitBusinessLogic, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// Fires Root__InitExpressions. Nothing here catches what Click throws, so any exception raised
    /// while the action runs reaches the caller unchanged.
    /// </summary>
    public void InitExpressionsClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__InitExpressions, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// Under C# params rules, InitIconsClick(null) passes a null array to Click rather than an
    /// array holding one null string. A caller who wants a single null element must write new
    /// string[] { null }.
    /// </summary>
    public void InitIconsClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__InitIcons, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// Fires Root__InitWays under RoleNode. The method returns void, so this wrapper gives the
    /// caller no result to inspect after the click.
    /// </summary>
    public void InitWaysClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__InitWays, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// A string field like ServiceName, addressed by Root__RuleSetVersion. The version text is
    /// neither parsed nor checked for format in either direction.
    /// </summary>
    public string RuleSetVersion { get { return Node[typedRuleSet.Structure.Root__RuleSetVersion]; } set { Node[typedRuleSet.Structure.Root__RuleSetVersion, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Same string pattern for Root__ArchitectWaysVersion. The setter passes value as given, so a
    /// null or empty string reaches the indexer unchanged.
    /// </summary>
    public string ArchitectWaysVersion { get { return Node[typedRuleSet.Structure.Root__ArchitectWaysVersion]; } set { Node[typedRuleSet.Structure.Root__ArchitectWaysVersion, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Fires Root__TestUserError under RoleNode. As with the Init methods, the parameters are
    /// forwarded without any inspection or copying in this wrapper.
    /// </summary>
    public void TestUserErrorClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__TestUserError, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// Fires Root__TestInternalError. This class neither catches nor wraps what Click raises, so an
    /// error produced by the action propagates straight to the caller.
    /// </summary>
    public void TestInternalErrorClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__TestInternalError, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// Fires Root__TestSendMessage. Called with no arguments, the params array is a zero-length
    /// array, not null.
    /// </summary>
    public void TestSendMessageClick(params string[] parameters) { Node.Click(typedRuleSet.Structure.Root__TestSendMessage, parameters, typedRuleSet.RoleNode); }
    /// <summary>
    /// The node indexer result is returned directly as bool, so the field value must convert to
    /// bool on read.
    /// </summary>
    public bool ReverseModeKindNaming { get { return Node[typedRuleSet.Structure.Root__ReverseModeKindNaming]; } set { Node[typedRuleSet.Structure.Root__ReverseModeKindNaming, typedRuleSet.RoleNode] = value; } }
    /// <summary>
    /// Uses the same bool conversion as ReverseModeKindNaming. No fallback value is applied here
    /// when the field is empty, so whatever the indexer returns must convert to bool, and assigning
    /// true or false passes that value with RoleNode.
    /// </summary>
    public bool ClientLazyLoading { get { return Node[typedRuleSet.Structure.Root__ClientLazyLoading]; } set { Node[typedRuleSet.Structure.Root__ClientLazyLoading, typedRuleSet.RoleNode] = value; } }

    /// <summary>
    /// Each filter getter evaluates a global expression inside a read transaction. It casts the
    /// single result to TreeNode, and that cast throws InvalidCastException if the result is
    /// another node type. The transaction is disposed before the wrapper is built, so only the
    /// evaluated node is carried out of it.
    /// </summary>
    public IconFilter RuleSetIconFilter
    {
      // Each read opens and disposes its own transaction. Reading the property twice therefore
      // evaluates RuleSetIconFilterExpression twice, and the two reads can wrap different nodes if
      // the tree changed between them.
      get
      {
        // Declared outside the using statement so the evaluated node is still in scope once the
        // transaction has been disposed.
        TreeNode filterNode;
        // The using statement calls Dispose on both the normal path and the path where Evaluate or
        // the TreeNode cast throws.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.RuleSetIconFilterExpression.Evaluate(transaction);
        // The wrapper is built after the transaction has ended. TypedRuleSet is used here, while
        // most other members use the typedRuleSet field.
        return global::Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// Same steps as RuleSetIconFilter, with AccessingIconFilterExpression as the evaluated
    /// expression.
    /// </summary>
    public IconFilter AccessingIconFilter
    {
      get
      {
        TreeNode filterNode;
        // If Evaluate returns null, the cast to TreeNode yields null without throwing, so
        // IconFilter.New receives null. Only a non-null node of another type makes the cast throw.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.AccessingIconFilterExpression.Evaluate(transaction);
        // The global:: path is needed because this class declares a method named IconFilter, which
        // would otherwise capture the simple name IconFilter in IconFilter.New.
        return global::Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// Evaluates DualIconFilterExpression under the same transaction and cast rules as the other
    /// icon filter getters.
    /// </summary>
    public IconFilter DualIconFilter
    {
      get
      {
        TreeNode filterNode;
        // A new ReadableUsableTransaction is created for this read alone. Nothing here reuses or
        // shares a transaction between the filter getters.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.DualIconFilterExpression.Evaluate(transaction);
        return global::Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// The four icon filter getters differ only in which expression of typedRuleSet.Global.Root
    /// they evaluate. This one runs ApplicationIconFilterExpression.
    /// </summary>
    public IconFilter ApplicationIconFilter
    {
      get
      {
        TreeNode filterNode;
        // Global.Root is reached through typedRuleSet on every read, so the expression object used
        // is whatever that chain holds at call time.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.ApplicationIconFilterExpression.Evaluate(transaction);
        return global::Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// Same pattern as the icon filters above, but the result is wrapped as a DsetaClassFilter.
    /// </summary>
    public DsetaClassFilter RuleSetDsetaClassFilter
    {
      // The four DsetaClassFilter getters follow the same RuleSet, Accessing, Dual and Application
      // order as the icon filters, each with its own expression.
      get
      {
        TreeNode filterNode;
        // As with the icon filters, a null evaluation result reaches DsetaClassFilter.New as null,
        // because casting null to TreeNode does not throw.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.RuleSetDsetaClassFilterExpression.Evaluate(transaction);
        // DsetaClassFilter.New resolves to the type without global:: because no member or local in
        // scope here is named DsetaClassFilter.
        return DsetaClassFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// Evaluates AccessingDsetaClassFilterExpression with the same transaction, cast and null rules
    /// as RuleSetDsetaClassFilter.
    /// </summary>
    public DsetaClassFilter AccessingDsetaClassFilter
    {
      get
      {
        TreeNode filterNode;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.AccessingDsetaClassFilterExpression.Evaluate(transaction);
        return DsetaClassFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// Evaluates DualDsetaClassFilterExpression under a fresh read transaction that is disposed
    /// before the wrapper is created.
    /// </summary>
    public DsetaClassFilter DualDsetaClassFilter
    {
      get
      {
        TreeNode filterNode;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.DualDsetaClassFilterExpression.Evaluate(transaction);
        return DsetaClassFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// Evaluates ApplicationDsetaClassFilterExpression. A second read evaluates it again instead of
    /// returning the wrapper from the first read.
    /// </summary>
    public DsetaClassFilter ApplicationDsetaClassFilter
    {
      get
      {
        TreeNode filterNode;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          filterNode = (TreeNode)typedRuleSet.Global.Root.ApplicationDsetaClassFilterExpression.Evaluate(transaction);
        return DsetaClassFilter.New(TypedRuleSet, filterNode);
      }
    }

    /// <summary>
    /// A fresh list is built on every access, so the result is a snapshot and does not track later
    /// tree changes. The expression runs inside a read transaction that is disposed before the
    /// foreach runs over its result.
    /// </summary>
    public Kinds RuleSetKinds
    {
      // Each read re-runs RuleSetKindsExpression, so two reads return separate Kinds objects and
      // separate Kind wrappers even when the same nodes are found.
      get
      {
        // The list keeps the order in which the evaluated sequence yields nodes. A node yielded
        // twice gives two entries, since nothing here removes duplicates.
        List<Kind> Kinds = new List<Kind>();
        // If Evaluate returned null instead of an empty sequence, the foreach below would throw
        // NullReferenceException.
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.RuleSetKindsExpression.Evaluate(transaction);
        // The foreach casts each node to TreeNode and throws InvalidCastException on any other
        // node type. An empty result gives an empty Kinds collection.
        foreach (TreeNode kindNode in nodes)
          Kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, kindNode));
        // The list is local to this call, so once the getter returns, the Kinds object is its only
        // holder.
        return new Kinds(TypedRuleSet, Kinds);
      }
    }

    /// <summary>
    /// Evaluates AccessingKindsExpression with the same snapshot and per-node cast rules as
    /// RuleSetKinds.
    /// </summary>
    public Kinds AccessingKinds
    {
      get
      {
        List<Kind> Kinds = new List<Kind>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.AccessingKindsExpression.Evaluate(transaction);
        // Each node is passed to _InterfaceManager.KindNew, so the wrapper built for it comes from
        // that call and not from a type chosen in this getter.
        foreach (TreeNode kindNode in nodes)
          Kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, kindNode));
        return new Kinds(TypedRuleSet, Kinds);
      }
    }

    /// <summary>
    /// Evaluates DualKindsExpression. For example, a result of three kind nodes gives a Kinds
    /// collection of three wrappers in the same order.
    /// </summary>
    public Kinds DualKinds
    {
      get
      {
        List<Kind> Kinds = new List<Kind>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.DualKindsExpression.Evaluate(transaction);
        foreach (TreeNode kindNode in nodes)
          Kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, kindNode));
        return new Kinds(TypedRuleSet, Kinds);
      }
    }

    /// <summary>
    /// Evaluates ApplicationKindsExpression. This getter never returns null, because new Kinds is
    /// built even when the list stays empty.
    /// </summary>
    public Kinds ApplicationKinds
    {
      get
      {
        List<Kind> Kinds = new List<Kind>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.ApplicationKindsExpression.Evaluate(transaction);
        foreach (TreeNode kindNode in nodes)
          Kinds.Add(_InterfaceManager.KindNew(TypedRuleSet, kindNode));
        return new Kinds(TypedRuleSet, Kinds);
      }
    }

    /// <summary>
    /// Same snapshot pattern as the kind lists, but each node is wrapped directly as an
    /// InheritanceLayer.
    /// </summary>
    public InheritanceLayers ApplicationInheritanceLayers
    {
      get
      {
        List<InheritanceLayer> InheritanceLayers = new List<InheritanceLayer>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.ApplicationInheritanceLayersExpression.Evaluate(transaction);
        // The loop variable is named InheritanceLayer, so the global:: path makes New resolve to
        // the type and not to a member of the TreeNode local.
        foreach (TreeNode InheritanceLayer in nodes)
          InheritanceLayers.Add(global::Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer.New(TypedRuleSet, InheritanceLayer));
        return new InheritanceLayers(TypedRuleSet, InheritanceLayers);
      }
    }

    /// <summary>
    /// Same snapshot pattern, with each node wrapped as a BaseLinkKind.
    /// </summary>
    public BaseLinkKinds ApplicationBaseLinkKinds
    {
      // Evaluates ApplicationBaseLinkKindsExpression. Each TreeNode goes to BaseLinkKind.New
      // directly rather than through _InterfaceManager.
      get
      {
        List<BaseLinkKind> BaseLinkKinds = new List<BaseLinkKind>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.ApplicationBaseLinkKindsExpression.Evaluate(transaction);
        // The global:: path is needed for the same reason as in ApplicationInheritanceLayers: the
        // loop variable BaseLinkKind shares the type's name.
        foreach (TreeNode BaseLinkKind in nodes)
          BaseLinkKinds.Add(global::Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind.New(TypedRuleSet, BaseLinkKind));
        return new BaseLinkKinds(TypedRuleSet, BaseLinkKinds);
      }
    }

    /// <summary>
    /// The property name is singular but it returns a collection. Each node still goes through the
    /// generic KindNew.
    /// </summary>
    public ModeMonoParentKinds ApplicationModeMonoParentKind
    {
      get
      {
        List<ModeMonoParentKind> ModeMonoParentKinds = new List<ModeMonoParentKind>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.ApplicationModeMonoParentKindExpression.Evaluate(transaction);
        // Each KindNew result is cast to ModeMonoParentKind, and that cast throws
        // InvalidCastException if KindNew returns another Kind. One unexpected node aborts the
        // whole getter, and no partial list is returned.
        foreach (TreeNode kindNode in nodes)
          ModeMonoParentKinds.Add((ModeMonoParentKind)_InterfaceManager.KindNew(TypedRuleSet, kindNode));
        return new ModeMonoParentKinds(TypedRuleSet, ModeMonoParentKinds);
      }
    }

    /// <summary>
    /// Same as ApplicationModeMonoParentKind, with BaseMonoParentKind as the expected wrapper and
    /// ApplicationBaseMonoParentKindExpression as the source.
    /// </summary>
    public BaseMonoParentKinds ApplicationBaseMonoParentKind
    {
      get
      {
        List<BaseMonoParentKind> BaseMonoParentKinds = new List<BaseMonoParentKind>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.ApplicationBaseMonoParentKindExpression.Evaluate(transaction);
        // Each KindNew result is cast to BaseMonoParentKind. A failed cast ends the getter with
        // InvalidCastException before the collection is built.
        foreach (TreeNode kindNode in nodes)
          BaseMonoParentKinds.Add((BaseMonoParentKind)_InterfaceManager.KindNew(TypedRuleSet, kindNode));
        return new BaseMonoParentKinds(TypedRuleSet, BaseMonoParentKinds);
      }
    }

    /// <summary>
    /// The class lists iterate as HeapNode, not TreeNode, and a node of any other type makes the
    /// foreach throw.
    /// </summary>
    public DsetaClasses RuleSetDsetaClasses
    {
      get
      {
        List<DsetaClass> DsetaClasses = new List<DsetaClass>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.RuleSetDsetaClassesExpression.Evaluate(transaction);
        // The loop variable DsetaClass shadows the type name, hence the global:: path on New.
        foreach (HeapNode DsetaClass in nodes)
          DsetaClasses.Add(global::Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(TypedRuleSet, DsetaClass));
        return new DsetaClasses(TypedRuleSet, DsetaClasses);
      }
    }

    /// <summary>
    /// Evaluates AccessingDsetaClassesExpression, and each yielded node must be a HeapNode for the
    /// foreach cast to succeed.
    /// </summary>
    public DsetaClasses AccessingDsetaClasses
    {
      get
      {
        List<DsetaClass> DsetaClasses = new List<DsetaClass>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.AccessingDsetaClassesExpression.Evaluate(transaction);
        foreach (HeapNode DsetaClass in nodes)
          DsetaClasses.Add(global::Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(TypedRuleSet, DsetaClass));
        return new DsetaClasses(TypedRuleSet, DsetaClasses);
      }
    }

    /// <summary>
    /// Evaluates DualDsetaClassesExpression under the same snapshot rules as RuleSetDsetaClasses.
    /// </summary>
    public DsetaClasses DualDsetaClasses
    {
      get
      {
        List<DsetaClass> DsetaClasses = new List<DsetaClass>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.DualDsetaClassesExpression.Evaluate(transaction);
        foreach (HeapNode DsetaClass in nodes)
          DsetaClasses.Add(global::Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(TypedRuleSet, DsetaClass));
        return new DsetaClasses(TypedRuleSet, DsetaClasses);
      }
    }

    /// <summary>
    /// Evaluates ApplicationDsetaClassesExpression. Like every list getter here it never returns
    /// null, only an empty collection at worst.
    /// </summary>
    public DsetaClasses ApplicationDsetaClasses
    {
      get
      {
        List<DsetaClass> DsetaClasses = new List<DsetaClass>();
        IEnumerable<Node> nodes;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          nodes = typedRuleSet.Global.Root.ApplicationDsetaClassesExpression.Evaluate(transaction);
        foreach (HeapNode DsetaClass in nodes)
          DsetaClasses.Add(global::Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(TypedRuleSet, DsetaClass));
        return new DsetaClasses(TypedRuleSet, DsetaClasses);
      }
    }

    /// <summary>
    /// Evaluates the start-vertex expression in a read transaction. The result must be a TreeNode,
    /// and VertexNew must return a WayVertex, or the casts throw.
    /// </summary>
    public WayVertex StartVertex
    {
      get
      {
        // Held outside the using block so the vertex node is still available to VertexNew after
        // the transaction is disposed.
        TreeNode vertexNode;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
          vertexNode = (TreeNode)typedRuleSet.Global.Root.StartVertexExpression.Evaluate(transaction);
        // A null evaluation result passes the TreeNode cast as null and goes to VertexNew. If
        // VertexNew then returns null, the WayVertex cast also succeeds and the property yields
        // null.
        return (WayVertex)_InterfaceManager.VertexNew(TypedRuleSet, vertexNode);
      }
    }

    /// <summary>
    /// RootPrivate is a single child (OnlyNode) looked up by structure alone, with no key. It is
    /// fetched on each access.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.RootPrivate RootPrivate
    {
      get
      {
        // Node.Child with only a structure handle is the unkeyed form used for single children.
        // The local named RootPrivate shadows the property, so New is reached through the global::
        // path.
        OnlyNode RootPrivate = Node.Child(typedRuleSet.Structure.RootPrivate);
        return global::Norrizo.Ralvivia.TypedRuleSet.RootPrivate.New(typedRuleSet, RootPrivate);
      }
    }

    /// <summary>
    /// Inserts the single RootPrivate child under RoleNode, with no initial field values.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.RootPrivate InsertRootPrivate()
    {
      // Nothing here checks for an existing RootPrivate child first. What a second insert does is
      // left to InsertChild.
      OnlyNode RootPrivate = Node.InsertChild(typedRuleSet.Structure.RootPrivate);
      return global::Norrizo.Ralvivia.TypedRuleSet.RootPrivate.New(typedRuleSet, RootPrivate);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey RsaPublicKey
    {
      get
      {
        // Re-fetched on every read, like RootPrivate. The local RsaPublicKey shadows the property
        // of the same name, so New uses the global:: path.
        OnlyNode RsaPublicKey = Node.Child(typedRuleSet.Structure.RsaPublicKey);
        return global::Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey.New(typedRuleSet, RsaPublicKey);
      }
    }

    /// <summary>
    /// The key XML string is stored as the initial field value in the same insert call, so the
    /// child never exists without that field.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey InsertRsaPublicKey(string rsaPublicKeyXml)
    {
      // For example, InsertRsaPublicKey(xml) creates the child and sets
      // RsaPublicKey__RsaPublicKeyXml to xml in one call. The XML text is neither parsed nor
      // checked here.
      OnlyNode RsaPublicKey = Node.InsertChild(typedRuleSet.Structure.RsaPublicKey, new FieldValue(TypedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml, rsaPublicKeyXml));
      return global::Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey.New(typedRuleSet, RsaPublicKey);
    }

    /// <summary>
    /// Config is a HeapNode child, unlike the OnlyNode singletons around it.
    /// </summary>
    public Config Config
    {
      get
      {
        // Child is called with the structure alone, the same unkeyed form as the OnlyNode lookups,
        // but its result is kept as a HeapNode.
        HeapNode Config = Node.Child(typedRuleSet.Structure.Config);
        global::Norrizo.Ralvivia.TypedRuleSet.Config instance = global::Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, Config);
        return instance;
      }
    }

    /// <summary>
    /// Looks up any editor subtype by code under the shared Editor structure.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.Editor Editor(string code)
    {
      // Returns the child for this code wrapped as the general Editor, whatever its subtype. For
      // example, a code held by an IntFieldEditor node comes back as an Editor, not as an
      // IntFieldEditor.
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.Editor.New(typedRuleSet, Editor);
    }

    public Editors Editors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.Editor> Editors = new List<global::Norrizo.Ralvivia.TypedRuleSet.Editor>();
        // Lists every child under the Editor structure, of any subtype.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor)) Editors.Add(global::Norrizo.Ralvivia.TypedRuleSet.Editor.New(typedRuleSet, Editor));
        // The Editors object receives every Editor child in the order Children yields them, with
        // no subtype filtering.
        return new Editors(typedRuleSet, Editors);
      }
    }

    /// <summary>
    /// All editor subtypes share the Editor child lookup by code. Null comes back when no child has
    /// the code, and also when the child with that code is a different editor subtype.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.AttributeEditor AttributeEditor(string code)
    {
      // If the child with code c fails the AttributeEditor Is test, this method returns null even
      // though Editor(c) would wrap the same node.
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      // The null check must come first because Is is called on the found node.
      if (Editor != null && Editor.Is(typedRuleSet.Structure.AttributeEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.AttributeEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public AttributeEditors AttributeEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.AttributeEditor> AttributeEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.AttributeEditor>();
        // Scans all Editor children and keeps only those whose node Is the AttributeEditor
        // structure. The same filtering is used by every typed editor list below.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.AttributeEditor))
            AttributeEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.AttributeEditor.New(typedRuleSet, Editor));
        return new AttributeEditors(typedRuleSet, AttributeEditors);
      }
    }

    /// <summary>
    /// Typed lookup for StateEditor: the node is found by code under the Editor structure and kept
    /// only if Is(StateEditor) holds.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.StateEditor StateEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.StateEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.StateEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public StateEditors StateEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.StateEditor> StateEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.StateEditor>();
        // For example, with editor children s1 and s2 that answer Is(StateEditor) and i1 that does
        // not, the list holds wrappers for s1 and s2 only, in Children order.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.StateEditor))
            StateEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.StateEditor.New(typedRuleSet, Editor));
        return new StateEditors(typedRuleSet, StateEditors);
      }
    }

    /// <summary>
    /// Inserts with the concrete StateEditor structure rather than Editor, so the new node passes
    /// the StateEditor Is check and is found by StateEditor(code).
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.StateEditor InsertStateEditor(string code)
    {
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.StateEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.StateEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// FieldEditor shares the Editor key space. Whether a given node passes depends entirely on its
    /// Is answer for FieldEditor, not on the structure it was looked up under.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.FieldEditor FieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.FieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.FieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public FieldEditors FieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.FieldEditor> FieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.FieldEditor>();
        // Keeps only children that answer Is(FieldEditor). The result is the Children order with
        // the other editors left out.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.FieldEditor))
            FieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.FieldEditor.New(typedRuleSet, Editor));
        return new FieldEditors(typedRuleSet, FieldEditors);
      }
    }

    /// <summary>
    /// Same typed lookup as AttributeEditor. It returns null if the code is missing or the editor
    /// is not a StringFieldEditor.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor StringFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.StringFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public StringFieldEditors StringFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor> StringFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor>();
        // Scans all Editor children on every read and keeps those that answer
        // Is(StringFieldEditor). An empty scan still returns a StringFieldEditors object.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.StringFieldEditor))
            StringFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor.New(typedRuleSet, Editor));
        return new StringFieldEditors(typedRuleSet, StringFieldEditors);
      }
    }

    /// <summary>
    /// The code is the child key. The insert carries no field values beyond the key.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor InsertStringFieldEditor(string code)
    {
      // Nothing here checks whether the code is already used under Editor. A clash with an editor
      // of any subtype is left to InsertChild.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.StringFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// BoolFieldEditor(code) follows the shared pattern: Editor lookup by code, then an
    /// Is(BoolFieldEditor) test, else null.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor BoolFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.BoolFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public BoolFieldEditors BoolFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor> BoolFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor>();
        // Each read scans every Editor child and rebuilds the list, so the work grows with the
        // total number of editors and not just the bool ones.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.BoolFieldEditor))
            BoolFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor.New(typedRuleSet, Editor));
        return new BoolFieldEditors(typedRuleSet, BoolFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor InsertBoolFieldEditor(string code)
    {
      // Creates the child under the BoolFieldEditor structure with code as key and no field
      // values, so no editor settings are written by this call.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.BoolFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Typed lookup for IntFieldEditor. A missing code and a code held by another editor subtype
    /// both give null.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor IntFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.IntFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public IntFieldEditors IntFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor> IntFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor>();
        // Keeps only children that answer Is(IntFieldEditor), and wraps each one with
        // IntFieldEditor.New in Children order.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.IntFieldEditor))
            IntFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor.New(typedRuleSet, Editor));
        return new IntFieldEditors(typedRuleSet, IntFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor InsertIntFieldEditor(string code)
    {
      // No field values are passed here, so the new IntFieldEditor child carries only its code
      // key.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.IntFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Typed lookup for DoubleFieldEditor over the shared Editor key space, with null for a missing
    /// or other-typed node.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor DoubleFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.DoubleFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public DoubleFieldEditors DoubleFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor> DoubleFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor>();
        // Filters the Editor children by Is(DoubleFieldEditor). A fresh list is built on each
        // read, so earlier results do not track later inserts.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.DoubleFieldEditor))
            DoubleFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor.New(typedRuleSet, Editor));
        return new DoubleFieldEditors(typedRuleSet, DoubleFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor InsertDoubleFieldEditor(string code)
    {
      // Inserts under the concrete DoubleFieldEditor structure, keyed by code, with no initial
      // fields.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.DoubleFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Typed lookup for DecimalFieldEditor. The node is wrapped only after both the null check and
    /// the Is(DecimalFieldEditor) test pass.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor DecimalFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.DecimalFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public DecimalFieldEditors DecimalFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor> DecimalFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor>();
        // Keeps only children that answer Is(DecimalFieldEditor). With no such children the
        // DecimalFieldEditors object is built on an empty list.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.DecimalFieldEditor))
            DecimalFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor.New(typedRuleSet, Editor));
        return new DecimalFieldEditors(typedRuleSet, DecimalFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor InsertDecimalFieldEditor(string code)
    {
      // Inserts a DecimalFieldEditor child keyed by code. Uniqueness of the code among all editors
      // is not checked here.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.DecimalFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Typed lookup for DateTimeFieldEditor, returning null when the code is absent or its node
    /// fails Is(DateTimeFieldEditor).
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor DateTimeFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.DateTimeFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public DateTimeFieldEditors DateTimeFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor> DateTimeFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor>();
        // Filters Editor children by Is(DateTimeFieldEditor) and wraps each match.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.DateTimeFieldEditor))
            DateTimeFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor.New(typedRuleSet, Editor));
        return new DateTimeFieldEditors(typedRuleSet, DateTimeFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor InsertDateTimeFieldEditor(string code)
    {
      // Creates a DateTimeFieldEditor child under its concrete structure, keyed by code, with no
      // field values.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.DateTimeFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// RankFieldEditor("r") returns null when "r" belongs to, say, a DateTimeFieldEditor node,
    /// unless that node also answers true to Is(RankFieldEditor).
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor RankFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.RankFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public RankFieldEditors RankFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor> RankFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor>();
        // Filters Editor children by Is(RankFieldEditor), keeping their Children order.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.RankFieldEditor))
            RankFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor.New(typedRuleSet, Editor));
        return new RankFieldEditors(typedRuleSet, RankFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor InsertRankFieldEditor(string code)
    {
      // Inserts a RankFieldEditor child keyed by code. It sets no fields, so any rank data must be
      // written through the returned wrapper.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.RankFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Typed lookup for IconFieldEditor over the shared Editor keys, with null for a missing code
    /// or a node that fails Is(IconFieldEditor).
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor IconFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.IconFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public IconFieldEditors IconFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor> IconFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor>();
        // Filters Editor children by Is(IconFieldEditor). Each read walks the full Editor child
        // set again.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.IconFieldEditor))
            IconFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor.New(typedRuleSet, Editor));
        return new IconFieldEditors(typedRuleSet, IconFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor InsertIconFieldEditor(string code)
    {
      // Creates an IconFieldEditor child keyed by code with no initial field values.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.IconFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Typed lookup for ImageFieldEditor. The returned wrapper shares its node with what
    /// Editor(code) would return for the same code.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor ImageFieldEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.ImageFieldEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public ImageFieldEditors ImageFieldEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor> ImageFieldEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor>();
        // Filters Editor children by Is(ImageFieldEditor) and wraps each match with
        // ImageFieldEditor.New.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.ImageFieldEditor))
            ImageFieldEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor.New(typedRuleSet, Editor));
        return new ImageFieldEditors(typedRuleSet, ImageFieldEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor InsertImageFieldEditor(string code)
    {
      // Inserts an ImageFieldEditor child keyed by code, with no image data or other fields set by
      // this call.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.ImageFieldEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Typed lookup for TriggerEditor, the last of the editor subtypes handled through the shared
    /// Editor child lookup.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.TriggerEditor TriggerEditor(string code)
    {
      TreeNode Editor = Node.Child(typedRuleSet.Structure.Editor, code);
      if (Editor != null && Editor.Is(typedRuleSet.Structure.TriggerEditor))
        return global::Norrizo.Ralvivia.TypedRuleSet.TriggerEditor.New(typedRuleSet, (TreeNode)Editor);
      return null;
    }

    public TriggerEditors TriggerEditors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.TriggerEditor> TriggerEditors = new List<global::Norrizo.Ralvivia.TypedRuleSet.TriggerEditor>();
        // Filters Editor children by Is(TriggerEditor). For example, among five editors of which
        // one is a trigger, the list has one entry.
        foreach (TreeNode Editor in Node.Children(typedRuleSet.Structure.Editor))
          if (Editor.Is(typedRuleSet.Structure.TriggerEditor))
            TriggerEditors.Add(global::Norrizo.Ralvivia.TypedRuleSet.TriggerEditor.New(typedRuleSet, Editor));
        return new TriggerEditors(typedRuleSet, TriggerEditors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.TriggerEditor InsertTriggerEditor(string code)
    {
      // Creates a TriggerEditor child keyed by code with no field values.
      TreeNode Editor = Node.InsertChild(typedRuleSet.Structure.TriggerEditor, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.TriggerEditor.New(typedRuleSet, Editor);
    }

    /// <summary>
    /// Plain keyed lookup with no subtype check. Whatever Node.Child returns, including no match,
    /// goes straight to IpFiltering.New.
    /// </summary>
    public IpFiltering IpFiltering(string code)
    {
      TreeNode IpFiltering = Node.Child(typedRuleSet.Structure.IpFiltering, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.IpFiltering.New(typedRuleSet, IpFiltering);
    }

    public IpFilterings IpFilterings
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.IpFiltering> IpFilterings = new List<global::Norrizo.Ralvivia.TypedRuleSet.IpFiltering>();
        // Children are listed by structure only, with no Is filter.
        foreach (TreeNode IpFiltering in Node.Children(typedRuleSet.Structure.IpFiltering)) IpFilterings.Add(global::Norrizo.Ralvivia.TypedRuleSet.IpFiltering.New(typedRuleSet, IpFiltering));
        // Every IpFiltering child is wrapped, in Children order, and an empty child set still
        // yields an IpFilterings object.
        return new IpFilterings(typedRuleSet, IpFilterings);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.IpFiltering InsertIpFiltering(string code)
    {
      // IpFiltering children are keyed by code under their own structure, apart from the Editor
      // key space.
      TreeNode IpFiltering = Node.InsertChild(typedRuleSet.Structure.IpFiltering, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.IpFiltering.New(typedRuleSet, IpFiltering);
    }

    /// <summary>
    /// Access children are keyed by login, not by code.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.Access Access(string login)
    {
      // The login is used as given as the Access key. No trimming or case change is applied in
      // this method.
      TreeNode Access = Node.Child(typedRuleSet.Structure.Access, login);
      return global::Norrizo.Ralvivia.TypedRuleSet.Access.New(typedRuleSet, Access);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.Accesses Accesses
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.Access> Accesses = new List<global::Norrizo.Ralvivia.TypedRuleSet.Access>();
        // Lists every Access child in Children order. The password field is not read here.
        foreach (TreeNode Access in Node.Children(typedRuleSet.Structure.Access)) Accesses.Add(global::Norrizo.Ralvivia.TypedRuleSet.Access.New(typedRuleSet, Access));
        return new Accesses(typedRuleSet, Accesses);
      }
    }

    /// <summary>
    /// The password is written as an initial field value within the insert itself, under RoleNode.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.Access InsertAccess(string login, string password)
    {
      // For example, InsertAccess("ops", pw) creates an Access child keyed "ops" and sets
      // Access__Password to pw exactly as passed. Nothing here transforms the password.
      TreeNode Access = Node.InsertChild(typedRuleSet.Structure.Access, login, new FieldValue(TypedRuleSet.Structure.Access__Password, password));
      return global::Norrizo.Ralvivia.TypedRuleSet.Access.New(typedRuleSet, Access);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.TextAlignment TextAlignment(string code)
    {
      // Keyed lookup of a TextAlignment child by code, with no subtype test. The Node.Child result
      // goes straight to New.
      TreeNode TextAlignment = Node.Child(typedRuleSet.Structure.TextAlignment, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(typedRuleSet, TextAlignment);
    }

    public TextAlignments TextAlignments
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.TextAlignment> TextAlignments = new List<global::Norrizo.Ralvivia.TypedRuleSet.TextAlignment>();
        // Wraps every TextAlignment child, and the list is rebuilt on each read.
        foreach (TreeNode TextAlignment in Node.Children(typedRuleSet.Structure.TextAlignment)) TextAlignments.Add(global::Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(typedRuleSet, TextAlignment));
        return new TextAlignments(typedRuleSet, TextAlignments);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.TextAlignment InsertTextAlignment(string code)
    {
      // Inserts a TextAlignment child keyed by code with no initial field values.
      TreeNode TextAlignment = Node.InsertChild(typedRuleSet.Structure.TextAlignment, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(typedRuleSet, TextAlignment);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.FontStyle FontStyle(string code)
    {
      // Keyed lookup of a FontStyle child by code, passed to FontStyle.New as Child returns it.
      TreeNode FontStyle = Node.Child(typedRuleSet.Structure.FontStyle, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(typedRuleSet, FontStyle);
    }

    public FontStyles FontStyles
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.FontStyle> FontStyles = new List<global::Norrizo.Ralvivia.TypedRuleSet.FontStyle>();
        // Wraps every FontStyle child in Children order.
        foreach (TreeNode FontStyle in Node.Children(typedRuleSet.Structure.FontStyle)) FontStyles.Add(global::Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(typedRuleSet, FontStyle));
        return new FontStyles(typedRuleSet, FontStyles);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.FontStyle InsertFontStyle(string code)
    {
      // Inserts a FontStyle child keyed by code. Nothing here checks for an existing child with
      // that code.
      TreeNode FontStyle = Node.InsertChild(typedRuleSet.Structure.FontStyle, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(typedRuleSet, FontStyle);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.FontFamily FontFamily(string code)
    {
      // Keyed lookup of a FontFamily child by code, with no filtering.
      TreeNode FontFamily = Node.Child(typedRuleSet.Structure.FontFamily, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.FontFamily.New(typedRuleSet, FontFamily);
    }

    public FontFamilies FontFamilies
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.FontFamily> FontFamilies = new List<global::Norrizo.Ralvivia.TypedRuleSet.FontFamily>();
        // Wraps every FontFamily child. The collection type is FontFamilies, built on a list local
        // to this call.
        foreach (TreeNode FontFamily in Node.Children(typedRuleSet.Structure.FontFamily)) FontFamilies.Add(global::Norrizo.Ralvivia.TypedRuleSet.FontFamily.New(typedRuleSet, FontFamily));
        return new FontFamilies(typedRuleSet, FontFamilies);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.FontFamily InsertFontFamily(string code)
    {
      // Inserts a FontFamily child keyed by code with no field values.
      TreeNode FontFamily = Node.InsertChild(typedRuleSet.Structure.FontFamily, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.FontFamily.New(typedRuleSet, FontFamily);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.Color Color(string code)
    {
      // Keyed lookup of a Color child by code. The colour components are not read here.
      TreeNode Color = Node.Child(typedRuleSet.Structure.Color, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.Color.New(typedRuleSet, Color);
    }

    public Colors Colors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.Color> Colors = new List<global::Norrizo.Ralvivia.TypedRuleSet.Color>();
        // Wraps every Color child in Children order.
        foreach (TreeNode Color in Node.Children(typedRuleSet.Structure.Color)) Colors.Add(global::Norrizo.Ralvivia.TypedRuleSet.Color.New(typedRuleSet, Color));
        return new Colors(typedRuleSet, Colors);
      }
    }

    /// <summary>
    /// The three colour components are stored as given, with no range check here.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.Color InsertColor(string code, int red, int green, int blue)
    {
      // For example, InsertColor("accent", 255, 128, 0) creates a Color child keyed "accent" with
      // Color__Red 255, Color__Green 128 and Color__Blue 0, all set in the same call.
      TreeNode Color = Node.InsertChild(typedRuleSet.Structure.Color, code, new FieldValue(TypedRuleSet.Structure.Color__Red, red), new FieldValue(TypedRuleSet.Structure.Color__Green, green), new FieldValue(TypedRuleSet.Structure.Color__Blue, blue));
      return global::Norrizo.Ralvivia.TypedRuleSet.Color.New(typedRuleSet, Color);
    }

    /// <summary>
    /// ImageLayout, IconSize, Administrator, AppliArchitect, DataSupervisor, TextStyle,
    /// StorageMode, MigrationBehaviour and DateTimeTreeKindAccuracy are keyed by name rather than
    /// code.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.ImageLayout ImageLayout(string name)
    {
      TreeNode ImageLayout = Node.Child(typedRuleSet.Structure.ImageLayout, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(typedRuleSet, ImageLayout);
    }

    public ImageLayouts ImageLayouts
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.ImageLayout> ImageLayouts = new List<global::Norrizo.Ralvivia.TypedRuleSet.ImageLayout>();
        // Wraps every ImageLayout child, and the list is rebuilt on each read.
        foreach (TreeNode ImageLayout in Node.Children(typedRuleSet.Structure.ImageLayout)) ImageLayouts.Add(global::Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(typedRuleSet, ImageLayout));
        return new ImageLayouts(typedRuleSet, ImageLayouts);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.ImageLayout InsertImageLayout(string name)
    {
      // Inserts an ImageLayout child keyed by name with no field values.
      TreeNode ImageLayout = Node.InsertChild(typedRuleSet.Structure.ImageLayout, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(typedRuleSet, ImageLayout);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.IconSize IconSize(string name)
    {
      // Keyed lookup of an IconSize child by name. The Size field is not consulted.
      TreeNode IconSize = Node.Child(typedRuleSet.Structure.IconSize, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.IconSize.New(typedRuleSet, IconSize);
    }

    public IconSizes IconSizes
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.IconSize> IconSizes = new List<global::Norrizo.Ralvivia.TypedRuleSet.IconSize>();
        // Wraps every IconSize child in Children order.
        foreach (TreeNode IconSize in Node.Children(typedRuleSet.Structure.IconSize)) IconSizes.Add(global::Norrizo.Ralvivia.TypedRuleSet.IconSize.New(typedRuleSet, IconSize));
        return new IconSizes(typedRuleSet, IconSizes);
      }
    }

    /// <summary>
    /// Size is stored as the initial field value with no validation here.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.IconSize InsertIconSize(string name, int size)
    {
      // For example, InsertIconSize("small", 16) creates the child "small" with IconSize__Size set
      // to 16 in the same call.
      TreeNode IconSize = Node.InsertChild(typedRuleSet.Structure.IconSize, name, new FieldValue(TypedRuleSet.Structure.IconSize__Size, size));
      return global::Norrizo.Ralvivia.TypedRuleSet.IconSize.New(typedRuleSet, IconSize);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.Icon Icon(string code)
    {
      // Keyed lookup of an Icon child by code. The image field is not read here.
      TreeNode Icon = Node.Child(typedRuleSet.Structure.Icon, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.Icon.New(typedRuleSet, Icon);
    }

    public Icons Icons
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.Icon> Icons = new List<global::Norrizo.Ralvivia.TypedRuleSet.Icon>();
        // Wraps every Icon child. Image bytes are not loaded or touched by this getter.
        foreach (TreeNode Icon in Node.Children(typedRuleSet.Structure.Icon)) Icons.Add(global::Norrizo.Ralvivia.TypedRuleSet.Icon.New(typedRuleSet, Icon));
        return new Icons(typedRuleSet, Icons);
      }
    }

    /// <summary>
    /// The image bytes are passed straight into the field value. Nothing here copies or checks the
    /// array.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.Icon InsertIcon(string code, byte[] image)
    {
      TreeNode Icon = Node.InsertChild(typedRuleSet.Structure.Icon, code, new FieldValue(TypedRuleSet.Structure.Icon__Image, image));
      return global::Norrizo.Ralvivia.TypedRuleSet.Icon.New(typedRuleSet, Icon);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.Administrator Administrator(string name)
    {
      // Keyed lookup of an Administrator child by name, passed to New as Child returns it.
      TreeNode Administrator = Node.Child(typedRuleSet.Structure.Administrator, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.Administrator.New(typedRuleSet, Administrator);
    }

    public Administrators Administrators
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.Administrator> Administrators = new List<global::Norrizo.Ralvivia.TypedRuleSet.Administrator>();
        // Wraps every Administrator child in Children order.
        foreach (TreeNode Administrator in Node.Children(typedRuleSet.Structure.Administrator)) Administrators.Add(global::Norrizo.Ralvivia.TypedRuleSet.Administrator.New(typedRuleSet, Administrator));
        return new Administrators(typedRuleSet, Administrators);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.Administrator InsertAdministrator(string name)
    {
      // Inserts an Administrator child keyed by name. No other field is set by this call.
      TreeNode Administrator = Node.InsertChild(typedRuleSet.Structure.Administrator, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.Administrator.New(typedRuleSet, Administrator);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect AppliArchitect(string name)
    {
      // Keyed lookup of an AppliArchitect child by name.
      TreeNode AppliArchitect = Node.Child(typedRuleSet.Structure.AppliArchitect, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect.New(typedRuleSet, AppliArchitect);
    }

    public AppliArchitects AppliArchitects
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect> AppliArchitects = new List<global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect>();
        // Wraps every AppliArchitect child, and a new list is built per read.
        foreach (TreeNode AppliArchitect in Node.Children(typedRuleSet.Structure.AppliArchitect)) AppliArchitects.Add(global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect.New(typedRuleSet, AppliArchitect));
        return new AppliArchitects(typedRuleSet, AppliArchitects);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect InsertAppliArchitect(string name)
    {
      // Inserts an AppliArchitect child keyed by name with no field values.
      TreeNode AppliArchitect = Node.InsertChild(typedRuleSet.Structure.AppliArchitect, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect.New(typedRuleSet, AppliArchitect);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DataSupervisor DataSupervisor(string name)
    {
      // Keyed lookup of a DataSupervisor child by name.
      TreeNode DataSupervisor = Node.Child(typedRuleSet.Structure.DataSupervisor, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.DataSupervisor.New(typedRuleSet, DataSupervisor);
    }

    public DataSupervisors DataSupervisors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.DataSupervisor> DataSupervisors = new List<global::Norrizo.Ralvivia.TypedRuleSet.DataSupervisor>();
        // Wraps every DataSupervisor child in Children order.
        foreach (TreeNode DataSupervisor in Node.Children(typedRuleSet.Structure.DataSupervisor)) DataSupervisors.Add(global::Norrizo.Ralvivia.TypedRuleSet.DataSupervisor.New(typedRuleSet, DataSupervisor));
        return new DataSupervisors(typedRuleSet, DataSupervisors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DataSupervisor InsertDataSupervisor(string name)
    {
      // Inserts a DataSupervisor child keyed by name with no field values.
      TreeNode DataSupervisor = Node.InsertChild(typedRuleSet.Structure.DataSupervisor, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.DataSupervisor.New(typedRuleSet, DataSupervisor);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.TextStyle TextStyle(string name)
    {
      // Keyed lookup of a TextStyle child by name.
      TreeNode TextStyle = Node.Child(typedRuleSet.Structure.TextStyle, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(typedRuleSet, TextStyle);
    }

    public TextStyles TextStyles
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.TextStyle> TextStyles = new List<global::Norrizo.Ralvivia.TypedRuleSet.TextStyle>();
        // Wraps every TextStyle child, rebuilt on each read.
        foreach (TreeNode TextStyle in Node.Children(typedRuleSet.Structure.TextStyle)) TextStyles.Add(global::Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(typedRuleSet, TextStyle));
        return new TextStyles(typedRuleSet, TextStyles);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.TextStyle InsertTextStyle(string name)
    {
      // Inserts a TextStyle child keyed by name. Any style settings must be written through the
      // returned wrapper.
      TreeNode TextStyle = Node.InsertChild(typedRuleSet.Structure.TextStyle, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(typedRuleSet, TextStyle);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.IconFilter IconFilter(string code)
    {
      // Looks up a stored IconFilter child by code. The RuleSetIconFilter family of getters
      // instead evaluates global expressions, though both wrap the node with IconFilter.New.
      TreeNode IconFilter = Node.Child(typedRuleSet.Structure.IconFilter, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(typedRuleSet, IconFilter);
    }

    public IconFilters IconFilters
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.IconFilter> IconFilters = new List<global::Norrizo.Ralvivia.TypedRuleSet.IconFilter>();
        // Lists the stored IconFilter children only. Nodes reached through the filter expressions
        // are not included unless they are also children here.
        foreach (TreeNode IconFilter in Node.Children(typedRuleSet.Structure.IconFilter)) IconFilters.Add(global::Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(typedRuleSet, IconFilter));
        return new IconFilters(typedRuleSet, IconFilters);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.IconFilter InsertIconFilter(string code)
    {
      // Inserts an IconFilter child keyed by code with no field values.
      TreeNode IconFilter = Node.InsertChild(typedRuleSet.Structure.IconFilter, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(typedRuleSet, IconFilter);
    }

    /// <summary>
    /// LazyLoading children are keyed by mode.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.LazyLoading LazyLoading(string mode)
    {
      // The mode string is used as given as the key. For example, LazyLoading("x") returns the
      // child keyed "x" as Child finds it.
      TreeNode LazyLoading = Node.Child(typedRuleSet.Structure.LazyLoading, mode);
      return global::Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(typedRuleSet, LazyLoading);
    }

    public LazyLoadings LazyLoadings
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.LazyLoading> LazyLoadings = new List<global::Norrizo.Ralvivia.TypedRuleSet.LazyLoading>();
        // Wraps every LazyLoading child in Children order.
        foreach (TreeNode LazyLoading in Node.Children(typedRuleSet.Structure.LazyLoading)) LazyLoadings.Add(global::Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(typedRuleSet, LazyLoading));
        return new LazyLoadings(typedRuleSet, LazyLoadings);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.LazyLoading InsertLazyLoading(string mode)
    {
      // Inserts a LazyLoading child keyed by mode with no field values.
      TreeNode LazyLoading = Node.InsertChild(typedRuleSet.Structure.LazyLoading, mode);
      return global::Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(typedRuleSet, LazyLoading);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.StorageMode StorageMode(string name)
    {
      // Keyed lookup of a StorageMode child by name.
      TreeNode StorageMode = Node.Child(typedRuleSet.Structure.StorageMode, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, StorageMode);
    }

    public StorageModes StorageModes
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.StorageMode> StorageModes = new List<global::Norrizo.Ralvivia.TypedRuleSet.StorageMode>();
        // Wraps every StorageMode child, and the list is rebuilt on each read.
        foreach (TreeNode StorageMode in Node.Children(typedRuleSet.Structure.StorageMode)) StorageModes.Add(global::Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, StorageMode));
        return new StorageModes(typedRuleSet, StorageModes);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.StorageMode InsertStorageMode(string name)
    {
      // Inserts a StorageMode child keyed by name with no field values.
      TreeNode StorageMode = Node.InsertChild(typedRuleSet.Structure.StorageMode, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, StorageMode);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour MigrationBehaviour(string name)
    {
      // Keyed lookup of a MigrationBehaviour child by name.
      TreeNode MigrationBehaviour = Node.Child(typedRuleSet.Structure.MigrationBehaviour, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(typedRuleSet, MigrationBehaviour);
    }

    public MigrationBehaviours MigrationBehaviours
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour> MigrationBehaviours = new List<global::Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour>();
        // Wraps every MigrationBehaviour child in Children order.
        foreach (TreeNode MigrationBehaviour in Node.Children(typedRuleSet.Structure.MigrationBehaviour)) MigrationBehaviours.Add(global::Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(typedRuleSet, MigrationBehaviour));
        return new MigrationBehaviours(typedRuleSet, MigrationBehaviours);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour InsertMigrationBehaviour(string name)
    {
      // Inserts a MigrationBehaviour child keyed by name with no field values.
      TreeNode MigrationBehaviour = Node.InsertChild(typedRuleSet.Structure.MigrationBehaviour, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(typedRuleSet, MigrationBehaviour);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy DateTimeTreeKindAccuracy(string name)
    {
      // Keyed lookup by name. FindDateTimeTreeKindAccuracyByRank below reaches the same children
      // by the Rank field instead.
      TreeNode DateTimeTreeKindAccuracy = Node.Child(typedRuleSet.Structure.DateTimeTreeKindAccuracy, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New(typedRuleSet, DateTimeTreeKindAccuracy);
    }

    /// <summary>
    /// Finds a child by the value of its Rank field rather than by its key. The result of
    /// FindChild, including no match, goes straight to New.
    /// </summary>
    public DateTimeTreeKindAccuracy FindDateTimeTreeKindAccuracyByRank(int rank)
    {
      // For example, FindDateTimeTreeKindAccuracyByRank(3) asks FindChild for the child whose
      // DateTimeTreeKindAccuracy__Rank equals 3. If two children share rank 3, which one comes
      // back is decided by FindChild.
      TreeNode DateTimeTreeKindAccuracy = Node.FindChild(typedRuleSet.Structure.DateTimeTreeKindAccuracy, typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank, rank);
      return global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New(typedRuleSet, DateTimeTreeKindAccuracy);
    }

    public DateTimeTreeKindAccuracies DateTimeTreeKindAccuracies
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy> DateTimeTreeKindAccuracies = new List<global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy>();
        // Wraps every DateTimeTreeKindAccuracy child in Children order. Rank values are not used
        // for ordering here.
        foreach (TreeNode DateTimeTreeKindAccuracy in Node.Children(typedRuleSet.Structure.DateTimeTreeKindAccuracy)) DateTimeTreeKindAccuracies.Add(global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New(typedRuleSet, DateTimeTreeKindAccuracy));
        return new DateTimeTreeKindAccuracies(typedRuleSet, DateTimeTreeKindAccuracies);
      }
    }

    /// <summary>
    /// Only the name is set on insert, and Rank is not given a value here, so a new entry is not
    /// yet findable through FindDateTimeTreeKindAccuracyByRank.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy InsertDateTimeTreeKindAccuracy(string name)
    {
      TreeNode DateTimeTreeKindAccuracy = Node.InsertChild(typedRuleSet.Structure.DateTimeTreeKindAccuracy, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New(typedRuleSet, DateTimeTreeKindAccuracy);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DataType DataType(string code)
    {
      // Keyed lookup of a DataType child by code.
      TreeNode DataType = Node.Child(typedRuleSet.Structure.DataType, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.DataType.New(typedRuleSet, DataType);
    }

    public DataTypes DataTypes
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.DataType> DataTypes = new List<global::Norrizo.Ralvivia.TypedRuleSet.DataType>();
        // Wraps every DataType child, and a fresh list is built on each read.
        foreach (TreeNode DataType in Node.Children(typedRuleSet.Structure.DataType)) DataTypes.Add(global::Norrizo.Ralvivia.TypedRuleSet.DataType.New(typedRuleSet, DataType));
        return new DataTypes(typedRuleSet, DataTypes);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DataType InsertDataType(string code)
    {
      // Inserts a DataType child keyed by code with no field values.
      TreeNode DataType = Node.InsertChild(typedRuleSet.Structure.DataType, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.DataType.New(typedRuleSet, DataType);
    }

    /// <summary>
    /// ServiceInformation is a single unkeyed child, re-fetched on each access.
    /// </summary>
    public ServiceInformation ServiceInformation
    {
      get
      {
        OnlyNode ServiceInformation = Node.Child(typedRuleSet.Structure.ServiceInformation);
        return global::Norrizo.Ralvivia.TypedRuleSet.ServiceInformation.New(typedRuleSet, ServiceInformation);
      }
    }

    /// <summary>
    /// All six fields are set in the single insert call. The parameter uRL maps to the URL field.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.ServiceInformation InsertServiceInformation(string company, string phone, string mail, string address, string uRL, string description)
    {
      // The six string arguments map to fields by position, so swapping two of them at the call
      // site still compiles and stores them in each other's fields.
      OnlyNode ServiceInformation = Node.InsertChild(typedRuleSet.Structure.ServiceInformation, new FieldValue(TypedRuleSet.Structure.ServiceInformation__Company, company), new FieldValue(TypedRuleSet.Structure.ServiceInformation__Phone, phone), new FieldValue(TypedRuleSet.Structure.ServiceInformation__Mail, mail), new FieldValue(TypedRuleSet.Structure.ServiceInformation__Address, address), new FieldValue(TypedRuleSet.Structure.ServiceInformation__URL, uRL), new FieldValue(TypedRuleSet.Structure.ServiceInformation__Description, description));
      return global::Norrizo.Ralvivia.TypedRuleSet.ServiceInformation.New(typedRuleSet, ServiceInformation);
    }

    public AddOnManager AddOnManager
    {
      get
      {
        // AddOnManager is a single unkeyed child fetched on every read, like ServiceInformation.
        OnlyNode AddOnManager = Node.Child(typedRuleSet.Structure.AddOnManager);
        return global::Norrizo.Ralvivia.TypedRuleSet.AddOnManager.New(typedRuleSet, AddOnManager);
      }
    }

    /// <summary>
    /// Both URL and public key are set in the insert, so the single AddOnManager child is created
    /// with both fields present.
    /// </summary>
    public AddOnManager InsertAddOnManager(string uRL, string publicKey)
    {
      // Both arguments are strings, so a swapped call compiles. The first argument always goes to
      // AddOnManager__URL and the second to AddOnManager__PublicKey.
      OnlyNode AddOnManager = Node.InsertChild(typedRuleSet.Structure.AddOnManager, new FieldValue(TypedRuleSet.Structure.AddOnManager__URL, uRL), new FieldValue(TypedRuleSet.Structure.AddOnManager__PublicKey, publicKey));
      return global::Norrizo.Ralvivia.TypedRuleSet.AddOnManager.New(typedRuleSet, AddOnManager);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.PlugIn PlugIn(string code)
    {
      // Keyed lookup of a PlugIn child by code. The description field is not read.
      TreeNode PlugIn = Node.Child(typedRuleSet.Structure.PlugIn, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.PlugIn.New(typedRuleSet, PlugIn);
    }

    public PlugIns PlugIns
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.PlugIn> PlugIns = new List<global::Norrizo.Ralvivia.TypedRuleSet.PlugIn>();
        // Wraps every PlugIn child in Children order.
        foreach (TreeNode PlugIn in Node.Children(typedRuleSet.Structure.PlugIn)) PlugIns.Add(global::Norrizo.Ralvivia.TypedRuleSet.PlugIn.New(typedRuleSet, PlugIn));
        return new PlugIns(typedRuleSet, PlugIns);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.PlugIn InsertPlugIn(string code, string description)
    {
      // For example, InsertPlugIn("p1", "text") creates the child "p1" with PlugIn__Description
      // set to "text" in one call.
      TreeNode PlugIn = Node.InsertChild(typedRuleSet.Structure.PlugIn, code, new FieldValue(TypedRuleSet.Structure.PlugIn__Description, description));
      return global::Norrizo.Ralvivia.TypedRuleSet.PlugIn.New(typedRuleSet, PlugIn);
    }

    /// <summary>
    /// PublicRoleKind is a link child addressed through PublicRoleKind__Root plus the kind's node,
    /// not through a string key. kind must not be null, because kind.Node is read.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind PublicRoleKind(Kind kind)
    {
      LinkNode PublicRoleKind = Node.Child(typedRuleSet.Structure.PublicRoleKind__Root, kind.Node);
      // The link node found for kind.Node is wrapped as it is. No Is test is applied to it.
      return global::Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, PublicRoleKind);
    }

    public PublicRoleKinds PublicRoleKinds
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind> PublicRoleKinds = new List<global::Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind>();
        // Iterates the link children as LinkNode, so any other node type there makes the foreach
        // throw.
        foreach (LinkNode PublicRoleKind in Node.Children(typedRuleSet.Structure.PublicRoleKind__Root)) PublicRoleKinds.Add(global::Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, PublicRoleKind));
        return new PublicRoleKinds(typedRuleSet, PublicRoleKinds);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind InsertPublicRoleKind(Kind kind)
    {
      // Inserts a link of the PublicRoleKind structure through the PublicRoleKind__Root role, with
      // the kind node as its only link target.
      LinkNode PublicRoleKind = Node.InsertChild(typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Root, new Node[] { kind.Node });
      // The wrapper is built from the new link node. The kind argument is read only for its Node,
      // and a null kind throws NullReferenceException before InsertChild runs.
      return global::Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, PublicRoleKind);
    }

    /// <summary>
    /// WebServer is a single unkeyed child.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.WebServer WebServer
    {
      get
      {
        // Re-fetched on every read through the unkeyed Child form used for single children.
        OnlyNode WebServer = Node.Child(typedRuleSet.Structure.WebServer);
        return global::Norrizo.Ralvivia.TypedRuleSet.WebServer.New(typedRuleSet, WebServer);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.WebServer InsertWebServer()
    {
      // Inserts the single WebServer child with no field values. Nothing here checks whether one
      // already exists.
      OnlyNode WebServer = Node.InsertChild(typedRuleSet.Structure.WebServer);
      return global::Norrizo.Ralvivia.TypedRuleSet.WebServer.New(typedRuleSet, WebServer);
    }

    public ComboBoxBehavior ComboBoxBehavior(string code)
    {
      // Keyed lookup of a ComboBoxBehavior child by code.
      TreeNode ComboBoxBehavior = Node.Child(typedRuleSet.Structure.ComboBoxBehavior, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New(typedRuleSet, ComboBoxBehavior);
    }

    public ComboBoxBehaviors ComboBoxBehaviors
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior> ComboBoxBehaviors = new List<global::Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior>();
        // Wraps every ComboBoxBehavior child in Children order.
        foreach (TreeNode ComboBoxBehavior in Node.Children(typedRuleSet.Structure.ComboBoxBehavior)) ComboBoxBehaviors.Add(global::Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New(typedRuleSet, ComboBoxBehavior));
        return new ComboBoxBehaviors(typedRuleSet, ComboBoxBehaviors);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior InsertComboBoxBehavior(string code, string description)
    {
      // For example, InsertComboBoxBehavior("c", "d") creates child "c" with
      // ComboBoxBehavior__Description set to "d" in the same call.
      TreeNode ComboBoxBehavior = Node.InsertChild(typedRuleSet.Structure.ComboBoxBehavior, code, new FieldValue(TypedRuleSet.Structure.ComboBoxBehavior__Description, description));
      return global::Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New(typedRuleSet, ComboBoxBehavior);
    }

    /// <summary>
    /// SystemIncomingEvent children are keyed by name.
    /// </summary>
    public SystemIncomingEvent SystemIncomingEvent(string name)
    {
      // The name is used as given as the key, and the result goes to New without a subtype test.
      TreeNode SystemIncomingEvent = Node.Child(typedRuleSet.Structure.SystemIncomingEvent, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent.New(typedRuleSet, SystemIncomingEvent);
    }

    public SystemIncomingEvents SystemIncomingEvents
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent> SystemIncomingEvents = new List<global::Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent>();
        // Wraps every SystemIncomingEvent child, rebuilt on each read.
        foreach (TreeNode SystemIncomingEvent in Node.Children(typedRuleSet.Structure.SystemIncomingEvent)) SystemIncomingEvents.Add(global::Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent.New(typedRuleSet, SystemIncomingEvent));
        return new SystemIncomingEvents(typedRuleSet, SystemIncomingEvents);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent InsertSystemIncomingEvent(string name)
    {
      // Inserts a SystemIncomingEvent child keyed by name with no field values.
      TreeNode SystemIncomingEvent = Node.InsertChild(typedRuleSet.Structure.SystemIncomingEvent, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent.New(typedRuleSet, SystemIncomingEvent);
    }

    /// <summary>
    /// Plain lookup of any time-based event by name, with no subtype check.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent TimeBasedIncomingEvent(string name)
    {
      TreeNode TimeBasedIncomingEvent = Node.Child(typedRuleSet.Structure.TimeBasedIncomingEvent, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent.New(typedRuleSet, TimeBasedIncomingEvent);
    }

    public TimeBasedIncomingEvents TimeBasedIncomingEvents
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent> TimeBasedIncomingEvents = new List<global::Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent>();
        // Lists every TimeBasedIncomingEvent child, whatever its subtype.
        foreach (TreeNode TimeBasedIncomingEvent in Node.Children(typedRuleSet.Structure.TimeBasedIncomingEvent)) TimeBasedIncomingEvents.Add(global::Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent.New(typedRuleSet, TimeBasedIncomingEvent));
        return new TimeBasedIncomingEvents(typedRuleSet, TimeBasedIncomingEvents);
      }
    }

    /// <summary>
    /// Calendar, cyclical, period-based and week-based events share the TimeBasedIncomingEvent name
    /// lookup. A name held by another subtype returns null here.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent CalendarIncomingEvent(string name)
    {
      // With children n1 (calendar) and n2 (week-based), CalendarIncomingEvent("n2") returns null
      // unless n2's node also answers true to Is(CalendarIncomingEvent).
      TreeNode TimeBasedIncomingEvent = Node.Child(typedRuleSet.Structure.TimeBasedIncomingEvent, name);
      if (TimeBasedIncomingEvent != null && TimeBasedIncomingEvent.Is(typedRuleSet.Structure.CalendarIncomingEvent))
        return global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent.New(typedRuleSet, (TreeNode)TimeBasedIncomingEvent);
      return null;
    }

    public CalendarIncomingEvents CalendarIncomingEvents
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent> CalendarIncomingEvents = new List<global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent>();
        // Keeps only the time-based children whose node Is CalendarIncomingEvent.
        foreach (TreeNode TimeBasedIncomingEvent in Node.Children(typedRuleSet.Structure.TimeBasedIncomingEvent))
          if (TimeBasedIncomingEvent.Is(typedRuleSet.Structure.CalendarIncomingEvent))
            CalendarIncomingEvents.Add(global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent.New(typedRuleSet, TimeBasedIncomingEvent));
        // An empty result still returns a CalendarIncomingEvents object built on an empty list.
        return new CalendarIncomingEvents(typedRuleSet, CalendarIncomingEvents);
      }
    }

    /// <summary>
    /// Inserts with the concrete CalendarIncomingEvent structure and sets its DateTime in the same
    /// call, so the new node appears in CalendarIncomingEvents.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent InsertCalendarIncomingEvent(string name, DateTime dateTime)
    {
      TreeNode CalendarIncomingEvent = Node.InsertChild(typedRuleSet.Structure.CalendarIncomingEvent, name, new FieldValue(TypedRuleSet.Structure.CalendarIncomingEvent__DateTime, dateTime));
      return global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent.New(typedRuleSet, CalendarIncomingEvent);
    }

    /// <summary>
    /// Returns null if the name is missing or belongs to another time-based subtype.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.CyclicalIncomingEvent CyclicalIncomingEvent(string name)
    {
      TreeNode TimeBasedIncomingEvent = Node.Child(typedRuleSet.Structure.TimeBasedIncomingEvent, name);
      if (TimeBasedIncomingEvent != null && TimeBasedIncomingEvent.Is(typedRuleSet.Structure.CyclicalIncomingEvent))
        return global::Norrizo.Ralvivia.TypedRuleSet.CyclicalIncomingEvent.New(typedRuleSet, (TreeNode)TimeBasedIncomingEvent);
      return null;
    }

    public CyclicalIncomingEvents CyclicalIncomingEvents
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.CyclicalIncomingEvent> CyclicalIncomingEvents = new List<global::Norrizo.Ralvivia.TypedRuleSet.CyclicalIncomingEvent>();
        // Keeps only the time-based children that answer Is(CyclicalIncomingEvent), in Children
        // order.
        foreach (TreeNode TimeBasedIncomingEvent in Node.Children(typedRuleSet.Structure.TimeBasedIncomingEvent))
          if (TimeBasedIncomingEvent.Is(typedRuleSet.Structure.CyclicalIncomingEvent))
            CyclicalIncomingEvents.Add(global::Norrizo.Ralvivia.TypedRuleSet.CyclicalIncomingEvent.New(typedRuleSet, TimeBasedIncomingEvent));
        return new CyclicalIncomingEvents(typedRuleSet, CyclicalIncomingEvents);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent PeriodBasedIncomingEvent(string name)
    {
      // Typed lookup for PeriodBasedIncomingEvent: the node is found by name under
      // TimeBasedIncomingEvent, then wrapped only if Is(PeriodBasedIncomingEvent) holds.
      TreeNode TimeBasedIncomingEvent = Node.Child(typedRuleSet.Structure.TimeBasedIncomingEvent, name);
      if (TimeBasedIncomingEvent != null && TimeBasedIncomingEvent.Is(typedRuleSet.Structure.PeriodBasedIncomingEvent))
        return global::Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent.New(typedRuleSet, (TreeNode)TimeBasedIncomingEvent);
      return null;
    }

    public PeriodBasedIncomingEvents PeriodBasedIncomingEvents
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent> PeriodBasedIncomingEvents = new List<global::Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent>();
        // Filters the time-based children by Is(PeriodBasedIncomingEvent), and a fresh list is
        // built per read.
        foreach (TreeNode TimeBasedIncomingEvent in Node.Children(typedRuleSet.Structure.TimeBasedIncomingEvent))
          if (TimeBasedIncomingEvent.Is(typedRuleSet.Structure.PeriodBasedIncomingEvent))
            PeriodBasedIncomingEvents.Add(global::Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent.New(typedRuleSet, TimeBasedIncomingEvent));
        return new PeriodBasedIncomingEvents(typedRuleSet, PeriodBasedIncomingEvents);
      }
    }

    /// <summary>
    /// The period-based event is inserted with only its name, and no initial field values.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent InsertPeriodBasedIncomingEvent(string name)
    {
      TreeNode PeriodBasedIncomingEvent = Node.InsertChild(typedRuleSet.Structure.PeriodBasedIncomingEvent, name);
      return global::Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent.New(typedRuleSet, PeriodBasedIncomingEvent);
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent WeekBasedIncomingEvent(string name)
    {
      // Typed lookup for WeekBasedIncomingEvent. A missing name and a name held by another
      // time-based subtype both give null.
      TreeNode TimeBasedIncomingEvent = Node.Child(typedRuleSet.Structure.TimeBasedIncomingEvent, name);
      if (TimeBasedIncomingEvent != null && TimeBasedIncomingEvent.Is(typedRuleSet.Structure.WeekBasedIncomingEvent))
        return global::Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent.New(typedRuleSet, (TreeNode)TimeBasedIncomingEvent);
      return null;
    }

    public WeekBasedIncomingEvents WeekBasedIncomingEvents
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent> WeekBasedIncomingEvents = new List<global::Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent>();
        // Keeps only the time-based children that answer Is(WeekBasedIncomingEvent).
        foreach (TreeNode TimeBasedIncomingEvent in Node.Children(typedRuleSet.Structure.TimeBasedIncomingEvent))
          if (TimeBasedIncomingEvent.Is(typedRuleSet.Structure.WeekBasedIncomingEvent))
            WeekBasedIncomingEvents.Add(global::Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent.New(typedRuleSet, TimeBasedIncomingEvent));
        return new WeekBasedIncomingEvents(typedRuleSet, WeekBasedIncomingEvents);
      }
    }

    /// <summary>
    /// The time value is stored as the initial field in the insert.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent InsertWeekBasedIncomingEvent(string name, DateTime time)
    {
      TreeNode WeekBasedIncomingEvent = Node.InsertChild(typedRuleSet.Structure.WeekBasedIncomingEvent, name, new FieldValue(TypedRuleSet.Structure.WeekBasedIncomingEvent__Time, time));
      return global::Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent.New(typedRuleSet, WeekBasedIncomingEvent);
    }

    /// <summary>
    /// DataProcessingLocation children are keyed by code.
    /// </summary>
    public global::Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation DataProcessingLocation(string code)
    {
      // The code is used as given as the key, and the result goes to New without a subtype test.
      TreeNode DataProcessingLocation = Node.Child(typedRuleSet.Structure.DataProcessingLocation, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation.New(typedRuleSet, DataProcessingLocation);
    }

    public DataProcessingLocations DataProcessingLocations
    {
      get
      {
        List<global::Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation> DataProcessingLocations = new List<global::Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation>();
        // Wraps every DataProcessingLocation child in Children order.
        foreach (TreeNode DataProcessingLocation in Node.Children(typedRuleSet.Structure.DataProcessingLocation)) DataProcessingLocations.Add(global::Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation.New(typedRuleSet, DataProcessingLocation));
        return new DataProcessingLocations(typedRuleSet, DataProcessingLocations);
      }
    }

    public global::Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation InsertDataProcessingLocation(string code)
    {
      // Inserts a DataProcessingLocation child keyed by code with no field values. Nothing here
      // checks for an existing child with that code.
      TreeNode DataProcessingLocation = Node.InsertChild(typedRuleSet.Structure.DataProcessingLocation, code);
      return global::Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation.New(typedRuleSet, DataProcessingLocation);
    }
  }
}
