namespace Norrizo.Ralvivia.Internationalization.Properties {
    internal partial class Resources {
        
        internal static string ConstraintsStateChildrenRemainingException {
            get {
                return ResourceManager.GetString("ConstraintsStateChildrenRemainingException", resourceCulture);
            }
        }
        
        internal static string ConstraintsStateOneToOneException {
            get {
                return ResourceManager.GetString("ConstraintsStateOneToOneException", resourceCulture);
            }
        }
        
        internal static string ConstraintsStateWithSameNameAlreadyExistsException {
            get {
                return ResourceManager.GetString("ConstraintsStateWithSameNameAlreadyExistsException", resourceCulture);
            }
        }
        
        internal static string ConstraintsStringTooLong {
            get {
                return ResourceManager.GetString("ConstraintsStringTooLong", resourceCulture);
            }
        }
        
        internal static string ConstraintsStringTooShort {
            get {
                return ResourceManager.GetString("ConstraintsStringTooShort", resourceCulture);
            }
        }
        
        internal static string ConstraintsTreeChildrenRemainingException {
            get {
                return ResourceManager.GetString("ConstraintsTreeChildrenRemainingException", resourceCulture);
            }
        }
        
        internal static string ConstraintsTriggerWithSameNameAlreadyExistsException {
            get {
                return ResourceManager.GetString("ConstraintsTriggerWithSameNameAlreadyExistsException", resourceCulture);
            }
        }
        
        internal static string ConstraintsTwoRankFieldsInSameKindForbiddenException {
            get {
                return ResourceManager.GetString("ConstraintsTwoRankFieldsInSameKindForbiddenException", resourceCulture);
            }
        }
        
        internal static string ConstraintsUnableToDeleteBecauseMandatory {
            get {
                return ResourceManager.GetString("ConstraintsUnableToDeleteBecauseMandatory", resourceCulture);
            }
        }
        
        internal static string ConstraintsUniqueInKindException {
            get {
                return ResourceManager.GetString("ConstraintsUniqueInKindException", resourceCulture);
            }
        }
        
        internal static string ConstraintsUniqueInParentException {
            get {
                return ResourceManager.GetString("ConstraintsUniqueInParentException", resourceCulture);
            }
        }
        
        internal static string ConstraintTreeKeyAlreadyUsed {
            get {
                return ResourceManager.GetString("ConstraintTreeKeyAlreadyUsed", resourceCulture);
            }
        }
        
        internal static string ConstraintTreeNode {
            get {
                return ResourceManager.GetString("ConstraintTreeNode", resourceCulture);
            }
        }
        
        internal static string ConstraintWrongDataType {
            get {
                return ResourceManager.GetString("ConstraintWrongDataType", resourceCulture);
            }
        }
        
        internal static string ContactingServerMessage {
            get {
                return ResourceManager.GetString("ContactingServerMessage", resourceCulture);
            }
        }
        
        internal static string ContactServiceArchitect {
            get {
                return ResourceManager.GetString("ContactServiceArchitect", resourceCulture);
            }
        }
        
        internal static string ContributorNodeColumnBadTarget {
            get {
                return ResourceManager.GetString("ContributorNodeColumnBadTarget", resourceCulture);
            }
        }
        
        internal static string ContributorNodeColumnNoKindOfWayVertex {
            get {
                return ResourceManager.GetString("ContributorNodeColumnNoKindOfWayVertex", resourceCulture);
            }
        }
        
        internal static string ControllerStopServerMessage {
            get {
                return ResourceManager.GetString("ControllerStopServerMessage", resourceCulture);
            }
        }
        
        internal static string ControllerStopServerQuestion {
            get {
                return ResourceManager.GetString("ControllerStopServerQuestion", resourceCulture);
            }
        }
        
        internal static string ControllerStopServerTitle {
            get {
                return ResourceManager.GetString("ControllerStopServerTitle", resourceCulture);
            }
        }
        
        internal static string ConvertMandatoryToOptionalAndAddIntOutGoingAction {
            get {
                return ResourceManager.GetString("ConvertMandatoryToOptionalAndAddIntOutGoingAction", resourceCulture);
            }
        }
        
