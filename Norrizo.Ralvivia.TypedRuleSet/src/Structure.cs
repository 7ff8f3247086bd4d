/*
 * Resolves, once and by name, typed schema handles for the rule-set meta-model from a node-set
 * structure passed to the internal constructor. The constructor first looks up each kind with the
 * method that matches its category: TreeKind, OnlyKind, LinkKind or HeapKind, or the RootKind
 * property for the root. It then derives the owned members from those kinds. Fields and triggers
 * are looked up by name on the owner cast to Nodes.Kind. States and key kinds are built on the
 * typed owner from a target kind cast to a Data category, plus a prefix string. The Nodes alias
 * supplies the handle types and the Data alias supplies the cast targets.
 */
using Nodes = Norrizo.Ralvivia.WritableNodeSet;
using Data = Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Typed catalogue of the rule-set meta-model. Each member holds a schema element looked up by
    /// name once, at construction, so other code can use strongly typed members instead of
    /// repeating string names. Every member is readonly, so the constructor is the only place one
    /// can be set. It must be set there, or it stays null for the life of the instance.
    /// </summary>
    public class Structure
    {
        /// <summary>
        /// The declared member type must match the lookup used for it in the constructor. Access is
        /// declared TreeKind and is fetched with TreeKind("Access"). If the declared type is
        /// changed without changing the lookup call, the assignment no longer compiles.
        /// </summary>
        public readonly Nodes.TreeKind Access;
        /// <summary>
        /// A member named Kind__Member belongs to the kind before the double underscore. The part
        /// after it is the name passed to the lookup, or the prefix plus the target kind's name for
        /// states and key kinds.
        /// </summary>
        public readonly Nodes.StringField Access__Password;
        /// <summary>
        /// UpperCaseLogin and the other Access fields are fetched in the second phase on
        /// ((Nodes.Kind)Access), with the lookup method named after the field type. StringField
        /// here pairs with StringField("UpperCaseLogin"). Access is also the target of
        /// LinkBetweenAccessAndRole__Access, which is a TreeKeyKind because Access is declared
        /// TreeKind.
        /// </summary>
        public readonly Nodes.StringField Access__UpperCaseLogin;
        /// <summary>
        /// Access has five BoolField handles: InvalidPassword, Logged, Authorized,
        /// AccessAllAppliRoles and Anonymous. Role and LinkBetweenAccessAndRole also have a field
        /// named Logged, and Ip has one named Authorized. Each owner looks up its own, so
        /// same-named handles on different kinds are separate members.
        /// </summary>
        public readonly Nodes.BoolField Access__InvalidPassword;
        public readonly Nodes.BoolField Access__Logged;
        public readonly Nodes.BoolField Access__Authorized;
        public readonly Nodes.StringField Access__DenyingReason;
        /// <summary>
        /// Nullable field types (NullableDateTimeField, NullableIntField and the like) are separate
        /// from the plain ones such as DateTimeField. A member switched between the two must also
        /// switch its lookup method in the constructor.
        /// </summary>
        public readonly Nodes.NullableDateTimeField Access__GrantedOn;
        public readonly Nodes.StringField Access__GuiVersion;
        public readonly Nodes.StringField Access__LastUsedIP;
        /// <summary>
        /// This is the only integer handle on Access, and it is the nullable kind, fetched with
        /// NullableIntField("LastUsedPort"). Plain integer handles such as Color__Red come from
        /// IntField(...) instead.
        /// </summary>
        public readonly Nodes.NullableIntField Access__LastUsedPort;
        /// <summary>
        /// GrantedOn, LastSessionIn, LastSessionOut and CreationDate are the four date-time handles
        /// on Access, and all four are NullableDateTimeField. Access has no plain DateTimeField
        /// member.
        /// </summary>
        public readonly Nodes.NullableDateTimeField Access__LastSessionIn;
        public readonly Nodes.NullableDateTimeField Access__LastSessionOut;
        public readonly Nodes.NullableDateTimeField Access__CreationDate;
        public readonly Nodes.BoolField Access__AccessAllAppliRoles;
        public readonly Nodes.BoolField Access__Anonymous;
        /// <summary>
        /// States are declared by owner category and target category, such as TreeTreeState,
        /// TreeHeapState, HeapTreeState, LinkTreeState and OnlyTreeState. Each member's type
        /// follows from the owner's kind type and the cast used on the target in the constructor.
        /// </summary>
        public readonly Nodes.TreeTreeState Access__IpFiltering;
        /// <summary>
        /// OnlyKind members are fetched with OnlyKind(...). Changing a kind's category here means
        /// changing both the declaration and the lookup, and may change the state types of members
        /// that point at it.
        /// </summary>
        public readonly Nodes.OnlyKind AddOnManager;
        /// <summary>
        /// AddOnManager is an OnlyKind, but its fields are fetched the same way as a tree kind's:
        /// the owner is cast to Nodes.Kind and StringField("URL") is called on it.
        /// ServiceInformation also has a URL field, which is a separate handle on a different
        /// owner.
        /// </summary>
        public readonly Nodes.StringField AddOnManager__URL;
        public readonly Nodes.StringField AddOnManager__PublicKey;
        /// <summary>
        /// Administrator is resolved as a kind and gets no fields, states, key kinds or triggers in
        /// this class. DataSupervisor, ErrorMessage, InfoMessage and WarningMessage are the same:
        /// only the kind handle is held.
        /// </summary>
        public readonly Nodes.TreeKind Administrator;
        public readonly Nodes.TreeKind AppliArchitect;
        /// <summary>
        /// Worked type example: the owner AppliArchitect is declared TreeKind and the target Config
        /// is a HeapKind. So AppliArchitect.State((Data.HeapKind)Config, "") yields a
        /// TreeHeapState. With the empty prefix, the member name is the owner name, two underscores
        /// and the target name, Config.
        /// </summary>
        public readonly Nodes.TreeHeapState AppliArchitect__Config;
        /// <summary>
        /// ApplyingOfInheritance owns two key kinds and a RankField, and is itself the target of
        /// ModeGenesis__ApplyingOfInheritance. Because that target is a link kind, the key kind on
        /// ModeGenesis is a LinkKeyKind, built with a Data.LinkKind cast.
        /// </summary>
        public readonly Nodes.LinkKind ApplyingOfInheritance;
        /// <summary>
        /// Key kinds of a link kind are typed by the category of the kind they point to:
        /// TreeKeyKind, HeapKeyKind, LinkKeyKind or OnlyKeyKind. ApplyingOfInheritance has two key
        /// kinds, and each targets a different kind.
        /// </summary>
        public readonly Nodes.TreeKeyKind ApplyingOfInheritance__BaseMonoParentKind;
        /// <summary>
        /// This key kind targets InheritanceLayer with an empty prefix, so the member name after
        /// the double underscore is just the target's name. InheritanceLayer is declared TreeKind,
        /// hence TreeKeyKind and the Data.TreeKind cast.
        /// </summary>
        public readonly Nodes.TreeKeyKind ApplyingOfInheritance__InheritanceLayer;
        /// <summary>
        /// RankField is a field type of its own, fetched with RankField("Rank"). It is not an
        /// IntField.
        /// </summary>
        public readonly Nodes.RankField ApplyingOfInheritance__Rank;
        /// <summary>
        /// The suffixed link kinds (_MandatoryOnly, _OptionalOnly, _Tree) are separate entries,
        /// each looked up under its full name including the suffix. None of them gets fields or key
        /// kinds assigned in this class.
        /// </summary>
        public readonly Nodes.LinkKind ApplyingOfInheritance_MandatoryOnly;
        /// <summary>
        /// A single underscore belongs to the kind's own schema name, as in
        /// "ApplyingOfInheritance_OptionalOnly". A double underscore marks a member owned by a
        /// kind. Renaming this C# member does not change the string passed to LinkKind(...), which
        /// must still match the schema name verbatim.
        /// </summary>
        public readonly Nodes.LinkKind ApplyingOfInheritance_OptionalOnly;
        public readonly Nodes.LinkKind ApplyingOfInheritance_Tree;
        /// <summary>
        /// Attribute is the target of OneToOneAttributeEvaluator__Attribute. Its UniqueInParent
        /// flag differs from Field__UniqueInKind on the Field kind, and the two are looked up
        /// separately by their own names.
        /// </summary>
        public readonly Nodes.TreeKind Attribute;
        public readonly Nodes.BoolField Attribute__AllowNull;
        public readonly Nodes.StringField Attribute__DefaultValue;
        public readonly Nodes.BoolField Attribute__UniqueInParent;
        public readonly Nodes.TreeKind AttributeEditor;
        public readonly Nodes.OnlyKind AutoIncrementTreeKeyProperties;
        /// <summary>
        /// KeyLastValue is the only member of this OnlyKind here. It is a plain IntField, so the
        /// constructor calls IntField("KeyLastValue"), not NullableIntField.
        /// </summary>
        public readonly Nodes.IntField AutoIncrementTreeKeyProperties__KeyLastValue;
        public readonly Nodes.TreeKind AutoIncrementTreeKind;
        /// <summary>
        /// The six Backward*Edge kinds (plain, Heap, Link, Only, State and Tree) are OnlyKind
        /// entries with no members of their own in this class. Each is a separate OnlyKind(...)
        /// lookup by its full name.
        /// </summary>
        public readonly Nodes.OnlyKind BackwardEdge;
        public readonly Nodes.OnlyKind BackwardHeapEdge;
        public readonly Nodes.OnlyKind BackwardLinkEdge;
        public readonly Nodes.OnlyKind BackwardOnlyEdge;
        public readonly Nodes.OnlyKind BackwardStateEdge;
        public readonly Nodes.OnlyKind BackwardTreeEdge;
        public readonly Nodes.TreeKind BaseAutoIncrementTreeKind;
        public readonly Nodes.StringField BaseAutoIncrementTreeKind__KeyFormat;
        public readonly Nodes.TreeKind BaseDateTimeTreeKind;
        /// <summary>
        /// KeyMinValue and KeyMaxValue here are plain DateTimeField handles, fetched with
        /// DateTimeField(...). The MinValue and MaxValue of the DateTimeField kind are
        /// NullableDateTimeField, so the two pairs use different lookup methods.
        /// </summary>
        public readonly Nodes.DateTimeField BaseDateTimeTreeKind__KeyMinValue;
        public readonly Nodes.DateTimeField BaseDateTimeTreeKind__KeyMaxValue;
        public readonly Nodes.BoolField BaseDateTimeTreeKind__TimeZoneInvariant;
        public readonly Nodes.StringField BaseDateTimeTreeKind__KeyFormat;
        /// <summary>
        /// The empty prefix makes the member name repeat the target name. This is the only state in
        /// the class that targets DateTimeTreeKindAccuracy, a tree kind with a Description and a
        /// Rank.
        /// </summary>
        public readonly Nodes.TreeTreeState BaseDateTimeTreeKind__DateTimeTreeKindAccuracy;
        public readonly Nodes.TreeKind BaseDecimalTreeKind;
        /// <summary>
        /// The key bounds of BaseDecimalTreeKind are plain DecimalField, while
        /// DecimalField__MinValue and DecimalField__MaxValue are NullableDecimalField. The int and
        /// date-time kinds follow the same split: Base*TreeKind key bounds are non-nullable, and
        /// the bounds on the field kinds are nullable.
        /// </summary>
        public readonly Nodes.DecimalField BaseDecimalTreeKind__KeyMinValue;
        public readonly Nodes.DecimalField BaseDecimalTreeKind__KeyMaxValue;
        public readonly Nodes.StringField BaseDecimalTreeKind__KeyFormat;
        public readonly Nodes.TreeKind BaseHeapKind;
        public readonly Nodes.TreeKind BaseIntTreeKind;
        /// <summary>
        /// Both key bounds of BaseIntTreeKind come from IntField(...). IntField__MinValue and
        /// IntField__MaxValue come from NullableIntField(...), so a copy of one of these lines for
        /// the other kind must change the lookup method too.
        /// </summary>
        public readonly Nodes.IntField BaseIntTreeKind__KeyMinValue;
        public readonly Nodes.IntField BaseIntTreeKind__KeyMaxValue;
        public readonly Nodes.StringField BaseIntTreeKind__KeyFormat;
        public readonly Nodes.TreeKind BaseKind;
        /// <summary>
        /// BaseKind has two empty-prefix states, one toward LazyLoading and one toward
        /// MigrationBehaviour. Both owner and targets are tree kinds, so both are TreeTreeState,
        /// and each target kind carries a Description string field.
        /// </summary>
        public readonly Nodes.TreeTreeState BaseKind__LazyLoading;
        public readonly Nodes.TreeTreeState BaseKind__MigrationBehaviour;
        /// <summary>
        /// BaseLinkKind is declared TreeKind and fetched with TreeKind("BaseLinkKind").
        /// ModeLinkKind__BaseLinkKind therefore casts it to Data.TreeKind and is a TreeTreeState,
        /// not a state toward a link kind.
        /// </summary>
        public readonly Nodes.TreeKind BaseLinkKind;
        /// <summary>
        /// Trigger members are fetched like fields, by name on the owning kind cast to Nodes.Kind.
        /// </summary>
        public readonly Nodes.Trigger BaseLinkKind__InsertFinalModes;
        /// <summary>
        /// This is the second trigger on BaseLinkKind. The kind named LinkKind has its own triggers
        /// (SmartDefaultNaming, CreateParentGetters, InsertFirstModes, DeleteModes), looked up on
        /// that kind. The two sets are separate handles.
        /// </summary>
        public readonly Nodes.Trigger BaseLinkKind__InsertDiagonalFinalModes;
        public readonly Nodes.TreeKind BaseMandatoryOnlyKind;
        /// <summary>
        /// BaseMonoParentKind is a target twice: of the key kind
        /// ApplyingOfInheritance__BaseMonoParentKind and of the state
        /// ModeMonoParentKind__BaseMonoParentKind. Both calls cast it to Data.TreeKind because the
        /// member is declared TreeKind.
        /// </summary>
        public readonly Nodes.TreeKind BaseMonoParentKind;
        public readonly Nodes.BoolField BaseMonoParentKind__CanBeFrozen;
        public readonly Nodes.TreeKind BaseOnlyKind;
        public readonly Nodes.TreeKind BaseOptionalOnlyKind;
        public readonly Nodes.BoolField BaseOptionalOnlyKind__Modal;
        public readonly Nodes.TreeKind BaseRankTreeKind;
        public readonly Nodes.StringField BaseRankTreeKind__KeyFormat;
        public readonly Nodes.TreeKind BaseStringTreeKind;
        /// <summary>
        /// KeyMinLength and KeyMaxLength are plain IntField, and so are StringField__MinLength and
        /// StringField__MaxLength on the kind named StringField. By contrast, the numeric bounds on
        /// IntField, DecimalField and DoubleField are nullable.
        /// </summary>
        public readonly Nodes.IntField BaseStringTreeKind__KeyMinLength;
        public readonly Nodes.IntField BaseStringTreeKind__KeyMaxLength;
        public readonly Nodes.StringField BaseStringTreeKind__Mask;
        public readonly Nodes.TreeKind BaseTreeKind;
        public readonly Nodes.StringField BaseTreeKind__KeyCode;
        public readonly Nodes.StringField BaseTreeKind__KeyName;
        public readonly Nodes.StringField BaseTreeKind__KeyHeader;
        public readonly Nodes.StringField BaseTreeKind__KeyDescription;
        /// <summary>
        /// Worked name: prefix "NodeKey" plus target TextStyle gives NodeKeyTextStyle. KeyKind and
        /// Property use the shorter prefix "Node" toward the same targets, which gives
        /// NodeTextStyle and NodeTextAlignment on those owners.
        /// </summary>
        public readonly Nodes.TreeTreeState BaseTreeKind__NodeKeyTextStyle;
        public readonly Nodes.TreeTreeState BaseTreeKind__NodeKeyTextAlignment;
        public readonly Nodes.TreeKind BasicColumn;
        public readonly Nodes.TreeHeapState BasicColumn__Column;
        /// <summary>
        /// This member is the meta-model kind named "BoolField". The handle type is written
        /// Nodes.BoolField, and the BoolField(...) lookup is reached through a Nodes.Kind cast, so
        /// the three uses of the name stay apart. StringField, IntField, RankField, Trigger and
        /// State follow the same pattern.
        /// </summary>
        public readonly Nodes.TreeKind BoolField;
        public readonly Nodes.TreeKind BoolFieldEditor;
        public readonly Nodes.TreeKind CalendarIncomingEvent;
        public readonly Nodes.DateTimeField CalendarIncomingEvent__DateTime;
        /// <summary>
        /// ChildLinkNodesColumn has two key kinds of different categories: a LinkKeyKind toward
        /// View and a TreeKeyKind toward KeyKind. It also has six fields and three states. A
        /// link-kind owner with tree-kind targets makes each of those states a LinkTreeState.
        /// </summary>
        public readonly Nodes.LinkKind ChildLinkNodesColumn;
        /// <summary>
        /// ChildLinkNodesColumn has a key kind to View, a link kind, so the member is a
        /// LinkKeyKind. Its key kind to KeyKind is a TreeKeyKind.
        /// </summary>
        public readonly Nodes.LinkKeyKind ChildLinkNodesColumn__View;
        public readonly Nodes.TreeKeyKind ChildLinkNodesColumn__KeyKind;
        /// <summary>
        /// ChildLinkNodesColumn and KeyParentNodeColumn declare the same six field names:
        /// AlternativeNodeLabel, DefaultValue, TextFilteringEnabled, FilteringCondition,
        /// SelectableNodes and ShowIconInDataGrid. Each set is fetched on its own owner, so these
        /// are twelve distinct handles.
        /// </summary>
        public readonly Nodes.StringField ChildLinkNodesColumn__AlternativeNodeLabel;
        public readonly Nodes.StringField ChildLinkNodesColumn__DefaultValue;
        public readonly Nodes.BoolField ChildLinkNodesColumn__TextFilteringEnabled;
        public readonly Nodes.StringField ChildLinkNodesColumn__FilteringCondition;
        public readonly Nodes.StringField ChildLinkNodesColumn__SelectableNodes;
        public readonly Nodes.BoolField ChildLinkNodesColumn__ShowIconInDataGrid;
        /// <summary>
        /// Both this state and ChildLinkNodesColumn__KeyKind target KeyKind. One is a key kind with
        /// an empty prefix and the other a state with prefix "Second", so the two stay distinct.
        /// </summary>
        public readonly Nodes.LinkTreeState ChildLinkNodesColumn__SecondKeyKind;
        /// <summary>
        /// Worked name: prefix "Wrapping" plus target WayVertex gives WrappingWayVertex. The same
        /// prefix and target recur on ContributorNodeColumnContributor, KeyParentNodeColumn,
        /// StateColumn, OnlyParentNodeColumn and TreeParentNodeColumn. On the two OnlyKind owners
        /// the type is OnlyTreeState instead of LinkTreeState.
        /// </summary>
        public readonly Nodes.LinkTreeState ChildLinkNodesColumn__WrappingWayVertex;
        /// <summary>
        /// Prefix "SortBy" plus target DataTypeGetter gives this name. Edge, KeyParentNodeColumn,
        /// StateColumn, OnlyParentNodeColumn and TreeParentNodeColumn each declare their own
        /// SortByDataTypeGetter state toward the same kind.
        /// </summary>
        public readonly Nodes.LinkTreeState ChildLinkNodesColumn__SortByDataTypeGetter;
        public readonly Nodes.TreeKind ClientAddOn;
        /// <summary>
        /// ClientAddOn and ServerAddOn declare the same four fields (Name, FileName, Description,
        /// Mandatory) with the same handle types, each looked up on its own kind. Of the two, only
        /// ClientAddOn is a key-kind target here, through ClientAddOnRoleKind.
        /// </summary>
        public readonly Nodes.StringField ClientAddOn__Name;
        public readonly Nodes.StringField ClientAddOn__FileName;
        public readonly Nodes.StringField ClientAddOn__Description;
        public readonly Nodes.BoolField ClientAddOn__Mandatory;
        /// <summary>
        /// ClientAddOnRoleKind and PlugInRoleKind share one shape: a link kind with two
        /// empty-prefix TreeKeyKind members, one toward the add-on or plug-in kind and one toward
        /// Kind. PublicRoleKind has the same shape with Root as its first target.
        /// </summary>
        public readonly Nodes.LinkKind ClientAddOnRoleKind;
        public readonly Nodes.TreeKeyKind ClientAddOnRoleKind__ClientAddOn;
        public readonly Nodes.TreeKeyKind ClientAddOnRoleKind__Kind;
        public readonly Nodes.TreeKind Color;
        /// <summary>
        /// Red, Green and Blue are plain IntField handles fetched with IntField(...). The class
        /// holds only the handles and sets no range for the values stored through them.
        /// </summary>
        public readonly Nodes.IntField Color__Red;
        public readonly Nodes.IntField Color__Green;
        public readonly Nodes.IntField Color__Blue;
        /// <summary>
        /// FileField is the handle type for file values. Icon__Image,
        /// ConditionalNodeIcon__ImageCopy, ViewConditionalNodeIcon__ImageCopy,
        /// Theme__GridBackgroundImage and ServiceInformation__Icon use it as well. Color__Icon is a
        /// field, unlike the Icon states on other kinds, which point at the Icon kind.
        /// </summary>
        public readonly Nodes.FileField Color__Icon;
        public readonly Nodes.BoolField Color__CanBeDeleted;
        /// <summary>
        /// Column is a HeapKind. States pointing at it, such as BasicColumn__Column, are therefore
        /// TreeHeapState, and the target is cast to Data.HeapKind.
        /// </summary>
        public readonly Nodes.HeapKind Column;
        /// <summary>
        /// Column is a heap kind, but its RankField and string and bool fields are fetched through
        /// the same Nodes.Kind cast as a tree kind's. Column__Rank, Edge__Rank and the other Rank
        /// members are separate handles, one per owner.
        /// </summary>
        public readonly Nodes.RankField Column__Rank;
        public readonly Nodes.StringField Column__AlternativeName;
        public readonly Nodes.StringField Column__AlternativeHeader;
        public readonly Nodes.BoolField Column__Displayed;
        public readonly Nodes.StringField Column__DisplayingCondition;
        /// <summary>
        /// A heap kind owning a state toward a link kind gives HeapLinkState.
        /// </summary>
        public readonly Nodes.HeapLinkState Column__View;
        /// <summary>
        /// Column has two states toward TextAlignment and two toward TextStyle. The empty prefix
        /// and the "UsedForHeaderAndName" prefix are all that tell each pair apart, so those
        /// prefixes must stay distinct.
        /// </summary>
        public readonly Nodes.HeapTreeState Column__TextAlignment;
        public readonly Nodes.HeapTreeState Column__TextStyle;
        public readonly Nodes.HeapTreeState Column__UsedForHeaderAndNameTextAlignment;
        public readonly Nodes.HeapTreeState Column__UsedForHeaderAndNameTextStyle;
        /// <summary>
        /// ComboBoxBehavior is the target of empty-prefix states from KeyParentNodeColumn,
        /// StateColumn, OnlyParentNodeColumn and TreeParentNodeColumn. ChildLinkNodesColumn has no
        /// state toward it.
        /// </summary>
        public readonly Nodes.TreeKind ComboBoxBehavior;
        public readonly Nodes.StringField ComboBoxBehavior__Description;
        public readonly Nodes.TreeKind ConditionalNodeIcon;
        public readonly Nodes.StringField ConditionalNodeIcon__Condition;
        public readonly Nodes.StringField ConditionalNodeIcon__Description;
        /// <summary>
        /// ConditionalNodeIcon and ViewConditionalNodeIcon both have Condition, ImageCopy and an
        /// empty-prefix Icon state. Only ConditionalNodeIcon adds a Description field.
        /// </summary>
        public readonly Nodes.FileField ConditionalNodeIcon__ImageCopy;
        public readonly Nodes.TreeTreeState ConditionalNodeIcon__Icon;
        public readonly Nodes.TreeKind ConditionalNodeLabelStyle;
        public readonly Nodes.StringField ConditionalNodeLabelStyle__Condition;
        public readonly Nodes.TreeTreeState ConditionalNodeLabelStyle__FontStyle;
        /// <summary>
        /// Worked name: prefix "Foreground" plus target Color gives ForegroundColor. FontStyle
        /// above has an empty prefix, so its member name is just the target name.
        /// </summary>
        public readonly Nodes.TreeTreeState ConditionalNodeLabelStyle__ForegroundColor;
        /// <summary>
        /// Config is a HeapKind. AppliArchitect__Config, ConfigPriority__Config,
        /// ConfiguredView__Config and PropertyGroup__Config all depend on that category through
        /// their Data.HeapKind casts.
        /// </summary>
        public readonly Nodes.HeapKind Config;
        public readonly Nodes.StringField Config__Name;
        public readonly Nodes.TreeKind ConfigPriority;
        public readonly Nodes.BoolField ConfigPriority__AllowUpdate;
        /// <summary>
        /// ConfigPriority is a tree kind and Config a heap kind, so this empty-prefix state is a
        /// TreeHeapState, next to the ConfigPriority__AllowUpdate flag.
        /// </summary>
        public readonly Nodes.TreeHeapState ConfigPriority__Config;
        public readonly Nodes.TreeKind ConfiguredColumn;
        public readonly Nodes.LinkKind ConfiguredView;
        /// <summary>
        /// ConfiguredView owns two key kinds of different categories: a LinkKeyKind toward View and
        /// a HeapKeyKind toward Config. The key kind type follows the target's category, since both
        /// have the same link-kind owner.
        /// </summary>
        public readonly Nodes.LinkKeyKind ConfiguredView__View;
        public readonly Nodes.HeapKeyKind ConfiguredView__Config;
        public readonly Nodes.TreeKind ContentColumnTextStyle;
        public readonly Nodes.StringField ContentColumnTextStyle__Condition;
        public readonly Nodes.TreeTreeState ContentColumnTextStyle__TextStyle;
        public readonly Nodes.LinkKind ContributionLink;
        /// <summary>
        /// BaseHeapKind is declared TreeKind, so this key kind is a TreeKeyKind with a
        /// Data.TreeKind cast. The heap-category key kind of ContributionLink is the one toward
        /// DsetaClass.
        /// </summary>
        public readonly Nodes.TreeKeyKind ContributionLink__BaseHeapKind;
        /// <summary>
        /// "Contributor" prefixes this key kind toward DsetaClass.
        /// </summary>
        public readonly Nodes.HeapKeyKind ContributionLink__ContributorDsetaClass;
        /// <summary>
        /// ContributionLink's two states use prefix "Node", giving NodeTextStyle and
        /// NodeTextAlignment. Both are LinkTreeState because the owner is a link kind. KeyKind's
        /// states with the same prefix and targets are TreeTreeState because KeyKind is a tree
        /// kind.
        /// </summary>
        public readonly Nodes.LinkTreeState ContributionLink__NodeTextStyle;
        public readonly Nodes.LinkTreeState ContributionLink__NodeTextAlignment;
        public readonly Nodes.OnlyKind ContributorNodeColumn;
        public readonly Nodes.BoolField ContributorNodeColumn__ShowIconInDataGrid;
        /// <summary>
        /// This link kind joins an OnlyKind and a link kind. Its key kinds are an OnlyKeyKind
        /// toward ContributorNodeColumn and a LinkKeyKind toward ContributionLink. It also has one
        /// string field and a "Wrapping" state.
        /// </summary>
        public readonly Nodes.LinkKind ContributorNodeColumnContributor;
        /// <summary>
        /// This is an OnlyKeyKind because the target, ContributorNodeColumn, is an OnlyKind.
        /// </summary>
        public readonly Nodes.OnlyKeyKind ContributorNodeColumnContributor__ContributorNodeColumn;
        public readonly Nodes.LinkKeyKind ContributorNodeColumnContributor__ContributionLink;
        public readonly Nodes.StringField ContributorNodeColumnContributor__AlternativeNodeLabel;
        public readonly Nodes.LinkTreeState ContributorNodeColumnContributor__WrappingWayVertex;
        public readonly Nodes.TreeKind CyclicalIncomingEvent;
        public readonly Nodes.NullableDateTimeField CyclicalIncomingEvent__StartsOn;
        public readonly Nodes.NullableDateTimeField CyclicalIncomingEvent__EndsOn;
        public readonly Nodes.TreeKind DataProcessingLocation;
        public readonly Nodes.TreeKind DataSupervisor;
        /// <summary>
        /// DataType has no members in this class. Its only use here is as the target of
        /// DataTypeGetter__ReturnedDataType.
        /// </summary>
        public readonly Nodes.TreeKind DataType;
        public readonly Nodes.TreeKind DataTypeGetter;
        public readonly Nodes.StringField DataTypeGetter__Format;
        /// <summary>
        /// Worked name: prefix "Returned" plus target DataType gives ReturnedDataType. NodeGetter
        /// uses the same prefix toward Kind, which gives NodeGetter__ReturnedKind.
        /// </summary>
        public readonly Nodes.TreeTreeState DataTypeGetter__ReturnedDataType;
        /// <summary>
        /// DataTypeGetterExpressionColumn gets no members here. NodeListGetterExpressionColumn and
        /// SingleNodeGetterExpressionColumn each get a ShowIcon BoolField.
        /// </summary>
        public readonly Nodes.LinkKind DataTypeGetterExpressionColumn;
        public readonly Nodes.TreeKind DateTimeField;
        /// <summary>
        /// The kind named DateTimeField has nullable MinValue and MaxValue, three BoolField flags
        /// (DateOnly, HourOnly, TimeZoneInvariant) and a Format string. BaseDateTimeTreeKind also
        /// has a TimeZoneInvariant flag, which is a separate handle.
        /// </summary>
        public readonly Nodes.NullableDateTimeField DateTimeField__MinValue;
        public readonly Nodes.NullableDateTimeField DateTimeField__MaxValue;
        public readonly Nodes.BoolField DateTimeField__DateOnly;
        public readonly Nodes.BoolField DateTimeField__HourOnly;
        public readonly Nodes.BoolField DateTimeField__TimeZoneInvariant;
        public readonly Nodes.StringField DateTimeField__Format;
        public readonly Nodes.TreeKind DateTimeFieldEditor;
        public readonly Nodes.TreeKind DateTimeTreeKind;
        public readonly Nodes.TreeKind DateTimeTreeKindAccuracy;
        public readonly Nodes.StringField DateTimeTreeKindAccuracy__Description;
        /// <summary>
        /// Like the other Rank members, this is fetched with RankField("Rank") on its own owner,
        /// here DateTimeTreeKindAccuracy.
        /// </summary>
        public readonly Nodes.RankField DateTimeTreeKindAccuracy__Rank;
        public readonly Nodes.TreeKind DecimalField;
        public readonly Nodes.NullableDecimalField DecimalField__MinValue;
        public readonly Nodes.NullableDecimalField DecimalField__MaxValue;
        public readonly Nodes.StringField DecimalField__Format;
        public readonly Nodes.TreeKind DecimalFieldEditor;
        public readonly Nodes.TreeKind DecimalTreeKind;
        /// <summary>
        /// DeletingIncomingEvent, InsertingIncomingEvent and KeyUpdatingIncomingEvent are OnlyKind
        /// entries with no members here. UpdatingIncomingEvent is the one with flags,
        /// TriggeredOnInsert and TriggeredOnDelete.
        /// </summary>
        public readonly Nodes.OnlyKind DeletingIncomingEvent;
        public readonly Nodes.TreeKind DeletingOutgoingNodeAction;
        /// <summary>
        /// DeletedNodes here and UpdatingOutgoingNodeAction__UpdatedNodes are string fields on two
        /// different tree kinds, each looked up by its own name.
        /// </summary>
        public readonly Nodes.StringField DeletingOutgoingNodeAction__DeletedNodes;
        public readonly Nodes.TreeKind DisplayedColumn;
        /// <summary>
        /// This state points back at DisplayedColumn, its own kind, with prefix "Previous". It
        /// works because the kind is assigned in the first phase of the constructor, before any
        /// state is built.
        /// </summary>
        public readonly Nodes.TreeTreeState DisplayedColumn__PreviousDisplayedColumn;
        /// <summary>
        /// DisplayedColumn repeats Column's four text states with the same prefixes. Column is a
        /// heap kind, so its states are HeapTreeState; DisplayedColumn is a tree kind, so these are
        /// TreeTreeState.
        /// </summary>
        public readonly Nodes.TreeTreeState DisplayedColumn__TextAlignment;
        public readonly Nodes.TreeTreeState DisplayedColumn__TextStyle;
        public readonly Nodes.TreeTreeState DisplayedColumn__UsedForHeaderAndNameTextAlignment;
        public readonly Nodes.TreeTreeState DisplayedColumn__UsedForHeaderAndNameTextStyle;
        public readonly Nodes.TreeKind DoubleField;
        /// <summary>
        /// DoubleField's bounds are NullableDoubleField. PeriodBasedIncomingEvent__Period is the
        /// only plain DoubleField in the class.
        /// </summary>
        public readonly Nodes.NullableDoubleField DoubleField__MinValue;
        public readonly Nodes.NullableDoubleField DoubleField__MaxValue;
        public readonly Nodes.StringField DoubleField__Format;
        public readonly Nodes.TreeKind DoubleFieldEditor;
        /// <summary>
        /// DsetaClass is a HeapKind. It is the target of HeapKeyKind members in ContributionLink
        /// and DsetaClassFiltering.
        /// </summary>
        public readonly Nodes.HeapKind DsetaClass;
        public readonly Nodes.TreeKind DsetaClassFilter;
        public readonly Nodes.StringField DsetaClassFilter__Description;
        public readonly Nodes.LinkKind DsetaClassFiltering;
        /// <summary>
        /// DsetaClassFiltering has the same shape as IconFiltering: one key kind toward the
        /// filtered kind and one toward its filter kind, both with empty prefixes. Here the first
        /// target is a heap kind, so it is a HeapKeyKind, while IconFiltering__Icon is a
        /// TreeKeyKind.
        /// </summary>
        public readonly Nodes.HeapKeyKind DsetaClassFiltering__DsetaClass;
        public readonly Nodes.TreeKeyKind DsetaClassFiltering__DsetaClassFilter;
        public readonly Nodes.LinkKind Edge;
        /// <summary>
        /// Edge has two key kinds toward the same kind, Vertex. Only the "Previous" and "Next"
        /// prefixes keep them apart, and swapping the prefixes would swap what the two members
        /// mean.
        /// </summary>
        public readonly Nodes.TreeKeyKind Edge__PreviousVertex;
        public readonly Nodes.TreeKeyKind Edge__NextVertex;
        /// <summary>
        /// Edge has Version and Rank fields beside its two key kinds. KeyKind and State also have
        /// Version string fields, each looked up on its own owner.
        /// </summary>
        public readonly Nodes.StringField Edge__Version;
        public readonly Nodes.RankField Edge__Rank;
        public readonly Nodes.BoolField Edge__IsNextVertexHidden;
        public readonly Nodes.BoolField Edge__AreAllTheNextVerticesHidden;
        public readonly Nodes.LinkTreeState Edge__SortByDataTypeGetter;
        public readonly Nodes.TreeKind Editor;
        public readonly Nodes.TreeKind ErrorMessage;
        public readonly Nodes.TreeKind ExternalCall;
        /// <summary>
        /// The empty prefix makes the member name repeat the target name ExternalFunction.
        /// ExternalService and ExternalServiceBase get no members here.
        /// </summary>
        public readonly Nodes.TreeTreeState ExternalCall__ExternalFunction;
        public readonly Nodes.TreeKind ExternalFunction;
        public readonly Nodes.TreeKind ExternalService;
        public readonly Nodes.TreeKind ExternalServiceBase;
        public readonly Nodes.TreeKind Field;
        public readonly Nodes.BoolField Field__UniqueInKind;
        public readonly Nodes.LinkKind FieldColumn;
        public readonly Nodes.TreeKind FieldEditor;
        public readonly Nodes.LinkKind FieldEvaluator;
        /// <summary>
        /// FieldEvaluator and OneToOneFieldEvaluator each have a FieldValue string field. The
        /// lookups run on different link kinds, so the handles are distinct.
        /// </summary>
        public readonly Nodes.StringField FieldEvaluator__FieldValue;
        public readonly Nodes.TreeKind FontFamily;
        public readonly Nodes.TreeKind FontStyle;
        public readonly Nodes.OnlyKind ForwardEdge;
        /// <summary>
        /// ForwardEdge has two BoolField flags, three string fields and one OnlyTreeState. Each
        /// field comes from a lookup on the OnlyKind cast to Nodes.Kind.
        /// </summary>
        public readonly Nodes.BoolField ForwardEdge__AllowInsert;
        public readonly Nodes.BoolField ForwardEdge__AllowDelete;
        public readonly Nodes.StringField ForwardEdge__AlternativeGroupingNodeLabel;
        public readonly Nodes.StringField ForwardEdge__AlternativeGroupingNodeToolTip;
        public readonly Nodes.StringField ForwardEdge__FilteringCondition;
        /// <summary>
        /// A state owned by an OnlyKind is an OnlyTreeState, here toward Icon with prefix
        /// "AlternativeGroupingNode".
        /// </summary>
        public readonly Nodes.OnlyTreeState ForwardEdge__AlternativeGroupingNodeIcon;
        public readonly Nodes.OnlyKind ForwardHeapEdge;
        public readonly Nodes.OnlyKind ForwardLinkEdge;
        /// <summary>
        /// DataGridShowAutoFilterRow is declared on ForwardLinkEdge, ForwardStateEdge and
        /// ForwardTreeEdge only. ForwardHeapEdge and ForwardOnlyEdge get no members here.
        /// </summary>
        public readonly Nodes.BoolField ForwardLinkEdge__DataGridShowAutoFilterRow;
        public readonly Nodes.OnlyKind ForwardOnlyEdge;
        public readonly Nodes.OnlyKind ForwardStateEdge;
        public readonly Nodes.BoolField ForwardStateEdge__DataGridShowAutoFilterRow;
        public readonly Nodes.OnlyKind ForwardTreeEdge;
        public readonly Nodes.BoolField ForwardTreeEdge__DataGridShowAutoFilterRow;
        public readonly Nodes.TreeKind Function;
        public readonly Nodes.TreeKind GetterExpression;
        public readonly Nodes.StringField GetterExpression__Formula;
        public readonly Nodes.BoolField GetterExpression__ShowInViews;
        public readonly Nodes.TreeKind GuiVertex;
        /// <summary>
        /// GuiVertex holds one BoolField, one TreeTreeState (prefix "Referenced" plus target
        /// WayVertex gives ReferencedWayVertex) and one trigger. Each uses a different lookup
        /// method.
        /// </summary>
        public readonly Nodes.BoolField GuiVertex__FollowNextReferenceEdges;
        public readonly Nodes.TreeTreeState GuiVertex__ReferencedWayVertex;
        public readonly Nodes.Trigger GuiVertex__DuplicateNextReferenceEdges;
        public readonly Nodes.OnlyKind GuiWayBuilder;
        public readonly Nodes.StringField GuiWayBuilder__NextVertexPathSuffix;
        /// <summary>
        /// GuiWayBuilder has two OnlyTreeState members. Prefix "Parameter" plus Kind gives
        /// ParameterKind, and "ParameterReference" plus WayVertex gives
        /// ParameterReferenceWayVertex. WayBuilder has only the ParameterKind state.
        /// </summary>
        public readonly Nodes.OnlyTreeState GuiWayBuilder__ParameterKind;
        public readonly Nodes.OnlyTreeState GuiWayBuilder__ParameterReferenceWayVertex;
        public readonly Nodes.Trigger GuiWayBuilder__BuildANewGuiWay;
        /// <summary>
        /// HeapEdge, HugeEdge, OnlyEdge, TreeEdge and TypedEdge are OnlyKind entries with no
        /// members here. LinkEdge and StateEdge each get one empty-prefix state.
        /// </summary>
        public readonly Nodes.OnlyKind HeapEdge;
        /// <summary>
        /// HeapEvaluator, HeapFieldEvaluator, HeapStateEvaluator, OnlyEvaluator,
        /// OnlyFieldEvaluator, OnlyStateEvaluator and TriggerEvaluator are link kinds with no
        /// members assigned in this class.
        /// </summary>
        public readonly Nodes.LinkKind HeapEvaluator;
        public readonly Nodes.LinkKind HeapFieldEvaluator;
        public readonly Nodes.TreeKind HeapGuiVertex;
        public readonly Nodes.TreeKind HeapKind;
        public readonly Nodes.OnlyKind HeapNodeAction;
        public readonly Nodes.LinkKind HeapStateEvaluator;
        public readonly Nodes.TreeKind HeapVertex;
        public readonly Nodes.LinkKind HeapView;
        public readonly Nodes.TreeKind HeapWayVertex;
        public readonly Nodes.TreeKind HidingColumn;
        /// <summary>
        /// Prefix "Hidden" plus target DisplayedColumn gives HiddenDisplayedColumn. HidingColumn
        /// and DisplayedColumn are both tree kinds, so the state is a TreeTreeState.
        /// </summary>
        public readonly Nodes.TreeTreeState HidingColumn__HiddenDisplayedColumn;
        public readonly Nodes.OnlyKind HugeEdge;
        public readonly Nodes.TreeKind Icon;
        /// <summary>
        /// Image is the only field of Icon here. Icon is the target of many states: Kind, View,
        /// Trigger, Theme, ForwardEdge and both conditional-icon kinds point at it.
        /// </summary>
        public readonly Nodes.FileField Icon__Image;
        public readonly Nodes.TreeKind IconField;
        public readonly Nodes.BoolField IconField__UseAsNodeIcon;
        public readonly Nodes.TreeKind IconFieldEditor;
        public readonly Nodes.TreeKind IconFilter;
        public readonly Nodes.StringField IconFilter__Description;
        public readonly Nodes.LinkKind IconFiltering;
        public readonly Nodes.TreeKeyKind IconFiltering__Icon;
        public readonly Nodes.TreeKeyKind IconFiltering__IconFilter;
        public readonly Nodes.TreeKind IconSize;
        /// <summary>
        /// Size is a plain IntField. IconSize is the target of Theme__TreeViewIconSize and
        /// Theme__PropertyGridIconSize, told apart by the prefixes "TreeView" and "PropertyGrid".
        /// </summary>
        public readonly Nodes.IntField IconSize__Size;
        public readonly Nodes.TreeKind ImageField;
        /// <summary>
        /// MaxSize is nullable and is fetched with NullableIntField("MaxSize"), like
        /// IntField__MinValue and IntField__MaxValue.
        /// </summary>
        public readonly Nodes.NullableIntField ImageField__MaxSize;
        public readonly Nodes.TreeKind ImageFieldEditor;
        public readonly Nodes.TreeKind ImageLayout;
        /// <summary>
        /// IncomingEvent is a heap kind with no members here and is not the target of any state or
        /// key kind in this class.
        /// </summary>
        public readonly Nodes.HeapKind IncomingEvent;
        public readonly Nodes.TreeKind InfoMessage;
        public readonly Nodes.TreeKind InheritanceLayer;
        /// <summary>
        /// This state points back at InheritanceLayer, its own kind, with prefix "Parent".
        /// </summary>
        public readonly Nodes.TreeTreeState InheritanceLayer__ParentInheritanceLayer;
        public readonly Nodes.OnlyKind InsertingHeapNodeAction;
        /// <summary>
        /// ContributorNode is the only field of InsertingHeapNodeAction here. It is a StringField,
        /// like the node-reference fields of the other inserting actions.
        /// </summary>
        public readonly Nodes.StringField InsertingHeapNodeAction__ContributorNode;
        public readonly Nodes.OnlyKind InsertingIncomingEvent;
        public readonly Nodes.OnlyKind InsertingLinkNodeAction;
        public readonly Nodes.OnlyKind InsertingNodeAction;
        public readonly Nodes.OnlyKind InsertingOnlyNodeAction;
        /// <summary>
        /// InsertingOnlyNodeAction and InsertingTreeNodeAction both have a ParentNode string field.
        /// Only the tree variant adds KeyValue.
        /// </summary>
        public readonly Nodes.StringField InsertingOnlyNodeAction__ParentNode;
        public readonly Nodes.TreeKind InsertingOutgoingNodeAction;
        public readonly Nodes.StringField InsertingOutgoingNodeAction__ReferenceNodes;
        public readonly Nodes.StringField InsertingOutgoingNodeAction__ReferenceValues;
        public readonly Nodes.BoolField InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists;
        public readonly Nodes.OnlyKind InsertingTreeNodeAction;
        public readonly Nodes.StringField InsertingTreeNodeAction__ParentNode;
        public readonly Nodes.StringField InsertingTreeNodeAction__KeyValue;
        public readonly Nodes.TreeKind InsertingUpdatingOutgoingNodeAction;
        /// <summary>
        /// GeneratePropertyEvaluators also exists as a trigger on OneToOneEvaluator. Each is
        /// fetched with Trigger("GeneratePropertyEvaluators") on its own owner.
        /// </summary>
        public readonly Nodes.Trigger InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators;
        public readonly Nodes.TreeKind IntField;
        public readonly Nodes.NullableIntField IntField__MinValue;
        public readonly Nodes.NullableIntField IntField__MaxValue;
        public readonly Nodes.StringField IntField__Format;
        public readonly Nodes.TreeKind IntFieldEditor;
        public readonly Nodes.TreeKind IntTreeKind;
        public readonly Nodes.TreeKind Ip;
        /// <summary>
        /// Ip__Authorized and Access__Authorized are separate BoolField handles with the same field
        /// name on different kinds.
        /// </summary>
        public readonly Nodes.BoolField Ip__Authorized;
        public readonly Nodes.TreeKind IpAddress;
        public readonly Nodes.StringField IpAddress__Value;
        public readonly Nodes.TreeKind IpFiltering;
        public readonly Nodes.TreeKind IpRange;
        /// <summary>
        /// IpRange stores First and Last, and IpSubnet stores Network and Mask. All four are
        /// StringField handles. IpAddress holds a single Value string.
        /// </summary>
        public readonly Nodes.StringField IpRange__First;
        public readonly Nodes.StringField IpRange__Last;
        public readonly Nodes.TreeKind IpSubnet;
        public readonly Nodes.StringField IpSubnet__Network;
        public readonly Nodes.StringField IpSubnet__Mask;
        public readonly Nodes.TreeKind KeyKind;
        /// <summary>
        /// KeyKind__Rank is a RankField, next to seven string fields, one flag and three
        /// TreeTreeState states on the same tree kind.
        /// </summary>
        public readonly Nodes.RankField KeyKind__Rank;
        public readonly Nodes.StringField KeyKind__Version;
        public readonly Nodes.StringField KeyKind__Name;
        public readonly Nodes.StringField KeyKind__Header;
        public readonly Nodes.StringField KeyKind__Description;
        public readonly Nodes.StringField KeyKind__ReverseVersion;
        public readonly Nodes.StringField KeyKind__ReverseGroupingNodeLabel;
        public readonly Nodes.BoolField KeyKind__CanBeFrozen;
        public readonly Nodes.TreeTreeState KeyKind__KeyParentKind;
        public readonly Nodes.TreeTreeState KeyKind__NodeTextStyle;
        public readonly Nodes.TreeTreeState KeyKind__NodeTextAlignment;
        public readonly Nodes.LinkKind KeyKindConstraint;
        /// <summary>
        /// KeyKindConstraint has key kinds to ModeLinkKind and KeyKind, plus a state toward Kind.
        /// The state shares the "KeyParent" prefix with KeyKind__KeyParentKind, but it belongs to a
        /// different owning kind.
        /// </summary>
        public readonly Nodes.TreeKeyKind KeyKindConstraint__ModeLinkKind;
        public readonly Nodes.TreeKeyKind KeyKindConstraint__KeyKind;
        /// <summary>
        /// This state has the same prefix and target as KeyKind__KeyParentKind, but its owner is a
        /// link kind, so it is a LinkTreeState instead of a TreeTreeState.
        /// </summary>
        public readonly Nodes.LinkTreeState KeyKindConstraint__KeyParentKind;
        public readonly Nodes.LinkKind KeyKindEvaluator;
        /// <summary>
        /// This key kind targets InsertingLinkNodeAction, an OnlyKind, hence OnlyKeyKind.
        /// </summary>
        public readonly Nodes.OnlyKeyKind KeyKindEvaluator__InsertingLinkNodeAction;
        /// <summary>
        /// KeyKindEvaluator has a TreeKeyKind toward KeyKind, a string KeyParentNode and a
        /// RankField NodeSettingOrder. NodeSettingOrder is a separate handle from the
        /// ValueSettingOrder fields of PropertyEvaluator and OneToOneAttributeEvaluator.
        /// </summary>
        public readonly Nodes.TreeKeyKind KeyKindEvaluator__KeyKind;
        public readonly Nodes.StringField KeyKindEvaluator__KeyParentNode;
        public readonly Nodes.RankField KeyKindEvaluator__NodeSettingOrder;
        public readonly Nodes.LinkKind KeyParentNodeColumn;
        /// <summary>
        /// The key kind targets the link kind LinkView with an empty prefix, so the name is just
        /// LinkView. ChildLinkNodesColumn and PropertyColumn point at View instead.
        /// </summary>
        public readonly Nodes.LinkKeyKind KeyParentNodeColumn__LinkView;
        public readonly Nodes.TreeKeyKind KeyParentNodeColumn__KeyKind;
        public readonly Nodes.StringField KeyParentNodeColumn__AlternativeNodeLabel;
        public readonly Nodes.StringField KeyParentNodeColumn__DefaultValue;
        public readonly Nodes.BoolField KeyParentNodeColumn__TextFilteringEnabled;
        public readonly Nodes.StringField KeyParentNodeColumn__FilteringCondition;
        public readonly Nodes.StringField KeyParentNodeColumn__SelectableNodes;
        public readonly Nodes.BoolField KeyParentNodeColumn__ShowIconInDataGrid;
        public readonly Nodes.LinkTreeState KeyParentNodeColumn__WrappingWayVertex;
        public readonly Nodes.LinkTreeState KeyParentNodeColumn__ComboBoxBehavior;
        public readonly Nodes.LinkTreeState KeyParentNodeColumn__SortByDataTypeGetter;
        public readonly Nodes.OnlyKind KeyUpdatingIncomingEvent;
        public readonly Nodes.TreeKind Kind;
        /// <summary>
        /// Kind carries one flag, eight string fields, one more flag, five TreeTreeState states and
        /// one trigger. Each category uses its own lookup method, and only the states take another
        /// kind.
        /// </summary>
        public readonly Nodes.BoolField Kind__AreTypedConstantsGenerated;
        public readonly Nodes.StringField Kind__Name;
        public readonly Nodes.StringField Kind__NodeNameFormula;
        public readonly Nodes.StringField Kind__Header;
        public readonly Nodes.StringField Kind__Description;
        public readonly Nodes.StringField Kind__NodeLabelFormula;
        public readonly Nodes.StringField Kind__NodeTooltip;
        public readonly Nodes.StringField Kind__GroupingNodeCode;
        public readonly Nodes.StringField Kind__GroupingNodeLabel;
        public readonly Nodes.BoolField Kind__IsReferenceData;
        public readonly Nodes.TreeTreeState Kind__NodeIcon;
        public readonly Nodes.TreeTreeState Kind__NodeLabelTextStyle;
        public readonly Nodes.TreeTreeState Kind__GroupingNodeIcon;
        public readonly Nodes.TreeTreeState Kind__GroupingNodeLabelTextStyle;
        public readonly Nodes.TreeTreeState Kind__StorageMode;
        public readonly Nodes.Trigger Kind__DeleteAllNodes;
        public readonly Nodes.TreeKind LabelColumnTextStyle;
        public readonly Nodes.StringField LabelColumnTextStyle__Condition;
        /// <summary>
        /// LabelColumnTextStyle and ContentColumnTextStyle share one shape: a Condition string and
        /// an empty-prefix TextStyle state. Each is looked up on its own tree kind.
        /// </summary>
        public readonly Nodes.TreeTreeState LabelColumnTextStyle__TextStyle;
        public readonly Nodes.TreeKind LazyLoading;
        public readonly Nodes.StringField LazyLoading__Description;
        public readonly Nodes.LinkKind LinkBetweenAccessAndRole;
        /// <summary>
        /// LinkBetweenAccessAndRole has one key kind of each of two categories: a TreeKeyKind
        /// toward the tree kind Access and a HeapKeyKind toward the heap kind Role.
        /// </summary>
        public readonly Nodes.TreeKeyKind LinkBetweenAccessAndRole__Access;
        public readonly Nodes.HeapKeyKind LinkBetweenAccessAndRole__Role;
        public readonly Nodes.BoolField LinkBetweenAccessAndRole__Logged;
        public readonly Nodes.LinkKind LinkBetweenModeAndCore;
        public readonly Nodes.TreeKeyKind LinkBetweenModeAndCore__ModeKind;
        public readonly Nodes.TreeKeyKind LinkBetweenModeAndCore__CoreKind;
        /// <summary>
        /// Like ApplyingOfInheritance__Rank, this Rank is a RankField on a link kind. Both link
        /// kinds also have suffixed companion link kinds that get no members here.
        /// </summary>
        public readonly Nodes.RankField LinkBetweenModeAndCore__Rank;
        /// <summary>
        /// The companions of LinkBetweenModeAndCore repeat each suffix (_Link_Link,
        /// _MandatoryOnly_MandatoryOnly, _OptionalOnly_OptionalOnly, _Tree_Tree).
        /// ApplyingOfInheritance uses single suffixes and has no _Link variant. ModeGenesis has the
        /// doubled suffixes, also without _Link_Link.
        /// </summary>
        public readonly Nodes.LinkKind LinkBetweenModeAndCore_Link_Link;
        public readonly Nodes.LinkKind LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly;
        public readonly Nodes.LinkKind LinkBetweenModeAndCore_OptionalOnly_OptionalOnly;
        public readonly Nodes.LinkKind LinkBetweenModeAndCore_Tree_Tree;
        public readonly Nodes.OnlyKind LinkEdge;
        /// <summary>
        /// An empty-prefix OnlyTreeState toward KeyKind. StateEdge__State has the same shape toward
        /// the State kind.
        /// </summary>
        public readonly Nodes.OnlyTreeState LinkEdge__KeyKind;
        public readonly Nodes.TreeKind LinkGuiVertex;
        public readonly Nodes.TreeKind LinkKind;
        /// <summary>
        /// The kind named LinkKind has one flag and four triggers. It is a tree kind, so none of
        /// the link-kind lookups apply to it.
        /// </summary>
        public readonly Nodes.BoolField LinkKind__BreaksOnSuccessfulCombinationChecking;
        public readonly Nodes.Trigger LinkKind__SmartDefaultNaming;
        public readonly Nodes.Trigger LinkKind__CreateParentGetters;
        public readonly Nodes.Trigger LinkKind__InsertFirstModes;
        public readonly Nodes.Trigger LinkKind__DeleteModes;
        public readonly Nodes.OnlyKind LinkNodeAction;
        public readonly Nodes.TreeKind LinkVertex;
        public readonly Nodes.LinkKind LinkView;
        public readonly Nodes.TreeKind LinkWayVertex;
        public readonly Nodes.TreeKind MandatoryOnlyKind;
        public readonly Nodes.TreeKind Message;
        public readonly Nodes.StringField Message__MessageText;
        public readonly Nodes.StringField Message__MessageBoxTitle;
        public readonly Nodes.StringField Message__Addressees;
        public readonly Nodes.BoolField Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent;
        public readonly Nodes.TreeKind MigrationBehaviour;
        public readonly Nodes.StringField MigrationBehaviour__Description;
        public readonly Nodes.LinkKind ModeGenesis;
        /// <summary>
        /// ModeGenesis owns handles of three types: a TreeKeyKind toward ModeMonoParentKind, a
        /// LinkKeyKind toward ApplyingOfInheritance and a LinkHeapState toward ModePrefix.
        /// </summary>
        public readonly Nodes.TreeKeyKind ModeGenesis__ModeMonoParentKind;
        public readonly Nodes.LinkKeyKind ModeGenesis__ApplyingOfInheritance;
        /// <summary>
        /// A link kind owning a state toward a heap kind gives LinkHeapState. The target here is
        /// ModePrefix.
        /// </summary>
        public readonly Nodes.LinkHeapState ModeGenesis__ModePrefix;
        public readonly Nodes.LinkKind ModeGenesis_MandatoryOnly_MandatoryOnly;
        public readonly Nodes.LinkKind ModeGenesis_OptionalOnly_OptionalOnly;
        public readonly Nodes.LinkKind ModeGenesis_Tree_Tree;
        public readonly Nodes.TreeKind ModeKind;
        public readonly Nodes.BoolField ModeKind__Implemented;
        public readonly Nodes.TreeKind ModeLinkKind;
        public readonly Nodes.TreeTreeState ModeLinkKind__BaseLinkKind;
        /// <summary>
        /// InsertDirectCores and DeleteDirectCores are triggers fetched by name on ModeLinkKind
        /// cast to Nodes.Kind, after its single BaseLinkKind state.
        /// </summary>
        public readonly Nodes.Trigger ModeLinkKind__InsertDirectCores;
        public readonly Nodes.Trigger ModeLinkKind__DeleteDirectCores;
        public readonly Nodes.TreeKind ModeMandatoryOnlyKind;
        public readonly Nodes.TreeKind ModeMonoParentKind;
        public readonly Nodes.TreeTreeState ModeMonoParentKind__BaseMonoParentKind;
        public readonly Nodes.TreeKind ModeOnlyKind;
        public readonly Nodes.TreeKind ModeOptionalOnlyKind;
        public readonly Nodes.HeapKind ModePrefix;
        /// <summary>
        /// Value is the only field of the heap kind ModePrefix. It is reached through the same
        /// Nodes.Kind cast used for tree-kind fields.
        /// </summary>
        public readonly Nodes.StringField ModePrefix__Value;
        public readonly Nodes.TreeKind ModeTreeKind;
        public readonly Nodes.TreeKind ModifyingColumn;
        /// <summary>
        /// Prefix "Modified" plus target ConfiguredColumn gives ModifiedConfiguredColumn.
        /// SortingColumn__ConfiguredColumn targets the same kind with an empty prefix.
        /// </summary>
        public readonly Nodes.TreeTreeState ModifyingColumn__ModifiedConfiguredColumn;
        public readonly Nodes.TreeKind MonoParentGuiVertex;
        public readonly Nodes.TreeKind MonoParentKind;
        /// <summary>
        /// Prefix "Parent" plus target Kind gives ParentKind. InheritanceLayer uses "Parent" toward
        /// itself; the owners differ, so the prefixes do not collide.
        /// </summary>
        public readonly Nodes.TreeTreeState MonoParentKind__ParentKind;
        public readonly Nodes.TreeKind MonoParentVertex;
        public readonly Nodes.TreeKind MonoParentWayVertex;
        public readonly Nodes.TreeKind NodeFiltering;
        public readonly Nodes.StringField NodeFiltering__Condition;
        public readonly Nodes.TreeKind NodeGetter;
        public readonly Nodes.TreeTreeState NodeGetter__ReturnedKind;
        public readonly Nodes.TreeKind NodeListGetter;
        public readonly Nodes.LinkKind NodeListGetterExpressionColumn;
        /// <summary>
        /// ShowIcon also appears on SingleNodeGetterExpressionColumn and StateColumn. Each is a
        /// separate BoolField lookup on its own link kind.
        /// </summary>
        public readonly Nodes.BoolField NodeListGetterExpressionColumn__ShowIcon;
        public readonly Nodes.TreeKind NodeSorting;
        public readonly Nodes.LinkKind OneToOneAttributeEvaluator;
        /// <summary>
        /// The key kind toward OneToOneEvaluator is a LinkKeyKind because that target is a link
        /// kind. The key kind toward Attribute is a TreeKeyKind.
        /// </summary>
        public readonly Nodes.LinkKeyKind OneToOneAttributeEvaluator__OneToOneEvaluator;
        public readonly Nodes.TreeKeyKind OneToOneAttributeEvaluator__Attribute;
        public readonly Nodes.RankField OneToOneAttributeEvaluator__ValueSettingOrder;
        public readonly Nodes.BoolField OneToOneAttributeEvaluator__SetOnlyOncePerTransaction;
        public readonly Nodes.LinkKind OneToOneEvaluator;
        public readonly Nodes.TreeKeyKind OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction;
        public readonly Nodes.TreeKeyKind OneToOneEvaluator__Kind;
        /// <summary>
        /// InsertingOrder is a RankField on OneToOneEvaluator, next to a trigger. The evaluator
        /// kinds use RankField for their ordering fields: InsertingOrder, ValueSettingOrder and
        /// NodeSettingOrder.
        /// </summary>
        public readonly Nodes.RankField OneToOneEvaluator__InsertingOrder;
        public readonly Nodes.Trigger OneToOneEvaluator__GeneratePropertyEvaluators;
        public readonly Nodes.LinkKind OneToOneFieldEvaluator;
        public readonly Nodes.StringField OneToOneFieldEvaluator__FieldValue;
        public readonly Nodes.LinkKind OneToOneStateEvaluator;
        public readonly Nodes.StringField OneToOneStateEvaluator__StateParentNode;
        public readonly Nodes.OnlyKind OnlyEdge;
        public readonly Nodes.LinkKind OnlyEvaluator;
        public readonly Nodes.LinkKind OnlyFieldEvaluator;
        public readonly Nodes.TreeKind OnlyGuiVertex;
        public readonly Nodes.TreeKind OnlyKind;
        public readonly Nodes.OnlyKind OnlyNodeAction;
        public readonly Nodes.OnlyKind OnlyParentNodeColumn;
        /// <summary>
        /// OnlyParentNodeColumn and TreeParentNodeColumn have the same five fields and the same
        /// three states, with identical prefixes and targets. Both are OnlyKind owners, so their
        /// states are OnlyTreeState.
        /// </summary>
        public readonly Nodes.StringField OnlyParentNodeColumn__DefaultValue;
        public readonly Nodes.StringField OnlyParentNodeColumn__FilteringCondition;
        public readonly Nodes.StringField OnlyParentNodeColumn__SelectableNodes;
        public readonly Nodes.BoolField OnlyParentNodeColumn__ShowIconInDataGrid;
        public readonly Nodes.StringField OnlyParentNodeColumn__AlternativeNodeLabel;
        public readonly Nodes.OnlyTreeState OnlyParentNodeColumn__WrappingWayVertex;
        public readonly Nodes.OnlyTreeState OnlyParentNodeColumn__ComboBoxBehavior;
        public readonly Nodes.OnlyTreeState OnlyParentNodeColumn__SortByDataTypeGetter;
        public readonly Nodes.LinkKind OnlyStateEvaluator;
        public readonly Nodes.TreeKind OnlyVertex;
        public readonly Nodes.LinkKind OnlyView;
        public readonly Nodes.TreeKind OnlyWayVertex;
        public readonly Nodes.TreeKind OptionalOnlyKind;
        public readonly Nodes.StringField OptionalOnlyKind__NodeInsertingDescription;
        public readonly Nodes.StringField OptionalOnlyKind__NodeDeletingDescription;
        public readonly Nodes.TreeKind OutgoingAction;
        /// <summary>
        /// OutgoingAction has a Condition string, a BreaksIfConditionIsTrue flag, a Description and
        /// an empty-prefix state toward DataProcessingLocation.
        /// </summary>
        public readonly Nodes.StringField OutgoingAction__Condition;
        public readonly Nodes.BoolField OutgoingAction__BreaksIfConditionIsTrue;
        public readonly Nodes.StringField OutgoingAction__Description;
        public readonly Nodes.TreeTreeState OutgoingAction__DataProcessingLocation;
        public readonly Nodes.TreeKind OutgoingNodeAction;
        /// <summary>
        /// Prefix "Target" plus target Kind gives TargetKind. SqlFunctionNonQuery and
        /// SqlFunctionReader use the same prefix toward IntField and TreeKind.
        /// </summary>
        public readonly Nodes.TreeTreeState OutgoingNodeAction__TargetKind;
        public readonly Nodes.TreeKind PeriodBasedIncomingEvent;
        /// <summary>
        /// Period is the only plain DoubleField in the class, fetched with DoubleField("Period").
        /// </summary>
        public readonly Nodes.DoubleField PeriodBasedIncomingEvent__Period;
        public readonly Nodes.TreeKind PlugIn;
        public readonly Nodes.StringField PlugIn__Description;
        public readonly Nodes.LinkKind PlugInRoleKind;
        public readonly Nodes.TreeKeyKind PlugInRoleKind__PlugIn;
        public readonly Nodes.TreeKeyKind PlugInRoleKind__Kind;
        public readonly Nodes.TreeKind Printing;
        public readonly Nodes.StringField Printing__GeneratedFileSuffix;
        public readonly Nodes.StringField Printing__FileName;
        public readonly Nodes.StringField Printing__FilteringCondition;
        public readonly Nodes.BoolField Printing__FileVersioning;
        public readonly Nodes.TreeKind Property;
        public readonly Nodes.StringField Property__Name;
        public readonly Nodes.StringField Property__Header;
        public readonly Nodes.StringField Property__Description;
        /// <summary>
        /// Rank on Property is a RankField, like Rank on Edge, KeyKind, Theme and Column.
        /// </summary>
        public readonly Nodes.RankField Property__Rank;
        public readonly Nodes.BoolField Property__UseTextStyleForNameAndHeader;
        public readonly Nodes.BoolField Property__TriggeredOnInsert;
        /// <summary>
        /// Prefix "Node" plus target Editor gives NodeEditor. Editor itself gets no members here.
        /// </summary>
        public readonly Nodes.TreeTreeState Property__NodeEditor;
        public readonly Nodes.TreeTreeState Property__NodeTextStyle;
        public readonly Nodes.TreeTreeState Property__NodeTextAlignment;
        public readonly Nodes.LinkKind PropertyColumn;
        /// <summary>
        /// PropertyColumn has a LinkKeyKind toward View and a TreeKeyKind toward Property. Its
        /// AllowUpdate and Formula fields also appear on TreeKeyColumn, as separate handles.
        /// </summary>
        public readonly Nodes.LinkKeyKind PropertyColumn__View;
        public readonly Nodes.TreeKeyKind PropertyColumn__Property;
        public readonly Nodes.BoolField PropertyColumn__AllowUpdate;
        public readonly Nodes.StringField PropertyColumn__Formula;
        public readonly Nodes.LinkKind PropertyEvaluator;
        /// <summary>
        /// PropertyEvaluator and OneToOneAttributeEvaluator both have a ValueSettingOrder RankField
        /// and a SetOnlyOncePerTransaction flag, each fetched on its own owner.
        /// </summary>
        public readonly Nodes.TreeKeyKind PropertyEvaluator__InsertingUpdatingOutgoingNodeAction;
        public readonly Nodes.TreeKeyKind PropertyEvaluator__Property;
        public readonly Nodes.RankField PropertyEvaluator__ValueSettingOrder;
        public readonly Nodes.BoolField PropertyEvaluator__SetOnlyOncePerTransaction;
        public readonly Nodes.LinkKind PropertyGroup;
        public readonly Nodes.TreeKeyKind PropertyGroup__Kind;
        public readonly Nodes.HeapKeyKind PropertyGroup__Config;
        public readonly Nodes.LinkKind PublicRoleKind;
        /// <summary>
        /// The key kind toward Root is a TreeKeyKind because Root is passed to KeyKind(...) as a
        /// tree kind.
        /// </summary>
        public readonly Nodes.TreeKeyKind PublicRoleKind__Root;
        public readonly Nodes.TreeKeyKind PublicRoleKind__Kind;
        public readonly Nodes.TreeKind RankField;
        public readonly Nodes.StringField RankField__Format;
        public readonly Nodes.TreeKind RankFieldEditor;
        public readonly Nodes.TreeKind RankTreeKind;
        public readonly Nodes.HeapKind Role;
        public readonly Nodes.StringField Role__Name;
        public readonly Nodes.BoolField Role__Logged;
        /// <summary>
        /// Role is a heap kind and Theme a tree kind, so this empty-prefix state is a
        /// HeapTreeState.
        /// </summary>
        public readonly Nodes.HeapTreeState Role__Theme;
        public readonly Nodes.Trigger Role__CreateDefaultAccess;
        /// <summary>
        /// Root is typed RootKind and is not looked up by name. It comes from the node-set
        /// structure's RootKind member.
        /// </summary>
        public readonly Nodes.RootKind Root;
        /// <summary>
        /// Root's string and flag fields are handles on the root kind. The strings hold service and
        /// rule-set naming and versions, and the flags are ReverseModeKindNaming and
        /// ClientLazyLoading.
        /// </summary>
        public readonly Nodes.StringField Root__ServiceName;
        public readonly Nodes.StringField Root__ServiceVersion;
        public readonly Nodes.StringField Root__RuleSetVersion;
        public readonly Nodes.StringField Root__ArchitectWaysVersion;
        public readonly Nodes.BoolField Root__ReverseModeKindNaming;
        public readonly Nodes.BoolField Root__ClientLazyLoading;
        /// <summary>
        /// Root has eight triggers, from Init to TestSendMessage. Each is a separate Trigger(...)
        /// lookup by exact name.
        /// </summary>
        public readonly Nodes.Trigger Root__Init;
        public readonly Nodes.Trigger Root__InitBusinessLogic;
        public readonly Nodes.Trigger Root__InitExpressions;
        public readonly Nodes.Trigger Root__InitIcons;
        public readonly Nodes.Trigger Root__InitWays;
        public readonly Nodes.Trigger Root__TestUserError;
        public readonly Nodes.Trigger Root__TestInternalError;
        public readonly Nodes.Trigger Root__TestSendMessage;
        public readonly Nodes.OnlyKind RootPrivate;
        /// <summary>
        /// This is an ordinary StringField entry. The class only holds the schema handle, never the
        /// value stored in a node.
        /// </summary>
        public readonly Nodes.StringField RootPrivate__RsaPrivateKeyXml;
        public readonly Nodes.OnlyKind RsaPublicKey;
        /// <summary>
        /// RsaPublicKey holds one string field and one trigger, GenerateNew, both on the same
        /// OnlyKind.
        /// </summary>
        public readonly Nodes.StringField RsaPublicKey__RsaPublicKeyXml;
        public readonly Nodes.Trigger RsaPublicKey__GenerateNew;
        public readonly Nodes.TreeKind ServerAddOn;
        public readonly Nodes.StringField ServerAddOn__Name;
        public readonly Nodes.StringField ServerAddOn__FileName;
        public readonly Nodes.StringField ServerAddOn__Description;
        public readonly Nodes.BoolField ServerAddOn__Mandatory;
        public readonly Nodes.OnlyKind ServiceInformation;
        /// <summary>
        /// ServiceInformation has six StringField handles and one FileField, Icon. Its Icon is a
        /// field, unlike the states that point at the Icon kind.
        /// </summary>
        public readonly Nodes.StringField ServiceInformation__Company;
        public readonly Nodes.StringField ServiceInformation__Phone;
        public readonly Nodes.StringField ServiceInformation__Mail;
        public readonly Nodes.StringField ServiceInformation__Address;
        public readonly Nodes.StringField ServiceInformation__URL;
        public readonly Nodes.StringField ServiceInformation__Description;
        public readonly Nodes.FileField ServiceInformation__Icon;
        public readonly Nodes.TreeKind SingleNodeGetter;
        /// <summary>
        /// Plural is the only field of SingleNodeGetter here.
        /// </summary>
        public readonly Nodes.StringField SingleNodeGetter__Plural;
        public readonly Nodes.LinkKind SingleNodeGetterExpressionColumn;
        public readonly Nodes.BoolField SingleNodeGetterExpressionColumn__ShowIcon;
        public readonly Nodes.TreeKind SortingColumn;
        public readonly Nodes.BoolField SortingColumn__Ascending;
        /// <summary>
        /// An empty-prefix state toward ConfiguredColumn, next to the Ascending flag.
        /// </summary>
        public readonly Nodes.TreeTreeState SortingColumn__ConfiguredColumn;
        public readonly Nodes.TreeKind SqlArgument;
        public readonly Nodes.StringField SqlArgument__SqlParameterName;
        public readonly Nodes.TreeTreeState SqlArgument__Property;
        public readonly Nodes.LinkKind SqlArgumentInfo;
        public readonly Nodes.LinkKeyKind SqlArgumentInfo__SqlProcedureInfo;
        public readonly Nodes.TreeKeyKind SqlArgumentInfo__SqlArgument;
        /// <summary>
        /// SqlArgument and SqlArgumentInfo both have a SqlParameterName field. Each is looked up on
        /// its own owner, one a tree kind and one a link kind.
        /// </summary>
        public readonly Nodes.StringField SqlArgumentInfo__SqlParameterName;
        public readonly Nodes.TreeKind SqlCall;
        /// <summary>
        /// SqlServiceInfo here is a string field of SqlCall, not a state toward the heap kind
        /// SqlServiceInfo.
        /// </summary>
        public readonly Nodes.StringField SqlCall__SqlServiceInfo;
        public readonly Nodes.TreeKind SqlCallProcedure;
        public readonly Nodes.TreeKind SqlCallProcedureNonQuery;
        public readonly Nodes.TreeKind SqlCallProcedureReader;
        public readonly Nodes.TreeKind SqlCallScript;
        public readonly Nodes.TreeKind SqlCallScriptNonQuery;
        public readonly Nodes.TreeKind SqlCallScriptReader;
        public readonly Nodes.TreeKind SqlFunction;
        /// <summary>
        /// Prefix "Source" plus target Kind gives SourceKind.
        /// </summary>
        public readonly Nodes.TreeTreeState SqlFunction__SourceKind;
        public readonly Nodes.LinkKind SqlFunctionInfo;
        /// <summary>
        /// SqlFunctionInfo has a HeapKeyKind toward SqlServiceInfo and a TreeKeyKind toward
        /// SqlFunction.
        /// </summary>
        public readonly Nodes.HeapKeyKind SqlFunctionInfo__SqlServiceInfo;
        public readonly Nodes.TreeKeyKind SqlFunctionInfo__SqlFunction;
        public readonly Nodes.HeapKind SqlFunctionNonQuery;
        /// <summary>
        /// A heap-kind owner with a tree-kind target gives HeapTreeState. "Target" plus IntField
        /// gives TargetIntField, the tree kind named IntField.
        /// </summary>
        public readonly Nodes.HeapTreeState SqlFunctionNonQuery__TargetIntField;
        public readonly Nodes.HeapKind SqlFunctionReader;
        public readonly Nodes.HeapTreeState SqlFunctionReader__TargetTreeKind;
        public readonly Nodes.TreeKind SqlProcedure;
        /// <summary>
        /// StoredProcedureName exists on SqlProcedure and SqlProcedureInfo, and Formula on
        /// SqlScript and SqlScriptInfo. In each pair one owner is a tree kind and one a link kind.
        /// </summary>
        public readonly Nodes.StringField SqlProcedure__StoredProcedureName;
        public readonly Nodes.LinkKind SqlProcedureInfo;
        public readonly Nodes.StringField SqlProcedureInfo__StoredProcedureName;
        public readonly Nodes.TreeKind SqlProcedureNonQuery;
        public readonly Nodes.LinkKind SqlProcedureNonQueryInfo;
        public readonly Nodes.TreeKind SqlProcedureReader;
        public readonly Nodes.LinkKind SqlProcedureReaderInfo;
        public readonly Nodes.TreeKind SqlScript;
        public readonly Nodes.StringField SqlScript__Formula;
        public readonly Nodes.LinkKind SqlScriptInfo;
        public readonly Nodes.StringField SqlScriptInfo__Formula;
        public readonly Nodes.TreeKind SqlScriptNonQuery;
        public readonly Nodes.LinkKind SqlScriptNonQueryInfo;
        public readonly Nodes.TreeKind SqlScriptReader;
        public readonly Nodes.LinkKind SqlScriptReaderInfo;
        public readonly Nodes.TreeKind SqlService;
        /// <summary>
        /// SqlService has Server, Database, Login and Password. SqlServiceInfo has the same four
        /// plus Name and a state toward SqlService. All are separate handles.
        /// </summary>
        public readonly Nodes.StringField SqlService__Server;
        public readonly Nodes.StringField SqlService__Database;
        public readonly Nodes.StringField SqlService__Login;
        /// <summary>
        /// Like any field here, this member is a schema handle, not the stored text.
        /// </summary>
        public readonly Nodes.StringField SqlService__Password;
        public readonly Nodes.HeapKind SqlServiceInfo;
        public readonly Nodes.StringField SqlServiceInfo__Name;
        public readonly Nodes.StringField SqlServiceInfo__Server;
        public readonly Nodes.StringField SqlServiceInfo__Database;
        public readonly Nodes.StringField SqlServiceInfo__Login;
        public readonly Nodes.StringField SqlServiceInfo__Password;
        public readonly Nodes.HeapTreeState SqlServiceInfo__SqlService;
        public readonly Nodes.TreeKind State;
        /// <summary>
        /// State's string and flag fields are fetched on the kind named State through the
        /// Nodes.Kind cast.
        /// </summary>
        public readonly Nodes.StringField State__Version;
        public readonly Nodes.StringField State__ReverseVersion;
        public readonly Nodes.BoolField State__DeleteCascade;
        public readonly Nodes.BoolField State__OneToOne;
        public readonly Nodes.BoolField State__ConstrainedByInheritance;
        public readonly Nodes.StringField State__ReverseName;
        public readonly Nodes.StringField State__ReverseGroupingNodeLabel;
        /// <summary>
        /// Prefix "StateParent" plus target Kind gives StateParentKind.
        /// </summary>
        public readonly Nodes.TreeTreeState State__StateParentKind;
        public readonly Nodes.LinkKind StateColumn;
        /// <summary>
        /// StateColumn lacks DefaultValue and ShowIconInDataGrid. It has ShowIcon and
        /// AlphabeticalSorting instead.
        /// </summary>
        public readonly Nodes.StringField StateColumn__AlternativeNodeLabel;
        public readonly Nodes.BoolField StateColumn__TextFilteringEnabled;
        public readonly Nodes.StringField StateColumn__FilteringCondition;
        public readonly Nodes.StringField StateColumn__SelectableNodes;
        public readonly Nodes.BoolField StateColumn__ShowIcon;
        public readonly Nodes.BoolField StateColumn__AlphabeticalSorting;
        public readonly Nodes.LinkTreeState StateColumn__WrappingWayVertex;
        public readonly Nodes.LinkTreeState StateColumn__ComboBoxBehavior;
        public readonly Nodes.LinkTreeState StateColumn__SortByDataTypeGetter;
        public readonly Nodes.OnlyKind StateEdge;
        /// <summary>
        /// An empty-prefix OnlyTreeState toward the State kind. StateEdge is an OnlyKind, hence
        /// OnlyTreeState.
        /// </summary>
        public readonly Nodes.OnlyTreeState StateEdge__State;
        public readonly Nodes.TreeKind StateEditor;
        public readonly Nodes.LinkKind StateEvaluator;
        public readonly Nodes.StringField StateEvaluator__StateParentNode;
        public readonly Nodes.TreeKind StorageMode;
        public readonly Nodes.StringField StorageMode__Description;
        public readonly Nodes.TreeKind StringField;
        public readonly Nodes.IntField StringField__MinLength;
        public readonly Nodes.IntField StringField__MaxLength;
        public readonly Nodes.StringField StringField__Mask;
        /// <summary>
        /// TextBoxLinesCount is a plain IntField, like MinLength and MaxLength on this kind.
        /// </summary>
        public readonly Nodes.IntField StringField__TextBoxLinesCount;
        public readonly Nodes.TreeKind StringFieldEditor;
        public readonly Nodes.TreeKind StringTreeKind;
        public readonly Nodes.TreeKind SystemIncomingEvent;
        public readonly Nodes.StringField SystemIncomingEvent__Description;
        /// <summary>
        /// SystemIncomingEvent and TimeBasedIncomingEvent each have a Description and a Send
        /// trigger, fetched separately.
        /// </summary>
        public readonly Nodes.Trigger SystemIncomingEvent__Send;
        public readonly Nodes.TreeKind TextAlignment;
        public readonly Nodes.TreeKind TextStyle;
        /// <summary>
        /// TextStyle has four states: two toward Color with prefixes "Foreground" and "Background",
        /// and empty-prefix states toward FontStyle and FontFamily.
        /// </summary>
        public readonly Nodes.TreeTreeState TextStyle__ForegroundColor;
        public readonly Nodes.TreeTreeState TextStyle__BackgroundColor;
        public readonly Nodes.TreeTreeState TextStyle__FontStyle;
        public readonly Nodes.TreeTreeState TextStyle__FontFamily;
        public readonly Nodes.TreeKind Theme;
        /// <summary>
        /// Theme has a Rank, two title strings, two nullable font sizes and a FileField for the
        /// grid background image, plus twelve states and two triggers.
        /// </summary>
        public readonly Nodes.RankField Theme__Rank;
        public readonly Nodes.StringField Theme__WindowTitle;
        public readonly Nodes.StringField Theme__TabPageTitle;
        public readonly Nodes.NullableIntField Theme__TreeViewFontSize;
        public readonly Nodes.FileField Theme__GridBackgroundImage;
        public readonly Nodes.NullableIntField Theme__PropertyGridFontSize;
        public readonly Nodes.TreeTreeState Theme__WindowIcon;
        public readonly Nodes.TreeTreeState Theme__TreeViewIconSize;
        public readonly Nodes.TreeTreeState Theme__TreeViewFontFamily;
        public readonly Nodes.TreeTreeState Theme__TreeViewBackgroundColor;
        public readonly Nodes.TreeTreeState Theme__TreeViewDefaultForegroundColor;
        public readonly Nodes.TreeTreeState Theme__TreeViewDefaultFontStyle;
        public readonly Nodes.TreeTreeState Theme__GridBackgroundImageLayout;
        public readonly Nodes.TreeTreeState Theme__PropertyGridIconSize;
        public readonly Nodes.TreeTreeState Theme__PropertyGridFontFamily;
        public readonly Nodes.TreeTreeState Theme__PropertyGridBackgroundColor;
        public readonly Nodes.TreeTreeState Theme__PropertyGridDefaultForegroundColor;
        public readonly Nodes.TreeTreeState Theme__PropertyGridDefaultFontStyle;
        public readonly Nodes.Trigger Theme__ApplyToAll;
        public readonly Nodes.Trigger Theme__ApplyToAllNotDefined;
        public readonly Nodes.TreeKind TimeBasedIncomingEvent;
        public readonly Nodes.StringField TimeBasedIncomingEvent__Description;
        public readonly Nodes.Trigger TimeBasedIncomingEvent__Send;
        public readonly Nodes.OnlyKind TreeEdge;
        public readonly Nodes.TreeKind TreeGuiVertex;
        public readonly Nodes.OnlyKind TreeKeyColumn;
        /// <summary>
        /// TreeKeyColumn is an OnlyKind with AllowUpdate and Formula. PropertyColumn has fields
        /// with the same names.
        /// </summary>
        public readonly Nodes.BoolField TreeKeyColumn__AllowUpdate;
        public readonly Nodes.StringField TreeKeyColumn__Formula;
        public readonly Nodes.OnlyKind TreeKeyEvaluator;
        public readonly Nodes.StringField TreeKeyEvaluator__KeyValue;
        public readonly Nodes.TreeKind TreeKind;
        public readonly Nodes.OnlyKind TreeNodeAction;
        public readonly Nodes.OnlyKind TreeParentNodeColumn;
        public readonly Nodes.StringField TreeParentNodeColumn__DefaultValue;
        public readonly Nodes.StringField TreeParentNodeColumn__FilteringCondition;
        public readonly Nodes.StringField TreeParentNodeColumn__SelectableNodes;
        public readonly Nodes.BoolField TreeParentNodeColumn__ShowIconInDataGrid;
        public readonly Nodes.StringField TreeParentNodeColumn__AlternativeNodeLabel;
        public readonly Nodes.OnlyTreeState TreeParentNodeColumn__WrappingWayVertex;
        public readonly Nodes.OnlyTreeState TreeParentNodeColumn__ComboBoxBehavior;
        public readonly Nodes.OnlyTreeState TreeParentNodeColumn__SortByDataTypeGetter;
        public readonly Nodes.TreeKind TreeVertex;
        public readonly Nodes.LinkKind TreeView;
        public readonly Nodes.TreeKind TreeWayVertex;
        public readonly Nodes.TreeKind Trigger;
        /// <summary>
        /// The kind named Trigger has Confirmation, ShowInViews and an empty-prefix state toward
        /// Icon. GetterExpression also has a ShowInViews field.
        /// </summary>
        public readonly Nodes.StringField Trigger__Confirmation;
        public readonly Nodes.BoolField Trigger__ShowInViews;
        public readonly Nodes.TreeTreeState Trigger__Icon;
        public readonly Nodes.LinkKind TriggerColumn;
        public readonly Nodes.TreeKind TriggerEditor;
        public readonly Nodes.LinkKind TriggerEvaluator;
        public readonly Nodes.OnlyKind TypedEdge;
        public readonly Nodes.OnlyKind TypedNodeAction;
        public readonly Nodes.LinkKind UniqueChildMergedViewColumn;
        public readonly Nodes.LinkKeyKind UniqueChildMergedViewColumn__ParentView;
        /// <summary>
        /// UniqueChildMergedViewColumn has two key kinds toward View. Only the "Parent" and "Child"
        /// prefixes distinguish them.
        /// </summary>
        public readonly Nodes.LinkKeyKind UniqueChildMergedViewColumn__ChildView;
        public readonly Nodes.OnlyKind UpdatingHeapNodeAction;
        public readonly Nodes.OnlyKind UpdatingIncomingEvent;
        /// <summary>
        /// TriggeredOnInsert also exists on Property, as a separate handle.
        /// </summary>
        public readonly Nodes.BoolField UpdatingIncomingEvent__TriggeredOnInsert;
        public readonly Nodes.BoolField UpdatingIncomingEvent__TriggeredOnDelete;
        public readonly Nodes.OnlyKind UpdatingLinkNodeAction;
        public readonly Nodes.OnlyKind UpdatingNodeAction;
        public readonly Nodes.OnlyKind UpdatingOnlyNodeAction;
        public readonly Nodes.TreeKind UpdatingOutgoingNodeAction;
        public readonly Nodes.StringField UpdatingOutgoingNodeAction__UpdatedNodes;
        public readonly Nodes.OnlyKind UpdatingTreeNodeAction;
        public readonly Nodes.TreeKind Vertex;
        /// <summary>
        /// NullableBoolField lets this value be unset as well as true or false. A plain BoolField
        /// has no unset value.
        /// </summary>
        public readonly Nodes.NullableBoolField Vertex__VertexIsReadonly;
        /// <summary>
        /// Vertex has a nullable VertexIsReadonly, two tree-view flags and two triggers.
        /// </summary>
        public readonly Nodes.BoolField Vertex__UseLabelInTreeView;
        public readonly Nodes.BoolField Vertex__UseIconInTreeView;
        public readonly Nodes.Trigger Vertex__RemoveChildrenWays;
        public readonly Nodes.Trigger Vertex__CreateWaysToRoot;
        public readonly Nodes.LinkKind View;
        public readonly Nodes.TreeKeyKind View__WayVertex;
        public readonly Nodes.TreeKeyKind View__Kind;
        /// <summary>
        /// ReadOnly on View is nullable, like Vertex__VertexIsReadonly and
        /// WayVertex__ViewsAreReadonly. Each is fetched with NullableBoolField(...).
        /// </summary>
        public readonly Nodes.NullableBoolField View__ReadOnly;
        public readonly Nodes.StringField View__AlternativeName;
        public readonly Nodes.StringField View__AlternativeHeader;
        public readonly Nodes.StringField View__AlternativeNodeLabel;
        public readonly Nodes.StringField View__AlternativeNodeTooltip;
        public readonly Nodes.StringField View__AlternativeDescription;
        public readonly Nodes.BoolField View__CollapsedByDefault;
        public readonly Nodes.LinkTreeState View__AlternativeNodeIcon;
        public readonly Nodes.LinkTreeState View__AlternativeNodeLabelTextStyle;
        public readonly Nodes.Trigger View__CreateDefaultColumns;
        public readonly Nodes.Trigger View__RemoveAllExistingColumns;
        public readonly Nodes.TreeKind ViewConditionalNodeIcon;
        /// <summary>
        /// ViewConditionalNodeLabelStyle mirrors ConditionalNodeLabelStyle: a Condition string, an
        /// empty-prefix FontStyle state and a "Foreground" Color state.
        /// </summary>
        public readonly Nodes.StringField ViewConditionalNodeIcon__Condition;
        public readonly Nodes.FileField ViewConditionalNodeIcon__ImageCopy;
        public readonly Nodes.TreeTreeState ViewConditionalNodeIcon__Icon;
        public readonly Nodes.TreeKind ViewConditionalNodeLabelStyle;
        public readonly Nodes.StringField ViewConditionalNodeLabelStyle__Condition;
        public readonly Nodes.TreeTreeState ViewConditionalNodeLabelStyle__FontStyle;
        public readonly Nodes.TreeTreeState ViewConditionalNodeLabelStyle__ForegroundColor;
        public readonly Nodes.TreeKind WarningMessage;
        public readonly Nodes.OnlyKind WayBuilder;
        /// <summary>
        /// WayBuilder and GuiWayBuilder both have NextVertexPathSuffix and a "Parameter" Kind
        /// state. Only GuiWayBuilder adds a ParameterReference WayVertex state.
        /// </summary>
        public readonly Nodes.StringField WayBuilder__NextVertexPathSuffix;
        public readonly Nodes.OnlyTreeState WayBuilder__ParameterKind;
        public readonly Nodes.Trigger WayBuilder__BuildANewWay;
        public readonly Nodes.TreeKind WayVertex;
        public readonly Nodes.NullableBoolField WayVertex__ViewsAreReadonly;
        /// <summary>
        /// FavoriteWrappingWayVertex is a plain BoolField, while ViewsAreReadonly above is
        /// nullable.
        /// </summary>
        public readonly Nodes.BoolField WayVertex__FavoriteWrappingWayVertex;
        /// <summary>
        /// This state points back at WayVertex, its own kind, with prefix "Target".
        /// </summary>
        public readonly Nodes.TreeTreeState WayVertex__TargetWayVertex;
        /// <summary>
        /// WayVertex has five triggers, each fetched by name on the kind cast to Nodes.Kind.
        /// </summary>
        public readonly Nodes.Trigger WayVertex__BuildChildrenWays;
        public readonly Nodes.Trigger WayVertex__CreateDefaultView;
        public readonly Nodes.Trigger WayVertex__CreateDefaultModeViews;
        public readonly Nodes.Trigger WayVertex__CreatePrintingWays;
        public readonly Nodes.Trigger WayVertex__CloneWays;
        public readonly Nodes.OnlyKind WebServer;
        public readonly Nodes.TreeKind WeekBasedIncomingEvent;
        /// <summary>
        /// The seven weekday flags are plain BoolField handles on WeekBasedIncomingEvent.
        /// </summary>
        public readonly Nodes.BoolField WeekBasedIncomingEvent__Monday;
        public readonly Nodes.BoolField WeekBasedIncomingEvent__Tuesday;
        public readonly Nodes.BoolField WeekBasedIncomingEvent__Wednesday;
        public readonly Nodes.BoolField WeekBasedIncomingEvent__Thursday;
        public readonly Nodes.BoolField WeekBasedIncomingEvent__Friday;
        public readonly Nodes.BoolField WeekBasedIncomingEvent__Saturday;
        public readonly Nodes.BoolField WeekBasedIncomingEvent__Sunday;
        /// <summary>
        /// Time uses a non-nullable DateTimeField, unlike the nullable StartsOn and EndsOn of
        /// CyclicalIncomingEvent.
        /// </summary>
        public readonly Nodes.DateTimeField WeekBasedIncomingEvent__Time;

        /// <summary>
        /// Builds every member from the given node-set structure. It is internal, so only code in
        /// the same assembly can create an instance. The body runs in two phases: all kinds first,
        /// then each kind's fields, states, key kinds and triggers. The order matters because
        /// State(...) and KeyKind(...) take other kinds as arguments, such as
        /// Access.State((Data.TreeKind)IpFiltering, ""). Those kinds must already be assigned, or a
        /// null is passed. A new kind therefore belongs in the first phase, and its members in the
        /// second.
        /// </summary>
        internal Structure(Nodes.NodeSetStructure nodeSetStructure)
        {
            // Kinds
            Access = nodeSetStructure.TreeKind("Access");
            // Each lookup string must match the schema name exactly. A mismatch shows up only when
            // the constructor runs at start-up, not when the code is compiled.
            AddOnManager = nodeSetStructure.OnlyKind("AddOnManager");
            // The kind lookups take only strings, so their order within this phase does not
            // matter. They are written in alphabetical order, with tree, only, link and heap
            // lookups interleaved.
            Administrator = nodeSetStructure.TreeKind("Administrator");
            AppliArchitect = nodeSetStructure.TreeKind("AppliArchitect");
            // In this class KeyKind(...) is only called on owners that are link kinds, such as
            // this one.
            ApplyingOfInheritance = nodeSetStructure.LinkKind("ApplyingOfInheritance");
            // The suffixed name is passed verbatim, including the single underscore.
            ApplyingOfInheritance_MandatoryOnly = nodeSetStructure.LinkKind("ApplyingOfInheritance_MandatoryOnly");
            ApplyingOfInheritance_OptionalOnly = nodeSetStructure.LinkKind("ApplyingOfInheritance_OptionalOnly");
            ApplyingOfInheritance_Tree = nodeSetStructure.LinkKind("ApplyingOfInheritance_Tree");
            Attribute = nodeSetStructure.TreeKind("Attribute");
            AttributeEditor = nodeSetStructure.TreeKind("AttributeEditor");
            AutoIncrementTreeKeyProperties = nodeSetStructure.OnlyKind("AutoIncrementTreeKeyProperties");
            AutoIncrementTreeKind = nodeSetStructure.TreeKind("AutoIncrementTreeKind");
            BackwardEdge = nodeSetStructure.OnlyKind("BackwardEdge");
            BackwardHeapEdge = nodeSetStructure.OnlyKind("BackwardHeapEdge");
            BackwardLinkEdge = nodeSetStructure.OnlyKind("BackwardLinkEdge");
            BackwardOnlyEdge = nodeSetStructure.OnlyKind("BackwardOnlyEdge");
            BackwardStateEdge = nodeSetStructure.OnlyKind("BackwardStateEdge");
            BackwardTreeEdge = nodeSetStructure.OnlyKind("BackwardTreeEdge");
            BaseAutoIncrementTreeKind = nodeSetStructure.TreeKind("BaseAutoIncrementTreeKind");
            BaseDateTimeTreeKind = nodeSetStructure.TreeKind("BaseDateTimeTreeKind");
            BaseDecimalTreeKind = nodeSetStructure.TreeKind("BaseDecimalTreeKind");
            BaseHeapKind = nodeSetStructure.TreeKind("BaseHeapKind");
            BaseIntTreeKind = nodeSetStructure.TreeKind("BaseIntTreeKind");
            BaseKind = nodeSetStructure.TreeKind("BaseKind");
            BaseLinkKind = nodeSetStructure.TreeKind("BaseLinkKind");
            BaseMandatoryOnlyKind = nodeSetStructure.TreeKind("BaseMandatoryOnlyKind");
            BaseMonoParentKind = nodeSetStructure.TreeKind("BaseMonoParentKind");
            BaseOnlyKind = nodeSetStructure.TreeKind("BaseOnlyKind");
            BaseOptionalOnlyKind = nodeSetStructure.TreeKind("BaseOptionalOnlyKind");
            BaseRankTreeKind = nodeSetStructure.TreeKind("BaseRankTreeKind");
            BaseStringTreeKind = nodeSetStructure.TreeKind("BaseStringTreeKind");
            BaseTreeKind = nodeSetStructure.TreeKind("BaseTreeKind");
            BasicColumn = nodeSetStructure.TreeKind("BasicColumn");
            BoolField = nodeSetStructure.TreeKind("BoolField");
            BoolFieldEditor = nodeSetStructure.TreeKind("BoolFieldEditor");
            CalendarIncomingEvent = nodeSetStructure.TreeKind("CalendarIncomingEvent");
            ChildLinkNodesColumn = nodeSetStructure.LinkKind("ChildLinkNodesColumn");
            ClientAddOn = nodeSetStructure.TreeKind("ClientAddOn");
            ClientAddOnRoleKind = nodeSetStructure.LinkKind("ClientAddOnRoleKind");
            Color = nodeSetStructure.TreeKind("Color");
            // Column is fetched with HeapKind(...). The casts to Data.HeapKind on later states
            // depend on this.
            Column = nodeSetStructure.HeapKind("Column");
            ComboBoxBehavior = nodeSetStructure.TreeKind("ComboBoxBehavior");
            ConditionalNodeIcon = nodeSetStructure.TreeKind("ConditionalNodeIcon");
            ConditionalNodeLabelStyle = nodeSetStructure.TreeKind("ConditionalNodeLabelStyle");
            // Config is one of nine heap kinds. The others are Column, DsetaClass, IncomingEvent,
            // ModePrefix, Role, SqlFunctionNonQuery, SqlFunctionReader and SqlServiceInfo.
            Config = nodeSetStructure.HeapKind("Config");
            ConfigPriority = nodeSetStructure.TreeKind("ConfigPriority");
            ConfiguredColumn = nodeSetStructure.TreeKind("ConfiguredColumn");
            ConfiguredView = nodeSetStructure.LinkKind("ConfiguredView");
            ContentColumnTextStyle = nodeSetStructure.TreeKind("ContentColumnTextStyle");
            ContributionLink = nodeSetStructure.LinkKind("ContributionLink");
            ContributorNodeColumn = nodeSetStructure.OnlyKind("ContributorNodeColumn");
            ContributorNodeColumnContributor = nodeSetStructure.LinkKind("ContributorNodeColumnContributor");
            CyclicalIncomingEvent = nodeSetStructure.TreeKind("CyclicalIncomingEvent");
            DataProcessingLocation = nodeSetStructure.TreeKind("DataProcessingLocation");
            DataSupervisor = nodeSetStructure.TreeKind("DataSupervisor");
            DataType = nodeSetStructure.TreeKind("DataType");
            DataTypeGetter = nodeSetStructure.TreeKind("DataTypeGetter");
            DataTypeGetterExpressionColumn = nodeSetStructure.LinkKind("DataTypeGetterExpressionColumn");
            DateTimeField = nodeSetStructure.TreeKind("DateTimeField");
            DateTimeFieldEditor = nodeSetStructure.TreeKind("DateTimeFieldEditor");
            DateTimeTreeKind = nodeSetStructure.TreeKind("DateTimeTreeKind");
            DateTimeTreeKindAccuracy = nodeSetStructure.TreeKind("DateTimeTreeKindAccuracy");
            DecimalField = nodeSetStructure.TreeKind("DecimalField");
            DecimalFieldEditor = nodeSetStructure.TreeKind("DecimalFieldEditor");
            DecimalTreeKind = nodeSetStructure.TreeKind("DecimalTreeKind");
            DeletingIncomingEvent = nodeSetStructure.OnlyKind("DeletingIncomingEvent");
            DeletingOutgoingNodeAction = nodeSetStructure.TreeKind("DeletingOutgoingNodeAction");
            DisplayedColumn = nodeSetStructure.TreeKind("DisplayedColumn");
            DoubleField = nodeSetStructure.TreeKind("DoubleField");
            DoubleFieldEditor = nodeSetStructure.TreeKind("DoubleFieldEditor");
            DsetaClass = nodeSetStructure.HeapKind("DsetaClass");
            DsetaClassFilter = nodeSetStructure.TreeKind("DsetaClassFilter");
            DsetaClassFiltering = nodeSetStructure.LinkKind("DsetaClassFiltering");
            Edge = nodeSetStructure.LinkKind("Edge");
            Editor = nodeSetStructure.TreeKind("Editor");
            ErrorMessage = nodeSetStructure.TreeKind("ErrorMessage");
            ExternalCall = nodeSetStructure.TreeKind("ExternalCall");
            ExternalFunction = nodeSetStructure.TreeKind("ExternalFunction");
            ExternalService = nodeSetStructure.TreeKind("ExternalService");
            ExternalServiceBase = nodeSetStructure.TreeKind("ExternalServiceBase");
            Field = nodeSetStructure.TreeKind("Field");
            FieldColumn = nodeSetStructure.LinkKind("FieldColumn");
            FieldEditor = nodeSetStructure.TreeKind("FieldEditor");
            FieldEvaluator = nodeSetStructure.LinkKind("FieldEvaluator");
            FontFamily = nodeSetStructure.TreeKind("FontFamily");
            FontStyle = nodeSetStructure.TreeKind("FontStyle");
            ForwardEdge = nodeSetStructure.OnlyKind("ForwardEdge");
            ForwardHeapEdge = nodeSetStructure.OnlyKind("ForwardHeapEdge");
            ForwardLinkEdge = nodeSetStructure.OnlyKind("ForwardLinkEdge");
            ForwardOnlyEdge = nodeSetStructure.OnlyKind("ForwardOnlyEdge");
            ForwardStateEdge = nodeSetStructure.OnlyKind("ForwardStateEdge");
            ForwardTreeEdge = nodeSetStructure.OnlyKind("ForwardTreeEdge");
            Function = nodeSetStructure.TreeKind("Function");
            GetterExpression = nodeSetStructure.TreeKind("GetterExpression");
            GuiVertex = nodeSetStructure.TreeKind("GuiVertex");
            GuiWayBuilder = nodeSetStructure.OnlyKind("GuiWayBuilder");
            HeapEdge = nodeSetStructure.OnlyKind("HeapEdge");
            HeapEvaluator = nodeSetStructure.LinkKind("HeapEvaluator");
            HeapFieldEvaluator = nodeSetStructure.LinkKind("HeapFieldEvaluator");
            HeapGuiVertex = nodeSetStructure.TreeKind("HeapGuiVertex");
            // The member named HeapKind is a tree kind fetched with TreeKind("HeapKind"), not a
            // heap kind. LinkKind, OnlyKind and TreeKind below are also tree kinds named after
            // categories.
            HeapKind = nodeSetStructure.TreeKind("HeapKind");
            HeapNodeAction = nodeSetStructure.OnlyKind("HeapNodeAction");
            HeapStateEvaluator = nodeSetStructure.LinkKind("HeapStateEvaluator");
            HeapVertex = nodeSetStructure.TreeKind("HeapVertex");
            HeapView = nodeSetStructure.LinkKind("HeapView");
            HeapWayVertex = nodeSetStructure.TreeKind("HeapWayVertex");
            HidingColumn = nodeSetStructure.TreeKind("HidingColumn");
            HugeEdge = nodeSetStructure.OnlyKind("HugeEdge");
            Icon = nodeSetStructure.TreeKind("Icon");
            IconField = nodeSetStructure.TreeKind("IconField");
            IconFieldEditor = nodeSetStructure.TreeKind("IconFieldEditor");
            IconFilter = nodeSetStructure.TreeKind("IconFilter");
            IconFiltering = nodeSetStructure.LinkKind("IconFiltering");
            IconSize = nodeSetStructure.TreeKind("IconSize");
            ImageField = nodeSetStructure.TreeKind("ImageField");
            ImageFieldEditor = nodeSetStructure.TreeKind("ImageFieldEditor");
            ImageLayout = nodeSetStructure.TreeKind("ImageLayout");
            IncomingEvent = nodeSetStructure.HeapKind("IncomingEvent");
            InfoMessage = nodeSetStructure.TreeKind("InfoMessage");
            InheritanceLayer = nodeSetStructure.TreeKind("InheritanceLayer");
            InsertingHeapNodeAction = nodeSetStructure.OnlyKind("InsertingHeapNodeAction");
            InsertingIncomingEvent = nodeSetStructure.OnlyKind("InsertingIncomingEvent");
            InsertingLinkNodeAction = nodeSetStructure.OnlyKind("InsertingLinkNodeAction");
            InsertingNodeAction = nodeSetStructure.OnlyKind("InsertingNodeAction");
            InsertingOnlyNodeAction = nodeSetStructure.OnlyKind("InsertingOnlyNodeAction");
            InsertingOutgoingNodeAction = nodeSetStructure.TreeKind("InsertingOutgoingNodeAction");
            InsertingTreeNodeAction = nodeSetStructure.OnlyKind("InsertingTreeNodeAction");
            InsertingUpdatingOutgoingNodeAction = nodeSetStructure.TreeKind("InsertingUpdatingOutgoingNodeAction");
            IntField = nodeSetStructure.TreeKind("IntField");
            IntFieldEditor = nodeSetStructure.TreeKind("IntFieldEditor");
            IntTreeKind = nodeSetStructure.TreeKind("IntTreeKind");
            Ip = nodeSetStructure.TreeKind("Ip");
            IpAddress = nodeSetStructure.TreeKind("IpAddress");
            IpFiltering = nodeSetStructure.TreeKind("IpFiltering");
            IpRange = nodeSetStructure.TreeKind("IpRange");
            IpSubnet = nodeSetStructure.TreeKind("IpSubnet");
            KeyKind = nodeSetStructure.TreeKind("KeyKind");
            KeyKindConstraint = nodeSetStructure.LinkKind("KeyKindConstraint");
            KeyKindEvaluator = nodeSetStructure.LinkKind("KeyKindEvaluator");
            KeyParentNodeColumn = nodeSetStructure.LinkKind("KeyParentNodeColumn");
            KeyUpdatingIncomingEvent = nodeSetStructure.OnlyKind("KeyUpdatingIncomingEvent");
            Kind = nodeSetStructure.TreeKind("Kind");
            LabelColumnTextStyle = nodeSetStructure.TreeKind("LabelColumnTextStyle");
            LazyLoading = nodeSetStructure.TreeKind("LazyLoading");
            LinkBetweenAccessAndRole = nodeSetStructure.LinkKind("LinkBetweenAccessAndRole");
            LinkBetweenModeAndCore = nodeSetStructure.LinkKind("LinkBetweenModeAndCore");
            // The doubled suffix is part of the schema name and must be passed whole.
            LinkBetweenModeAndCore_Link_Link = nodeSetStructure.LinkKind("LinkBetweenModeAndCore_Link_Link");
            LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly = nodeSetStructure.LinkKind("LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly");
            LinkBetweenModeAndCore_OptionalOnly_OptionalOnly = nodeSetStructure.LinkKind("LinkBetweenModeAndCore_OptionalOnly_OptionalOnly");
            LinkBetweenModeAndCore_Tree_Tree = nodeSetStructure.LinkKind("LinkBetweenModeAndCore_Tree_Tree");
            LinkEdge = nodeSetStructure.OnlyKind("LinkEdge");
            LinkGuiVertex = nodeSetStructure.TreeKind("LinkGuiVertex");
            LinkKind = nodeSetStructure.TreeKind("LinkKind");
            LinkNodeAction = nodeSetStructure.OnlyKind("LinkNodeAction");
            LinkVertex = nodeSetStructure.TreeKind("LinkVertex");
            LinkView = nodeSetStructure.LinkKind("LinkView");
            LinkWayVertex = nodeSetStructure.TreeKind("LinkWayVertex");
            MandatoryOnlyKind = nodeSetStructure.TreeKind("MandatoryOnlyKind");
            Message = nodeSetStructure.TreeKind("Message");
            MigrationBehaviour = nodeSetStructure.TreeKind("MigrationBehaviour");
            ModeGenesis = nodeSetStructure.LinkKind("ModeGenesis");
            ModeGenesis_MandatoryOnly_MandatoryOnly = nodeSetStructure.LinkKind("ModeGenesis_MandatoryOnly_MandatoryOnly");
            ModeGenesis_OptionalOnly_OptionalOnly = nodeSetStructure.LinkKind("ModeGenesis_OptionalOnly_OptionalOnly");
            ModeGenesis_Tree_Tree = nodeSetStructure.LinkKind("ModeGenesis_Tree_Tree");
            ModeKind = nodeSetStructure.TreeKind("ModeKind");
            ModeLinkKind = nodeSetStructure.TreeKind("ModeLinkKind");
            ModeMandatoryOnlyKind = nodeSetStructure.TreeKind("ModeMandatoryOnlyKind");
            ModeMonoParentKind = nodeSetStructure.TreeKind("ModeMonoParentKind");
            ModeOnlyKind = nodeSetStructure.TreeKind("ModeOnlyKind");
            ModeOptionalOnlyKind = nodeSetStructure.TreeKind("ModeOptionalOnlyKind");
            ModePrefix = nodeSetStructure.HeapKind("ModePrefix");
            ModeTreeKind = nodeSetStructure.TreeKind("ModeTreeKind");
            ModifyingColumn = nodeSetStructure.TreeKind("ModifyingColumn");
            MonoParentGuiVertex = nodeSetStructure.TreeKind("MonoParentGuiVertex");
            MonoParentKind = nodeSetStructure.TreeKind("MonoParentKind");
            MonoParentVertex = nodeSetStructure.TreeKind("MonoParentVertex");
            MonoParentWayVertex = nodeSetStructure.TreeKind("MonoParentWayVertex");
            NodeFiltering = nodeSetStructure.TreeKind("NodeFiltering");
            NodeGetter = nodeSetStructure.TreeKind("NodeGetter");
            NodeListGetter = nodeSetStructure.TreeKind("NodeListGetter");
            NodeListGetterExpressionColumn = nodeSetStructure.LinkKind("NodeListGetterExpressionColumn");
            NodeSorting = nodeSetStructure.TreeKind("NodeSorting");
            OneToOneAttributeEvaluator = nodeSetStructure.LinkKind("OneToOneAttributeEvaluator");
            OneToOneEvaluator = nodeSetStructure.LinkKind("OneToOneEvaluator");
            OneToOneFieldEvaluator = nodeSetStructure.LinkKind("OneToOneFieldEvaluator");
            OneToOneStateEvaluator = nodeSetStructure.LinkKind("OneToOneStateEvaluator");
            OnlyEdge = nodeSetStructure.OnlyKind("OnlyEdge");
            OnlyEvaluator = nodeSetStructure.LinkKind("OnlyEvaluator");
            OnlyFieldEvaluator = nodeSetStructure.LinkKind("OnlyFieldEvaluator");
            OnlyGuiVertex = nodeSetStructure.TreeKind("OnlyGuiVertex");
            OnlyKind = nodeSetStructure.TreeKind("OnlyKind");
            OnlyNodeAction = nodeSetStructure.OnlyKind("OnlyNodeAction");
            OnlyParentNodeColumn = nodeSetStructure.OnlyKind("OnlyParentNodeColumn");
            OnlyStateEvaluator = nodeSetStructure.LinkKind("OnlyStateEvaluator");
            OnlyVertex = nodeSetStructure.TreeKind("OnlyVertex");
            OnlyView = nodeSetStructure.LinkKind("OnlyView");
            OnlyWayVertex = nodeSetStructure.TreeKind("OnlyWayVertex");
            OptionalOnlyKind = nodeSetStructure.TreeKind("OptionalOnlyKind");
            OutgoingAction = nodeSetStructure.TreeKind("OutgoingAction");
            OutgoingNodeAction = nodeSetStructure.TreeKind("OutgoingNodeAction");
            PeriodBasedIncomingEvent = nodeSetStructure.TreeKind("PeriodBasedIncomingEvent");
            PlugIn = nodeSetStructure.TreeKind("PlugIn");
            PlugInRoleKind = nodeSetStructure.LinkKind("PlugInRoleKind");
            Printing = nodeSetStructure.TreeKind("Printing");
            Property = nodeSetStructure.TreeKind("Property");
            PropertyColumn = nodeSetStructure.LinkKind("PropertyColumn");
            PropertyEvaluator = nodeSetStructure.LinkKind("PropertyEvaluator");
            PropertyGroup = nodeSetStructure.LinkKind("PropertyGroup");
            PublicRoleKind = nodeSetStructure.LinkKind("PublicRoleKind");
            RankField = nodeSetStructure.TreeKind("RankField");
            RankFieldEditor = nodeSetStructure.TreeKind("RankFieldEditor");
            RankTreeKind = nodeSetStructure.TreeKind("RankTreeKind");
            // Role is a heap kind, so its states are HeapTreeState and the key kind in
            // LinkBetweenAccessAndRole that targets it is a HeapKeyKind.
            Role = nodeSetStructure.HeapKind("Role");
            // This is a property read, not a name lookup. It is the one kind entry with no string.
            Root = nodeSetStructure.RootKind;
            RootPrivate = nodeSetStructure.OnlyKind("RootPrivate");
            RsaPublicKey = nodeSetStructure.OnlyKind("RsaPublicKey");
            ServerAddOn = nodeSetStructure.TreeKind("ServerAddOn");
            ServiceInformation = nodeSetStructure.OnlyKind("ServiceInformation");
            SingleNodeGetter = nodeSetStructure.TreeKind("SingleNodeGetter");
            SingleNodeGetterExpressionColumn = nodeSetStructure.LinkKind("SingleNodeGetterExpressionColumn");
            SortingColumn = nodeSetStructure.TreeKind("SortingColumn");
            SqlArgument = nodeSetStructure.TreeKind("SqlArgument");
            SqlArgumentInfo = nodeSetStructure.LinkKind("SqlArgumentInfo");
            SqlCall = nodeSetStructure.TreeKind("SqlCall");
            SqlCallProcedure = nodeSetStructure.TreeKind("SqlCallProcedure");
            SqlCallProcedureNonQuery = nodeSetStructure.TreeKind("SqlCallProcedureNonQuery");
            SqlCallProcedureReader = nodeSetStructure.TreeKind("SqlCallProcedureReader");
            SqlCallScript = nodeSetStructure.TreeKind("SqlCallScript");
            SqlCallScriptNonQuery = nodeSetStructure.TreeKind("SqlCallScriptNonQuery");
            SqlCallScriptReader = nodeSetStructure.TreeKind("SqlCallScriptReader");
            SqlFunction = nodeSetStructure.TreeKind("SqlFunction");
            SqlFunctionInfo = nodeSetStructure.LinkKind("SqlFunctionInfo");
            SqlFunctionNonQuery = nodeSetStructure.HeapKind("SqlFunctionNonQuery");
            SqlFunctionReader = nodeSetStructure.HeapKind("SqlFunctionReader");
            SqlProcedure = nodeSetStructure.TreeKind("SqlProcedure");
            SqlProcedureInfo = nodeSetStructure.LinkKind("SqlProcedureInfo");
            SqlProcedureNonQuery = nodeSetStructure.TreeKind("SqlProcedureNonQuery");
            SqlProcedureNonQueryInfo = nodeSetStructure.LinkKind("SqlProcedureNonQueryInfo");
            SqlProcedureReader = nodeSetStructure.TreeKind("SqlProcedureReader");
            SqlProcedureReaderInfo = nodeSetStructure.LinkKind("SqlProcedureReaderInfo");
            SqlScript = nodeSetStructure.TreeKind("SqlScript");
            SqlScriptInfo = nodeSetStructure.LinkKind("SqlScriptInfo");
            SqlScriptNonQuery = nodeSetStructure.TreeKind("SqlScriptNonQuery");
            SqlScriptNonQueryInfo = nodeSetStructure.LinkKind("SqlScriptNonQueryInfo");
            SqlScriptReader = nodeSetStructure.TreeKind("SqlScriptReader");
            SqlScriptReaderInfo = nodeSetStructure.LinkKind("SqlScriptReaderInfo");
            SqlService = nodeSetStructure.TreeKind("SqlService");
            SqlServiceInfo = nodeSetStructure.HeapKind("SqlServiceInfo");
            // The left side is the member named State. The right side calls TreeKind("State").
            State = nodeSetStructure.TreeKind("State");
            StateColumn = nodeSetStructure.LinkKind("StateColumn");
            StateEdge = nodeSetStructure.OnlyKind("StateEdge");
            StateEditor = nodeSetStructure.TreeKind("StateEditor");
            StateEvaluator = nodeSetStructure.LinkKind("StateEvaluator");
            StorageMode = nodeSetStructure.TreeKind("StorageMode");
            StringField = nodeSetStructure.TreeKind("StringField");
            StringFieldEditor = nodeSetStructure.TreeKind("StringFieldEditor");
            StringTreeKind = nodeSetStructure.TreeKind("StringTreeKind");
            SystemIncomingEvent = nodeSetStructure.TreeKind("SystemIncomingEvent");
            TextAlignment = nodeSetStructure.TreeKind("TextAlignment");
            TextStyle = nodeSetStructure.TreeKind("TextStyle");
            Theme = nodeSetStructure.TreeKind("Theme");
            TimeBasedIncomingEvent = nodeSetStructure.TreeKind("TimeBasedIncomingEvent");
            TreeEdge = nodeSetStructure.OnlyKind("TreeEdge");
            TreeGuiVertex = nodeSetStructure.TreeKind("TreeGuiVertex");
            TreeKeyColumn = nodeSetStructure.OnlyKind("TreeKeyColumn");
            TreeKeyEvaluator = nodeSetStructure.OnlyKind("TreeKeyEvaluator");
            // The left side is the member named TreeKind, and the right side calls the TreeKind
            // lookup method with the string "TreeKind".
            TreeKind = nodeSetStructure.TreeKind("TreeKind");
            TreeNodeAction = nodeSetStructure.OnlyKind("TreeNodeAction");
            TreeParentNodeColumn = nodeSetStructure.OnlyKind("TreeParentNodeColumn");
            TreeVertex = nodeSetStructure.TreeKind("TreeVertex");
            TreeView = nodeSetStructure.LinkKind("TreeView");
            TreeWayVertex = nodeSetStructure.TreeKind("TreeWayVertex");
            // The member named Trigger is a tree kind. Trigger handles come from Trigger(...)
            // calls on other kinds.
            Trigger = nodeSetStructure.TreeKind("Trigger");
            TriggerColumn = nodeSetStructure.LinkKind("TriggerColumn");
            TriggerEditor = nodeSetStructure.TreeKind("TriggerEditor");
            TriggerEvaluator = nodeSetStructure.LinkKind("TriggerEvaluator");
            TypedEdge = nodeSetStructure.OnlyKind("TypedEdge");
            TypedNodeAction = nodeSetStructure.OnlyKind("TypedNodeAction");
            UniqueChildMergedViewColumn = nodeSetStructure.LinkKind("UniqueChildMergedViewColumn");
            UpdatingHeapNodeAction = nodeSetStructure.OnlyKind("UpdatingHeapNodeAction");
            UpdatingIncomingEvent = nodeSetStructure.OnlyKind("UpdatingIncomingEvent");
            UpdatingLinkNodeAction = nodeSetStructure.OnlyKind("UpdatingLinkNodeAction");
            UpdatingNodeAction = nodeSetStructure.OnlyKind("UpdatingNodeAction");
            UpdatingOnlyNodeAction = nodeSetStructure.OnlyKind("UpdatingOnlyNodeAction");
            UpdatingOutgoingNodeAction = nodeSetStructure.TreeKind("UpdatingOutgoingNodeAction");
            UpdatingTreeNodeAction = nodeSetStructure.OnlyKind("UpdatingTreeNodeAction");
            Vertex = nodeSetStructure.TreeKind("Vertex");
            View = nodeSetStructure.LinkKind("View");
            ViewConditionalNodeIcon = nodeSetStructure.TreeKind("ViewConditionalNodeIcon");
            ViewConditionalNodeLabelStyle = nodeSetStructure.TreeKind("ViewConditionalNodeLabelStyle");
            WarningMessage = nodeSetStructure.TreeKind("WarningMessage");
            WayBuilder = nodeSetStructure.OnlyKind("WayBuilder");
            WayVertex = nodeSetStructure.TreeKind("WayVertex");
            WebServer = nodeSetStructure.OnlyKind("WebServer");
            // The first phase ends with WeekBasedIncomingEvent. A new kind inserted in
            // alphabetical order above stays in that phase.
            WeekBasedIncomingEvent = nodeSetStructure.TreeKind("WeekBasedIncomingEvent");

            // Fields, states, key kinds and triggers of each kind
            Access__Password = ((Nodes.Kind)Access).StringField("Password");
            // Field lookups are called on the owner cast to Nodes.Kind, so the same call shape
            // works for tree, only, heap and link owners and for Root.
            Access__UpperCaseLogin = ((Nodes.Kind)Access).StringField("UpperCaseLogin");
            Access__InvalidPassword = ((Nodes.Kind)Access).BoolField("InvalidPassword");
            Access__Logged = ((Nodes.Kind)Access).BoolField("Logged");
            Access__Authorized = ((Nodes.Kind)Access).BoolField("Authorized");
            Access__DenyingReason = ((Nodes.Kind)Access).StringField("DenyingReason");
            // The nullable date-time handle needs NullableDateTimeField(...); DateTimeField(...)
            // would not match the declared type.
            Access__GrantedOn = ((Nodes.Kind)Access).NullableDateTimeField("GrantedOn");
            Access__GuiVersion = ((Nodes.Kind)Access).StringField("GuiVersion");
            Access__LastUsedIP = ((Nodes.Kind)Access).StringField("LastUsedIP");
            Access__LastUsedPort = ((Nodes.Kind)Access).NullableIntField("LastUsedPort");
            Access__LastSessionIn = ((Nodes.Kind)Access).NullableDateTimeField("LastSessionIn");
            Access__LastSessionOut = ((Nodes.Kind)Access).NullableDateTimeField("LastSessionOut");
            Access__CreationDate = ((Nodes.Kind)Access).NullableDateTimeField("CreationDate");
            Access__AccessAllAppliRoles = ((Nodes.Kind)Access).BoolField("AccessAllAppliRoles");
            Access__Anonymous = ((Nodes.Kind)Access).BoolField("Anonymous");
            // A state is created on the typed owner, and the target kind is cast to its Data
            // category. The empty prefix means this is Access's only state toward IpFiltering.
            // IpFiltering was assigned in the first phase.
            Access__IpFiltering = Access.State((Data.TreeKind)IpFiltering, "");
            AddOnManager__URL = ((Nodes.Kind)AddOnManager).StringField("URL");
            AddOnManager__PublicKey = ((Nodes.Kind)AddOnManager).StringField("PublicKey");
            // States are created on the typed owner, without the Nodes.Kind cast used for fields.
            AppliArchitect__Config = AppliArchitect.State((Data.HeapKind)Config, "");
            // A key kind is created on the link kind, with the target cast to its Data category.
            // The Data cast must match the target's real category, here TreeKind.
            ApplyingOfInheritance__BaseMonoParentKind = ApplyingOfInheritance.KeyKind((Data.TreeKind)BaseMonoParentKind, "");
            ApplyingOfInheritance__InheritanceLayer = ApplyingOfInheritance.KeyKind((Data.TreeKind)InheritanceLayer, "");
            // RankField(...) is called on a link kind cast to Nodes.Kind, the same route as for
            // tree kinds.
            ApplyingOfInheritance__Rank = ((Nodes.Kind)ApplyingOfInheritance).RankField("Rank");
            Attribute__AllowNull = ((Nodes.Kind)Attribute).BoolField("AllowNull");
            Attribute__DefaultValue = ((Nodes.Kind)Attribute).StringField("DefaultValue");
            Attribute__UniqueInParent = ((Nodes.Kind)Attribute).BoolField("UniqueInParent");
            // An OnlyKind owner, cast to Nodes.Kind, takes the same IntField(...) call as a tree
            // kind.
            AutoIncrementTreeKeyProperties__KeyLastValue = ((Nodes.Kind)AutoIncrementTreeKeyProperties).IntField("KeyLastValue");
            BaseAutoIncrementTreeKind__KeyFormat = ((Nodes.Kind)BaseAutoIncrementTreeKind).StringField("KeyFormat");
            BaseDateTimeTreeKind__KeyMinValue = ((Nodes.Kind)BaseDateTimeTreeKind).DateTimeField("KeyMinValue");
            BaseDateTimeTreeKind__KeyMaxValue = ((Nodes.Kind)BaseDateTimeTreeKind).DateTimeField("KeyMaxValue");
            BaseDateTimeTreeKind__TimeZoneInvariant = ((Nodes.Kind)BaseDateTimeTreeKind).BoolField("TimeZoneInvariant");
            BaseDateTimeTreeKind__KeyFormat = ((Nodes.Kind)BaseDateTimeTreeKind).StringField("KeyFormat");
            // Empty prefix, tree owner and tree target give a TreeTreeState.
            BaseDateTimeTreeKind__DateTimeTreeKindAccuracy = BaseDateTimeTreeKind.State((Data.TreeKind)DateTimeTreeKindAccuracy, "");
            BaseDecimalTreeKind__KeyMinValue = ((Nodes.Kind)BaseDecimalTreeKind).DecimalField("KeyMinValue");
            BaseDecimalTreeKind__KeyMaxValue = ((Nodes.Kind)BaseDecimalTreeKind).DecimalField("KeyMaxValue");
            BaseDecimalTreeKind__KeyFormat = ((Nodes.Kind)BaseDecimalTreeKind).StringField("KeyFormat");
            BaseIntTreeKind__KeyMinValue = ((Nodes.Kind)BaseIntTreeKind).IntField("KeyMinValue");
            BaseIntTreeKind__KeyMaxValue = ((Nodes.Kind)BaseIntTreeKind).IntField("KeyMaxValue");
            BaseIntTreeKind__KeyFormat = ((Nodes.Kind)BaseIntTreeKind).StringField("KeyFormat");
            BaseKind__LazyLoading = BaseKind.State((Data.TreeKind)LazyLoading, "");
            BaseKind__MigrationBehaviour = BaseKind.State((Data.TreeKind)MigrationBehaviour, "");
            // Triggers are fetched by name like fields, through the Nodes.Kind cast.
            BaseLinkKind__InsertFinalModes = ((Nodes.Kind)BaseLinkKind).Trigger("InsertFinalModes");
            BaseLinkKind__InsertDiagonalFinalModes = ((Nodes.Kind)BaseLinkKind).Trigger("InsertDiagonalFinalModes");
            BaseMonoParentKind__CanBeFrozen = ((Nodes.Kind)BaseMonoParentKind).BoolField("CanBeFrozen");
            BaseOptionalOnlyKind__Modal = ((Nodes.Kind)BaseOptionalOnlyKind).BoolField("Modal");
            BaseRankTreeKind__KeyFormat = ((Nodes.Kind)BaseRankTreeKind).StringField("KeyFormat");
            BaseStringTreeKind__KeyMinLength = ((Nodes.Kind)BaseStringTreeKind).IntField("KeyMinLength");
            BaseStringTreeKind__KeyMaxLength = ((Nodes.Kind)BaseStringTreeKind).IntField("KeyMaxLength");
            BaseStringTreeKind__Mask = ((Nodes.Kind)BaseStringTreeKind).StringField("Mask");
            BaseTreeKind__KeyCode = ((Nodes.Kind)BaseTreeKind).StringField("KeyCode");
            BaseTreeKind__KeyName = ((Nodes.Kind)BaseTreeKind).StringField("KeyName");
            BaseTreeKind__KeyHeader = ((Nodes.Kind)BaseTreeKind).StringField("KeyHeader");
            BaseTreeKind__KeyDescription = ((Nodes.Kind)BaseTreeKind).StringField("KeyDescription");
            // The "NodeKey" prefix separates these two states from other states toward TextStyle
            // and TextAlignment.
            BaseTreeKind__NodeKeyTextStyle = BaseTreeKind.State((Data.TreeKind)TextStyle, "NodeKey");
            BaseTreeKind__NodeKeyTextAlignment = BaseTreeKind.State((Data.TreeKind)TextAlignment, "NodeKey");
            BasicColumn__Column = BasicColumn.State((Data.HeapKind)Column, "");
            CalendarIncomingEvent__DateTime = ((Nodes.Kind)CalendarIncomingEvent).DateTimeField("DateTime");
            // View is cast to Data.LinkKind because View is a link kind. The result is a
            // LinkKeyKind.
            ChildLinkNodesColumn__View = ChildLinkNodesColumn.KeyKind((Data.LinkKind)View, "");
            // The argument is the member named KeyKind; the method called is the KeyKind lookup on
            // ChildLinkNodesColumn.
            ChildLinkNodesColumn__KeyKind = ChildLinkNodesColumn.KeyKind((Data.TreeKind)KeyKind, "");
            ChildLinkNodesColumn__AlternativeNodeLabel = ((Nodes.Kind)ChildLinkNodesColumn).StringField("AlternativeNodeLabel");
            ChildLinkNodesColumn__DefaultValue = ((Nodes.Kind)ChildLinkNodesColumn).StringField("DefaultValue");
            ChildLinkNodesColumn__TextFilteringEnabled = ((Nodes.Kind)ChildLinkNodesColumn).BoolField("TextFilteringEnabled");
            ChildLinkNodesColumn__FilteringCondition = ((Nodes.Kind)ChildLinkNodesColumn).StringField("FilteringCondition");
            ChildLinkNodesColumn__SelectableNodes = ((Nodes.Kind)ChildLinkNodesColumn).StringField("SelectableNodes");
            ChildLinkNodesColumn__ShowIconInDataGrid = ((Nodes.Kind)ChildLinkNodesColumn).BoolField("ShowIconInDataGrid");
            // The prefix "Second" keeps this state apart from the key kind
            // ChildLinkNodesColumn__KeyKind, which targets the same kind with an empty prefix.
            ChildLinkNodesColumn__SecondKeyKind = ChildLinkNodesColumn.State((Data.TreeKind)KeyKind, "Second");
            ChildLinkNodesColumn__WrappingWayVertex = ChildLinkNodesColumn.State((Data.TreeKind)WayVertex, "Wrapping");
            ChildLinkNodesColumn__SortByDataTypeGetter = ChildLinkNodesColumn.State((Data.TreeKind)DataTypeGetter, "SortBy");
            ClientAddOn__Name = ((Nodes.Kind)ClientAddOn).StringField("Name");
            ClientAddOn__FileName = ((Nodes.Kind)ClientAddOn).StringField("FileName");
            ClientAddOn__Description = ((Nodes.Kind)ClientAddOn).StringField("Description");
            ClientAddOn__Mandatory = ((Nodes.Kind)ClientAddOn).BoolField("Mandatory");
            ClientAddOnRoleKind__ClientAddOn = ClientAddOnRoleKind.KeyKind((Data.TreeKind)ClientAddOn, "");
            ClientAddOnRoleKind__Kind = ClientAddOnRoleKind.KeyKind((Data.TreeKind)Kind, "");
            Color__Red = ((Nodes.Kind)Color).IntField("Red");
            Color__Green = ((Nodes.Kind)Color).IntField("Green");
            Color__Blue = ((Nodes.Kind)Color).IntField("Blue");
            // FileField(...) is the lookup for file handles.
            Color__Icon = ((Nodes.Kind)Color).FileField("Icon");
            Color__CanBeDeleted = ((Nodes.Kind)Color).BoolField("CanBeDeleted");
            Column__Rank = ((Nodes.Kind)Column).RankField("Rank");
            Column__AlternativeName = ((Nodes.Kind)Column).StringField("AlternativeName");
            Column__AlternativeHeader = ((Nodes.Kind)Column).StringField("AlternativeHeader");
            Column__Displayed = ((Nodes.Kind)Column).BoolField("Displayed");
            Column__DisplayingCondition = ((Nodes.Kind)Column).StringField("DisplayingCondition");
            Column__View = Column.State((Data.LinkKind)View, "");
            Column__TextAlignment = Column.State((Data.TreeKind)TextAlignment, "");
            Column__TextStyle = Column.State((Data.TreeKind)TextStyle, "");
            // The non-empty prefix is what separates this state from Column__TextAlignment. Both
            // link Column to TextAlignment.
            Column__UsedForHeaderAndNameTextAlignment = Column.State((Data.TreeKind)TextAlignment, "UsedForHeaderAndName");
            Column__UsedForHeaderAndNameTextStyle = Column.State((Data.TreeKind)TextStyle, "UsedForHeaderAndName");
            ComboBoxBehavior__Description = ((Nodes.Kind)ComboBoxBehavior).StringField("Description");
            ConditionalNodeIcon__Condition = ((Nodes.Kind)ConditionalNodeIcon).StringField("Condition");
            ConditionalNodeIcon__Description = ((Nodes.Kind)ConditionalNodeIcon).StringField("Description");
            ConditionalNodeIcon__ImageCopy = ((Nodes.Kind)ConditionalNodeIcon).FileField("ImageCopy");
            ConditionalNodeIcon__Icon = ConditionalNodeIcon.State((Data.TreeKind)Icon, "");
            ConditionalNodeLabelStyle__Condition = ((Nodes.Kind)ConditionalNodeLabelStyle).StringField("Condition");
            ConditionalNodeLabelStyle__FontStyle = ConditionalNodeLabelStyle.State((Data.TreeKind)FontStyle, "");
            // Each owner picks its prefixes on its own. "Foreground" toward Color here, on
            // ViewConditionalNodeLabelStyle and on TextStyle are three separate states.
            ConditionalNodeLabelStyle__ForegroundColor = ConditionalNodeLabelStyle.State((Data.TreeKind)Color, "Foreground");
            Config__Name = ((Nodes.Kind)Config).StringField("Name");
            ConfigPriority__AllowUpdate = ((Nodes.Kind)ConfigPriority).BoolField("AllowUpdate");
            ConfigPriority__Config = ConfigPriority.State((Data.HeapKind)Config, "");
            ConfiguredView__View = ConfiguredView.KeyKind((Data.LinkKind)View, "");
            ConfiguredView__Config = ConfiguredView.KeyKind((Data.HeapKind)Config, "");
            ContentColumnTextStyle__Condition = ((Nodes.Kind)ContentColumnTextStyle).StringField("Condition");
            ContentColumnTextStyle__TextStyle = ContentColumnTextStyle.State((Data.TreeKind)TextStyle, "");
            ContributionLink__BaseHeapKind = ContributionLink.KeyKind((Data.TreeKind)BaseHeapKind, "");
            ContributionLink__ContributorDsetaClass = ContributionLink.KeyKind((Data.HeapKind)DsetaClass, "Contributor");
            ContributionLink__NodeTextStyle = ContributionLink.State((Data.TreeKind)TextStyle, "Node");
            ContributionLink__NodeTextAlignment = ContributionLink.State((Data.TreeKind)TextAlignment, "Node");
            ContributorNodeColumn__ShowIconInDataGrid = ((Nodes.Kind)ContributorNodeColumn).BoolField("ShowIconInDataGrid");
            // ContributorNodeColumn is an OnlyKind, so the cast is Data.OnlyKind.
            ContributorNodeColumnContributor__ContributorNodeColumn = ContributorNodeColumnContributor.KeyKind((Data.OnlyKind)ContributorNodeColumn, "");
            // ContributionLink is cast to Data.LinkKind because it is a link kind, which makes
            // this a LinkKeyKind.
            ContributorNodeColumnContributor__ContributionLink = ContributorNodeColumnContributor.KeyKind((Data.LinkKind)ContributionLink, "");
            ContributorNodeColumnContributor__AlternativeNodeLabel = ((Nodes.Kind)ContributorNodeColumnContributor).StringField("AlternativeNodeLabel");
            ContributorNodeColumnContributor__WrappingWayVertex = ContributorNodeColumnContributor.State((Data.TreeKind)WayVertex, "Wrapping");
            CyclicalIncomingEvent__StartsOn = ((Nodes.Kind)CyclicalIncomingEvent).NullableDateTimeField("StartsOn");
            CyclicalIncomingEvent__EndsOn = ((Nodes.Kind)CyclicalIncomingEvent).NullableDateTimeField("EndsOn");
            DataTypeGetter__Format = ((Nodes.Kind)DataTypeGetter).StringField("Format");
            DataTypeGetter__ReturnedDataType = DataTypeGetter.State((Data.TreeKind)DataType, "Returned");
            // MinValue and MaxValue of DateTimeField come from NullableDateTimeField(...).
            DateTimeField__MinValue = ((Nodes.Kind)DateTimeField).NullableDateTimeField("MinValue");
            DateTimeField__MaxValue = ((Nodes.Kind)DateTimeField).NullableDateTimeField("MaxValue");
            DateTimeField__DateOnly = ((Nodes.Kind)DateTimeField).BoolField("DateOnly");
            DateTimeField__HourOnly = ((Nodes.Kind)DateTimeField).BoolField("HourOnly");
            DateTimeField__TimeZoneInvariant = ((Nodes.Kind)DateTimeField).BoolField("TimeZoneInvariant");
            DateTimeField__Format = ((Nodes.Kind)DateTimeField).StringField("Format");
            DateTimeTreeKindAccuracy__Description = ((Nodes.Kind)DateTimeTreeKindAccuracy).StringField("Description");
            DateTimeTreeKindAccuracy__Rank = ((Nodes.Kind)DateTimeTreeKindAccuracy).RankField("Rank");
            // The decimal bounds come from NullableDecimalField(...).
            DecimalField__MinValue = ((Nodes.Kind)DecimalField).NullableDecimalField("MinValue");
            DecimalField__MaxValue = ((Nodes.Kind)DecimalField).NullableDecimalField("MaxValue");
            DecimalField__Format = ((Nodes.Kind)DecimalField).StringField("Format");
            DeletingOutgoingNodeAction__DeletedNodes = ((Nodes.Kind)DeletingOutgoingNodeAction).StringField("DeletedNodes");
            // The owner and the target are the same kind. DisplayedColumn was already assigned in
            // the first phase, so the target is not null here.
            DisplayedColumn__PreviousDisplayedColumn = DisplayedColumn.State((Data.TreeKind)DisplayedColumn, "Previous");
            // Empty prefix toward TextAlignment. The "UsedForHeaderAndName" state toward the same
            // target follows two lines below.
            DisplayedColumn__TextAlignment = DisplayedColumn.State((Data.TreeKind)TextAlignment, "");
            DisplayedColumn__TextStyle = DisplayedColumn.State((Data.TreeKind)TextStyle, "");
            DisplayedColumn__UsedForHeaderAndNameTextAlignment = DisplayedColumn.State((Data.TreeKind)TextAlignment, "UsedForHeaderAndName");
            DisplayedColumn__UsedForHeaderAndNameTextStyle = DisplayedColumn.State((Data.TreeKind)TextStyle, "UsedForHeaderAndName");
            // The double bounds come from NullableDoubleField(...).
            DoubleField__MinValue = ((Nodes.Kind)DoubleField).NullableDoubleField("MinValue");
            DoubleField__MaxValue = ((Nodes.Kind)DoubleField).NullableDoubleField("MaxValue");
            DoubleField__Format = ((Nodes.Kind)DoubleField).StringField("Format");
            DsetaClassFilter__Description = ((Nodes.Kind)DsetaClassFilter).StringField("Description");
            // DsetaClass is cast to Data.HeapKind, so the result is a HeapKeyKind.
            DsetaClassFiltering__DsetaClass = DsetaClassFiltering.KeyKind((Data.HeapKind)DsetaClass, "");
            DsetaClassFiltering__DsetaClassFilter = DsetaClassFiltering.KeyKind((Data.TreeKind)DsetaClassFilter, "");
            // Both key kinds of Edge target Vertex, and only the "Previous" and "Next" prefixes
            // tell them apart.
            Edge__PreviousVertex = Edge.KeyKind((Data.TreeKind)Vertex, "Previous");
            Edge__NextVertex = Edge.KeyKind((Data.TreeKind)Vertex, "Next");
            Edge__Version = ((Nodes.Kind)Edge).StringField("Version");
            Edge__Rank = ((Nodes.Kind)Edge).RankField("Rank");
            Edge__IsNextVertexHidden = ((Nodes.Kind)Edge).BoolField("IsNextVertexHidden");
            Edge__AreAllTheNextVerticesHidden = ((Nodes.Kind)Edge).BoolField("AreAllTheNextVerticesHidden");
            // A link-kind owner with a tree target gives a LinkTreeState.
            Edge__SortByDataTypeGetter = Edge.State((Data.TreeKind)DataTypeGetter, "SortBy");
            ExternalCall__ExternalFunction = ExternalCall.State((Data.TreeKind)ExternalFunction, "");
            Field__UniqueInKind = ((Nodes.Kind)Field).BoolField("UniqueInKind");
            FieldEvaluator__FieldValue = ((Nodes.Kind)FieldEvaluator).StringField("FieldValue");
            ForwardEdge__AllowInsert = ((Nodes.Kind)ForwardEdge).BoolField("AllowInsert");
            ForwardEdge__AllowDelete = ((Nodes.Kind)ForwardEdge).BoolField("AllowDelete");
            ForwardEdge__AlternativeGroupingNodeLabel = ((Nodes.Kind)ForwardEdge).StringField("AlternativeGroupingNodeLabel");
            ForwardEdge__AlternativeGroupingNodeToolTip = ((Nodes.Kind)ForwardEdge).StringField("AlternativeGroupingNodeToolTip");
            ForwardEdge__FilteringCondition = ((Nodes.Kind)ForwardEdge).StringField("FilteringCondition");
            // State(...) is called directly on the OnlyKind handle. The Data.TreeKind cast on Icon
            // picks the tree-target overload.
            ForwardEdge__AlternativeGroupingNodeIcon = ForwardEdge.State((Data.TreeKind)Icon, "AlternativeGroupingNode");
            ForwardLinkEdge__DataGridShowAutoFilterRow = ((Nodes.Kind)ForwardLinkEdge).BoolField("DataGridShowAutoFilterRow");
            ForwardStateEdge__DataGridShowAutoFilterRow = ((Nodes.Kind)ForwardStateEdge).BoolField("DataGridShowAutoFilterRow");
            ForwardTreeEdge__DataGridShowAutoFilterRow = ((Nodes.Kind)ForwardTreeEdge).BoolField("DataGridShowAutoFilterRow");
            GetterExpression__Formula = ((Nodes.Kind)GetterExpression).StringField("Formula");
            GetterExpression__ShowInViews = ((Nodes.Kind)GetterExpression).BoolField("ShowInViews");
            GuiVertex__FollowNextReferenceEdges = ((Nodes.Kind)GuiVertex).BoolField("FollowNextReferenceEdges");
            GuiVertex__ReferencedWayVertex = GuiVertex.State((Data.TreeKind)WayVertex, "Referenced");
            GuiVertex__DuplicateNextReferenceEdges = ((Nodes.Kind)GuiVertex).Trigger("DuplicateNextReferenceEdges");
            GuiWayBuilder__NextVertexPathSuffix = ((Nodes.Kind)GuiWayBuilder).StringField("NextVertexPathSuffix");
            // OnlyKind owner, tree target, prefix "Parameter".
            GuiWayBuilder__ParameterKind = GuiWayBuilder.State((Data.TreeKind)Kind, "Parameter");
            GuiWayBuilder__ParameterReferenceWayVertex = GuiWayBuilder.State((Data.TreeKind)WayVertex, "ParameterReference");
            GuiWayBuilder__BuildANewGuiWay = ((Nodes.Kind)GuiWayBuilder).Trigger("BuildANewGuiWay");
            // Prefix "Hidden" toward DisplayedColumn.
            HidingColumn__HiddenDisplayedColumn = HidingColumn.State((Data.TreeKind)DisplayedColumn, "Hidden");
            Icon__Image = ((Nodes.Kind)Icon).FileField("Image");
            IconField__UseAsNodeIcon = ((Nodes.Kind)IconField).BoolField("UseAsNodeIcon");
            IconFilter__Description = ((Nodes.Kind)IconFilter).StringField("Description");
            IconFiltering__Icon = IconFiltering.KeyKind((Data.TreeKind)Icon, "");
            IconFiltering__IconFilter = IconFiltering.KeyKind((Data.TreeKind)IconFilter, "");
            IconSize__Size = ((Nodes.Kind)IconSize).IntField("Size");
            // NullableIntField("MaxSize") matches the nullable declaration.
            ImageField__MaxSize = ((Nodes.Kind)ImageField).NullableIntField("MaxSize");
            // This is a self-referencing state with prefix "Parent". Its target was assigned in
            // the first phase.
            InheritanceLayer__ParentInheritanceLayer = InheritanceLayer.State((Data.TreeKind)InheritanceLayer, "Parent");
            InsertingHeapNodeAction__ContributorNode = ((Nodes.Kind)InsertingHeapNodeAction).StringField("ContributorNode");
            InsertingOnlyNodeAction__ParentNode = ((Nodes.Kind)InsertingOnlyNodeAction).StringField("ParentNode");
            InsertingOutgoingNodeAction__ReferenceNodes = ((Nodes.Kind)InsertingOutgoingNodeAction).StringField("ReferenceNodes");
            InsertingOutgoingNodeAction__ReferenceValues = ((Nodes.Kind)InsertingOutgoingNodeAction).StringField("ReferenceValues");
            InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists = ((Nodes.Kind)InsertingOutgoingNodeAction).BoolField("ConvertsToUpdatingIfNodeAlreadyExists");
            InsertingTreeNodeAction__ParentNode = ((Nodes.Kind)InsertingTreeNodeAction).StringField("ParentNode");
            InsertingTreeNodeAction__KeyValue = ((Nodes.Kind)InsertingTreeNodeAction).StringField("KeyValue");
            // Trigger lookup on a tree kind through the Nodes.Kind cast.
            InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators = ((Nodes.Kind)InsertingUpdatingOutgoingNodeAction).Trigger("GeneratePropertyEvaluators");
            IntField__MinValue = ((Nodes.Kind)IntField).NullableIntField("MinValue");
            IntField__MaxValue = ((Nodes.Kind)IntField).NullableIntField("MaxValue");
            IntField__Format = ((Nodes.Kind)IntField).StringField("Format");
            Ip__Authorized = ((Nodes.Kind)Ip).BoolField("Authorized");
            IpAddress__Value = ((Nodes.Kind)IpAddress).StringField("Value");
            IpRange__First = ((Nodes.Kind)IpRange).StringField("First");
            IpRange__Last = ((Nodes.Kind)IpRange).StringField("Last");
            IpSubnet__Network = ((Nodes.Kind)IpSubnet).StringField("Network");
            IpSubnet__Mask = ((Nodes.Kind)IpSubnet).StringField("Mask");
            // RankField("Rank") on KeyKind.
            KeyKind__Rank = ((Nodes.Kind)KeyKind).RankField("Rank");
            KeyKind__Version = ((Nodes.Kind)KeyKind).StringField("Version");
            KeyKind__Name = ((Nodes.Kind)KeyKind).StringField("Name");
            KeyKind__Header = ((Nodes.Kind)KeyKind).StringField("Header");
            KeyKind__Description = ((Nodes.Kind)KeyKind).StringField("Description");
            KeyKind__ReverseVersion = ((Nodes.Kind)KeyKind).StringField("ReverseVersion");
            KeyKind__ReverseGroupingNodeLabel = ((Nodes.Kind)KeyKind).StringField("ReverseGroupingNodeLabel");
            KeyKind__CanBeFrozen = ((Nodes.Kind)KeyKind).BoolField("CanBeFrozen");
            // The prefix "KeyParent" names the state toward Kind. The same prefix is used again on
            // KeyKindConstraint, which is a different owner.
            KeyKind__KeyParentKind = KeyKind.State((Data.TreeKind)Kind, "KeyParent");
            // Prefix "Node" toward TextStyle. The next line uses the same prefix toward
            // TextAlignment.
            KeyKind__NodeTextStyle = KeyKind.State((Data.TreeKind)TextStyle, "Node");
            KeyKind__NodeTextAlignment = KeyKind.State((Data.TreeKind)TextAlignment, "Node");
            KeyKindConstraint__ModeLinkKind = KeyKindConstraint.KeyKind((Data.TreeKind)ModeLinkKind, "");
            KeyKindConstraint__KeyKind = KeyKindConstraint.KeyKind((Data.TreeKind)KeyKind, "");
            // Link owner, tree target, prefix "KeyParent".
            KeyKindConstraint__KeyParentKind = KeyKindConstraint.State((Data.TreeKind)Kind, "KeyParent");
            KeyKindEvaluator__InsertingLinkNodeAction = KeyKindEvaluator.KeyKind((Data.OnlyKind)InsertingLinkNodeAction, "");
            KeyKindEvaluator__KeyKind = KeyKindEvaluator.KeyKind((Data.TreeKind)KeyKind, "");
            KeyKindEvaluator__KeyParentNode = ((Nodes.Kind)KeyKindEvaluator).StringField("KeyParentNode");
            KeyKindEvaluator__NodeSettingOrder = ((Nodes.Kind)KeyKindEvaluator).RankField("NodeSettingOrder");
            // LinkView is cast to Data.LinkKind, so this is a LinkKeyKind.
            KeyParentNodeColumn__LinkView = KeyParentNodeColumn.KeyKind((Data.LinkKind)LinkView, "");
            KeyParentNodeColumn__KeyKind = KeyParentNodeColumn.KeyKind((Data.TreeKind)KeyKind, "");
            KeyParentNodeColumn__AlternativeNodeLabel = ((Nodes.Kind)KeyParentNodeColumn).StringField("AlternativeNodeLabel");
            KeyParentNodeColumn__DefaultValue = ((Nodes.Kind)KeyParentNodeColumn).StringField("DefaultValue");
            KeyParentNodeColumn__TextFilteringEnabled = ((Nodes.Kind)KeyParentNodeColumn).BoolField("TextFilteringEnabled");
            KeyParentNodeColumn__FilteringCondition = ((Nodes.Kind)KeyParentNodeColumn).StringField("FilteringCondition");
            KeyParentNodeColumn__SelectableNodes = ((Nodes.Kind)KeyParentNodeColumn).StringField("SelectableNodes");
            KeyParentNodeColumn__ShowIconInDataGrid = ((Nodes.Kind)KeyParentNodeColumn).BoolField("ShowIconInDataGrid");
            KeyParentNodeColumn__WrappingWayVertex = KeyParentNodeColumn.State((Data.TreeKind)WayVertex, "Wrapping");
            // Empty prefix toward ComboBoxBehavior, between two prefixed states.
            KeyParentNodeColumn__ComboBoxBehavior = KeyParentNodeColumn.State((Data.TreeKind)ComboBoxBehavior, "");
            KeyParentNodeColumn__SortByDataTypeGetter = KeyParentNodeColumn.State((Data.TreeKind)DataTypeGetter, "SortBy");
            Kind__AreTypedConstantsGenerated = ((Nodes.Kind)Kind).BoolField("AreTypedConstantsGenerated");
            Kind__Name = ((Nodes.Kind)Kind).StringField("Name");
            Kind__NodeNameFormula = ((Nodes.Kind)Kind).StringField("NodeNameFormula");
            Kind__Header = ((Nodes.Kind)Kind).StringField("Header");
            Kind__Description = ((Nodes.Kind)Kind).StringField("Description");
            Kind__NodeLabelFormula = ((Nodes.Kind)Kind).StringField("NodeLabelFormula");
            Kind__NodeTooltip = ((Nodes.Kind)Kind).StringField("NodeTooltip");
            Kind__GroupingNodeCode = ((Nodes.Kind)Kind).StringField("GroupingNodeCode");
            Kind__GroupingNodeLabel = ((Nodes.Kind)Kind).StringField("GroupingNodeLabel");
            Kind__IsReferenceData = ((Nodes.Kind)Kind).BoolField("IsReferenceData");
            // Kind has two states toward Icon and two toward TextStyle. The "Node", "NodeLabel",
            // "GroupingNode" and "GroupingNodeLabel" prefixes separate them.
            Kind__NodeIcon = Kind.State((Data.TreeKind)Icon, "Node");
            Kind__NodeLabelTextStyle = Kind.State((Data.TreeKind)TextStyle, "NodeLabel");
            Kind__GroupingNodeIcon = Kind.State((Data.TreeKind)Icon, "GroupingNode");
            Kind__GroupingNodeLabelTextStyle = Kind.State((Data.TreeKind)TextStyle, "GroupingNodeLabel");
            // Empty prefix toward StorageMode, the only state of Kind without a prefix.
            Kind__StorageMode = Kind.State((Data.TreeKind)StorageMode, "");
            Kind__DeleteAllNodes = ((Nodes.Kind)Kind).Trigger("DeleteAllNodes");
            LabelColumnTextStyle__Condition = ((Nodes.Kind)LabelColumnTextStyle).StringField("Condition");
            LabelColumnTextStyle__TextStyle = LabelColumnTextStyle.State((Data.TreeKind)TextStyle, "");
            LazyLoading__Description = ((Nodes.Kind)LazyLoading).StringField("Description");
            LinkBetweenAccessAndRole__Access = LinkBetweenAccessAndRole.KeyKind((Data.TreeKind)Access, "");
            // Role is cast to Data.HeapKind, which gives a HeapKeyKind.
            LinkBetweenAccessAndRole__Role = LinkBetweenAccessAndRole.KeyKind((Data.HeapKind)Role, "");
            LinkBetweenAccessAndRole__Logged = ((Nodes.Kind)LinkBetweenAccessAndRole).BoolField("Logged");
            LinkBetweenModeAndCore__ModeKind = LinkBetweenModeAndCore.KeyKind((Data.TreeKind)ModeKind, "");
            // The prefix "Core" marks the key kind toward Kind. The key kind toward ModeKind has
            // an empty prefix.
            LinkBetweenModeAndCore__CoreKind = LinkBetweenModeAndCore.KeyKind((Data.TreeKind)Kind, "Core");
            LinkBetweenModeAndCore__Rank = ((Nodes.Kind)LinkBetweenModeAndCore).RankField("Rank");
            // OnlyKind owner, empty prefix, tree target KeyKind.
            LinkEdge__KeyKind = LinkEdge.State((Data.TreeKind)KeyKind, "");
            LinkKind__BreaksOnSuccessfulCombinationChecking = ((Nodes.Kind)LinkKind).BoolField("BreaksOnSuccessfulCombinationChecking");
            LinkKind__SmartDefaultNaming = ((Nodes.Kind)LinkKind).Trigger("SmartDefaultNaming");
            LinkKind__CreateParentGetters = ((Nodes.Kind)LinkKind).Trigger("CreateParentGetters");
            LinkKind__InsertFirstModes = ((Nodes.Kind)LinkKind).Trigger("InsertFirstModes");
            LinkKind__DeleteModes = ((Nodes.Kind)LinkKind).Trigger("DeleteModes");
            Message__MessageText = ((Nodes.Kind)Message).StringField("MessageText");
            Message__MessageBoxTitle = ((Nodes.Kind)Message).StringField("MessageBoxTitle");
            Message__Addressees = ((Nodes.Kind)Message).StringField("Addressees");
            Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent = ((Nodes.Kind)Message).BoolField("OnlyTriggeredIfRelatedToAnUserIncomingEvent");
            MigrationBehaviour__Description = ((Nodes.Kind)MigrationBehaviour).StringField("Description");
            ModeGenesis__ModeMonoParentKind = ModeGenesis.KeyKind((Data.TreeKind)ModeMonoParentKind, "");
            // ApplyingOfInheritance is cast to Data.LinkKind, which gives a LinkKeyKind.
            ModeGenesis__ApplyingOfInheritance = ModeGenesis.KeyKind((Data.LinkKind)ApplyingOfInheritance, "");
            // ModePrefix is a HeapKind, so this link kind's state is a LinkHeapState.
            ModeGenesis__ModePrefix = ModeGenesis.State((Data.HeapKind)ModePrefix, "");
            ModeKind__Implemented = ((Nodes.Kind)ModeKind).BoolField("Implemented");
            // BaseLinkKind is cast to Data.TreeKind because it is declared TreeKind.
            ModeLinkKind__BaseLinkKind = ModeLinkKind.State((Data.TreeKind)BaseLinkKind, "");
            ModeLinkKind__InsertDirectCores = ((Nodes.Kind)ModeLinkKind).Trigger("InsertDirectCores");
            ModeLinkKind__DeleteDirectCores = ((Nodes.Kind)ModeLinkKind).Trigger("DeleteDirectCores");
            ModeMonoParentKind__BaseMonoParentKind = ModeMonoParentKind.State((Data.TreeKind)BaseMonoParentKind, "");
            ModePrefix__Value = ((Nodes.Kind)ModePrefix).StringField("Value");
            ModifyingColumn__ModifiedConfiguredColumn = ModifyingColumn.State((Data.TreeKind)ConfiguredColumn, "Modified");
            // Prefix "Parent" toward Kind.
            MonoParentKind__ParentKind = MonoParentKind.State((Data.TreeKind)Kind, "Parent");
            NodeFiltering__Condition = ((Nodes.Kind)NodeFiltering).StringField("Condition");
            NodeGetter__ReturnedKind = NodeGetter.State((Data.TreeKind)Kind, "Returned");
            NodeListGetterExpressionColumn__ShowIcon = ((Nodes.Kind)NodeListGetterExpressionColumn).BoolField("ShowIcon");
            // OneToOneEvaluator is cast to Data.LinkKind, which gives a LinkKeyKind.
            OneToOneAttributeEvaluator__OneToOneEvaluator = OneToOneAttributeEvaluator.KeyKind((Data.LinkKind)OneToOneEvaluator, "");
            OneToOneAttributeEvaluator__Attribute = OneToOneAttributeEvaluator.KeyKind((Data.TreeKind)Attribute, "");
            OneToOneAttributeEvaluator__ValueSettingOrder = ((Nodes.Kind)OneToOneAttributeEvaluator).RankField("ValueSettingOrder");
            OneToOneAttributeEvaluator__SetOnlyOncePerTransaction = ((Nodes.Kind)OneToOneAttributeEvaluator).BoolField("SetOnlyOncePerTransaction");
            OneToOneEvaluator__InsertingUpdatingOutgoingNodeAction = OneToOneEvaluator.KeyKind((Data.TreeKind)InsertingUpdatingOutgoingNodeAction, "");
            OneToOneEvaluator__Kind = OneToOneEvaluator.KeyKind((Data.TreeKind)Kind, "");
            OneToOneEvaluator__InsertingOrder = ((Nodes.Kind)OneToOneEvaluator).RankField("InsertingOrder");
            OneToOneEvaluator__GeneratePropertyEvaluators = ((Nodes.Kind)OneToOneEvaluator).Trigger("GeneratePropertyEvaluators");
            OneToOneFieldEvaluator__FieldValue = ((Nodes.Kind)OneToOneFieldEvaluator).StringField("FieldValue");
            OneToOneStateEvaluator__StateParentNode = ((Nodes.Kind)OneToOneStateEvaluator).StringField("StateParentNode");
            OnlyParentNodeColumn__DefaultValue = ((Nodes.Kind)OnlyParentNodeColumn).StringField("DefaultValue");
            OnlyParentNodeColumn__FilteringCondition = ((Nodes.Kind)OnlyParentNodeColumn).StringField("FilteringCondition");
            OnlyParentNodeColumn__SelectableNodes = ((Nodes.Kind)OnlyParentNodeColumn).StringField("SelectableNodes");
            OnlyParentNodeColumn__ShowIconInDataGrid = ((Nodes.Kind)OnlyParentNodeColumn).BoolField("ShowIconInDataGrid");
            OnlyParentNodeColumn__AlternativeNodeLabel = ((Nodes.Kind)OnlyParentNodeColumn).StringField("AlternativeNodeLabel");
            OnlyParentNodeColumn__WrappingWayVertex = OnlyParentNodeColumn.State((Data.TreeKind)WayVertex, "Wrapping");
            OnlyParentNodeColumn__ComboBoxBehavior = OnlyParentNodeColumn.State((Data.TreeKind)ComboBoxBehavior, "");
            OnlyParentNodeColumn__SortByDataTypeGetter = OnlyParentNodeColumn.State((Data.TreeKind)DataTypeGetter, "SortBy");
            OptionalOnlyKind__NodeInsertingDescription = ((Nodes.Kind)OptionalOnlyKind).StringField("NodeInsertingDescription");
            OptionalOnlyKind__NodeDeletingDescription = ((Nodes.Kind)OptionalOnlyKind).StringField("NodeDeletingDescription");
            OutgoingAction__Condition = ((Nodes.Kind)OutgoingAction).StringField("Condition");
            OutgoingAction__BreaksIfConditionIsTrue = ((Nodes.Kind)OutgoingAction).BoolField("BreaksIfConditionIsTrue");
            OutgoingAction__Description = ((Nodes.Kind)OutgoingAction).StringField("Description");
            OutgoingAction__DataProcessingLocation = OutgoingAction.State((Data.TreeKind)DataProcessingLocation, "");
            OutgoingNodeAction__TargetKind = OutgoingNodeAction.State((Data.TreeKind)Kind, "Target");
            // DoubleField("Period") matches the plain DoubleField declaration.
            PeriodBasedIncomingEvent__Period = ((Nodes.Kind)PeriodBasedIncomingEvent).DoubleField("Period");
            PlugIn__Description = ((Nodes.Kind)PlugIn).StringField("Description");
            PlugInRoleKind__PlugIn = PlugInRoleKind.KeyKind((Data.TreeKind)PlugIn, "");
            PlugInRoleKind__Kind = PlugInRoleKind.KeyKind((Data.TreeKind)Kind, "");
            Printing__GeneratedFileSuffix = ((Nodes.Kind)Printing).StringField("GeneratedFileSuffix");
            Printing__FileName = ((Nodes.Kind)Printing).StringField("FileName");
            Printing__FilteringCondition = ((Nodes.Kind)Printing).StringField("FilteringCondition");
            Printing__FileVersioning = ((Nodes.Kind)Printing).BoolField("FileVersioning");
            Property__Name = ((Nodes.Kind)Property).StringField("Name");
            Property__Header = ((Nodes.Kind)Property).StringField("Header");
            Property__Description = ((Nodes.Kind)Property).StringField("Description");
            Property__Rank = ((Nodes.Kind)Property).RankField("Rank");
            Property__UseTextStyleForNameAndHeader = ((Nodes.Kind)Property).BoolField("UseTextStyleForNameAndHeader");
            Property__TriggeredOnInsert = ((Nodes.Kind)Property).BoolField("TriggeredOnInsert");
            // Prefix "Node" toward Editor.
            Property__NodeEditor = Property.State((Data.TreeKind)Editor, "Node");
            Property__NodeTextStyle = Property.State((Data.TreeKind)TextStyle, "Node");
            Property__NodeTextAlignment = Property.State((Data.TreeKind)TextAlignment, "Node");
            PropertyColumn__View = PropertyColumn.KeyKind((Data.LinkKind)View, "");
            PropertyColumn__Property = PropertyColumn.KeyKind((Data.TreeKind)Property, "");
            PropertyColumn__AllowUpdate = ((Nodes.Kind)PropertyColumn).BoolField("AllowUpdate");
            PropertyColumn__Formula = ((Nodes.Kind)PropertyColumn).StringField("Formula");
            PropertyEvaluator__InsertingUpdatingOutgoingNodeAction = PropertyEvaluator.KeyKind((Data.TreeKind)InsertingUpdatingOutgoingNodeAction, "");
            PropertyEvaluator__Property = PropertyEvaluator.KeyKind((Data.TreeKind)Property, "");
            PropertyEvaluator__ValueSettingOrder = ((Nodes.Kind)PropertyEvaluator).RankField("ValueSettingOrder");
            PropertyEvaluator__SetOnlyOncePerTransaction = ((Nodes.Kind)PropertyEvaluator).BoolField("SetOnlyOncePerTransaction");
            PropertyGroup__Kind = PropertyGroup.KeyKind((Data.TreeKind)Kind, "");
            PropertyGroup__Config = PropertyGroup.KeyKind((Data.HeapKind)Config, "");
            // Root is a RootKind. It is cast first to Nodes.TreeKind and then to Data.TreeKind to
            // reach the overload that takes a tree kind. The member types used here show that a
            // root kind is usable wherever a tree kind is expected.
            PublicRoleKind__Root = PublicRoleKind.KeyKind((Data.TreeKind)(Nodes.TreeKind)Root, "");
            // Empty prefix toward Kind, after the key kind toward Root.
            PublicRoleKind__Kind = PublicRoleKind.KeyKind((Data.TreeKind)Kind, "");
            RankField__Format = ((Nodes.Kind)RankField).StringField("Format");
            Role__Name = ((Nodes.Kind)Role).StringField("Name");
            Role__Logged = ((Nodes.Kind)Role).BoolField("Logged");
            // A heap owner with a tree target gives a HeapTreeState.
            Role__Theme = Role.State((Data.TreeKind)Theme, "");
            Role__CreateDefaultAccess = ((Nodes.Kind)Role).Trigger("CreateDefaultAccess");
            // Root's fields and triggers are fetched through the same Nodes.Kind cast as any other
            // kind.
            Root__ServiceName = ((Nodes.Kind)Root).StringField("ServiceName");
            Root__ServiceVersion = ((Nodes.Kind)Root).StringField("ServiceVersion");
            Root__RuleSetVersion = ((Nodes.Kind)Root).StringField("RuleSetVersion");
            Root__ArchitectWaysVersion = ((Nodes.Kind)Root).StringField("ArchitectWaysVersion");
            Root__ReverseModeKindNaming = ((Nodes.Kind)Root).BoolField("ReverseModeKindNaming");
            Root__ClientLazyLoading = ((Nodes.Kind)Root).BoolField("ClientLazyLoading");
            Root__Init = ((Nodes.Kind)Root).Trigger("Init");
            Root__InitBusinessLogic = ((Nodes.Kind)Root).Trigger("InitBusinessLogic");
            Root__InitExpressions = ((Nodes.Kind)Root).Trigger("InitExpressions");
            Root__InitIcons = ((Nodes.Kind)Root).Trigger("InitIcons");
            Root__InitWays = ((Nodes.Kind)Root).Trigger("InitWays");
            Root__TestUserError = ((Nodes.Kind)Root).Trigger("TestUserError");
            Root__TestInternalError = ((Nodes.Kind)Root).Trigger("TestInternalError");
            Root__TestSendMessage = ((Nodes.Kind)Root).Trigger("TestSendMessage");
            RootPrivate__RsaPrivateKeyXml = ((Nodes.Kind)RootPrivate).StringField("RsaPrivateKeyXml");
            RsaPublicKey__RsaPublicKeyXml = ((Nodes.Kind)RsaPublicKey).StringField("RsaPublicKeyXml");
            RsaPublicKey__GenerateNew = ((Nodes.Kind)RsaPublicKey).Trigger("GenerateNew");
            ServerAddOn__Name = ((Nodes.Kind)ServerAddOn).StringField("Name");
            ServerAddOn__FileName = ((Nodes.Kind)ServerAddOn).StringField("FileName");
            ServerAddOn__Description = ((Nodes.Kind)ServerAddOn).StringField("Description");
            ServerAddOn__Mandatory = ((Nodes.Kind)ServerAddOn).BoolField("Mandatory");
            ServiceInformation__Company = ((Nodes.Kind)ServiceInformation).StringField("Company");
            ServiceInformation__Phone = ((Nodes.Kind)ServiceInformation).StringField("Phone");
            ServiceInformation__Mail = ((Nodes.Kind)ServiceInformation).StringField("Mail");
            ServiceInformation__Address = ((Nodes.Kind)ServiceInformation).StringField("Address");
            ServiceInformation__URL = ((Nodes.Kind)ServiceInformation).StringField("URL");
            ServiceInformation__Description = ((Nodes.Kind)ServiceInformation).StringField("Description");
            ServiceInformation__Icon = ((Nodes.Kind)ServiceInformation).FileField("Icon");
            SingleNodeGetter__Plural = ((Nodes.Kind)SingleNodeGetter).StringField("Plural");
            SingleNodeGetterExpressionColumn__ShowIcon = ((Nodes.Kind)SingleNodeGetterExpressionColumn).BoolField("ShowIcon");
            SortingColumn__Ascending = ((Nodes.Kind)SortingColumn).BoolField("Ascending");
            SortingColumn__ConfiguredColumn = SortingColumn.State((Data.TreeKind)ConfiguredColumn, "");
            SqlArgument__SqlParameterName = ((Nodes.Kind)SqlArgument).StringField("SqlParameterName");
            SqlArgument__Property = SqlArgument.State((Data.TreeKind)Property, "");
            // SqlProcedureInfo is cast to Data.LinkKind, which gives a LinkKeyKind.
            SqlArgumentInfo__SqlProcedureInfo = SqlArgumentInfo.KeyKind((Data.LinkKind)SqlProcedureInfo, "");
            SqlArgumentInfo__SqlArgument = SqlArgumentInfo.KeyKind((Data.TreeKind)SqlArgument, "");
            SqlArgumentInfo__SqlParameterName = ((Nodes.Kind)SqlArgumentInfo).StringField("SqlParameterName");
            // A plain string lookup. No kind is passed.
            SqlCall__SqlServiceInfo = ((Nodes.Kind)SqlCall).StringField("SqlServiceInfo");
            SqlFunction__SourceKind = SqlFunction.State((Data.TreeKind)Kind, "Source");
            SqlFunctionInfo__SqlServiceInfo = SqlFunctionInfo.KeyKind((Data.HeapKind)SqlServiceInfo, "");
            SqlFunctionInfo__SqlFunction = SqlFunctionInfo.KeyKind((Data.TreeKind)SqlFunction, "");
            // Heap owner, prefix "Target", toward the tree kind IntField.
            SqlFunctionNonQuery__TargetIntField = SqlFunctionNonQuery.State((Data.TreeKind)IntField, "Target");
            // TreeKind here is the kind named "TreeKind" from the first phase, not the
            // Nodes.TreeKind type.
            SqlFunctionReader__TargetTreeKind = SqlFunctionReader.State((Data.TreeKind)TreeKind, "Target");
            SqlProcedure__StoredProcedureName = ((Nodes.Kind)SqlProcedure).StringField("StoredProcedureName");
            SqlProcedureInfo__StoredProcedureName = ((Nodes.Kind)SqlProcedureInfo).StringField("StoredProcedureName");
            SqlScript__Formula = ((Nodes.Kind)SqlScript).StringField("Formula");
            SqlScriptInfo__Formula = ((Nodes.Kind)SqlScriptInfo).StringField("Formula");
            SqlService__Server = ((Nodes.Kind)SqlService).StringField("Server");
            SqlService__Database = ((Nodes.Kind)SqlService).StringField("Database");
            SqlService__Login = ((Nodes.Kind)SqlService).StringField("Login");
            SqlService__Password = ((Nodes.Kind)SqlService).StringField("Password");
            SqlServiceInfo__Name = ((Nodes.Kind)SqlServiceInfo).StringField("Name");
            SqlServiceInfo__Server = ((Nodes.Kind)SqlServiceInfo).StringField("Server");
            SqlServiceInfo__Database = ((Nodes.Kind)SqlServiceInfo).StringField("Database");
            SqlServiceInfo__Login = ((Nodes.Kind)SqlServiceInfo).StringField("Login");
            SqlServiceInfo__Password = ((Nodes.Kind)SqlServiceInfo).StringField("Password");
            // SqlServiceInfo is a HeapKind owning a state toward the tree kind SqlService, hence
            // HeapTreeState.
            SqlServiceInfo__SqlService = SqlServiceInfo.State((Data.TreeKind)SqlService, "");
            State__Version = ((Nodes.Kind)State).StringField("Version");
            State__ReverseVersion = ((Nodes.Kind)State).StringField("ReverseVersion");
            State__DeleteCascade = ((Nodes.Kind)State).BoolField("DeleteCascade");
            State__OneToOne = ((Nodes.Kind)State).BoolField("OneToOne");
            State__ConstrainedByInheritance = ((Nodes.Kind)State).BoolField("ConstrainedByInheritance");
            State__ReverseName = ((Nodes.Kind)State).StringField("ReverseName");
            State__ReverseGroupingNodeLabel = ((Nodes.Kind)State).StringField("ReverseGroupingNodeLabel");
            // State is the kind named "State". Calling State.State(...) invokes the state lookup
            // on that kind.
            State__StateParentKind = State.State((Data.TreeKind)Kind, "StateParent");
            StateColumn__AlternativeNodeLabel = ((Nodes.Kind)StateColumn).StringField("AlternativeNodeLabel");
            StateColumn__TextFilteringEnabled = ((Nodes.Kind)StateColumn).BoolField("TextFilteringEnabled");
            StateColumn__FilteringCondition = ((Nodes.Kind)StateColumn).StringField("FilteringCondition");
            StateColumn__SelectableNodes = ((Nodes.Kind)StateColumn).StringField("SelectableNodes");
            StateColumn__ShowIcon = ((Nodes.Kind)StateColumn).BoolField("ShowIcon");
            StateColumn__AlphabeticalSorting = ((Nodes.Kind)StateColumn).BoolField("AlphabeticalSorting");
            StateColumn__WrappingWayVertex = StateColumn.State((Data.TreeKind)WayVertex, "Wrapping");
            StateColumn__ComboBoxBehavior = StateColumn.State((Data.TreeKind)ComboBoxBehavior, "");
            StateColumn__SortByDataTypeGetter = StateColumn.State((Data.TreeKind)DataTypeGetter, "SortBy");
            // OnlyKind owner, empty prefix, toward the kind named State.
            StateEdge__State = StateEdge.State((Data.TreeKind)State, "");
            StateEvaluator__StateParentNode = ((Nodes.Kind)StateEvaluator).StringField("StateParentNode");
            StorageMode__Description = ((Nodes.Kind)StorageMode).StringField("Description");
            // IntField("MinLength") gives a plain, non-nullable handle.
            StringField__MinLength = ((Nodes.Kind)StringField).IntField("MinLength");
            StringField__MaxLength = ((Nodes.Kind)StringField).IntField("MaxLength");
            StringField__Mask = ((Nodes.Kind)StringField).StringField("Mask");
            StringField__TextBoxLinesCount = ((Nodes.Kind)StringField).IntField("TextBoxLinesCount");
            SystemIncomingEvent__Description = ((Nodes.Kind)SystemIncomingEvent).StringField("Description");
            SystemIncomingEvent__Send = ((Nodes.Kind)SystemIncomingEvent).Trigger("Send");
            // TextStyle has two states toward Color. The "Foreground" and "Background" prefixes
            // distinguish them.
            TextStyle__ForegroundColor = TextStyle.State((Data.TreeKind)Color, "Foreground");
            TextStyle__BackgroundColor = TextStyle.State((Data.TreeKind)Color, "Background");
            TextStyle__FontStyle = TextStyle.State((Data.TreeKind)FontStyle, "");
            TextStyle__FontFamily = TextStyle.State((Data.TreeKind)FontFamily, "");
            Theme__Rank = ((Nodes.Kind)Theme).RankField("Rank");
            Theme__WindowTitle = ((Nodes.Kind)Theme).StringField("WindowTitle");
            Theme__TabPageTitle = ((Nodes.Kind)Theme).StringField("TabPageTitle");
            Theme__TreeViewFontSize = ((Nodes.Kind)Theme).NullableIntField("TreeViewFontSize");
            Theme__GridBackgroundImage = ((Nodes.Kind)Theme).FileField("GridBackgroundImage");
            Theme__PropertyGridFontSize = ((Nodes.Kind)Theme).NullableIntField("PropertyGridFontSize");
            // Theme has several states toward Color, FontStyle, FontFamily and IconSize. Each pair
            // is told apart only by its "TreeView" or "PropertyGrid" prefix.
            Theme__WindowIcon = Theme.State((Data.TreeKind)Icon, "Window");
            Theme__TreeViewIconSize = Theme.State((Data.TreeKind)IconSize, "TreeView");
            Theme__TreeViewFontFamily = Theme.State((Data.TreeKind)FontFamily, "TreeView");
            Theme__TreeViewBackgroundColor = Theme.State((Data.TreeKind)Color, "TreeViewBackground");
            Theme__TreeViewDefaultForegroundColor = Theme.State((Data.TreeKind)Color, "TreeViewDefaultForeground");
            Theme__TreeViewDefaultFontStyle = Theme.State((Data.TreeKind)FontStyle, "TreeViewDefault");
            Theme__GridBackgroundImageLayout = Theme.State((Data.TreeKind)ImageLayout, "GridBackground");
            Theme__PropertyGridIconSize = Theme.State((Data.TreeKind)IconSize, "PropertyGrid");
            Theme__PropertyGridFontFamily = Theme.State((Data.TreeKind)FontFamily, "PropertyGrid");
            Theme__PropertyGridBackgroundColor = Theme.State((Data.TreeKind)Color, "PropertyGridBackground");
            Theme__PropertyGridDefaultForegroundColor = Theme.State((Data.TreeKind)Color, "PropertyGridDefaultForeground");
            Theme__PropertyGridDefaultFontStyle = Theme.State((Data.TreeKind)FontStyle, "PropertyGridDefault");
            Theme__ApplyToAll = ((Nodes.Kind)Theme).Trigger("ApplyToAll");
            Theme__ApplyToAllNotDefined = ((Nodes.Kind)Theme).Trigger("ApplyToAllNotDefined");
            TimeBasedIncomingEvent__Description = ((Nodes.Kind)TimeBasedIncomingEvent).StringField("Description");
            TimeBasedIncomingEvent__Send = ((Nodes.Kind)TimeBasedIncomingEvent).Trigger("Send");
            TreeKeyColumn__AllowUpdate = ((Nodes.Kind)TreeKeyColumn).BoolField("AllowUpdate");
            TreeKeyColumn__Formula = ((Nodes.Kind)TreeKeyColumn).StringField("Formula");
            TreeKeyEvaluator__KeyValue = ((Nodes.Kind)TreeKeyEvaluator).StringField("KeyValue");
            TreeParentNodeColumn__DefaultValue = ((Nodes.Kind)TreeParentNodeColumn).StringField("DefaultValue");
            TreeParentNodeColumn__FilteringCondition = ((Nodes.Kind)TreeParentNodeColumn).StringField("FilteringCondition");
            TreeParentNodeColumn__SelectableNodes = ((Nodes.Kind)TreeParentNodeColumn).StringField("SelectableNodes");
            TreeParentNodeColumn__ShowIconInDataGrid = ((Nodes.Kind)TreeParentNodeColumn).BoolField("ShowIconInDataGrid");
            TreeParentNodeColumn__AlternativeNodeLabel = ((Nodes.Kind)TreeParentNodeColumn).StringField("AlternativeNodeLabel");
            // OnlyKind owner, prefix "Wrapping", toward WayVertex.
            TreeParentNodeColumn__WrappingWayVertex = TreeParentNodeColumn.State((Data.TreeKind)WayVertex, "Wrapping");
            TreeParentNodeColumn__ComboBoxBehavior = TreeParentNodeColumn.State((Data.TreeKind)ComboBoxBehavior, "");
            TreeParentNodeColumn__SortByDataTypeGetter = TreeParentNodeColumn.State((Data.TreeKind)DataTypeGetter, "SortBy");
            Trigger__Confirmation = ((Nodes.Kind)Trigger).StringField("Confirmation");
            Trigger__ShowInViews = ((Nodes.Kind)Trigger).BoolField("ShowInViews");
            // Trigger is the kind named "Trigger". Its State call is the ordinary state lookup.
            Trigger__Icon = Trigger.State((Data.TreeKind)Icon, "");
            // Both key kinds target View. Only "Parent" and "Child" distinguish them.
            UniqueChildMergedViewColumn__ParentView = UniqueChildMergedViewColumn.KeyKind((Data.LinkKind)View, "Parent");
            UniqueChildMergedViewColumn__ChildView = UniqueChildMergedViewColumn.KeyKind((Data.LinkKind)View, "Child");
            UpdatingIncomingEvent__TriggeredOnInsert = ((Nodes.Kind)UpdatingIncomingEvent).BoolField("TriggeredOnInsert");
            UpdatingIncomingEvent__TriggeredOnDelete = ((Nodes.Kind)UpdatingIncomingEvent).BoolField("TriggeredOnDelete");
            UpdatingOutgoingNodeAction__UpdatedNodes = ((Nodes.Kind)UpdatingOutgoingNodeAction).StringField("UpdatedNodes");
            // NullableBoolField(...) matches the nullable declaration.
            Vertex__VertexIsReadonly = ((Nodes.Kind)Vertex).NullableBoolField("VertexIsReadonly");
            Vertex__UseLabelInTreeView = ((Nodes.Kind)Vertex).BoolField("UseLabelInTreeView");
            Vertex__UseIconInTreeView = ((Nodes.Kind)Vertex).BoolField("UseIconInTreeView");
            Vertex__RemoveChildrenWays = ((Nodes.Kind)Vertex).Trigger("RemoveChildrenWays");
            Vertex__CreateWaysToRoot = ((Nodes.Kind)Vertex).Trigger("CreateWaysToRoot");
            // View's key kinds point at WayVertex and Kind, both tree kinds, so both are
            // TreeKeyKind.
            View__WayVertex = View.KeyKind((Data.TreeKind)WayVertex, "");
            View__Kind = View.KeyKind((Data.TreeKind)Kind, "");
            // View's ReadOnly comes from NullableBoolField("ReadOnly").
            View__ReadOnly = ((Nodes.Kind)View).NullableBoolField("ReadOnly");
            View__AlternativeName = ((Nodes.Kind)View).StringField("AlternativeName");
            View__AlternativeHeader = ((Nodes.Kind)View).StringField("AlternativeHeader");
            View__AlternativeNodeLabel = ((Nodes.Kind)View).StringField("AlternativeNodeLabel");
            View__AlternativeNodeTooltip = ((Nodes.Kind)View).StringField("AlternativeNodeTooltip");
            View__AlternativeDescription = ((Nodes.Kind)View).StringField("AlternativeDescription");
            View__CollapsedByDefault = ((Nodes.Kind)View).BoolField("CollapsedByDefault");
            // Link owner, prefix "AlternativeNode", toward Icon.
            View__AlternativeNodeIcon = View.State((Data.TreeKind)Icon, "AlternativeNode");
            View__AlternativeNodeLabelTextStyle = View.State((Data.TreeKind)TextStyle, "AlternativeNodeLabel");
            View__CreateDefaultColumns = ((Nodes.Kind)View).Trigger("CreateDefaultColumns");
            View__RemoveAllExistingColumns = ((Nodes.Kind)View).Trigger("RemoveAllExistingColumns");
            ViewConditionalNodeIcon__Condition = ((Nodes.Kind)ViewConditionalNodeIcon).StringField("Condition");
            ViewConditionalNodeIcon__ImageCopy = ((Nodes.Kind)ViewConditionalNodeIcon).FileField("ImageCopy");
            ViewConditionalNodeIcon__Icon = ViewConditionalNodeIcon.State((Data.TreeKind)Icon, "");
            ViewConditionalNodeLabelStyle__Condition = ((Nodes.Kind)ViewConditionalNodeLabelStyle).StringField("Condition");
            ViewConditionalNodeLabelStyle__FontStyle = ViewConditionalNodeLabelStyle.State((Data.TreeKind)FontStyle, "");
            // Prefix "Foreground" toward Color.
            ViewConditionalNodeLabelStyle__ForegroundColor = ViewConditionalNodeLabelStyle.State((Data.TreeKind)Color, "Foreground");
            WayBuilder__NextVertexPathSuffix = ((Nodes.Kind)WayBuilder).StringField("NextVertexPathSuffix");
            WayBuilder__ParameterKind = WayBuilder.State((Data.TreeKind)Kind, "Parameter");
            WayBuilder__BuildANewWay = ((Nodes.Kind)WayBuilder).Trigger("BuildANewWay");
            // NullableBoolField("ViewsAreReadonly") on WayVertex.
            WayVertex__ViewsAreReadonly = ((Nodes.Kind)WayVertex).NullableBoolField("ViewsAreReadonly");
            WayVertex__FavoriteWrappingWayVertex = ((Nodes.Kind)WayVertex).BoolField("FavoriteWrappingWayVertex");
            // WayVertex points at itself with prefix "Target". Its target was assigned in the
            // first phase.
            WayVertex__TargetWayVertex = WayVertex.State((Data.TreeKind)WayVertex, "Target");
            WayVertex__BuildChildrenWays = ((Nodes.Kind)WayVertex).Trigger("BuildChildrenWays");
            WayVertex__CreateDefaultView = ((Nodes.Kind)WayVertex).Trigger("CreateDefaultView");
            WayVertex__CreateDefaultModeViews = ((Nodes.Kind)WayVertex).Trigger("CreateDefaultModeViews");
            WayVertex__CreatePrintingWays = ((Nodes.Kind)WayVertex).Trigger("CreatePrintingWays");
            WayVertex__CloneWays = ((Nodes.Kind)WayVertex).Trigger("CloneWays");
            // Each weekday flag is a separate BoolField(...) lookup by name.
            WeekBasedIncomingEvent__Monday = ((Nodes.Kind)WeekBasedIncomingEvent).BoolField("Monday");
            WeekBasedIncomingEvent__Tuesday = ((Nodes.Kind)WeekBasedIncomingEvent).BoolField("Tuesday");
            WeekBasedIncomingEvent__Wednesday = ((Nodes.Kind)WeekBasedIncomingEvent).BoolField("Wednesday");
            WeekBasedIncomingEvent__Thursday = ((Nodes.Kind)WeekBasedIncomingEvent).BoolField("Thursday");
            WeekBasedIncomingEvent__Friday = ((Nodes.Kind)WeekBasedIncomingEvent).BoolField("Friday");
            WeekBasedIncomingEvent__Saturday = ((Nodes.Kind)WeekBasedIncomingEvent).BoolField("Saturday");
            WeekBasedIncomingEvent__Sunday = ((Nodes.Kind)WeekBasedIncomingEvent).BoolField("Sunday");
            // Time is the last member assigned. Once the constructor ends, every readonly member
            // has been set exactly once.
            WeekBasedIncomingEvent__Time = ((Nodes.Kind)WeekBasedIncomingEvent).DateTimeField("Time");
        }
    }
}
