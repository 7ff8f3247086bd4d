#pragma warning disable 109

using System;
using System.ComponentModel;
using System.Collections.Generic;
using XmlField = System.Collections.Generic.Dictionary<string, string>;
using Composite = System.String;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
public partial class PropertyGlobal : __TypedRuleSetGlobal {
    /// <summary>
    /// Each getter here follows one rule: the first read asks typedRuleSet.BoolField for the field,
    /// keeps the result in its backing field, and every later read returns that same object. The
    /// four strings decide which setting is read: "Root()", then the kind name, then "Root()"
    /// again, then the setting name. The property name only mirrors the kind and setting names.
    /// Renaming a property does not change the lookup, but editing a string does.
    /// </summary>
    public BoolField Access_Logged {
        get {
            // A null backing field means "not looked up yet". If BoolField itself returns null,
            // nothing is cached, so the lookup runs again on every read until it returns an
            // object.
            if (this._Access_Logged == null) {
                // The arguments come in the order owner path, kind, owner path, setting. Putting
                // the kind and the setting name in each other's place would look up a different
                // setting or none.
                this._Access_Logged = typedRuleSet.BoolField("Root()", "Access", "Root()", "Logged");
            }

            // Callers share this one cached object, so all readers of Access_Logged see the same
            // instance.
            return this._Access_Logged;
        }
    }
    /// <summary>
    /// Access_Authorized reads the same Access kind as Access_Logged. Only the fourth string
    /// differs, and each of the two keeps its own backing field.
    /// </summary>
    public BoolField Access_Authorized {
        get {
            if (this._Access_Authorized == null) {
                // Trace: on the first read _Access_Authorized is null, so BoolField runs once and
                // its result, say F, is stored. On the second read F is found and returned with no
                // call.
                this._Access_Authorized = typedRuleSet.BoolField("Root()", "Access", "Root()", "Authorized");
            }

            // Nothing in these getters sets a backing field back to null. Once filled, it keeps
            // returning F for the life of this PropertyGlobal.
            return this._Access_Authorized;
        }
    }
    /// <summary>
    /// This is the third Access setting. The string AccessAllAppliRoles is the exact key BoolField
    /// receives, so it must stay as written.
    /// </summary>
    public BoolField Access_AccessAllAppliRoles {
        get {
            if (this._Access_AccessAllAppliRoles == null) {
                this._Access_AccessAllAppliRoles = typedRuleSet.BoolField("Root()", "Access", "Root()", "AccessAllAppliRoles");
            }

            // If BoolField returned null, the field is still null here, and the caller gets null
            // back from this read.
            return this._Access_AccessAllAppliRoles;
        }
    }
    /// <summary>
    /// This is the last of the four Access settings. Reading Anonymous leaves the other three
    /// backing fields as they were.
    /// </summary>
    public BoolField Access_Anonymous {
        get {
            if (this._Access_Anonymous == null) {
                this._Access_Anonymous = typedRuleSet.BoolField("Root()", "Access", "Root()", "Anonymous");
            }

            return this._Access_Anonymous;
        }
    }
    /// <summary>
    /// This is the only getter in this class that reads under the Color kind.
    /// </summary>
    public BoolField Color_CanBeDeleted {
        get {
            if (this._Color_CanBeDeleted == null) {
                this._Color_CanBeDeleted = typedRuleSet.BoolField("Root()", "Color", "Root()", "CanBeDeleted");
            }

            return this._Color_CanBeDeleted;
        }
    }
    /// <summary>
    /// Role, Access and LinkBetweenAccessAndRole each have their own "Logged" setting. The kind
    /// string alone tells them apart, so copying this getter without changing the kind would read
    /// the Access value.
    /// </summary>
    public BoolField Role_Logged {
        get {
            if (this._Role_Logged == null) {
                this._Role_Logged = typedRuleSet.BoolField("Root()", "Role", "Root()", "Logged");
            }

            return this._Role_Logged;
        }
    }
    /// <summary>
    /// This is the only setting read under the ConfigPriority kind.
    /// </summary>
    public BoolField ConfigPriority_AllowUpdate {
        get {
            if (this._ConfigPriority_AllowUpdate == null) {
                this._ConfigPriority_AllowUpdate = typedRuleSet.BoolField("Root()", "ConfigPriority", "Root()", "AllowUpdate");
            }

            return this._ConfigPriority_AllowUpdate;
        }
    }
    /// <summary>
    /// This is the third Logged getter. Its kind argument is the whole LinkBetweenAccessAndRole
    /// string, not Access or Role.
    /// </summary>
    public BoolField LinkBetweenAccessAndRole_Logged {
        get {
            if (this._LinkBetweenAccessAndRole_Logged == null) {
                this._LinkBetweenAccessAndRole_Logged = typedRuleSet.BoolField("Root()", "LinkBetweenAccessAndRole", "Root()", "Logged");
            }

            return this._LinkBetweenAccessAndRole_Logged;
        }
    }
    /// <summary>
    /// Here the kind string is literally "Kind". It is passed in the second place like any other
    /// kind name.
    /// </summary>
    public BoolField Kind_AreTypedConstantsGenerated {
        get {
            if (this._Kind_AreTypedConstantsGenerated == null) {
                this._Kind_AreTypedConstantsGenerated = typedRuleSet.BoolField("Root()", "Kind", "Root()", "AreTypedConstantsGenerated");
            }

            return this._Kind_AreTypedConstantsGenerated;
        }
    }
    /// <summary>
    /// This is the second setting under "Kind", looked up and cached apart from
    /// AreTypedConstantsGenerated.
    /// </summary>
    public BoolField Kind_IsReferenceData {
        get {
            if (this._Kind_IsReferenceData == null) {
                this._Kind_IsReferenceData = typedRuleSet.BoolField("Root()", "Kind", "Root()", "IsReferenceData");
            }

            return this._Kind_IsReferenceData;
        }
    }
    /// <summary>
    /// "LinkKind" is a different kind string from "Kind", so this setting never shares a lookup or
    /// a cache with the two above.
    /// </summary>
    public BoolField LinkKind_BreaksOnSuccessfulCombinationChecking {
        get {
            if (this._LinkKind_BreaksOnSuccessfulCombinationChecking == null) {
                this._LinkKind_BreaksOnSuccessfulCombinationChecking = typedRuleSet.BoolField("Root()", "LinkKind", "Root()", "BreaksOnSuccessfulCombinationChecking");
            }

            return this._LinkKind_BreaksOnSuccessfulCombinationChecking;
        }
    }
    /// <summary>
    /// This is the only setting read under ModeKind.
    /// </summary>
    public BoolField ModeKind_Implemented {
        get {
            if (this._ModeKind_Implemented == null) {
                this._ModeKind_Implemented = typedRuleSet.BoolField("Root()", "ModeKind", "Root()", "Implemented");
            }

            return this._ModeKind_Implemented;
        }
    }
    /// <summary>
    /// BaseMonoParentKind, BaseDateTimeTreeKind and BaseOptionalOnlyKind each supply one setting in
    /// this group. Each is looked up under its full kind string.
    /// </summary>
    public BoolField BaseMonoParentKind_CanBeFrozen {
        get {
            if (this._BaseMonoParentKind_CanBeFrozen == null) {
                this._BaseMonoParentKind_CanBeFrozen = typedRuleSet.BoolField("Root()", "BaseMonoParentKind", "Root()", "CanBeFrozen");
            }

            return this._BaseMonoParentKind_CanBeFrozen;
        }
    }
    /// <summary>
    /// DateTimeField_TimeZoneInvariant below uses the same setting name under a different kind. The
    /// two are separate lookups with separate caches.
    /// </summary>
    public BoolField BaseDateTimeTreeKind_TimeZoneInvariant {
        get {
            if (this._BaseDateTimeTreeKind_TimeZoneInvariant == null) {
                this._BaseDateTimeTreeKind_TimeZoneInvariant = typedRuleSet.BoolField("Root()", "BaseDateTimeTreeKind", "Root()", "TimeZoneInvariant");
            }

            return this._BaseDateTimeTreeKind_TimeZoneInvariant;
        }
    }
    /// <summary>
    /// Modal is the only setting read under BaseOptionalOnlyKind.
    /// </summary>
    public BoolField BaseOptionalOnlyKind_Modal {
        get {
            if (this._BaseOptionalOnlyKind_Modal == null) {
                this._BaseOptionalOnlyKind_Modal = typedRuleSet.BoolField("Root()", "BaseOptionalOnlyKind", "Root()", "Modal");
            }

            return this._BaseOptionalOnlyKind_Modal;
        }
    }
    /// <summary>
    /// This uses the same setting name as BaseMonoParentKind_CanBeFrozen but reads it under the
    /// KeyKind kind, so the two values can differ.
    /// </summary>
    public BoolField KeyKind_CanBeFrozen {
        get {
            if (this._KeyKind_CanBeFrozen == null) {
                this._KeyKind_CanBeFrozen = typedRuleSet.BoolField("Root()", "KeyKind", "Root()", "CanBeFrozen");
            }

            return this._KeyKind_CanBeFrozen;
        }
    }
    /// <summary>
    /// Property carries two settings here, UseTextStyleForNameAndHeader and TriggeredOnInsert, each
    /// with its own backing field.
    /// </summary>
    public BoolField Property_UseTextStyleForNameAndHeader {
        get {
            if (this._Property_UseTextStyleForNameAndHeader == null) {
                this._Property_UseTextStyleForNameAndHeader = typedRuleSet.BoolField("Root()", "Property", "Root()", "UseTextStyleForNameAndHeader");
            }

            return this._Property_UseTextStyleForNameAndHeader;
        }
    }
    /// <summary>
    /// UpdatingIncomingEvent_TriggeredOnInsert uses the same setting name under another kind. The
    /// two are cached separately.
    /// </summary>
    public BoolField Property_TriggeredOnInsert {
        get {
            if (this._Property_TriggeredOnInsert == null) {
                this._Property_TriggeredOnInsert = typedRuleSet.BoolField("Root()", "Property", "Root()", "TriggeredOnInsert");
            }

            return this._Property_TriggeredOnInsert;
        }
    }
    /// <summary>
    /// Attribute carries AllowNull and UniqueInParent. A null result for one has no effect on
    /// whether the other gets cached.
    /// </summary>
    public BoolField Attribute_AllowNull {
        get {
            if (this._Attribute_AllowNull == null) {
                this._Attribute_AllowNull = typedRuleSet.BoolField("Root()", "Attribute", "Root()", "AllowNull");
            }

            return this._Attribute_AllowNull;
        }
    }
    public BoolField Attribute_UniqueInParent {
        get {
            if (this._Attribute_UniqueInParent == null) {
                this._Attribute_UniqueInParent = typedRuleSet.BoolField("Root()", "Attribute", "Root()", "UniqueInParent");
            }

            return this._Attribute_UniqueInParent;
        }
    }
    /// <summary>
    /// GetterExpression_ShowInViews uses the same setting name under another kind.
    /// </summary>
    public BoolField Trigger_ShowInViews {
        get {
            if (this._Trigger_ShowInViews == null) {
                this._Trigger_ShowInViews = typedRuleSet.BoolField("Root()", "Trigger", "Root()", "ShowInViews");
            }

            return this._Trigger_ShowInViews;
        }
    }
    /// <summary>
    /// Attribute_UniqueInParent is a different setting name under a different kind. This one reads
    /// only "UniqueInKind" under Field.
    /// </summary>
    public BoolField Field_UniqueInKind {
        get {
            if (this._Field_UniqueInKind == null) {
                this._Field_UniqueInKind = typedRuleSet.BoolField("Root()", "Field", "Root()", "UniqueInKind");
            }

            return this._Field_UniqueInKind;
        }
    }
    /// <summary>
    /// State carries three settings here: DeleteCascade, OneToOne and ConstrainedByInheritance.
    /// Each is fetched only when its own property is first read.
    /// </summary>
    public BoolField State_DeleteCascade {
        get {
            if (this._State_DeleteCascade == null) {
                this._State_DeleteCascade = typedRuleSet.BoolField("Root()", "State", "Root()", "DeleteCascade");
            }

            return this._State_DeleteCascade;
        }
    }
    public BoolField State_OneToOne {
        get {
            if (this._State_OneToOne == null) {
                this._State_OneToOne = typedRuleSet.BoolField("Root()", "State", "Root()", "OneToOne");
            }

            return this._State_OneToOne;
        }
    }
    public BoolField State_ConstrainedByInheritance {
        get {
            if (this._State_ConstrainedByInheritance == null) {
                this._State_ConstrainedByInheritance = typedRuleSet.BoolField("Root()", "State", "Root()", "ConstrainedByInheritance");
            }

            return this._State_ConstrainedByInheritance;
        }
    }
    /// <summary>
    /// DateTimeField carries DateOnly, HourOnly and TimeZoneInvariant. The three lookups are
    /// independent, so reading DateOnly fetches nothing for the other two.
    /// </summary>
    public BoolField DateTimeField_DateOnly {
        get {
            if (this._DateTimeField_DateOnly == null) {
                this._DateTimeField_DateOnly = typedRuleSet.BoolField("Root()", "DateTimeField", "Root()", "DateOnly");
            }

            return this._DateTimeField_DateOnly;
        }
    }
    public BoolField DateTimeField_HourOnly {
        get {
            if (this._DateTimeField_HourOnly == null) {
                this._DateTimeField_HourOnly = typedRuleSet.BoolField("Root()", "DateTimeField", "Root()", "HourOnly");
            }

            return this._DateTimeField_HourOnly;
        }
    }
    public BoolField DateTimeField_TimeZoneInvariant {
        get {
            if (this._DateTimeField_TimeZoneInvariant == null) {
                this._DateTimeField_TimeZoneInvariant = typedRuleSet.BoolField("Root()", "DateTimeField", "Root()", "TimeZoneInvariant");
            }

            return this._DateTimeField_TimeZoneInvariant;
        }
    }
    /// <summary>
    /// UseAsNodeIcon is the only setting read under IconField.
    /// </summary>
    public BoolField IconField_UseAsNodeIcon {
        get {
            if (this._IconField_UseAsNodeIcon == null) {
                this._IconField_UseAsNodeIcon = typedRuleSet.BoolField("Root()", "IconField", "Root()", "UseAsNodeIcon");
            }

            return this._IconField_UseAsNodeIcon;
        }
    }
    public BoolField GetterExpression_ShowInViews {
        get {
            if (this._GetterExpression_ShowInViews == null) {
                this._GetterExpression_ShowInViews = typedRuleSet.BoolField("Root()", "GetterExpression", "Root()", "ShowInViews");
            }

            return this._GetterExpression_ShowInViews;
        }
    }
    /// <summary>
    /// ServerAddOn and ClientAddOn each have a Mandatory setting. Only the kind string tells the
    /// two getters apart.
    /// </summary>
    public BoolField ServerAddOn_Mandatory {
        get {
            if (this._ServerAddOn_Mandatory == null) {
                this._ServerAddOn_Mandatory = typedRuleSet.BoolField("Root()", "ServerAddOn", "Root()", "Mandatory");
            }

            return this._ServerAddOn_Mandatory;
        }
    }
    /// <summary>
    /// ClientAddOn's value is kept in _ClientAddOn_Mandatory, apart from the ServerAddOn field just
    /// above.
    /// </summary>
    public BoolField ClientAddOn_Mandatory {
        get {
            if (this._ClientAddOn_Mandatory == null) {
                this._ClientAddOn_Mandatory = typedRuleSet.BoolField("Root()", "ClientAddOn", "Root()", "Mandatory");
            }

            return this._ClientAddOn_Mandatory;
        }
    }
    /// <summary>
    /// Both Root settings use "Root" as the kind string, as well as "Root()" as the owner path. The
    /// kind argument is still the second one.
    /// </summary>
    public BoolField Root_ReverseModeKindNaming {
        get {
            if (this._Root_ReverseModeKindNaming == null) {
                this._Root_ReverseModeKindNaming = typedRuleSet.BoolField("Root()", "Root", "Root()", "ReverseModeKindNaming");
            }

            return this._Root_ReverseModeKindNaming;
        }
    }
    /// <summary>
    /// This is the second Root setting, read with the same "Root" kind string as
    /// ReverseModeKindNaming.
    /// </summary>
    public BoolField Root_ClientLazyLoading {
        get {
            if (this._Root_ClientLazyLoading == null) {
                this._Root_ClientLazyLoading = typedRuleSet.BoolField("Root()", "Root", "Root()", "ClientLazyLoading");
            }

            return this._Root_ClientLazyLoading;
        }
    }
    /// <summary>
    /// The setting name repeats the kind ("VertexIsReadonly" under Vertex), and the string must
    /// match that exactly.
    /// </summary>
    public BoolField Vertex_VertexIsReadonly {
        get {
            if (this._Vertex_VertexIsReadonly == null) {
                this._Vertex_VertexIsReadonly = typedRuleSet.BoolField("Root()", "Vertex", "Root()", "VertexIsReadonly");
            }

            return this._Vertex_VertexIsReadonly;
        }
    }
    /// <summary>
    /// Vertex carries three settings here. UseLabelInTreeView and UseIconInTreeView differ only in
    /// the setting string.
    /// </summary>
    public BoolField Vertex_UseLabelInTreeView {
        get {
            if (this._Vertex_UseLabelInTreeView == null) {
                this._Vertex_UseLabelInTreeView = typedRuleSet.BoolField("Root()", "Vertex", "Root()", "UseLabelInTreeView");
            }

            return this._Vertex_UseLabelInTreeView;
        }
    }
    public BoolField Vertex_UseIconInTreeView {
        get {
            if (this._Vertex_UseIconInTreeView == null) {
                this._Vertex_UseIconInTreeView = typedRuleSet.BoolField("Root()", "Vertex", "Root()", "UseIconInTreeView");
            }

            return this._Vertex_UseIconInTreeView;
        }
    }
    /// <summary>
    /// "WayVertex" is a kind string of its own, so its two settings are never read from the Vertex
    /// lookups.
    /// </summary>
    public BoolField WayVertex_ViewsAreReadonly {
        get {
            if (this._WayVertex_ViewsAreReadonly == null) {
                this._WayVertex_ViewsAreReadonly = typedRuleSet.BoolField("Root()", "WayVertex", "Root()", "ViewsAreReadonly");
            }

            return this._WayVertex_ViewsAreReadonly;
        }
    }
    /// <summary>
    /// The setting string repeats the kind name, FavoriteWrappingWayVertex under WayVertex, and
    /// must match exactly.
    /// </summary>
    public BoolField WayVertex_FavoriteWrappingWayVertex {
        get {
            if (this._WayVertex_FavoriteWrappingWayVertex == null) {
                this._WayVertex_FavoriteWrappingWayVertex = typedRuleSet.BoolField("Root()", "WayVertex", "Root()", "FavoriteWrappingWayVertex");
            }

            return this._WayVertex_FavoriteWrappingWayVertex;
        }
    }
    /// <summary>
    /// This is the single setting read under GuiVertex.
    /// </summary>
    public BoolField GuiVertex_FollowNextReferenceEdges {
        get {
            if (this._GuiVertex_FollowNextReferenceEdges == null) {
                this._GuiVertex_FollowNextReferenceEdges = typedRuleSet.BoolField("Root()", "GuiVertex", "Root()", "FollowNextReferenceEdges");
            }

            return this._GuiVertex_FollowNextReferenceEdges;
        }
    }
    /// <summary>
    /// Edge carries two hiding settings, IsNextVertexHidden and AreAllTheNextVerticesHidden,
    /// fetched by separate lookups.
    /// </summary>
    public BoolField Edge_IsNextVertexHidden {
        get {
            if (this._Edge_IsNextVertexHidden == null) {
                this._Edge_IsNextVertexHidden = typedRuleSet.BoolField("Root()", "Edge", "Root()", "IsNextVertexHidden");
            }

            return this._Edge_IsNextVertexHidden;
        }
    }
    public BoolField Edge_AreAllTheNextVerticesHidden {
        get {
            if (this._Edge_AreAllTheNextVerticesHidden == null) {
                this._Edge_AreAllTheNextVerticesHidden = typedRuleSet.BoolField("Root()", "Edge", "Root()", "AreAllTheNextVerticesHidden");
            }

            return this._Edge_AreAllTheNextVerticesHidden;
        }
    }
    /// <summary>
    /// AllowInsert and AllowDelete are two independent lookups. Reading one does not fill the cache
    /// of the other.
    /// </summary>
    public BoolField ForwardEdge_AllowInsert {
        get {
            if (this._ForwardEdge_AllowInsert == null) {
                this._ForwardEdge_AllowInsert = typedRuleSet.BoolField("Root()", "ForwardEdge", "Root()", "AllowInsert");
            }

            return this._ForwardEdge_AllowInsert;
        }
    }
    public BoolField ForwardEdge_AllowDelete {
        get {
            if (this._ForwardEdge_AllowDelete == null) {
                this._ForwardEdge_AllowDelete = typedRuleSet.BoolField("Root()", "ForwardEdge", "Root()", "AllowDelete");
            }

            return this._ForwardEdge_AllowDelete;
        }
    }
    /// <summary>
    /// The Tree, Link and State forward-edge kinds each carry their own DataGridShowAutoFilterRow
    /// setting. Only the kind string differs among the three getters.
    /// </summary>
    public BoolField ForwardTreeEdge_DataGridShowAutoFilterRow {
        get {
            if (this._ForwardTreeEdge_DataGridShowAutoFilterRow == null) {
                this._ForwardTreeEdge_DataGridShowAutoFilterRow = typedRuleSet.BoolField("Root()", "ForwardTreeEdge", "Root()", "DataGridShowAutoFilterRow");
            }

            return this._ForwardTreeEdge_DataGridShowAutoFilterRow;
        }
    }
    public BoolField ForwardLinkEdge_DataGridShowAutoFilterRow {
        get {
            if (this._ForwardLinkEdge_DataGridShowAutoFilterRow == null) {
                this._ForwardLinkEdge_DataGridShowAutoFilterRow = typedRuleSet.BoolField("Root()", "ForwardLinkEdge", "Root()", "DataGridShowAutoFilterRow");
            }

            return this._ForwardLinkEdge_DataGridShowAutoFilterRow;
        }
    }
    public BoolField ForwardStateEdge_DataGridShowAutoFilterRow {
        get {
            if (this._ForwardStateEdge_DataGridShowAutoFilterRow == null) {
                this._ForwardStateEdge_DataGridShowAutoFilterRow = typedRuleSet.BoolField("Root()", "ForwardStateEdge", "Root()", "DataGridShowAutoFilterRow");
            }

            return this._ForwardStateEdge_DataGridShowAutoFilterRow;
        }
    }
    /// <summary>
    /// View carries ReadOnly and CollapsedByDefault. "ReadOnly" here and "ViewsAreReadonly" under
    /// WayVertex are different setting strings.
    /// </summary>
    public BoolField View_ReadOnly {
        get {
            if (this._View_ReadOnly == null) {
                this._View_ReadOnly = typedRuleSet.BoolField("Root()", "View", "Root()", "ReadOnly");
            }

            return this._View_ReadOnly;
        }
    }
    /// <summary>
    /// CollapsedByDefault is cached in its own field, apart from View_ReadOnly.
    /// </summary>
    public BoolField View_CollapsedByDefault {
        get {
            if (this._View_CollapsedByDefault == null) {
                this._View_CollapsedByDefault = typedRuleSet.BoolField("Root()", "View", "Root()", "CollapsedByDefault");
            }

            return this._View_CollapsedByDefault;
        }
    }
    /// <summary>
    /// PropertyColumn_AllowUpdate, TreeKeyColumn_AllowUpdate and ConfigPriority_AllowUpdate share a
    /// setting name. Each is keyed by its own kind.
    /// </summary>
    public BoolField PropertyColumn_AllowUpdate {
        get {
            if (this._PropertyColumn_AllowUpdate == null) {
                this._PropertyColumn_AllowUpdate = typedRuleSet.BoolField("Root()", "PropertyColumn", "Root()", "AllowUpdate");
            }

            return this._PropertyColumn_AllowUpdate;
        }
    }
    /// <summary>
    /// StateColumn, KeyParentNodeColumn and ChildLinkNodesColumn each have a TextFilteringEnabled
    /// setting, looked up and cached separately.
    /// </summary>
    public BoolField StateColumn_TextFilteringEnabled {
        get {
            if (this._StateColumn_TextFilteringEnabled == null) {
                this._StateColumn_TextFilteringEnabled = typedRuleSet.BoolField("Root()", "StateColumn", "Root()", "TextFilteringEnabled");
            }

            return this._StateColumn_TextFilteringEnabled;
        }
    }
    /// <summary>
    /// This setting is named "ShowIcon". The parent-node and child-link column kinds below use
    /// "ShowIconInDataGrid" instead, so the two names are not interchangeable.
    /// </summary>
    public BoolField StateColumn_ShowIcon {
        get {
            if (this._StateColumn_ShowIcon == null) {
                this._StateColumn_ShowIcon = typedRuleSet.BoolField("Root()", "StateColumn", "Root()", "ShowIcon");
            }

            return this._StateColumn_ShowIcon;
        }
    }
    /// <summary>
    /// This is the third StateColumn setting. StateColumn's three getters share only the kind
    /// string.
    /// </summary>
    public BoolField StateColumn_AlphabeticalSorting {
        get {
            if (this._StateColumn_AlphabeticalSorting == null) {
                this._StateColumn_AlphabeticalSorting = typedRuleSet.BoolField("Root()", "StateColumn", "Root()", "AlphabeticalSorting");
            }

            return this._StateColumn_AlphabeticalSorting;
        }
    }
    /// <summary>
    /// This reads ShowIcon under SingleNodeGetterExpressionColumn. The next getter reads the same
    /// setting name under NodeListGetterExpressionColumn.
    /// </summary>
    public BoolField SingleNodeGetterExpressionColumn_ShowIcon {
        get {
            if (this._SingleNodeGetterExpressionColumn_ShowIcon == null) {
                this._SingleNodeGetterExpressionColumn_ShowIcon = typedRuleSet.BoolField("Root()", "SingleNodeGetterExpressionColumn", "Root()", "ShowIcon");
            }

            return this._SingleNodeGetterExpressionColumn_ShowIcon;
        }
    }
    /// <summary>
    /// The setting name is the same as in the previous getter, but the
    /// NodeListGetterExpressionColumn kind string selects a different setting with its own cache.
    /// </summary>
    public BoolField NodeListGetterExpressionColumn_ShowIcon {
        get {
            if (this._NodeListGetterExpressionColumn_ShowIcon == null) {
                this._NodeListGetterExpressionColumn_ShowIcon = typedRuleSet.BoolField("Root()", "NodeListGetterExpressionColumn", "Root()", "ShowIcon");
            }

            return this._NodeListGetterExpressionColumn_ShowIcon;
        }
    }
    /// <summary>
    /// From here the column kinds use the setting name "ShowIconInDataGrid". The expression columns
    /// above use "ShowIcon".
    /// </summary>
    public BoolField TreeParentNodeColumn_ShowIconInDataGrid {
        get {
            if (this._TreeParentNodeColumn_ShowIconInDataGrid == null) {
                this._TreeParentNodeColumn_ShowIconInDataGrid = typedRuleSet.BoolField("Root()", "TreeParentNodeColumn", "Root()", "ShowIconInDataGrid");
            }

            return this._TreeParentNodeColumn_ShowIconInDataGrid;
        }
    }
    /// <summary>
    /// Placed among the ShowIconInDataGrid getters, this one reads AllowUpdate under TreeKeyColumn.
    /// </summary>
    public BoolField TreeKeyColumn_AllowUpdate {
        get {
            if (this._TreeKeyColumn_AllowUpdate == null) {
                this._TreeKeyColumn_AllowUpdate = typedRuleSet.BoolField("Root()", "TreeKeyColumn", "Root()", "AllowUpdate");
            }

            return this._TreeKeyColumn_AllowUpdate;
        }
    }
    /// <summary>
    /// OnlyParentNodeColumn has only this ShowIconInDataGrid setting among the getters here.
    /// </summary>
    public BoolField OnlyParentNodeColumn_ShowIconInDataGrid {
        get {
            if (this._OnlyParentNodeColumn_ShowIconInDataGrid == null) {
                this._OnlyParentNodeColumn_ShowIconInDataGrid = typedRuleSet.BoolField("Root()", "OnlyParentNodeColumn", "Root()", "ShowIconInDataGrid");
            }

            return this._OnlyParentNodeColumn_ShowIconInDataGrid;
        }
    }
    /// <summary>
    /// KeyParentNodeColumn carries two settings, TextFilteringEnabled and ShowIconInDataGrid, each
    /// cached separately.
    /// </summary>
    public BoolField KeyParentNodeColumn_TextFilteringEnabled {
        get {
            if (this._KeyParentNodeColumn_TextFilteringEnabled == null) {
                this._KeyParentNodeColumn_TextFilteringEnabled = typedRuleSet.BoolField("Root()", "KeyParentNodeColumn", "Root()", "TextFilteringEnabled");
            }

            return this._KeyParentNodeColumn_TextFilteringEnabled;
        }
    }
    public BoolField KeyParentNodeColumn_ShowIconInDataGrid {
        get {
            if (this._KeyParentNodeColumn_ShowIconInDataGrid == null) {
                this._KeyParentNodeColumn_ShowIconInDataGrid = typedRuleSet.BoolField("Root()", "KeyParentNodeColumn", "Root()", "ShowIconInDataGrid");
            }

            return this._KeyParentNodeColumn_ShowIconInDataGrid;
        }
    }
    /// <summary>
    /// ChildLinkNodesColumn has the same two setting names as KeyParentNodeColumn, read under its
    /// own kind string.
    /// </summary>
    public BoolField ChildLinkNodesColumn_TextFilteringEnabled {
        get {
            if (this._ChildLinkNodesColumn_TextFilteringEnabled == null) {
                this._ChildLinkNodesColumn_TextFilteringEnabled = typedRuleSet.BoolField("Root()", "ChildLinkNodesColumn", "Root()", "TextFilteringEnabled");
            }

            return this._ChildLinkNodesColumn_TextFilteringEnabled;
        }
    }
    /// <summary>
    /// The value is kept in _ChildLinkNodesColumn_ShowIconInDataGrid, separate from
    /// KeyParentNodeColumn's field with the same suffix.
    /// </summary>
    public BoolField ChildLinkNodesColumn_ShowIconInDataGrid {
        get {
            if (this._ChildLinkNodesColumn_ShowIconInDataGrid == null) {
                this._ChildLinkNodesColumn_ShowIconInDataGrid = typedRuleSet.BoolField("Root()", "ChildLinkNodesColumn", "Root()", "ShowIconInDataGrid");
            }

            return this._ChildLinkNodesColumn_ShowIconInDataGrid;
        }
    }
    /// <summary>
    /// This is the last ShowIconInDataGrid getter, read under ContributorNodeColumn.
    /// </summary>
    public BoolField ContributorNodeColumn_ShowIconInDataGrid {
        get {
            if (this._ContributorNodeColumn_ShowIconInDataGrid == null) {
                this._ContributorNodeColumn_ShowIconInDataGrid = typedRuleSet.BoolField("Root()", "ContributorNodeColumn", "Root()", "ShowIconInDataGrid");
            }

            return this._ContributorNodeColumn_ShowIconInDataGrid;
        }
    }
    /// <summary>
    /// Displayed is read under the plain "Column" kind string, not under any of the specific column
    /// kinds above.
    /// </summary>
    public BoolField Column_Displayed {
        get {
            if (this._Column_Displayed == null) {
                this._Column_Displayed = typedRuleSet.BoolField("Root()", "Column", "Root()", "Displayed");
            }

            return this._Column_Displayed;
        }
    }
    /// <summary>
    /// Ascending is the only setting read under SortingColumn.
    /// </summary>
    public BoolField SortingColumn_Ascending {
        get {
            if (this._SortingColumn_Ascending == null) {
                this._SortingColumn_Ascending = typedRuleSet.BoolField("Root()", "SortingColumn", "Root()", "Ascending");
            }

            return this._SortingColumn_Ascending;
        }
    }
    /// <summary>
    /// The seven weekday getters differ only in the setting name. Each day is a separate lookup and
    /// cache, so reading Monday leaves the other six untouched until they are read.
    /// </summary>
    public BoolField WeekBasedIncomingEvent_Monday {
        get {
            if (this._WeekBasedIncomingEvent_Monday == null) {
                this._WeekBasedIncomingEvent_Monday = typedRuleSet.BoolField("Root()", "WeekBasedIncomingEvent", "Root()", "Monday");
            }

            return this._WeekBasedIncomingEvent_Monday;
        }
    }
    public BoolField WeekBasedIncomingEvent_Tuesday {
        get {
            if (this._WeekBasedIncomingEvent_Tuesday == null) {
                this._WeekBasedIncomingEvent_Tuesday = typedRuleSet.BoolField("Root()", "WeekBasedIncomingEvent", "Root()", "Tuesday");
            }

            return this._WeekBasedIncomingEvent_Tuesday;
        }
    }
    public BoolField WeekBasedIncomingEvent_Wednesday {
        get {
            if (this._WeekBasedIncomingEvent_Wednesday == null) {
                this._WeekBasedIncomingEvent_Wednesday = typedRuleSet.BoolField("Root()", "WeekBasedIncomingEvent", "Root()", "Wednesday");
            }

            return this._WeekBasedIncomingEvent_Wednesday;
        }
    }
    public BoolField WeekBasedIncomingEvent_Thursday {
        get {
            if (this._WeekBasedIncomingEvent_Thursday == null) {
                this._WeekBasedIncomingEvent_Thursday = typedRuleSet.BoolField("Root()", "WeekBasedIncomingEvent", "Root()", "Thursday");
            }

            return this._WeekBasedIncomingEvent_Thursday;
        }
    }
    public BoolField WeekBasedIncomingEvent_Friday {
        get {
            if (this._WeekBasedIncomingEvent_Friday == null) {
                this._WeekBasedIncomingEvent_Friday = typedRuleSet.BoolField("Root()", "WeekBasedIncomingEvent", "Root()", "Friday");
            }

            return this._WeekBasedIncomingEvent_Friday;
        }
    }
    public BoolField WeekBasedIncomingEvent_Saturday {
        get {
            if (this._WeekBasedIncomingEvent_Saturday == null) {
                this._WeekBasedIncomingEvent_Saturday = typedRuleSet.BoolField("Root()", "WeekBasedIncomingEvent", "Root()", "Saturday");
            }

            return this._WeekBasedIncomingEvent_Saturday;
        }
    }
    /// <summary>
    /// Sunday completes the seven. Every weekday getter passes the same WeekBasedIncomingEvent kind
    /// string, and only the day name changes.
    /// </summary>
    public BoolField WeekBasedIncomingEvent_Sunday {
        get {
            if (this._WeekBasedIncomingEvent_Sunday == null) {
                this._WeekBasedIncomingEvent_Sunday = typedRuleSet.BoolField("Root()", "WeekBasedIncomingEvent", "Root()", "Sunday");
            }

            return this._WeekBasedIncomingEvent_Sunday;
        }
    }
    /// <summary>
    /// Insert and delete triggers are separate settings under UpdatingIncomingEvent, each with its
    /// own cache.
    /// </summary>
    public BoolField UpdatingIncomingEvent_TriggeredOnInsert {
        get {
            if (this._UpdatingIncomingEvent_TriggeredOnInsert == null) {
                this._UpdatingIncomingEvent_TriggeredOnInsert = typedRuleSet.BoolField("Root()", "UpdatingIncomingEvent", "Root()", "TriggeredOnInsert");
            }

            return this._UpdatingIncomingEvent_TriggeredOnInsert;
        }
    }
    public BoolField UpdatingIncomingEvent_TriggeredOnDelete {
        get {
            if (this._UpdatingIncomingEvent_TriggeredOnDelete == null) {
                this._UpdatingIncomingEvent_TriggeredOnDelete = typedRuleSet.BoolField("Root()", "UpdatingIncomingEvent", "Root()", "TriggeredOnDelete");
            }

            return this._UpdatingIncomingEvent_TriggeredOnDelete;
        }
    }
    /// <summary>
    /// This is a single setting under the OutgoingAction kind, cached like the others.
    /// </summary>
    public BoolField OutgoingAction_BreaksIfConditionIsTrue {
        get {
            if (this._OutgoingAction_BreaksIfConditionIsTrue == null) {
                this._OutgoingAction_BreaksIfConditionIsTrue = typedRuleSet.BoolField("Root()", "OutgoingAction", "Root()", "BreaksIfConditionIsTrue");
            }

            return this._OutgoingAction_BreaksIfConditionIsTrue;
        }
    }
    /// <summary>
    /// This is the longest setting name in the class. The string must match the property suffix
    /// character for character for the lookup to find it.
    /// </summary>
    public BoolField InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists {
        get {
            if (this._InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists == null) {
                this._InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists = typedRuleSet.BoolField("Root()", "InsertingOutgoingNodeAction", "Root()", "ConvertsToUpdatingIfNodeAlreadyExists");
            }

            return this._InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists;
        }
    }
}
}
