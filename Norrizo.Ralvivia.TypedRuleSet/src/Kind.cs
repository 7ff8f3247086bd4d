/*
 * Contract shared by every kind in a typed rule set. It ties the kind to its rule set and
 * underlying Node and supports deletion and equality. It holds settable naming, display and
 * storage settings. Get-only flags classify the kind, and get-only navigations return related and
 * child kinds. Most child items come with a keyed lookup, a read-only collection and an Insert
 * method, and a few are single-valued. Some read-only collections end in _By_ plus a role name and
 * have no Insert counterpart.
 */
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface Kind {
        TypedRuleSet TypedRuleSet { get; }
        Node Node { get; }
        // Methods
        void Delete();
        /// <summary>
        /// Equals and GetHashCode are redeclared here, so implementations comparing kinds must keep
        /// equal kinds returning equal hash codes, as .NET hashed collections require.
        /// </summary>
        bool Equals(object obj);
        int GetHashCode();
        // Properties
        string Code { get; set; }
        Config Config { get; }
        bool AreTypedConstantsGenerated { get; set; }
        /// <summary>
        /// Click-style action with params string array, so callers may pass zero or more
        /// parameters.
        /// </summary>
        void DeleteAllNodesClick(params string[] parameters);
        string Name { get; set; }
        /// <summary>
        /// Name and label formulas are plain strings here; nothing in this interface evaluates
        /// them.
        /// </summary>
        string NodeNameFormula { get; set; }
        string Header { get; set; }
        string Description { get; set; }
        Icon NodeIcon { get; set; }
        string NodeLabelFormula { get; set; }
        TextStyle NodeLabelTextStyle { get; set; }
        string NodeTooltip { get; set; }
        string GroupingNodeCode { get; set; }
        string GroupingNodeLabel { get; set; }
        Icon GroupingNodeIcon { get; set; }
        TextStyle GroupingNodeLabelTextStyle { get; set; }
        /// <summary>
        /// StorageMode and IsReferenceData are settable per kind, unlike the flags below, which are
        /// get-only.
        /// </summary>
        StorageMode StorageMode { get; set; }
        bool IsReferenceData { get; set; }
        // Derived properties
        bool IsRuleSetKind { get; }
        bool IsAccessingKind { get; }
        bool IsDualKind { get; }
        bool IsApplicationKind { get; }
        bool IsSupervised { get; }
        bool IsApplicationTreeKind { get; }
        bool IsApplicationLinkKind { get; }
        bool IsApplicationOnlyKind { get; }
        bool IsApplicationOptionalOnlyKind { get; }
        bool IsApplicationStringTreeKind { get; }
        bool IsApplicationIntTreeKind { get; }
        bool IsApplicationRankTreeKind { get; }
        bool IsApplicationAutoIncrementTreeKind { get; }
        bool IsApplicationBaseMonoParentKind { get; }
        bool IsApplicationModeMonoParentKind { get; }
        bool IsApplicationBaseLinkKind { get; }
        bool IsApplicationModeLinkKind { get; }
        bool IsApplicationBaseStringTreeKind { get; }
        bool IsApplicationBaseIntTreeKind { get; }
        bool IsApplicationBaseRankTreeKind { get; }
        bool IsApplicationModeTreeKind { get; }
        bool IsApplicationBaseMandatoryOnlyKind { get; }
        bool IsApplicationBaseOptionalOnlyKind { get; }
        bool IsApplicationModeMandatoryOnlyKind { get; }
        bool IsApplicationModeOptionalOnlyKind { get; }
        bool IsApplicationBaseHeapKind { get; }
        bool IsBaseKindWithoutModes { get; }
        bool IsModeKind { get; }
        bool IsRoot { get; }
        bool IsRole { get; }
        /// <summary>
        /// Get-only navigations return typed collections of related kinds and properties, or a
        /// single base kind, rather than lists of raw nodes.
        /// </summary>
        Kinds NeighborhoodKinds { get; }
        Properties GetAllProperties { get; }
        MandatoryOnlyKinds GetChildOnlyMandatoryKinds { get; }
        Kinds GetChildMandatoryKinds { get; }
        Kinds GetMandatoryChildhood { get; }
        OnlyKinds GetOnlyChildhood { get; }
        HeapKinds GetHeapChildhood { get; }
        Kinds GetCoreKinds { get; }
        Kinds GetAllCoreKinds { get; }
        BaseHeapKinds GetChildHeapKinds { get; }
        ModeKinds GetModeKinds { get; }
        Kinds GetAllModeKinds { get; }
        BaseKind GetBaseKind { get; }
        Kinds GetOnlyAndHeapKinds { get; }
        Kinds GetOneToOneKinds { get; }
        DsetaClass DsetaClass { get; }
        /// <summary>
        /// Link, property group and role kind items follow a trio: lookup by a key, a read-only
        /// collection, and Insert taking that same key type.
        /// </summary>
        LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind);
        LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind { get; }
        LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind);
        PropertyGroup PropertyGroup(Config config);
        PropertyGroups PropertyGroups { get; }
        PropertyGroup InsertPropertyGroup(Config config);
        ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn);
        ClientAddOnRoleKinds ClientAddOnRoleKinds { get; }
        ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn);
        PlugInRoleKind PlugInRoleKind(PlugIn plugIn);
        PlugInRoleKinds PlugInRoleKinds { get; }
        PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn);
        PublicRoleKind PublicRoleKind(Root root);
        PublicRoleKinds PublicRoleKinds { get; }
        PublicRoleKind InsertPublicRoleKind(Root root);
        /// <summary>
        /// Conditional icons and label styles break the trio. They are looked up by int
        /// evaluationOrder, but Insert takes an Icon or nothing, so the caller supplies no order
        /// when inserting.
        /// </summary>
        ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder);
        ConditionalNodeIcons ConditionalNodeIcons { get; }
        ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon);
        ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder);
        ConditionalNodeLabelStyles ConditionalNodeLabelStyles { get; }
        ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle();
        /// <summary>
        /// Vertex(path) looks up any vertex, while WayVertex and GuiVertex look up by path within
        /// their own type. Inserting a GUI vertex also requires the WayVertex it references.
        /// </summary>
        Vertex Vertex(string path);
        Vertices Vertices { get; }
        WayVertex InsertWayVertex(string path);
        GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex);
        WayVertex WayVertex(string path);
        WayVertices WayVertices { get; }
        GuiVertex GuiVertex(string path);
        GuiVertices GuiVertices { get; }
        View View(WayVertex wayVertex);
        Views Views { get; }
        View InsertView(WayVertex wayVertex);
        /// <summary>
        /// Incoming events are single-valued: each has one getter and one parameterless Insert
        /// instead of a keyed lookup and collection.
        /// </summary>
        InsertingIncomingEvent InsertingIncomingEvent { get; }
        InsertingIncomingEvent InsertInsertingIncomingEvent();
        DeletingIncomingEvent DeletingIncomingEvent { get; }
        DeletingIncomingEvent InsertDeletingIncomingEvent();
        UpdatingIncomingEvent UpdatingIncomingEvent { get; }
        UpdatingIncomingEvent InsertUpdatingIncomingEvent();
        /// <summary>
        /// Evaluators are keyed by an inserting-updating outgoing node action, and the same action
        /// is passed to Insert.
        /// </summary>
        OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction);
        OneToOneEvaluators OneToOneEvaluators { get; }
        OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction);
        /// <summary>
        /// Printings are looked up by name only, but inserting one also needs a generated file
        /// suffix and a file name.
        /// </summary>
        Printing Printing(string name);
        Printings Printings { get; }
        Printing InsertPrinting(string name, string generatedFileSuffix, string fileName);
        KeyKinds ChildKeyKinds { get; }
        MonoParentKinds ChildMonoParentKinds { get; }
        States ReferringChildStates { get; }
        /// <summary>
        /// These read-only collections have no matching Insert method on this interface.
        /// </summary>
        NodeGetters NodeGetters_By_Returned { get; }
        SqlFunctions SqlFunctions_By_Source { get; }
        OutgoingNodeActions OutgoingNodeActions_By_Target { get; }
        WayBuilders WayBuilders_By_Parameter { get; }
        GuiWayBuilders GuiWayBuilders_By_Parameter { get; }
        KeyKindConstraints ChildKeyKindConstraints { get; }
    }
}