        internal static string CopyExportDifferentKindsInCustomTable {
            get {
                return ResourceManager.GetString("CopyExportDifferentKindsInCustomTable", resourceCulture);
            }
        }
        
        internal static string CopyFailed {
            get {
                return ResourceManager.GetString("CopyFailed", resourceCulture);
            }
        }
        
        internal static string CopyFailedOnHeapOrOnly {
            get {
                return ResourceManager.GetString("CopyFailedOnHeapOrOnly", resourceCulture);
            }
        }
        
        internal static string CopyingNodeSetMessage {
            get {
                return ResourceManager.GetString("CopyingNodeSetMessage", resourceCulture);
            }
        }
        
        internal static string CopyNodeFailed {
            get {
                return ResourceManager.GetString("CopyNodeFailed", resourceCulture);
            }
        }
        
        internal static string CopyPasteHeavyOperation {
            get {
                return ResourceManager.GetString("CopyPasteHeavyOperation", resourceCulture);
            }
        }
        
        internal static string CopyPasteHeavyOperationInfo {
            get {
                return ResourceManager.GetString("CopyPasteHeavyOperationInfo", resourceCulture);
            }
        }
        
        internal static string CopyPasteHeavyOperationQuestion {
            get {
                return ResourceManager.GetString("CopyPasteHeavyOperationQuestion", resourceCulture);
            }
        }
        
        internal static string CopyPasteMultipleVerticesFound {
            get {
                return ResourceManager.GetString("CopyPasteMultipleVerticesFound", resourceCulture);
            }
        }
        
        internal static string CopySubTreeFailed {
            get {
                return ResourceManager.GetString("CopySubTreeFailed", resourceCulture);
            }
        }
        
        internal static string CopySubtreeTitle {
            get {
                return ResourceManager.GetString("CopySubtreeTitle", resourceCulture);
            }
        }
        
        internal static string CopyText {
            get {
                return ResourceManager.GetString("CopyText", resourceCulture);
            }
        }
        
        internal static string CopyTitle {
            get {
                return ResourceManager.GetString("CopyTitle", resourceCulture);
            }
        }
        
        internal static string CouldNotApply {
            get {
                return ResourceManager.GetString("CouldNotApply", resourceCulture);
            }
        }
        
        internal static string CouldNotConnectToServerURL {
            get {
                return ResourceManager.GetString("CouldNotConnectToServerURL", resourceCulture);
            }
        }
        
        internal static string CouldNotFindUniqueMode {
            get {
                return ResourceManager.GetString("CouldNotFindUniqueMode", resourceCulture);
            }
        }
        
        internal static string CouldNotLoadIcon {
            get {
                return ResourceManager.GetString("CouldNotLoadIcon", resourceCulture);
            }
        }
        
        internal static string CouldNotParsePKString {
            get {
                return ResourceManager.GetString("CouldNotParsePKString", resourceCulture);
            }
        }
        
        internal static string CouldNotParseProvidedValue {
            get {
                return ResourceManager.GetString("CouldNotParseProvidedValue", resourceCulture);
            }
        }
        
        internal static string CouldNotRun {
            get {
                return ResourceManager.GetString("CouldNotRun", resourceCulture);
            }
        }
        
        internal static string CouldNotRunSuggestion {
            get {
                return ResourceManager.GetString("CouldNotRunSuggestion", resourceCulture);
            }
        }
        
        internal static string CutMenuTitle {
            get {
                return ResourceManager.GetString("CutMenuTitle", resourceCulture);
            }
        }
        
        internal static string DatabaseEmptyMessage {
            get {
                return ResourceManager.GetString("DatabaseEmptyMessage", resourceCulture);
            }
        }
        
        internal static string DatabaseNotEmptyMessage {
            get {
                return ResourceManager.GetString("DatabaseNotEmptyMessage", resourceCulture);
            }
        }
        
        internal static string DatabaseNotEmptyQuestion {
            get {
                return ResourceManager.GetString("DatabaseNotEmptyQuestion", resourceCulture);
            }
        }
        
