/*
 * Exposes a fixed set of rule-set text members as lazily created, cached properties. Each getter
 * follows the same path: it checks its own backing field, and only while that field is null does
 * it call typedRuleSet.StringField with four strings, store the result and return it. The first
 * and third arguments are always "Root()". The second is the text before the underscore in the
 * property name and the fourth is the text after it, so Kind_Header asks for ("Root()", "Kind",
 * "Root()", "Header"). The getters share nothing but typedRuleSet, read no other property and need
 * no call order among themselves.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
public partial class PropertyGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// The null check is the only guard. Once a non-null result is stored, later reads skip the
		/// lookup and hand back that same instance. If StringField ever returns null, every read
		/// repeats the call.
		/// </summary>
		public StringField Config_Name {get {
				if (_Config_Name == null) {
					// The two "Root()" strings stay fixed across every getter; only "Config" and
					// "Name" identify this member, matching the property name split at its
					// underscore.
					_Config_Name = typedRuleSet.StringField("Root()", "Config", "Root()", "Name");
				}
				// Returning the stored field instead of calling StringField again keeps repeated
				// reads cheap and gives every caller the same object.
				return _Config_Name;
			}}
		/// <summary>
		/// ModePrefix_Value and IpAddress_Value both ask for a member called "Value". They stay
		/// apart because their second arguments differ, so each has its own backing field and its
		/// own result.
		/// </summary>
		public StringField ModePrefix_Value {get {
				if (_ModePrefix_Value == null) {
					_ModePrefix_Value = typedRuleSet.StringField("Root()", "ModePrefix", "Root()", "Value");
				}
				return _ModePrefix_Value;
			}}
		/// <summary>
		/// The property name has no effect at run time; only the four string arguments choose the
		/// member. Renaming the property alone leaves the lookup unchanged, and editing a string
		/// changes it.
		/// </summary>
		public StringField IpAddress_Value {get {
				if (_IpAddress_Value == null) {
					_IpAddress_Value = typedRuleSet.StringField("Root()", "IpAddress", "Root()", "Value");
				}
				return _IpAddress_Value;
			}}
		/// <summary>
		/// IpRange_First and IpRange_Last pass the same second argument, "IpRange", and differ only
		/// in the fourth, so they fetch two members of one group.
		/// </summary>
		public StringField IpRange_First {get {
				if (_IpRange_First == null) {
					_IpRange_First = typedRuleSet.StringField("Root()", "IpRange", "Root()", "First");
				}
				return _IpRange_First;
			}}
		/// <summary>
		/// Reading IpRange_First does not create this field; each getter in a group fills only its
		/// own cache on first use.
		/// </summary>
		public StringField IpRange_Last {get {
				if (_IpRange_Last == null) {
					_IpRange_Last = typedRuleSet.StringField("Root()", "IpRange", "Root()", "Last");
				}
				return _IpRange_Last;
			}}
		/// <summary>
		/// Like the IpRange pair, IpSubnet_Network and IpSubnet_Mask share the second argument
		/// "IpSubnet" and split on the fourth, "Network" or "Mask".
		/// </summary>
		public StringField IpSubnet_Network {get {
				if (_IpSubnet_Network == null) {
					_IpSubnet_Network = typedRuleSet.StringField("Root()", "IpSubnet", "Root()", "Network");
				}
				return _IpSubnet_Network;
			}}
		public StringField IpSubnet_Mask {get {
				if (_IpSubnet_Mask == null) {
					_IpSubnet_Mask = typedRuleSet.StringField("Root()", "IpSubnet", "Root()", "Mask");
				}
				return _IpSubnet_Mask;
			}}
		/// <summary>
		/// Five properties, Password through LastUsedIP, pass "Access" as the second argument. Each
		/// one caches independently, so touching one leaves the other four fields null until they
		/// are read.
		/// </summary>
		public StringField Access_Password {get {
				if (_Access_Password == null) {
					_Access_Password = typedRuleSet.StringField("Root()", "Access", "Root()", "Password");
				}
				return _Access_Password;
			}}
		/// <summary>
		/// The fourth argument is passed exactly as written, "UpperCaseLogin". The getter applies
		/// no case change or other transformation to the string or to the result.
		/// </summary>
		public StringField Access_UpperCaseLogin {get {
				if (_Access_UpperCaseLogin == null) {
					_Access_UpperCaseLogin = typedRuleSet.StringField("Root()", "Access", "Root()", "UpperCaseLogin");
				}
				return _Access_UpperCaseLogin;
			}}
		/// <summary>
		/// Only the fourth argument differs from the neighbouring Access getters; a new Access
		/// member follows this shape with its own backing field.
		/// </summary>
		public StringField Access_DenyingReason {get {
				if (_Access_DenyingReason == null) {
					_Access_DenyingReason = typedRuleSet.StringField("Root()", "Access", "Root()", "DenyingReason");
				}
				return _Access_DenyingReason;
			}}
		/// <summary>
		/// Same group, fourth argument "GuiVersion". The result is a StringField like every other
		/// getter here, with no version parsing or comparison.
		/// </summary>
		public StringField Access_GuiVersion {get {
				if (_Access_GuiVersion == null) {
					_Access_GuiVersion = typedRuleSet.StringField("Root()", "Access", "Root()", "GuiVersion");
				}
				return _Access_GuiVersion;
			}}
		/// <summary>
		/// The final member of the Access group. Its fourth argument is "LastUsedIP", with the
		/// capitalisation exactly as written.
		/// </summary>
		public StringField Access_LastUsedIP {get {
				if (_Access_LastUsedIP == null) {
					_Access_LastUsedIP = typedRuleSet.StringField("Root()", "Access", "Root()", "LastUsedIP");
				}
				return _Access_LastUsedIP;
			}}
		/// <summary>
		/// Theme_WindowTitle and Theme_TabPageTitle form a pair under "Theme". They are fetched and
		/// cached independently of each other.
		/// </summary>
		public StringField Theme_WindowTitle {get {
				if (_Theme_WindowTitle == null) {
					_Theme_WindowTitle = typedRuleSet.StringField("Root()", "Theme", "Root()", "WindowTitle");
				}
				return _Theme_WindowTitle;
			}}
		public StringField Theme_TabPageTitle {get {
				if (_Theme_TabPageTitle == null) {
					_Theme_TabPageTitle = typedRuleSet.StringField("Root()", "Theme", "Root()", "TabPageTitle");
				}
				return _Theme_TabPageTitle;
			}}
		/// <summary>
		/// This is a further "Name" lookup after Config_Name. Only the second argument, "Role"
		/// versus "Config", tells the two apart.
		/// </summary>
		public StringField Role_Name {get {
				if (_Role_Name == null) {
					_Role_Name = typedRuleSet.StringField("Root()", "Role", "Root()", "Name");
				}
				return _Role_Name;
			}}
		/// <summary>
		/// This starts a run of five Description getters: IconFilter, LazyLoading, StorageMode,
		/// MigrationBehaviour and DateTimeTreeKindAccuracy. Each passes a different second argument
		/// with the same fourth one.
		/// </summary>
		public StringField IconFilter_Description {get {
				if (_IconFilter_Description == null) {
					_IconFilter_Description = typedRuleSet.StringField("Root()", "IconFilter", "Root()", "Description");
				}
				return _IconFilter_Description;
			}}
		/// <summary>
		/// The second argument "LazyLoading" names a group to look up. It has no effect on how this
		/// getter itself loads, which is already lazy through the null check.
		/// </summary>
		public StringField LazyLoading_Description {get {
				if (_LazyLoading_Description == null) {
					_LazyLoading_Description = typedRuleSet.StringField("Root()", "LazyLoading", "Root()", "Description");
				}
				return _LazyLoading_Description;
			}}
		public StringField StorageMode_Description {get {
				if (_StorageMode_Description == null) {
					_StorageMode_Description = typedRuleSet.StringField("Root()", "StorageMode", "Root()", "Description");
				}
				return _StorageMode_Description;
			}}
		/// <summary>
		/// The second argument keeps the spelling "MigrationBehaviour" exactly. Any lookup keyed on
		/// this string has to match it character for character.
		/// </summary>
		public StringField MigrationBehaviour_Description {get {
				if (_MigrationBehaviour_Description == null) {
					_MigrationBehaviour_Description = typedRuleSet.StringField("Root()", "MigrationBehaviour", "Root()", "Description");
				}
				return _MigrationBehaviour_Description;
			}}
		/// <summary>
		/// The long second argument "DateTimeTreeKindAccuracy" is passed as a whole. It is not
		/// split into parts or combined with the DateTime getters further down.
		/// </summary>
		public StringField DateTimeTreeKindAccuracy_Description {get {
				if (_DateTimeTreeKindAccuracy_Description == null) {
					_DateTimeTreeKindAccuracy_Description = typedRuleSet.StringField("Root()", "DateTimeTreeKindAccuracy", "Root()", "Description");
				}
				return _DateTimeTreeKindAccuracy_Description;
			}}
		/// <summary>
		/// Eight properties, Kind_Name through Kind_GroupingNodeLabel, share the second argument
		/// "Kind". They form the largest group in this class.
		/// </summary>
		public StringField Kind_Name {get {
				if (_Kind_Name == null) {
					_Kind_Name = typedRuleSet.StringField("Root()", "Kind", "Root()", "Name");
				}
				return _Kind_Name;
			}}
		/// <summary>
		/// The fourth argument names a formula member, but the getter only fetches and caches it.
		/// Nothing here parses or evaluates the formula text.
		/// </summary>
		public StringField Kind_NodeNameFormula {get {
				if (_Kind_NodeNameFormula == null) {
					_Kind_NodeNameFormula = typedRuleSet.StringField("Root()", "Kind", "Root()", "NodeNameFormula");
				}
				return _Kind_NodeNameFormula;
			}}
		public StringField Kind_Header {get {
				if (_Kind_Header == null) {
					_Kind_Header = typedRuleSet.StringField("Root()", "Kind", "Root()", "Header");
				}
				return _Kind_Header;
			}}
		public StringField Kind_Description {get {
				if (_Kind_Description == null) {
					_Kind_Description = typedRuleSet.StringField("Root()", "Kind", "Root()", "Description");
				}
				return _Kind_Description;
			}}
		/// <summary>
		/// As with NodeNameFormula, the label formula comes back as a StringField and is neither
		/// interpreted nor validated in this getter.
		/// </summary>
		public StringField Kind_NodeLabelFormula {get {
				if (_Kind_NodeLabelFormula == null) {
					_Kind_NodeLabelFormula = typedRuleSet.StringField("Root()", "Kind", "Root()", "NodeLabelFormula");
				}
				return _Kind_NodeLabelFormula;
			}}
		public StringField Kind_NodeTooltip {get {
				if (_Kind_NodeTooltip == null) {
					_Kind_NodeTooltip = typedRuleSet.StringField("Root()", "Kind", "Root()", "NodeTooltip");
				}
				return _Kind_NodeTooltip;
			}}
		/// <summary>
		/// GroupingNodeCode and GroupingNodeLabel close the Kind group. Each has its own backing
		/// field despite the shared prefix in the fourth argument.
		/// </summary>
		public StringField Kind_GroupingNodeCode {get {
				if (_Kind_GroupingNodeCode == null) {
					_Kind_GroupingNodeCode = typedRuleSet.StringField("Root()", "Kind", "Root()", "GroupingNodeCode");
				}
				return _Kind_GroupingNodeCode;
			}}
		public StringField Kind_GroupingNodeLabel {get {
				if (_Kind_GroupingNodeLabel == null) {
					_Kind_GroupingNodeLabel = typedRuleSet.StringField("Root()", "Kind", "Root()", "GroupingNodeLabel");
				}
				return _Kind_GroupingNodeLabel;
			}}
		/// <summary>
		/// OptionalOnlyKind has two members, NodeInsertingDescription and NodeDeletingDescription,
		/// which differ only in the fourth argument.
		/// </summary>
		public StringField OptionalOnlyKind_NodeInsertingDescription {get {
				if (_OptionalOnlyKind_NodeInsertingDescription == null) {
					_OptionalOnlyKind_NodeInsertingDescription = typedRuleSet.StringField("Root()", "OptionalOnlyKind", "Root()", "NodeInsertingDescription");
				}
				return _OptionalOnlyKind_NodeInsertingDescription;
			}}
		public StringField OptionalOnlyKind_NodeDeletingDescription {get {
				if (_OptionalOnlyKind_NodeDeletingDescription == null) {
					_OptionalOnlyKind_NodeDeletingDescription = typedRuleSet.StringField("Root()", "OptionalOnlyKind", "Root()", "NodeDeletingDescription");
				}
				return _OptionalOnlyKind_NodeDeletingDescription;
			}}
		/// <summary>
		/// The four BaseTreeKind getters all use a fourth argument beginning with "Key": KeyCode,
		/// KeyName, KeyHeader and KeyDescription.
		/// </summary>
		public StringField BaseTreeKind_KeyCode {get {
				if (_BaseTreeKind_KeyCode == null) {
					_BaseTreeKind_KeyCode = typedRuleSet.StringField("Root()", "BaseTreeKind", "Root()", "KeyCode");
				}
				return _BaseTreeKind_KeyCode;
			}}
		public StringField BaseTreeKind_KeyName {get {
				if (_BaseTreeKind_KeyName == null) {
					_BaseTreeKind_KeyName = typedRuleSet.StringField("Root()", "BaseTreeKind", "Root()", "KeyName");
				}
				return _BaseTreeKind_KeyName;
			}}
		public StringField BaseTreeKind_KeyHeader {get {
				if (_BaseTreeKind_KeyHeader == null) {
					_BaseTreeKind_KeyHeader = typedRuleSet.StringField("Root()", "BaseTreeKind", "Root()", "KeyHeader");
				}
				return _BaseTreeKind_KeyHeader;
			}}
		public StringField BaseTreeKind_KeyDescription {get {
				if (_BaseTreeKind_KeyDescription == null) {
					_BaseTreeKind_KeyDescription = typedRuleSet.StringField("Root()", "BaseTreeKind", "Root()", "KeyDescription");
				}
				return _BaseTreeKind_KeyDescription;
			}}
		/// <summary>
		/// BaseStringTreeKind_Mask asks for "Mask", the same fourth argument as IpSubnet_Mask and
		/// StringField_Mask. Its second argument alone keeps it distinct.
		/// </summary>
		public StringField BaseStringTreeKind_Mask {get {
				if (_BaseStringTreeKind_Mask == null) {
					_BaseStringTreeKind_Mask = typedRuleSet.StringField("Root()", "BaseStringTreeKind", "Root()", "Mask");
				}
				return _BaseStringTreeKind_Mask;
			}}
		/// <summary>
		/// Five getters, for Int, Rank, AutoIncrement, Decimal and DateTime, all ask for
		/// "KeyFormat". The second argument alone decides which group's KeyFormat is returned.
		/// </summary>
		public StringField BaseIntTreeKind_KeyFormat {get {
				if (_BaseIntTreeKind_KeyFormat == null) {
					_BaseIntTreeKind_KeyFormat = typedRuleSet.StringField("Root()", "BaseIntTreeKind", "Root()", "KeyFormat");
				}
				return _BaseIntTreeKind_KeyFormat;
			}}
		public StringField BaseRankTreeKind_KeyFormat {get {
				if (_BaseRankTreeKind_KeyFormat == null) {
					_BaseRankTreeKind_KeyFormat = typedRuleSet.StringField("Root()", "BaseRankTreeKind", "Root()", "KeyFormat");
				}
				return _BaseRankTreeKind_KeyFormat;
			}}
		public StringField BaseAutoIncrementTreeKind_KeyFormat {get {
				if (_BaseAutoIncrementTreeKind_KeyFormat == null) {
					_BaseAutoIncrementTreeKind_KeyFormat = typedRuleSet.StringField("Root()", "BaseAutoIncrementTreeKind", "Root()", "KeyFormat");
				}
				return _BaseAutoIncrementTreeKind_KeyFormat;
			}}
		/// <summary>
		/// No number formatting happens here; the KeyFormat member is returned as a StringField for
		/// the caller to use.
		/// </summary>
		public StringField BaseDecimalTreeKind_KeyFormat {get {
				if (_BaseDecimalTreeKind_KeyFormat == null) {
					_BaseDecimalTreeKind_KeyFormat = typedRuleSet.StringField("Root()", "BaseDecimalTreeKind", "Root()", "KeyFormat");
				}
				return _BaseDecimalTreeKind_KeyFormat;
			}}
		public StringField BaseDateTimeTreeKind_KeyFormat {get {
				if (_BaseDateTimeTreeKind_KeyFormat == null) {
					_BaseDateTimeTreeKind_KeyFormat = typedRuleSet.StringField("Root()", "BaseDateTimeTreeKind", "Root()", "KeyFormat");
				}
				return _BaseDateTimeTreeKind_KeyFormat;
			}}
		/// <summary>
		/// The second argument is passed exactly as "DsetaClassFilter". Like the other Description
		/// getters, this one fetches only the "Description" member.
		/// </summary>
		public StringField DsetaClassFilter_Description {get {
				if (_DsetaClassFilter_Description == null) {
					_DsetaClassFilter_Description = typedRuleSet.StringField("Root()", "DsetaClassFilter", "Root()", "Description");
				}
				return _DsetaClassFilter_Description;
			}}
		/// <summary>
		/// Six getters share the second argument "KeyKind". Version, Name, Header and Description
		/// come first, then two members with a "Reverse" prefix.
		/// </summary>
		public StringField KeyKind_Version {get {
				if (_KeyKind_Version == null) {
					_KeyKind_Version = typedRuleSet.StringField("Root()", "KeyKind", "Root()", "Version");
				}
				return _KeyKind_Version;
			}}
		public StringField KeyKind_Name {get {
				if (_KeyKind_Name == null) {
					_KeyKind_Name = typedRuleSet.StringField("Root()", "KeyKind", "Root()", "Name");
				}
				return _KeyKind_Name;
			}}
		public StringField KeyKind_Header {get {
				if (_KeyKind_Header == null) {
					_KeyKind_Header = typedRuleSet.StringField("Root()", "KeyKind", "Root()", "Header");
				}
				return _KeyKind_Header;
			}}
		public StringField KeyKind_Description {get {
				if (_KeyKind_Description == null) {
					_KeyKind_Description = typedRuleSet.StringField("Root()", "KeyKind", "Root()", "Description");
				}
				return _KeyKind_Description;
			}}
		/// <summary>
		/// ReverseVersion and ReverseGroupingNodeLabel are looked up as separate members. Nothing
		/// here derives them from Version or from a grouping label.
		/// </summary>
		public StringField KeyKind_ReverseVersion {get {
				if (_KeyKind_ReverseVersion == null) {
					_KeyKind_ReverseVersion = typedRuleSet.StringField("Root()", "KeyKind", "Root()", "ReverseVersion");
				}
				return _KeyKind_ReverseVersion;
			}}
		public StringField KeyKind_ReverseGroupingNodeLabel {get {
				if (_KeyKind_ReverseGroupingNodeLabel == null) {
					_KeyKind_ReverseGroupingNodeLabel = typedRuleSet.StringField("Root()", "KeyKind", "Root()", "ReverseGroupingNodeLabel");
				}
				return _KeyKind_ReverseGroupingNodeLabel;
			}}
		/// <summary>
		/// Three getters use the second argument "Property". It is plain text that selects a group
		/// and does not refer to C# properties.
		/// </summary>
		public StringField Property_Name {get {
				if (_Property_Name == null) {
					_Property_Name = typedRuleSet.StringField("Root()", "Property", "Root()", "Name");
				}
				return _Property_Name;
			}}
		public StringField Property_Header {get {
				if (_Property_Header == null) {
					_Property_Header = typedRuleSet.StringField("Root()", "Property", "Root()", "Header");
				}
				return _Property_Header;
			}}
		public StringField Property_Description {get {
				if (_Property_Description == null) {
					_Property_Description = typedRuleSet.StringField("Root()", "Property", "Root()", "Description");
				}
				return _Property_Description;
			}}
		/// <summary>
		/// The default value is handed back as a StringField. This getter performs no conversion to
		/// any other type.
		/// </summary>
		public StringField Attribute_DefaultValue {get {
				if (_Attribute_DefaultValue == null) {
					_Attribute_DefaultValue = typedRuleSet.StringField("Root()", "Attribute", "Root()", "DefaultValue");
				}
				return _Attribute_DefaultValue;
			}}
		/// <summary>
		/// Trigger has only this one member in this class, fetched through the same lazy-cache
		/// pattern.
		/// </summary>
		public StringField Trigger_Confirmation {get {
				if (_Trigger_Confirmation == null) {
					_Trigger_Confirmation = typedRuleSet.StringField("Root()", "Trigger", "Root()", "Confirmation");
				}
				return _Trigger_Confirmation;
			}}
		/// <summary>
		/// Four State getters follow. Version and three Reverse-prefixed members are each fetched
		/// under their own fourth argument.
		/// </summary>
		public StringField State_Version {get {
				if (_State_Version == null) {
					_State_Version = typedRuleSet.StringField("Root()", "State", "Root()", "Version");
				}
				return _State_Version;
			}}
		public StringField State_ReverseVersion {get {
				if (_State_ReverseVersion == null) {
					_State_ReverseVersion = typedRuleSet.StringField("Root()", "State", "Root()", "ReverseVersion");
				}
				return _State_ReverseVersion;
			}}
		public StringField State_ReverseName {get {
				if (_State_ReverseName == null) {
					_State_ReverseName = typedRuleSet.StringField("Root()", "State", "Root()", "ReverseName");
				}
				return _State_ReverseName;
			}}
		public StringField State_ReverseGroupingNodeLabel {get {
				if (_State_ReverseGroupingNodeLabel == null) {
					_State_ReverseGroupingNodeLabel = typedRuleSet.StringField("Root()", "State", "Root()", "ReverseGroupingNodeLabel");
				}
				return _State_ReverseGroupingNodeLabel;
			}}
		/// <summary>
		/// The second argument "StringField" is an ordinary string naming a group. It does not
		/// refer to the StringField type this property returns or to the StringField method being
		/// called.
		/// </summary>
		public StringField StringField_Mask {get {
				if (_StringField_Mask == null) {
					_StringField_Mask = typedRuleSet.StringField("Root()", "StringField", "Root()", "Mask");
				}
				return _StringField_Mask;
			}}
		/// <summary>
		/// Five Format getters, for Int, Double, Decimal, DateTime and Rank, share the fourth
		/// argument "Format" and differ only in the second.
		/// </summary>
		public StringField IntField_Format {get {
				if (_IntField_Format == null) {
					_IntField_Format = typedRuleSet.StringField("Root()", "IntField", "Root()", "Format");
				}
				return _IntField_Format;
			}}
		public StringField DoubleField_Format {get {
				if (_DoubleField_Format == null) {
					_DoubleField_Format = typedRuleSet.StringField("Root()", "DoubleField", "Root()", "Format");
				}
				return _DoubleField_Format;
			}}
		public StringField DecimalField_Format {get {
				if (_DecimalField_Format == null) {
					_DecimalField_Format = typedRuleSet.StringField("Root()", "DecimalField", "Root()", "Format");
				}
				return _DecimalField_Format;
			}}
		public StringField DateTimeField_Format {get {
				if (_DateTimeField_Format == null) {
					_DateTimeField_Format = typedRuleSet.StringField("Root()", "DateTimeField", "Root()", "Format");
				}
				return _DateTimeField_Format;
			}}
		public StringField RankField_Format {get {
				if (_RankField_Format == null) {
					_RankField_Format = typedRuleSet.StringField("Root()", "RankField", "Root()", "Format");
				}
				return _RankField_Format;
			}}
		/// <summary>
		/// GetterExpression_Formula is returned as a StringField without being evaluated, like the
		/// Kind formula members.
		/// </summary>
		public StringField GetterExpression_Formula {get {
				if (_GetterExpression_Formula == null) {
					_GetterExpression_Formula = typedRuleSet.StringField("Root()", "GetterExpression", "Root()", "Formula");
				}
				return _GetterExpression_Formula;
			}}
		public StringField DataTypeGetter_Format {get {
				if (_DataTypeGetter_Format == null) {
					_DataTypeGetter_Format = typedRuleSet.StringField("Root()", "DataTypeGetter", "Root()", "Format");
				}
				return _DataTypeGetter_Format;
			}}
		/// <summary>
		/// The fourth argument "Plural" is fetched as given; no pluralising of any text happens in
		/// this getter.
		/// </summary>
		public StringField SingleNodeGetter_Plural {get {
				if (_SingleNodeGetter_Plural == null) {
					_SingleNodeGetter_Plural = typedRuleSet.StringField("Root()", "SingleNodeGetter", "Root()", "Plural");
				}
				return _SingleNodeGetter_Plural;
			}}
		/// <summary>
		/// Six ServiceInformation getters follow, Company through Description. Each performs one
		/// lookup on its first read and then serves its cached value.
		/// </summary>
		public StringField ServiceInformation_Company {get {
				if (_ServiceInformation_Company == null) {
					_ServiceInformation_Company = typedRuleSet.StringField("Root()", "ServiceInformation", "Root()", "Company");
				}
				return _ServiceInformation_Company;
			}}
		public StringField ServiceInformation_Phone {get {
				if (_ServiceInformation_Phone == null) {
					_ServiceInformation_Phone = typedRuleSet.StringField("Root()", "ServiceInformation", "Root()", "Phone");
				}
				return _ServiceInformation_Phone;
			}}
		public StringField ServiceInformation_Mail {get {
				if (_ServiceInformation_Mail == null) {
					_ServiceInformation_Mail = typedRuleSet.StringField("Root()", "ServiceInformation", "Root()", "Mail");
				}
				return _ServiceInformation_Mail;
			}}
		public StringField ServiceInformation_Address {get {
				if (_ServiceInformation_Address == null) {
					_ServiceInformation_Address = typedRuleSet.StringField("Root()", "ServiceInformation", "Root()", "Address");
				}
				return _ServiceInformation_Address;
			}}
		/// <summary>
		/// The fourth argument keeps the all-caps spelling "URL", as AddOnManager_URL does. The
		/// result is not parsed as an address.
		/// </summary>
		public StringField ServiceInformation_URL {get {
				if (_ServiceInformation_URL == null) {
					_ServiceInformation_URL = typedRuleSet.StringField("Root()", "ServiceInformation", "Root()", "URL");
				}
				return _ServiceInformation_URL;
			}}
		public StringField ServiceInformation_Description {get {
				if (_ServiceInformation_Description == null) {
					_ServiceInformation_Description = typedRuleSet.StringField("Root()", "ServiceInformation", "Root()", "Description");
				}
				return _ServiceInformation_Description;
			}}
		/// <summary>
		/// AddOnManager has two members. URL and PublicKey are fetched as StringField values, and
		/// this class checks neither of them.
		/// </summary>
		public StringField AddOnManager_URL {get {
				if (_AddOnManager_URL == null) {
					_AddOnManager_URL = typedRuleSet.StringField("Root()", "AddOnManager", "Root()", "URL");
				}
				return _AddOnManager_URL;
			}}
		public StringField AddOnManager_PublicKey {get {
				if (_AddOnManager_PublicKey == null) {
					_AddOnManager_PublicKey = typedRuleSet.StringField("Root()", "AddOnManager", "Root()", "PublicKey");
				}
				return _AddOnManager_PublicKey;
			}}
		/// <summary>
		/// The three ServerAddOn getters, Name, FileName and Description, are mirrored by three
		/// ClientAddOn getters. Only the second argument differs between the two sets.
		/// </summary>
		public StringField ServerAddOn_Name {get {
				if (_ServerAddOn_Name == null) {
					_ServerAddOn_Name = typedRuleSet.StringField("Root()", "ServerAddOn", "Root()", "Name");
				}
				return _ServerAddOn_Name;
			}}
		public StringField ServerAddOn_FileName {get {
				if (_ServerAddOn_FileName == null) {
					_ServerAddOn_FileName = typedRuleSet.StringField("Root()", "ServerAddOn", "Root()", "FileName");
				}
				return _ServerAddOn_FileName;
			}}
		public StringField ServerAddOn_Description {get {
				if (_ServerAddOn_Description == null) {
					_ServerAddOn_Description = typedRuleSet.StringField("Root()", "ServerAddOn", "Root()", "Description");
				}
				return _ServerAddOn_Description;
			}}
		/// <summary>
		/// This set matches the ServerAddOn getters member for member. Changing "ClientAddOn" to
		/// the server name would make both sets fetch the same three members.
		/// </summary>
		public StringField ClientAddOn_Name {get {
				if (_ClientAddOn_Name == null) {
					_ClientAddOn_Name = typedRuleSet.StringField("Root()", "ClientAddOn", "Root()", "Name");
				}
				return _ClientAddOn_Name;
			}}
		public StringField ClientAddOn_FileName {get {
				if (_ClientAddOn_FileName == null) {
					_ClientAddOn_FileName = typedRuleSet.StringField("Root()", "ClientAddOn", "Root()", "FileName");
				}
				return _ClientAddOn_FileName;
			}}
		public StringField ClientAddOn_Description {get {
				if (_ClientAddOn_Description == null) {
					_ClientAddOn_Description = typedRuleSet.StringField("Root()", "ClientAddOn", "Root()", "Description");
				}
				return _ClientAddOn_Description;
			}}
		/// <summary>
		/// PlugIn has a single Description member, fetched like the other Description getters.
		/// </summary>
		public StringField PlugIn_Description {get {
				if (_PlugIn_Description == null) {
					_PlugIn_Description = typedRuleSet.StringField("Root()", "PlugIn", "Root()", "Description");
				}
				return _PlugIn_Description;
			}}
		/// <summary>
		/// The four Root getters pass "Root" as the second argument. It is a different string from
		/// the "Root()" passed first and third, which stays fixed in every getter.
		/// </summary>
		public StringField Root_ServiceName {get {
				if (_Root_ServiceName == null) {
					_Root_ServiceName = typedRuleSet.StringField("Root()", "Root", "Root()", "ServiceName");
				}
				return _Root_ServiceName;
			}}
		public StringField Root_ServiceVersion {get {
				if (_Root_ServiceVersion == null) {
					_Root_ServiceVersion = typedRuleSet.StringField("Root()", "Root", "Root()", "ServiceVersion");
				}
				return _Root_ServiceVersion;
			}}
		public StringField Root_RuleSetVersion {get {
				if (_Root_RuleSetVersion == null) {
					_Root_RuleSetVersion = typedRuleSet.StringField("Root()", "Root", "Root()", "RuleSetVersion");
				}
				return _Root_RuleSetVersion;
			}}
		public StringField Root_ArchitectWaysVersion {get {
				if (_Root_ArchitectWaysVersion == null) {
					_Root_ArchitectWaysVersion = typedRuleSet.StringField("Root()", "Root", "Root()", "ArchitectWaysVersion");
				}
				return _Root_ArchitectWaysVersion;
			}}
		/// <summary>
		/// ConditionalNodeIcon exposes Condition and Description. ConditionalNodeLabelStyle below
		/// exposes only Condition.
		/// </summary>
		public StringField ConditionalNodeIcon_Condition {get {
				if (_ConditionalNodeIcon_Condition == null) {
					_ConditionalNodeIcon_Condition = typedRuleSet.StringField("Root()", "ConditionalNodeIcon", "Root()", "Condition");
				}
				return _ConditionalNodeIcon_Condition;
			}}
		public StringField ConditionalNodeIcon_Description {get {
				if (_ConditionalNodeIcon_Description == null) {
					_ConditionalNodeIcon_Description = typedRuleSet.StringField("Root()", "ConditionalNodeIcon", "Root()", "Description");
				}
				return _ConditionalNodeIcon_Description;
			}}
		/// <summary>
		/// This has the same fourth argument as ConditionalNodeIcon_Condition. The second argument
		/// keeps the two cached fields apart.
		/// </summary>
		public StringField ConditionalNodeLabelStyle_Condition {get {
				if (_ConditionalNodeLabelStyle_Condition == null) {
					_ConditionalNodeLabelStyle_Condition = typedRuleSet.StringField("Root()", "ConditionalNodeLabelStyle", "Root()", "Condition");
				}
				return _ConditionalNodeLabelStyle_Condition;
			}}
		/// <summary>
		/// WayBuilder and GuiWayBuilder both ask for "NextVertexPathSuffix". Each is cached
		/// separately under its own second argument.
		/// </summary>
		public StringField WayBuilder_NextVertexPathSuffix {get {
				if (_WayBuilder_NextVertexPathSuffix == null) {
					_WayBuilder_NextVertexPathSuffix = typedRuleSet.StringField("Root()", "WayBuilder", "Root()", "NextVertexPathSuffix");
				}
				return _WayBuilder_NextVertexPathSuffix;
			}}
		public StringField GuiWayBuilder_NextVertexPathSuffix {get {
				if (_GuiWayBuilder_NextVertexPathSuffix == null) {
					_GuiWayBuilder_NextVertexPathSuffix = typedRuleSet.StringField("Root()", "GuiWayBuilder", "Root()", "NextVertexPathSuffix");
				}
				return _GuiWayBuilder_NextVertexPathSuffix;
			}}
		/// <summary>
		/// Edge has only Version here, and ForwardEdge below has one member of its own. Neither
		/// getter reads the other.
		/// </summary>
		public StringField Edge_Version {get {
				if (_Edge_Version == null) {
					_Edge_Version = typedRuleSet.StringField("Root()", "Edge", "Root()", "Version");
				}
				return _Edge_Version;
			}}
		/// <summary>
		/// This is the last getter. Adding a member means a new backing field plus a getter of this
		/// same shape, with the second and fourth arguments taken from the name.
		/// </summary>
		public StringField ForwardEdge_AlternativeGroupingNodeLabel {get {
				if (_ForwardEdge_AlternativeGroupingNodeLabel == null) {
					_ForwardEdge_AlternativeGroupingNodeLabel = typedRuleSet.StringField("Root()", "ForwardEdge", "Root()", "AlternativeGroupingNodeLabel");
				}
				return _ForwardEdge_AlternativeGroupingNodeLabel;
			}}
	}
}
