namespace Norrizo.Ralvivia.Internationalization.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        internal static string ChangePasswordErrorBody {
            get {
                return ResourceManager.GetString("ChangePasswordErrorBody", resourceCulture);
            }
        }

        internal static string ChangePasswordErrorQuestion {
            get {
                return ResourceManager.GetString("ChangePasswordErrorQuestion", resourceCulture);
            }
        }

        internal static string ChangePasswordErrorTitle {
            get {
                return ResourceManager.GetString("ChangePasswordErrorTitle", resourceCulture);
            }
        }

        internal static string CheckClientAddOnUpdates {
            get {
                return ResourceManager.GetString("CheckClientAddOnUpdates", resourceCulture);
            }
        }

        internal static string CheckerAccessUpperCaseLoginNotConsistent {
            get {
                return ResourceManager.GetString("CheckerAccessUpperCaseLoginNotConsistent", resourceCulture);
            }
        }

        internal static string CheckerAttributeAllowNullsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerAttributeAllowNullsDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerAttributeDefaultValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerAttributeDefaultValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerAttributeUniqueInParentsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerAttributeUniqueInParentsDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerCheckDone {
            get {
                return ResourceManager.GetString("CheckerCheckDone", resourceCulture);
            }
        }

        internal static string CheckerCheckingAccessUpperCaseLogins {
            get {
                return ResourceManager.GetString("CheckerCheckingAccessUpperCaseLogins", resourceCulture);
            }
        }

        internal static string CheckerCheckingBadNodes {
            get {
                return ResourceManager.GetString("CheckerCheckingBadNodes", resourceCulture);
            }
        }

        internal static string CheckerCheckingColumns {
            get {
                return ResourceManager.GetString("CheckerCheckingColumns", resourceCulture);
            }
        }

        internal static string CheckerCheckingDateTimes {
            get {
                return ResourceManager.GetString("CheckerCheckingDateTimes", resourceCulture);
            }
        }

        internal static string CheckerCheckingIcons {
            get {
                return ResourceManager.GetString("CheckerCheckingIcons", resourceCulture);
            }
        }

        internal static string CheckerCheckingRanks {
            get {
                return ResourceManager.GetString("CheckerCheckingRanks", resourceCulture);
            }
        }

        internal static string CheckerCheckingServiceName {
            get {
                return ResourceManager.GetString("CheckerCheckingServiceName", resourceCulture);
            }
        }

        internal static string CheckerCheckingStructure {
            get {
                return ResourceManager.GetString("CheckerCheckingStructure", resourceCulture);
            }
        }

        internal static string CheckerCheckLazyLoadingOldNode {
            get {
                return ResourceManager.GetString("CheckerCheckLazyLoadingOldNode", resourceCulture);
            }
        }

        internal static string CheckerColumnsBadRanks {
            get {
                return ResourceManager.GetString("CheckerColumnsBadRanks", resourceCulture);
            }
        }

        internal static string CheckerComparingKinds {
            get {
                return ResourceManager.GetString("CheckerComparingKinds", resourceCulture);
            }
        }

        internal static string CheckerComparingNodes {
            get {
                return ResourceManager.GetString("CheckerComparingNodes", resourceCulture);
            }
        }

        internal static string CheckerComparingNodeSets {
            get {
                return ResourceManager.GetString("CheckerComparingNodeSets", resourceCulture);
            }
        }

        internal static string CheckerComparingNodeSetsApplication {
            get {
                return ResourceManager.GetString("CheckerComparingNodeSetsApplication", resourceCulture);
            }
        }

        internal static string CheckerComparingNodeSetsRuleSet {
            get {
                return ResourceManager.GetString("CheckerComparingNodeSetsRuleSet", resourceCulture);
            }
        }

        internal static string CheckerComparingNodesExisting {
            get {
                return ResourceManager.GetString("CheckerComparingNodesExisting", resourceCulture);
            }
        }

        internal static string CheckerComparingNodesMissingSource {
            get {
                return ResourceManager.GetString("CheckerComparingNodesMissingSource", resourceCulture);
            }
        }

        internal static string CheckerComparingNodesMissingTarget {
            get {
                return ResourceManager.GetString("CheckerComparingNodesMissingTarget", resourceCulture);
            }
        }

        internal static string CheckerContributorExistsInNodesButNotInStructure {
            get {
                return ResourceManager.GetString("CheckerContributorExistsInNodesButNotInStructure", resourceCulture);
            }
        }

        internal static string CheckerDateTimeDateOnlyBadValue {
            get {
                return ResourceManager.GetString("CheckerDateTimeDateOnlyBadValue", resourceCulture);
            }
        }

        internal static string CheckerDateTimeFieldDateOnlysDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDateTimeFieldDateOnlysDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDateTimeFieldFormatsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDateTimeFieldFormatsDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDateTimeFieldHourOnlysDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDateTimeFieldHourOnlysDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDateTimeFieldMaxValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDateTimeFieldMaxValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDateTimeFieldMinValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDateTimeFieldMinValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDateTimeFieldTimeZoneInvariantsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDateTimeFieldTimeZoneInvariantsDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDateTimeHourOnlyBadValue {
            get {
                return ResourceManager.GetString("CheckerDateTimeHourOnlyBadValue", resourceCulture);
            }
        }

        internal static string CheckerDecimalFieldMaxValueOverflow {
            get {
                return ResourceManager.GetString("CheckerDecimalFieldMaxValueOverflow", resourceCulture);
            }
        }

        internal static string CheckerDecimalFieldMaxValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDecimalFieldMaxValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDecimalFieldMinValueOverflow {
            get {
                return ResourceManager.GetString("CheckerDecimalFieldMinValueOverflow", resourceCulture);
            }
        }

        internal static string CheckerDecimalFieldMinValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDecimalFieldMinValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDoubleFieldMaxValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDoubleFieldMaxValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerDoubleFieldMinValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerDoubleFieldMinValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerFieldNotExistInSourceNodeSet {
            get {
                return ResourceManager.GetString("CheckerFieldNotExistInSourceNodeSet", resourceCulture);
            }
        }

        internal static string CheckerFieldNotExistInTargetNodeSet {
            get {
                return ResourceManager.GetString("CheckerFieldNotExistInTargetNodeSet", resourceCulture);
            }
        }

        internal static string CheckerFieldTypesDifferents {
            get {
                return ResourceManager.GetString("CheckerFieldTypesDifferents", resourceCulture);
            }
        }

        internal static string CheckerFieldUniqueInKindsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerFieldUniqueInKindsDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerFixAccessUpperCaseLogin {
            get {
                return ResourceManager.GetString("CheckerFixAccessUpperCaseLogin", resourceCulture);
            }
        }

        internal static string CheckerFixAddModeGenesis {
            get {
                return ResourceManager.GetString("CheckerFixAddModeGenesis", resourceCulture);
            }
        }

        internal static string CheckerFixAttributeAllowNull {
            get {
                return ResourceManager.GetString("CheckerFixAttributeAllowNull", resourceCulture);
            }
        }

        internal static string CheckerFixAttributeDefaultValue {
            get {
                return ResourceManager.GetString("CheckerFixAttributeDefaultValue", resourceCulture);
            }
        }

        internal static string CheckerFixAttributeUniqueInParent {
            get {
                return ResourceManager.GetString("CheckerFixAttributeUniqueInParent", resourceCulture);
            }
        }

        internal static string CheckerFixBadNode {
            get {
                return ResourceManager.GetString("CheckerFixBadNode", resourceCulture);
            }
        }

        internal static string CheckerFixColumnsInView {
            get {
                return ResourceManager.GetString("CheckerFixColumnsInView", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeDateOnly {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeDateOnly", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeFieldDateOnly {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeFieldDateOnly", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeFieldFormat {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeFieldFormat", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeFieldHourOnly {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeFieldHourOnly", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeFieldMaxValue {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeFieldMaxValue", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeFieldMinValue {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeFieldMinValue", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeFieldTimeZoneInvariant {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeFieldTimeZoneInvariant", resourceCulture);
            }
        }

        internal static string CheckerFixDateTimeHourOnly {
            get {
                return ResourceManager.GetString("CheckerFixDateTimeHourOnly", resourceCulture);
            }
        }

        internal static string CheckerFixDecimalFieldMaxValue {
            get {
                return ResourceManager.GetString("CheckerFixDecimalFieldMaxValue", resourceCulture);
            }
        }

        internal static string CheckerFixDecimalFieldMaxValueOverflow {
            get {
                return ResourceManager.GetString("CheckerFixDecimalFieldMaxValueOverflow", resourceCulture);
            }
        }

        internal static string CheckerFixDecimalFieldMinValue {
            get {
                return ResourceManager.GetString("CheckerFixDecimalFieldMinValue", resourceCulture);
            }
        }

        internal static string CheckerFixDecimalFieldMinValueOverflow {
            get {
                return ResourceManager.GetString("CheckerFixDecimalFieldMinValueOverflow", resourceCulture);
            }
        }

        internal static string CheckerFixDoubleFieldMaxValue {
            get {
                return ResourceManager.GetString("CheckerFixDoubleFieldMaxValue", resourceCulture);
            }
        }

        internal static string CheckerFixDoubleFieldMinValue {
            get {
                return ResourceManager.GetString("CheckerFixDoubleFieldMinValue", resourceCulture);
            }
        }

        internal static string CheckerFixFieldUniqueInKind {
            get {
                return ResourceManager.GetString("CheckerFixFieldUniqueInKind", resourceCulture);
            }
        }

        internal static string CheckerFixIconWasEmpty {
            get {
                return ResourceManager.GetString("CheckerFixIconWasEmpty", resourceCulture);
            }
        }

        internal static string CheckerFixIconWasNotSquare {
            get {
                return ResourceManager.GetString("CheckerFixIconWasNotSquare", resourceCulture);
            }
        }

        internal static string CheckerFixIconWasNotValidMultiIcon {
            get {
                return ResourceManager.GetString("CheckerFixIconWasNotValidMultiIcon", resourceCulture);
            }
        }

        internal static string CheckerFixImageFieldMaxSize {
            get {
                return ResourceManager.GetString("CheckerFixImageFieldMaxSize", resourceCulture);
            }
        }

        internal static string CheckerFixingAccessUpperCaseLogins {
            get {
                return ResourceManager.GetString("CheckerFixingAccessUpperCaseLogins", resourceCulture);
            }
        }

        internal static string CheckerFixingBadNodes {
            get {
                return ResourceManager.GetString("CheckerFixingBadNodes", resourceCulture);
            }
        }

        internal static string CheckerFixingColumns {
            get {
                return ResourceManager.GetString("CheckerFixingColumns", resourceCulture);
            }
        }

        internal static string CheckerFixingDateTimes {
            get {
                return ResourceManager.GetString("CheckerFixingDateTimes", resourceCulture);
            }
        }

        internal static string CheckerFixingDone {
            get {
                return ResourceManager.GetString("CheckerFixingDone", resourceCulture);
            }
        }

        internal static string CheckerFixingIcons {
            get {
                return ResourceManager.GetString("CheckerFixingIcons", resourceCulture);
            }
        }

        internal static string CheckerFixingRanks {
            get {
                return ResourceManager.GetString("CheckerFixingRanks", resourceCulture);
            }
        }

        internal static string CheckerFixingServiceName {
            get {
                return ResourceManager.GetString("CheckerFixingServiceName", resourceCulture);
            }
        }

        internal static string CheckerFixingStructure {
            get {
                return ResourceManager.GetString("CheckerFixingStructure", resourceCulture);
            }
        }

        internal static string CheckerFixInheritanceLayerKeyCode {
            get {
                return ResourceManager.GetString("CheckerFixInheritanceLayerKeyCode", resourceCulture);
            }
        }

        internal static string CheckerFixIntFieldMaxValue {
            get {
                return ResourceManager.GetString("CheckerFixIntFieldMaxValue", resourceCulture);
            }
        }

        internal static string CheckerFixIntFieldMinValue {
            get {
                return ResourceManager.GetString("CheckerFixIntFieldMinValue", resourceCulture);
            }
        }

        internal static string CheckerFixKeyKindCanBeFrozen {
            get {
                return ResourceManager.GetString("CheckerFixKeyKindCanBeFrozen", resourceCulture);
            }
        }

        internal static string CheckerFixKeyKindRank {
            get {
                return ResourceManager.GetString("CheckerFixKeyKindRank", resourceCulture);
            }
        }

        internal static string CheckerFixKeyKindReverseVersion {
            get {
                return ResourceManager.GetString("CheckerFixKeyKindReverseVersion", resourceCulture);
            }
        }

        internal static string CheckerFixKindAreTypedConstantsGenerated {
            get {
                return ResourceManager.GetString("CheckerFixKindAreTypedConstantsGenerated", resourceCulture);
            }
        }

        internal static string CheckerFixKindDescription {
            get {
                return ResourceManager.GetString("CheckerFixKindDescription", resourceCulture);
            }
        }

        internal static string CheckerFixKindIsMandatory {
            get {
                return ResourceManager.GetString("CheckerFixKindIsMandatory", resourceCulture);
            }
        }

        internal static string CheckerFixKindIsModal {
            get {
                return ResourceManager.GetString("CheckerFixKindIsModal", resourceCulture);
            }
        }

        internal static string CheckerFixKindIsReferenceData {
            get {
                return ResourceManager.GetString("CheckerFixKindIsReferenceData", resourceCulture);
            }
        }

        internal static string CheckerFixKindLazyLoading {
            get {
                return ResourceManager.GetString("CheckerFixKindLazyLoading", resourceCulture);
            }
        }

        internal static string CheckerFixKindLazyLoadingDefault {
            get {
                return ResourceManager.GetString("CheckerFixKindLazyLoadingDefault", resourceCulture);
            }
        }

        internal static string CheckerFixKindLazyLoadingInconsistency {
            get {
                return ResourceManager.GetString("CheckerFixKindLazyLoadingInconsistency", resourceCulture);
            }
        }

        internal static string CheckerFixKindLazyLoadingInheritanceInconsistency {
            get {
                return ResourceManager.GetString("CheckerFixKindLazyLoadingInheritanceInconsistency", resourceCulture);
            }
        }

        internal static string CheckerFixKindPlural {
            get {
                return ResourceManager.GetString("CheckerFixKindPlural", resourceCulture);
            }
        }

        internal static string CheckerFixLazyLoadingDeleteOldNode {
            get {
                return ResourceManager.GetString("CheckerFixLazyLoadingDeleteOldNode", resourceCulture);
            }
        }

        internal static string CheckerFixModeGenesis {
            get {
                return ResourceManager.GetString("CheckerFixModeGenesis", resourceCulture);
            }
        }

        internal static string CheckerFixOnlyKindCanBeFrozen {
            get {
                return ResourceManager.GetString("CheckerFixOnlyKindCanBeFrozen", resourceCulture);
            }
        }

        internal static string CheckerFixPropertyCode {
            get {
                return ResourceManager.GetString("CheckerFixPropertyCode", resourceCulture);
            }
        }

        internal static string CheckerFixPropertyDescription {
            get {
                return ResourceManager.GetString("CheckerFixPropertyDescription", resourceCulture);
            }
        }

        internal static string CheckerFixPropertyNotInStructure {
            get {
                return ResourceManager.GetString("CheckerFixPropertyNotInStructure", resourceCulture);
            }
        }

        internal static string CheckerFixPropertyRank {
            get {
                return ResourceManager.GetString("CheckerFixPropertyRank", resourceCulture);
            }
        }

        internal static string CheckerFixRankFieldUniqueInKind {
            get {
                return ResourceManager.GetString("CheckerFixRankFieldUniqueInKind", resourceCulture);
            }
        }

        internal static string CheckerFixRankFieldUniqueInParent {
            get {
                return ResourceManager.GetString("CheckerFixRankFieldUniqueInParent", resourceCulture);
            }
        }

        internal static string CheckerFixRerankNode {
            get {
                return ResourceManager.GetString("CheckerFixRerankNode", resourceCulture);
            }
        }

        internal static string CheckerFixServiceName {
            get {
                return ResourceManager.GetString("CheckerFixServiceName", resourceCulture);
            }
        }

        internal static string CheckerFixStateConstrainedByInheritance {
            get {
                return ResourceManager.GetString("CheckerFixStateConstrainedByInheritance", resourceCulture);
            }
        }

        internal static string CheckerFixStateDeleteCascade {
            get {
                return ResourceManager.GetString("CheckerFixStateDeleteCascade", resourceCulture);
            }
        }

        internal static string CheckerFixStateOneToOne {
            get {
                return ResourceManager.GetString("CheckerFixStateOneToOne", resourceCulture);
            }
        }

        internal static string CheckerFixStateReverseVersion {
            get {
                return ResourceManager.GetString("CheckerFixStateReverseVersion", resourceCulture);
            }
        }

        internal static string CheckerFixStateVersion {
            get {
                return ResourceManager.GetString("CheckerFixStateVersion", resourceCulture);
            }
        }

        internal static string CheckerFixStringFieldMaxLength {
            get {
                return ResourceManager.GetString("CheckerFixStringFieldMaxLength", resourceCulture);
            }
        }

        internal static string CheckerFixStringFieldMinLength {
            get {
                return ResourceManager.GetString("CheckerFixStringFieldMinLength", resourceCulture);
            }
        }

        internal static string CheckerFixTreeKeyAttribute {
            get {
                return ResourceManager.GetString("CheckerFixTreeKeyAttribute", resourceCulture);
            }
        }

        internal static string CheckerFixTreeKindCanBeFrozen {
            get {
                return ResourceManager.GetString("CheckerFixTreeKindCanBeFrozen", resourceCulture);
            }
        }

        internal static string CheckerIconEmptyMultiIcon {
            get {
                return ResourceManager.GetString("CheckerIconEmptyMultiIcon", resourceCulture);
            }
        }

        internal static string CheckerIconNotSquare {
            get {
                return ResourceManager.GetString("CheckerIconNotSquare", resourceCulture);
            }
        }

        internal static string CheckerIconNotValid {
            get {
                return ResourceManager.GetString("CheckerIconNotValid", resourceCulture);
            }
        }

        internal static string CheckerImageFieldMaxSizesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerImageFieldMaxSizesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerInheritanceLayerBadKeyCode {
            get {
                return ResourceManager.GetString("CheckerInheritanceLayerBadKeyCode", resourceCulture);
            }
        }

        internal static string CheckerInheritanceLayerExistsAsNodeButNotInStructure {
            get {
                return ResourceManager.GetString("CheckerInheritanceLayerExistsAsNodeButNotInStructure", resourceCulture);
            }
        }

        internal static string CheckerIntFieldMaxValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerIntFieldMaxValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerIntFieldMinValuesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerIntFieldMinValuesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKeykindCanBeFrozenDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKeykindCanBeFrozenDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKeykindConstrainedKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerKeykindConstrainedKindsDifferents", resourceCulture);
            }
        }

        internal static string CheckerKeykindExistsAsNodeButNotInStructure {
            get {
                return ResourceManager.GetString("CheckerKeykindExistsAsNodeButNotInStructure", resourceCulture);
            }
        }

        internal static string CheckerKeykindExistsInStructureButNotAsNode {
            get {
                return ResourceManager.GetString("CheckerKeykindExistsInStructureButNotAsNode", resourceCulture);
            }
        }

        internal static string CheckerKeykindParentKindsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKeykindParentKindsDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKeykindRanksDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKeykindRanksDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKeykindReverseVersionDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKeykindReverseVersionDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindAreTypedConstantsGeneratedValueDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindAreTypedConstantsGeneratedValueDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindBaseModeDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindBaseModeDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindCoreExistsAsNodeButNotInStructure {
            get {
                return ResourceManager.GetString("CheckerKindCoreExistsAsNodeButNotInStructure", resourceCulture);
            }
        }

        internal static string CheckerKindCoreExistsInStructureButNotAsNode {
            get {
                return ResourceManager.GetString("CheckerKindCoreExistsInStructureButNotAsNode", resourceCulture);
            }
        }

        internal static string CheckerKindDescriptionValueDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindDescriptionValueDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindExistsAsNodeButNotInStructure {
            get {
                return ResourceManager.GetString("CheckerKindExistsAsNodeButNotInStructure", resourceCulture);
            }
        }

        internal static string CheckerKindIsReferenceDataDoesNotExist {
            get {
                return ResourceManager.GetString("CheckerKindIsReferenceDataDoesNotExist", resourceCulture);
            }
        }

        internal static string CheckerKindIsReferenceDataValueDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindIsReferenceDataValueDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindLazyLoadingInconsistency {
            get {
                return ResourceManager.GetString("CheckerKindLazyLoadingInconsistency", resourceCulture);
            }
        }

        internal static string CheckerKindLazyLoadingInheritanceInconsistency {
            get {
                return ResourceManager.GetString("CheckerKindLazyLoadingInheritanceInconsistency", resourceCulture);
            }
        }

        internal static string CheckerKindLazyLoadingValueDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindLazyLoadingValueDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindLazyLoadingValueDifferentsInNodesAndStructureUnhandled {
            get {
                return ResourceManager.GetString("CheckerKindLazyLoadingValueDifferentsInNodesAndStructureUnhandled", resourceCulture);
            }
        }

        internal static string CheckerKindModeExistsAsNodeButNotInStructure {
            get {
                return ResourceManager.GetString("CheckerKindModeExistsAsNodeButNotInStructure", resourceCulture);
            }
        }

        internal static string CheckerKindModeExistsInStructureButNotAsNode {
            get {
                return ResourceManager.GetString("CheckerKindModeExistsInStructureButNotAsNode", resourceCulture);
            }
        }

        internal static string CheckerKindNotExistInSourceNodeSet {
            get {
                return ResourceManager.GetString("CheckerKindNotExistInSourceNodeSet", resourceCulture);
            }
        }

        internal static string CheckerKindNotExistInTargetNodeSet {
            get {
                return ResourceManager.GetString("CheckerKindNotExistInTargetNodeSet", resourceCulture);
            }
        }

        internal static string CheckerKindParentDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindParentDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindPluralGroupingNodeCodeValueDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindPluralGroupingNodeCodeValueDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerKindsCoresDifferents {
            get {
                return ResourceManager.GetString("CheckerKindsCoresDifferents", resourceCulture);
            }
        }

        internal static string CheckerKindsFieldsCountsDifferents {
            get {
                return ResourceManager.GetString("CheckerKindsFieldsCountsDifferents", resourceCulture);
            }
        }

        internal static string CheckerKindsParenthoodsDifferents {
            get {
                return ResourceManager.GetString("CheckerKindsParenthoodsDifferents", resourceCulture);
            }
        }

        internal static string CheckerKindsStatesCountsDifferents {
            get {
                return ResourceManager.GetString("CheckerKindsStatesCountsDifferents", resourceCulture);
            }
        }

        internal static string CheckerKindsTriggersCountsDifferents {
            get {
                return ResourceManager.GetString("CheckerKindsTriggersCountsDifferents", resourceCulture);
            }
        }

        internal static string CheckerKindsTypesDifferents {
            get {
                return ResourceManager.GetString("CheckerKindsTypesDifferents", resourceCulture);
            }
        }

        internal static string CheckerKindTypesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerKindTypesDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerLinkConstrainedChildrenKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerLinkConstrainedChildrenKindsDifferents", resourceCulture);
            }
        }

        internal static string CheckerModeGenesisNodeMissing {
            get {
                return ResourceManager.GetString("CheckerModeGenesisNodeMissing", resourceCulture);
            }
        }

        internal static string CheckerNodeBadRanked {
            get {
                return ResourceManager.GetString("CheckerNodeBadRanked", resourceCulture);
            }
        }

        internal static string CheckerNodeFieldValuesDifferents {
            get {
                return ResourceManager.GetString("CheckerNodeFieldValuesDifferents", resourceCulture);
            }
        }

        internal static string CheckerNodeNotExistInSourceNodeSet {
            get {
                return ResourceManager.GetString("CheckerNodeNotExistInSourceNodeSet", resourceCulture);
            }
        }

        internal static string CheckerNodeNotExistInTargetNodeSet {
            get {
                return ResourceManager.GetString("CheckerNodeNotExistInTargetNodeSet", resourceCulture);
            }
        }

        internal static string CheckerNodeNoValue {
            get {
                return ResourceManager.GetString("CheckerNodeNoValue", resourceCulture);
            }
        }

        internal static string CheckerNodeSetsNamesDifferents {
            get {
                return ResourceManager.GetString("CheckerNodeSetsNamesDifferents", resourceCulture);
            }
        }

        internal static string CheckerNodeStateNodesDifferents {
            get {
                return ResourceManager.GetString("CheckerNodeStateNodesDifferents", resourceCulture);
            }
        }

        internal static string CheckerNodeWithBadReference {
            get {
                return ResourceManager.GetString("CheckerNodeWithBadReference", resourceCulture);
            }
        }

        internal static string CheckerOnlyConstrainedChildrenKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerOnlyConstrainedChildrenKindsDifferents", resourceCulture);
            }
        }

        internal static string CheckerOnlyConstrainedParentKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerOnlyConstrainedParentKindsDifferents", resourceCulture);
            }
        }

        internal static string CheckerOnlyKindCanBeFrozenDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerOnlyKindCanBeFrozenDifferentsInNodesAndStructure", resourceCulture);
            }
        }

        internal static string CheckerOnlyKindIsMandatoryValueDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerOnlyKindIsMandatoryValueDifferentsInNodesAndStructure", resourceCulture);
            }
        }
    }
}