        internal static string DatabaseNotEmptyTitle {
            get {
                return ResourceManager.GetString("DatabaseNotEmptyTitle", resourceCulture);
            }
        }
        
        internal static string DatabaseOpenFailedTitle {
            get {
                return ResourceManager.GetString("DatabaseOpenFailedTitle", resourceCulture);
            }
        }
        
        internal static string DataGridBehaviorNever {
            get {
                return ResourceManager.GetString("DataGridBehaviorNever", resourceCulture);
            }
        }
        
        internal static string DataGridBehaviorOnExpanded {
            get {
                return ResourceManager.GetString("DataGridBehaviorOnExpanded", resourceCulture);
            }
        }
        
        internal static string DataGridBehaviorOnGrouping {
            get {
                return ResourceManager.GetString("DataGridBehaviorOnGrouping", resourceCulture);
            }
        }
        
        internal static string DataGridFilterAllText {
            get {
                return ResourceManager.GetString("DataGridFilterAllText", resourceCulture);
            }
        }
        
        internal static string DataGridFilterNoValueText {
            get {
                return ResourceManager.GetString("DataGridFilterNoValueText", resourceCulture);
            }
        }
        
        internal static string DataGridInternalError {
            get {
                return ResourceManager.GetString("DataGridInternalError", resourceCulture);
            }
        }
        
        internal static string DatePattern {
            get {
                return ResourceManager.GetString("DatePattern", resourceCulture);
            }
        }
        
        internal static string DebugToolsShowGrid {
            get {
                return ResourceManager.GetString("DebugToolsShowGrid", resourceCulture);
            }
        }
        
        internal static string DebugToolsShowWays {
            get {
                return ResourceManager.GetString("DebugToolsShowWays", resourceCulture);
            }
        }
        
        internal static string DecimalEnterAValue {
            get {
                return ResourceManager.GetString("DecimalEnterAValue", resourceCulture);
            }
        }
        
        internal static string DecimalShouldBeHigherThan {
            get {
                return ResourceManager.GetString("DecimalShouldBeHigherThan", resourceCulture);
            }
        }
        
        internal static string DecimalShouldBeLowerThan {
            get {
                return ResourceManager.GetString("DecimalShouldBeLowerThan", resourceCulture);
            }
        }
        
        internal static string DefaultColumnCreationAvoidedNoWrappingVertex {
            get {
                return ResourceManager.GetString("DefaultColumnCreationAvoidedNoWrappingVertex", resourceCulture);
            }
        }
        
        internal static string DefaultColumnCreationAvoidedNoWrappingVertexForAllContributors {
            get {
                return ResourceManager.GetString("DefaultColumnCreationAvoidedNoWrappingVertexForAllContributors", resourceCulture);
            }
        }
        
        internal static string DefaultColumnCreationAvoidedTitle {
            get {
                return ResourceManager.GetString("DefaultColumnCreationAvoidedTitle", resourceCulture);
            }
        }
        
        internal static string DefaultColumnsAlreadyExist {
            get {
                return ResourceManager.GetString("DefaultColumnsAlreadyExist", resourceCulture);
            }
        }
        
        internal static string DefaultValueCantBeNull {
            get {
                return ResourceManager.GetString("DefaultValueCantBeNull", resourceCulture);
            }
        }
        
        internal static string DefaultValueEvaluationInColumn {
            get {
                return ResourceManager.GetString("DefaultValueEvaluationInColumn", resourceCulture);
            }
        }
        
        internal static string DefaultValueNodeSetYetSuggestion1 {
            get {
                return ResourceManager.GetString("DefaultValueNodeSetYetSuggestion1", resourceCulture);
            }
        }
        
        internal static string DefaultValueNodeSetYetSuggestion2 {
            get {
                return ResourceManager.GetString("DefaultValueNodeSetYetSuggestion2", resourceCulture);
            }
        }
        
        internal static string DefaultValueNotSetYet {
            get {
                return ResourceManager.GetString("DefaultValueNotSetYet", resourceCulture);
            }
        }
        
        internal static string DeleteAllMenuTitle {
            get {
                return ResourceManager.GetString("DeleteAllMenuTitle", resourceCulture);
            }
        }
        
        internal static string DeletedNodeChildrenAccess {
            get {
                return ResourceManager.GetString("DeletedNodeChildrenAccess", resourceCulture);
            }
        }
        
        internal static string DeletedNodeDeleteAccess {
            get {
                return ResourceManager.GetString("DeletedNodeDeleteAccess", resourceCulture);
            }
        }
        
        internal static string DeletedNodeFieldAccess {
            get {
                return ResourceManager.GetString("DeletedNodeFieldAccess", resourceCulture);
            }
        }
        
        internal static string DeletedNodeKeyAccess {
            get {
                return ResourceManager.GetString("DeletedNodeKeyAccess", resourceCulture);
            }
        }
        
        internal static string DeletedNodeStateAccess {
            get {
                return ResourceManager.GetString("DeletedNodeStateAccess", resourceCulture);
            }
        }
        
        internal static string DeletedNodeTriggerAccess {
            get {
                return ResourceManager.GetString("DeletedNodeTriggerAccess", resourceCulture);
            }
        }
        
        internal static string DeleteFailedTitle {
            get {
                return ResourceManager.GetString("DeleteFailedTitle", resourceCulture);
            }
        }
        
        internal static string DeleteMenuTitle {
            get {
                return ResourceManager.GetString("DeleteMenuTitle", resourceCulture);
            }
        }
        
        internal static string DeleteTheNode {
            get {
                return ResourceManager.GetString("DeleteTheNode", resourceCulture);
            }
        }
        
        internal static string DeletingCurrentRoleWithItselfForbidden {
            get {
                return ResourceManager.GetString("DeletingCurrentRoleWithItselfForbidden", resourceCulture);
            }
        }
        
        internal static string DeletingLoggedRoleForbidden {
            get {
                return ResourceManager.GetString("DeletingLoggedRoleForbidden", resourceCulture);
            }
        }
        
        internal static string DeserializationMissingParent {
            get {
                return ResourceManager.GetString("DeserializationMissingParent", resourceCulture);
            }
        }
        
        internal static string DoubleEnterAValue {
            get {
                return ResourceManager.GetString("DoubleEnterAValue", resourceCulture);
            }
        }
        
        internal static string DoubleShouldBeHigherThan {
            get {
                return ResourceManager.GetString("DoubleShouldBeHigherThan", resourceCulture);
            }
        }
        
        internal static string DoubleShouldBeLowerThan {
            get {
                return ResourceManager.GetString("DoubleShouldBeLowerThan", resourceCulture);
            }
        }
        
        internal static string DsetaClassFilterConflict {
            get {
                return ResourceManager.GetString("DsetaClassFilterConflict", resourceCulture);
            }
        }
        
        internal static string DsetaServiceControllerName {
            get {
                return ResourceManager.GetString("DsetaServiceControllerName", resourceCulture);
            }
        }
        
        internal static string EllipsisNodesLabel {
            get {
                return ResourceManager.GetString("EllipsisNodesLabel", resourceCulture);
            }
        }
        
        internal static string EllipsisNodesTooltip {
            get {
                return ResourceManager.GetString("EllipsisNodesTooltip", resourceCulture);
            }
        }
        
        internal static string ErrorClipBoardTextFormatIncorrect {
            get {
                return ResourceManager.GetString("ErrorClipBoardTextFormatIncorrect", resourceCulture);
            }
        }
        
        internal static string ErrorDisplayingNode {
            get {
                return ResourceManager.GetString("ErrorDisplayingNode", resourceCulture);
            }
        }
        
        internal static string ErrorEmptyNodeSetNotFoundMessage {
            get {
                return ResourceManager.GetString("ErrorEmptyNodeSetNotFoundMessage", resourceCulture);
            }
        }
        
        internal static string ErrorEmptyNodeSetNotFoundTitle {
            get {
                return ResourceManager.GetString("ErrorEmptyNodeSetNotFoundTitle", resourceCulture);
            }
        }
        
        internal static string ErrorGettingClipboardData {
            get {
                return ResourceManager.GetString("ErrorGettingClipboardData", resourceCulture);
            }
        }
        
        internal static string ErrorGettingNodeSetInformations {
            get {
                return ResourceManager.GetString("ErrorGettingNodeSetInformations", resourceCulture);
            }
        }
        
        internal static string ErrorGettingNodeSetInformationsTitle {
            get {
                return ResourceManager.GetString("ErrorGettingNodeSetInformationsTitle", resourceCulture);
            }
        }
        
        internal static string ErrorGettingSupportInfo {
            get {
                return ResourceManager.GetString("ErrorGettingSupportInfo", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingIcon {
            get {
                return ResourceManager.GetString("ErrorLoadingIcon", resourceCulture);
            }
        }
        
        internal static string ErrorNoBackupInDBMode {
            get {
                return ResourceManager.GetString("ErrorNoBackupInDBMode", resourceCulture);
            }
        }
        
        internal static string ErrorNotBasicIcon {
            get {
                return ResourceManager.GetString("ErrorNotBasicIcon", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningDictionaryBody {
            get {
                return ResourceManager.GetString("ErrorOpeningDictionaryBody", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningDictionaryTitle {
            get {
                return ResourceManager.GetString("ErrorOpeningDictionaryTitle", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFileBadXmlBody {
            get {
                return ResourceManager.GetString("ErrorOpeningFileBadXmlBody", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFileBadXmlTitle {
            get {
                return ResourceManager.GetString("ErrorOpeningFileBadXmlTitle", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFileClientTooOldBody {
            get {
                return ResourceManager.GetString("ErrorOpeningFileClientTooOldBody", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFileClientTooOldTitle {
            get {
                return ResourceManager.GetString("ErrorOpeningFileClientTooOldTitle", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFileIOErrorBody {
            get {
                return ResourceManager.GetString("ErrorOpeningFileIOErrorBody", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFileIOErrorTitle {
            get {
                return ResourceManager.GetString("ErrorOpeningFileIOErrorTitle", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFolderMessage {
            get {
                return ResourceManager.GetString("ErrorOpeningFolderMessage", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFolderTitle {
            get {
                return ResourceManager.GetString("ErrorOpeningFolderTitle", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningOldFileArchitectBody {
            get {
                return ResourceManager.GetString("ErrorOpeningOldFileArchitectBody", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningOldFileArchitectQuestion {
            get {
                return ResourceManager.GetString("ErrorOpeningOldFileArchitectQuestion", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningOldFileArchitectTitle {
            get {
                return ResourceManager.GetString("ErrorOpeningOldFileArchitectTitle", resourceCulture);
            }
        }
        
        internal static string ErrorSameRuleSetVersionConflictMessage {
            get {
                return ResourceManager.GetString("ErrorSameRuleSetVersionConflictMessage", resourceCulture);
            }
        }
        
        internal static string ErrorSameRuleSetVersionConflictTitle {
            get {
                return ResourceManager.GetString("ErrorSameRuleSetVersionConflictTitle", resourceCulture);
            }
        }
        
        internal static string ErrorSendingMail {
            get {
                return ResourceManager.GetString("ErrorSendingMail", resourceCulture);
            }
        }
        
        internal static string ErrorSetOnlyParentBadKind {
            get {
                return ResourceManager.GetString("ErrorSetOnlyParentBadKind", resourceCulture);
            }
        }
        
        internal static string ErrorSetOnlyParentChildAlreadyHere {
            get {
                return ResourceManager.GetString("ErrorSetOnlyParentChildAlreadyHere", resourceCulture);
            }
        }
        
        internal static string ErrorWhileSettingStartVertex {
            get {
                return ResourceManager.GetString("ErrorWhileSettingStartVertex", resourceCulture);
            }
        }
        
        internal static string ExpanderInsertNodeWithoutMandatoryFieldValue {
            get {
                return ResourceManager.GetString("ExpanderInsertNodeWithoutMandatoryFieldValue", resourceCulture);
            }
        }
        
        internal static string ExpanderInsertNodeWithoutMandatoryStateNode {
            get {
                return ResourceManager.GetString("ExpanderInsertNodeWithoutMandatoryStateNode", resourceCulture);
            }
        }
        
        internal static string ExpanderNoDefaultValueAvailable {
            get {
                return ResourceManager.GetString("ExpanderNoDefaultValueAvailable", resourceCulture);
            }
        }
        
        internal static string ExpanderRankFieldOutOfRangeForNewNode {
            get {
                return ResourceManager.GetString("ExpanderRankFieldOutOfRangeForNewNode", resourceCulture);
            }
        }
        
        internal static string ExpanderRankFieldOutOfRangeForNode {
            get {
                return ResourceManager.GetString("ExpanderRankFieldOutOfRangeForNode", resourceCulture);
            }
        }
        
        internal static string ExpanderRankKeyOutOfRangeForNewNode {
            get {
                return ResourceManager.GetString("ExpanderRankKeyOutOfRangeForNewNode", resourceCulture);
            }
        }
        
        internal static string ExpanderRankKeyOutOfRangeForNode {
            get {
                return ResourceManager.GetString("ExpanderRankKeyOutOfRangeForNode", resourceCulture);
            }
        }
        
        internal static string ExpanderRankKeyShouldBe {
            get {
                return ResourceManager.GetString("ExpanderRankKeyShouldBe", resourceCulture);
            }
        }
        
        internal static string ExpanderRankKeyShouldBeBetween {
            get {
                return ResourceManager.GetString("ExpanderRankKeyShouldBeBetween", resourceCulture);
            }
        }
        
        internal static string ExpanderRankKeyShouldBeGreaterOrEqualTo {
            get {
                return ResourceManager.GetString("ExpanderRankKeyShouldBeGreaterOrEqualTo", resourceCulture);
            }
        }
        
        internal static string ExpanderUnableToDeleteBecauseFrozen {
            get {
                return ResourceManager.GetString("ExpanderUnableToDeleteBecauseFrozen", resourceCulture);
            }
        }
        
        internal static string ExpanderUnableToDeleteBecauseMandatory {
            get {
                return ResourceManager.GetString("ExpanderUnableToDeleteBecauseMandatory", resourceCulture);
            }
        }
        
        internal static string ExpanderUnableToDeleteBecauseStateReferenced {
            get {
                return ResourceManager.GetString("ExpanderUnableToDeleteBecauseStateReferenced", resourceCulture);
            }
        }
        
        internal static string ExpanderUnableToInsertBecauseMissingFieldValue {
            get {
                return ResourceManager.GetString("ExpanderUnableToInsertBecauseMissingFieldValue", resourceCulture);
            }
        }
        
        internal static string ExpanderUnableToInsertBecauseMissingStateNode {
            get {
                return ResourceManager.GetString("ExpanderUnableToInsertBecauseMissingStateNode", resourceCulture);
            }
        }
        
        internal static string ExpanderUnableToInsertBecauseParentFrozen {
            get {
                return ResourceManager.GetString("ExpanderUnableToInsertBecauseParentFrozen", resourceCulture);
            }
        }
        
        internal static string ExpanderUnableToUpdateBecauseFrozen {
            get {
                return ResourceManager.GetString("ExpanderUnableToUpdateBecauseFrozen", resourceCulture);
            }
        }
        
        internal static string ExpectedVersionFromSavedNodeSet {
            get {
                return ResourceManager.GetString("ExpectedVersionFromSavedNodeSet", resourceCulture);
            }
        }
        
        internal static string ExportAllNodesOfAKindTitle {
            get {
                return ResourceManager.GetString("ExportAllNodesOfAKindTitle", resourceCulture);
            }
        }
        
        internal static string ExportFailed {
            get {
                return ResourceManager.GetString("ExportFailed", resourceCulture);
            }
        }
        
        internal static string ExportFailedNoVisibility {
            get {
                return ResourceManager.GetString("ExportFailedNoVisibility", resourceCulture);
            }
        }
        
        internal static string ExportHeapNodeFailed {
            get {
                return ResourceManager.GetString("ExportHeapNodeFailed", resourceCulture);
            }
        }
        
        internal static string ExportManyVertexFound {
            get {
                return ResourceManager.GetString("ExportManyVertexFound", resourceCulture);
            }
        }
        
        internal static string ExportText {
            get {
                return ResourceManager.GetString("ExportText", resourceCulture);
            }
        }
        
        internal static string ExpressionCantFindConstructorClassForSignature {
            get {
                return ResourceManager.GetString("ExpressionCantFindConstructorClassForSignature", resourceCulture);
            }
        }
        
        internal static string ExpressionCastTypeError {
            get {
                return ResourceManager.GetString("ExpressionCastTypeError", resourceCulture);
            }
        }
        
        internal static string ExpressionContainsParameterTypeMismatch {
            get {
                return ResourceManager.GetString("ExpressionContainsParameterTypeMismatch", resourceCulture);
            }
        }
        
        internal static string ExpressionEvaluationInColumn {
            get {
                return ResourceManager.GetString("ExpressionEvaluationInColumn", resourceCulture);
            }
        }
        
        internal static string ExpressionExpectingTokenException {
            get {
                return ResourceManager.GetString("ExpressionExpectingTokenException", resourceCulture);
            }
        }
        
        internal static string ExpressionExpectingTokenInsteadException {
            get {
                return ResourceManager.GetString("ExpressionExpectingTokenInsteadException", resourceCulture);
            }
        }
        
        internal static string ExpressionFunctionAmbiguousCall {
            get {
                return ResourceManager.GetString("ExpressionFunctionAmbiguousCall", resourceCulture);
            }
        }
        
        internal static string ExpressionFunctionNotDefinedForObject {
            get {
                return ResourceManager.GetString("ExpressionFunctionNotDefinedForObject", resourceCulture);
            }
        }
        
        internal static string ExpressionFunctionNotValid {
            get {
                return ResourceManager.GetString("ExpressionFunctionNotValid", resourceCulture);
            }
        }
        
        internal static string ExpressionFunctionWrongParametersType {
            get {
                return ResourceManager.GetString("ExpressionFunctionWrongParametersType", resourceCulture);
            }
        }
        
        internal static string ExpressionInternalParsingError {
            get {
                return ResourceManager.GetString("ExpressionInternalParsingError", resourceCulture);
            }
        }
        
        internal static string ExpressionInvalidEscapeCharacter {
            get {
                return ResourceManager.GetString("ExpressionInvalidEscapeCharacter", resourceCulture);
            }
        }
        
        internal static string ExpressionInvalidOnObject {
            get {
                return ResourceManager.GetString("ExpressionInvalidOnObject", resourceCulture);
            }
        }
        
        internal static string ExpressionKindDoesNotExistAsKindDataType {
            get {
                return ResourceManager.GetString("ExpressionKindDoesNotExistAsKindDataType", resourceCulture);
            }
        }
        
        internal static string ExpressionKindDoesNotExistAsNodeDataType {
            get {
                return ResourceManager.GetString("ExpressionKindDoesNotExistAsNodeDataType", resourceCulture);
            }
        }
        
        internal static string ExpressionKindDoesNotExistAsNodeListDataType {
            get {
                return ResourceManager.GetString("ExpressionKindDoesNotExistAsNodeListDataType", resourceCulture);
            }
        }
        
        internal static string ExpressionMethodReturnedTypeMismatch {
            get {
                return ResourceManager.GetString("ExpressionMethodReturnedTypeMismatch", resourceCulture);
            }
        }
        
        internal static string ExpressionNoOverloadMatch {
            get {
                return ResourceManager.GetString("ExpressionNoOverloadMatch", resourceCulture);
            }
        }
        
        internal static string ExpressionNotInCorrectFormat {
            get {
                return ResourceManager.GetString("ExpressionNotInCorrectFormat", resourceCulture);
            }
        }
        
        internal static string ExpressionNotValidInt32Value {
            get {
                return ResourceManager.GetString("ExpressionNotValidInt32Value", resourceCulture);
            }
        }
        
        internal static string ExpressionOperatorAmbiguousCall {
            get {
                return ResourceManager.GetString("ExpressionOperatorAmbiguousCall", resourceCulture);
            }
        }
        
        internal static string ExpressionOperatorWrongParametersType {
            get {
                return ResourceManager.GetString("ExpressionOperatorWrongParametersType", resourceCulture);
            }
        }
        
        internal static string ExpressionParsingDuplicateSignature {
            get {
                return ResourceManager.GetString("ExpressionParsingDuplicateSignature", resourceCulture);
            }
        }
        
        internal static string ExpressionParsingDuplicateSignatureSuggestion1 {
            get {
                return ResourceManager.GetString("ExpressionParsingDuplicateSignatureSuggestion1", resourceCulture);
            }
        }
        
        internal static string ExpressionParsingDuplicateSignatureSuggestion2 {
            get {
                return ResourceManager.GetString("ExpressionParsingDuplicateSignatureSuggestion2", resourceCulture);
            }
        }
        
        internal static string ExpressionParsingLexicalError {
            get {
                return ResourceManager.GetString("ExpressionParsingLexicalError", resourceCulture);
            }
        }
        
        internal static string ExpressionReturnedTypeMismatch {
            get {
                return ResourceManager.GetString("ExpressionReturnedTypeMismatch", resourceCulture);
            }
        }
        
        internal static string ExpressionShouldNotBeEmpty {
            get {
                return ResourceManager.GetString("ExpressionShouldNotBeEmpty", resourceCulture);
            }
        }
        
        internal static string ExpressionShouldNotBeNull {
            get {
                return ResourceManager.GetString("ExpressionShouldNotBeNull", resourceCulture);
            }
        }
        
        internal static string ExpressionStackOverflowException {
            get {
                return ResourceManager.GetString("ExpressionStackOverflowException", resourceCulture);
            }
        }
        
        internal static string ExpressionStackOverflowMessage {
            get {
                return ResourceManager.GetString("ExpressionStackOverflowMessage", resourceCulture);
            }
        }
        
        internal static string ExpressionStackOverflowTitle {
            get {
                return ResourceManager.GetString("ExpressionStackOverflowTitle", resourceCulture);
            }
        }
        
        internal static string ExpressionSuggestionSignature {
            get {
                return ResourceManager.GetString("ExpressionSuggestionSignature", resourceCulture);
            }
        }
        
        internal static string ExpressionUnexpectedChar {
            get {
                return ResourceManager.GetString("ExpressionUnexpectedChar", resourceCulture);
            }
        }
        
        internal static string ExpressionUnexpectedEndOfString {
            get {
                return ResourceManager.GetString("ExpressionUnexpectedEndOfString", resourceCulture);
            }
        }
        
        internal static string ExpressionUnexpectedSemanticError {
            get {
                return ResourceManager.GetString("ExpressionUnexpectedSemanticError", resourceCulture);
            }
        }
        
        internal static string ExpressionUnexpectedSyntaxException {
            get {
                return ResourceManager.GetString("ExpressionUnexpectedSyntaxException", resourceCulture);
            }
        }
        
        internal static string ExpressionUnexpectedTokenFound {
            get {
                return ResourceManager.GetString("ExpressionUnexpectedTokenFound", resourceCulture);
            }
        }
        
        internal static string ExpressionUnrecognized {
            get {
                return ResourceManager.GetString("ExpressionUnrecognized", resourceCulture);
            }
        }
        
        internal static string ExpressionWorkingDaysBetweenArgumentError {
            get {
                return ResourceManager.GetString("ExpressionWorkingDaysBetweenArgumentError", resourceCulture);
            }
        }
        
        internal static string ExpressionWorkingDaysBetweenCantParseHolidays {
            get {
                return ResourceManager.GetString("ExpressionWorkingDaysBetweenCantParseHolidays", resourceCulture);
            }
        }
        
        internal static string ExpressionWorkingDaysBetweenStartDateCantBeEvaluated {
            get {
                return ResourceManager.GetString("ExpressionWorkingDaysBetweenStartDateCantBeEvaluated", resourceCulture);
            }
        }
        
        internal static string ExpressionWrongCastExpression {
            get {
                return ResourceManager.GetString("ExpressionWrongCastExpression", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsAccessRightsException {
            get {
                return ResourceManager.GetString("ExternalFunctionsAccessRightsException", resourceCulture);
            }
        }
    }
}
