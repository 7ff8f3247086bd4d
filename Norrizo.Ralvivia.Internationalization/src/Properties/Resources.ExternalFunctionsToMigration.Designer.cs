namespace Norrizo.Ralvivia.Internationalization.Properties {
    internal partial class Resources {
        
        internal static string ExternalFunctionsBuildingTrees {
            get {
                return ResourceManager.GetString("ExternalFunctionsBuildingTrees", resourceCulture);
            }
        }

        internal static string ExternalFunctionsCancelOrContinueMessage {
            get {
                return ResourceManager.GetString("ExternalFunctionsCancelOrContinueMessage", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotFindNewKey {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotFindNewKey", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotFindStateParent {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotFindStateParent", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotParseBool {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotParseBool", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotParseDateTime {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotParseDateTime", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotParseDecimal {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotParseDecimal", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotParseDouble {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotParseDouble", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotParseInt {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotParseInt", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCannotParseReferenceInt {
            get {
                return ResourceManager.GetString("ExternalFunctionsCannotParseReferenceInt", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCantParseDateTimeKey {
            get {
                return ResourceManager.GetString("ExternalFunctionsCantParseDateTimeKey", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCantParseDecimalKey {
            get {
                return ResourceManager.GetString("ExternalFunctionsCantParseDecimalKey", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCantParseHeaderType {
            get {
                return ResourceManager.GetString("ExternalFunctionsCantParseHeaderType", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsCantParseIntKey {
            get {
                return ResourceManager.GetString("ExternalFunctionsCantParseIntKey", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsClipboardAnalysisFailed {
            get {
                return ResourceManager.GetString("ExternalFunctionsClipboardAnalysisFailed", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsClipboardData2Blocks {
            get {
                return ResourceManager.GetString("ExternalFunctionsClipboardData2Blocks", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsConfirmUpdateMessage {
            get {
                return ResourceManager.GetString("ExternalFunctionsConfirmUpdateMessage", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsConfirmUpdateTitle {
            get {
                return ResourceManager.GetString("ExternalFunctionsConfirmUpdateTitle", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsContributorNotFound {
            get {
                return ResourceManager.GetString("ExternalFunctionsContributorNotFound", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsFailedNoVertexColumn {
            get {
                return ResourceManager.GetString("ExternalFunctionsFailedNoVertexColumn", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsFailedNoVertexFound {
            get {
                return ResourceManager.GetString("ExternalFunctionsFailedNoVertexFound", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsIgnorePropertyMessage {
            get {
                return ResourceManager.GetString("ExternalFunctionsIgnorePropertyMessage", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsIgnorePropertyTitle {
            get {
                return ResourceManager.GetString("ExternalFunctionsIgnorePropertyTitle", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsImportFailedPrefix {
            get {
                return ResourceManager.GetString("ExternalFunctionsImportFailedPrefix", resourceCulture);
            }
        }

        internal static string ExternalFunctionsImportFromDaemonFailedPrefix {
            get {
                return ResourceManager.GetString("ExternalFunctionsImportFromDaemonFailedPrefix", resourceCulture);
            }
        }

        internal static string ExternalFunctionsImportingFromDaemon
        {
            get
            {
                return ResourceManager.GetString("ExternalFunctionsImportingFromDaemon", resourceCulture);
            }
        }

        internal static string ExternalFunctionsImportUserCancelled {
            get {
                return ResourceManager.GetString("ExternalFunctionsImportUserCancelled", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsInsertOrUpdate {
            get {
                return ResourceManager.GetString("ExternalFunctionsInsertOrUpdate", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsInvalidCulture {
            get {
                return ResourceManager.GetString("ExternalFunctionsInvalidCulture", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsInvalidNodeGivenForPaste {
            get {
                return ResourceManager.GetString("ExternalFunctionsInvalidNodeGivenForPaste", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsInvalidNodeGivenForUpdate {
            get {
                return ResourceManager.GetString("ExternalFunctionsInvalidNodeGivenForUpdate", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsKindDoesNotExist {
            get {
                return ResourceManager.GetString("ExternalFunctionsKindDoesNotExist", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsMissingColumnForProperty {
            get {
                return ResourceManager.GetString("ExternalFunctionsMissingColumnForProperty", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsMissingMandatoryOnlyInfos {
            get {
                return ResourceManager.GetString("ExternalFunctionsMissingMandatoryOnlyInfos", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNoDataInClipboard {
            get {
                return ResourceManager.GetString("ExternalFunctionsNoDataInClipboard", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNodeIgnoredNotInsertable {
            get {
                return ResourceManager.GetString("ExternalFunctionsNodeIgnoredNotInsertable", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNonDuplicableNode {
            get {
                return ResourceManager.GetString("ExternalFunctionsNonDuplicableNode", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNonDuplicableNodeMessage {
            get {
                return ResourceManager.GetString("ExternalFunctionsNonDuplicableNodeMessage", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNotValidContentKind {
            get {
                return ResourceManager.GetString("ExternalFunctionsNotValidContentKind", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNoValidKeyKind {
            get {
                return ResourceManager.GetString("ExternalFunctionsNoValidKeyKind", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNoValueGiven {
            get {
                return ResourceManager.GetString("ExternalFunctionsNoValueGiven", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsNoVertexFoundForRole {
            get {
                return ResourceManager.GetString("ExternalFunctionsNoVertexFoundForRole", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsParentLinkNodeNotFound {
            get {
                return ResourceManager.GetString("ExternalFunctionsParentLinkNodeNotFound", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsParentNodeNotFound {
            get {
                return ResourceManager.GetString("ExternalFunctionsParentNodeNotFound", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsPaste2SubTreesForbidden {
            get {
                return ResourceManager.GetString("ExternalFunctionsPaste2SubTreesForbidden", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsPasteFailedPrefix {
            get {
                return ResourceManager.GetString("ExternalFunctionsPasteFailedPrefix", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsPasteUserCancelled {
            get {
                return ResourceManager.GetString("ExternalFunctionsPasteUserCancelled", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsProcessingKind {
            get {
                return ResourceManager.GetString("ExternalFunctionsProcessingKind", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsProcessNode {
            get {
                return ResourceManager.GetString("ExternalFunctionsProcessNode", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsPropertyNotFoundForVertex {
            get {
                return ResourceManager.GetString("ExternalFunctionsPropertyNotFoundForVertex", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsTwoSameReferences {
            get {
                return ResourceManager.GetString("ExternalFunctionsTwoSameReferences", resourceCulture);
            }
        }
        
        internal static string ExternalFunctionsValueChangedDueToUnicityContraint {
            get {
                return ResourceManager.GetString("ExternalFunctionsValueChangedDueToUnicityContraint", resourceCulture);
            }
        }
        
        internal static string ExternalListenerStarted {
            get {
                return ResourceManager.GetString("ExternalListenerStarted", resourceCulture);
            }
        }
        
        internal static string ExternalListenerStopped {
            get {
                return ResourceManager.GetString("ExternalListenerStopped", resourceCulture);
            }
        }
        
        internal static string FailedStartExternalListenerMessage {
            get {
                return ResourceManager.GetString("FailedStartExternalListenerMessage", resourceCulture);
            }
        }
        
        internal static string FailedStartExternalListenerTitle {
            get {
                return ResourceManager.GetString("FailedStartExternalListenerTitle", resourceCulture);
            }
        }
        
        internal static string FailToContactUpdateServer {
            get {
                return ResourceManager.GetString("FailToContactUpdateServer", resourceCulture);
            }
        }
        
        internal static string FailToContactUpdateServerOf {
            get {
                return ResourceManager.GetString("FailToContactUpdateServerOf", resourceCulture);
            }
        }
        
        internal static string FailToDownloadLatestVersion {
            get {
                return ResourceManager.GetString("FailToDownloadLatestVersion", resourceCulture);
            }
        }
        
        internal static string FailToDownloadLatestVersionOf {
            get {
                return ResourceManager.GetString("FailToDownloadLatestVersionOf", resourceCulture);
            }
        }
        
        internal static string FailToInstallDownloadedVersion {
            get {
                return ResourceManager.GetString("FailToInstallDownloadedVersion", resourceCulture);
            }
        }
        
        internal static string FieldDeleted {
            get {
                return ResourceManager.GetString("FieldDeleted", resourceCulture);
            }
        }
        
        internal static string FieldKindMismatch {
            get {
                return ResourceManager.GetString("FieldKindMismatch", resourceCulture);
            }
        }
        
        internal static string FileAccessModeReadOnly {
            get {
                return ResourceManager.GetString("FileAccessModeReadOnly", resourceCulture);
            }
        }
        
        internal static string FileAccessModeReadOnlyMessage {
            get {
                return ResourceManager.GetString("FileAccessModeReadOnlyMessage", resourceCulture);
            }
        }
        
        internal static string FileAccessModeReadWrite {
            get {
                return ResourceManager.GetString("FileAccessModeReadWrite", resourceCulture);
            }
        }
        
        internal static string FileExtractingError {
            get {
                return ResourceManager.GetString("FileExtractingError", resourceCulture);
            }
        }
        
        internal static string FileNotFoundBody {
            get {
                return ResourceManager.GetString("FileNotFoundBody", resourceCulture);
            }
        }
        
        internal static string FileNotFoundTitle {
            get {
                return ResourceManager.GetString("FileNotFoundTitle", resourceCulture);
            }
        }
        
        internal static string FileOpenFailedTitle {
            get {
                return ResourceManager.GetString("FileOpenFailedTitle", resourceCulture);
            }
        }
        
        internal static string FileSaveInReadOnlyModeException {
            get {
                return ResourceManager.GetString("FileSaveInReadOnlyModeException", resourceCulture);
            }
        }
        
        internal static string FindFailed {
            get {
                return ResourceManager.GetString("FindFailed", resourceCulture);
            }
        }
        
        internal static string FindMenuTitle {
            get {
                return ResourceManager.GetString("FindMenuTitle", resourceCulture);
            }
        }
        
        internal static string FolderNotFound {
            get {
                return ResourceManager.GetString("FolderNotFound", resourceCulture);
            }
        }
        
        internal static string FollowTheLinkShortcut {
            get {
                return ResourceManager.GetString("FollowTheLinkShortcut", resourceCulture);
            }
        }
        
        internal static string ForbiddenDeletionTitle {
            get {
                return ResourceManager.GetString("ForbiddenDeletionTitle", resourceCulture);
            }
        }
        
        internal static string FunctionNotDefined {
            get {
                return ResourceManager.GetString("FunctionNotDefined", resourceCulture);
            }
        }
        
        internal static string GenerateDocumentTitle {
            get {
                return ResourceManager.GetString("GenerateDocumentTitle", resourceCulture);
            }
        }
        
        internal static string GetEmptyNodeSetFromCode {
            get {
                return ResourceManager.GetString("GetEmptyNodeSetFromCode", resourceCulture);
            }
        }
        
        internal static string GetEmptyNodeSetFromFile {
            get {
                return ResourceManager.GetString("GetEmptyNodeSetFromFile", resourceCulture);
            }
        }
        
        internal static string GetEmptyNodeSetFromFileBadRuleSetVersion {
            get {
                return ResourceManager.GetString("GetEmptyNodeSetFromFileBadRuleSetVersion", resourceCulture);
            }
        }
        
        internal static string GetEmptyNodeSetFromFileFailed {
            get {
                return ResourceManager.GetString("GetEmptyNodeSetFromFileFailed", resourceCulture);
            }
        }
        
        internal static string GetEmptyNodeSetFromFileOldArchitectWaysVersion {
            get {
                return ResourceManager.GetString("GetEmptyNodeSetFromFileOldArchitectWaysVersion", resourceCulture);
            }
        }
        
        internal static string GetFieldValueFromSqlReaderError {
            get {
                return ResourceManager.GetString("GetFieldValueFromSqlReaderError", resourceCulture);
            }
        }
        
        internal static string GetKeyValueFromSqlReaderError {
            get {
                return ResourceManager.GetString("GetKeyValueFromSqlReaderError", resourceCulture);
            }
        }
        
        internal static string GetterExpressionLoadingFailed {
            get {
                return ResourceManager.GetString("GetterExpressionLoadingFailed", resourceCulture);
            }
        }
        
        internal static string GuiVertexWithoutAnyAvailableReference {
            get {
                return ResourceManager.GetString("GuiVertexWithoutAnyAvailableReference", resourceCulture);
            }
        }
        
        internal static string GuiVertexWithTheReferenceCode {
            get {
                return ResourceManager.GetString("GuiVertexWithTheReferenceCode", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerColumnNotCorrectlyRead {
            get {
                return ResourceManager.GetString("GuiWayExplorerColumnNotCorrectlyRead", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerGuiVertexWithBadKindReferenceVertex {
            get {
                return ResourceManager.GetString("GuiWayExplorerGuiVertexWithBadKindReferenceVertex", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerGuiVerticesCycleDetectedMessage {
            get {
                return ResourceManager.GetString("GuiWayExplorerGuiVerticesCycleDetectedMessage", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerGuiVerticesCycleDetectedTitle {
            get {
                return ResourceManager.GetString("GuiWayExplorerGuiVerticesCycleDetectedTitle", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerMissingMandatoryKeyKindColumnForInsertion {
            get {
                return ResourceManager.GetString("GuiWayExplorerMissingMandatoryKeyKindColumnForInsertion", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerMissingMandatoryTreeKeyColumnForInsertion {
            get {
                return ResourceManager.GetString("GuiWayExplorerMissingMandatoryTreeKeyColumnForInsertion", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerMissingMandatoryTreeParentColumnForInsertion {
            get {
                return ResourceManager.GetString("GuiWayExplorerMissingMandatoryTreeParentColumnForInsertion", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerMissingParentKindInsertionEdge {
            get {
                return ResourceManager.GetString("GuiWayExplorerMissingParentKindInsertionEdge", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerNoConfigForRole {
            get {
                return ResourceManager.GetString("GuiWayExplorerNoConfigForRole", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerNoHeapForStateInsertion {
            get {
                return ResourceManager.GetString("GuiWayExplorerNoHeapForStateInsertion", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerNotValidWayVertex {
            get {
                return ResourceManager.GetString("GuiWayExplorerNotValidWayVertex", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerPrefixParsingFilteringCondition {
            get {
                return ResourceManager.GetString("GuiWayExplorerPrefixParsingFilteringCondition", resourceCulture);
            }
        }
        
        internal static string GuiWayExplorerWrongOnlyTypeForInsertion {
            get {
                return ResourceManager.GetString("GuiWayExplorerWrongOnlyTypeForInsertion", resourceCulture);
            }
        }
        
        internal static string HasEmptyVersion {
            get {
                return ResourceManager.GetString("HasEmptyVersion", resourceCulture);
            }
        }
        
        internal static string HasNullVersion {
            get {
                return ResourceManager.GetString("HasNullVersion", resourceCulture);
            }
        }
        
        internal static string HeapKindCannotHaveMandatoryAttribute {
            get {
                return ResourceManager.GetString("HeapKindCannotHaveMandatoryAttribute", resourceCulture);
            }
        }
        
        internal static string HeapKindCannotHaveModes {
            get {
                return ResourceManager.GetString("HeapKindCannotHaveModes", resourceCulture);
            }
        }
        
        internal static string HeapKindCannotInherit {
            get {
                return ResourceManager.GetString("HeapKindCannotInherit", resourceCulture);
            }
        }
        
        internal static string IconFiles {
            get {
                return ResourceManager.GetString("IconFiles", resourceCulture);
            }
        }
        
        internal static string IconsImportFailed {
            get {
                return ResourceManager.GetString("IconsImportFailed", resourceCulture);
            }
        }
        
        internal static string ImageFiles {
            get {
                return ResourceManager.GetString("ImageFiles", resourceCulture);
            }
        }
        
        internal static string ImportExportMultipleErrorsBody {
            get {
                return ResourceManager.GetString("ImportExportMultipleErrorsBody", resourceCulture);
            }
        }
        
        internal static string ImportExportMultipleErrorsQuestion {
            get {
                return ResourceManager.GetString("ImportExportMultipleErrorsQuestion", resourceCulture);
            }
        }
        
        internal static string ImportExportMultipleErrorsTitle {
            get {
                return ResourceManager.GetString("ImportExportMultipleErrorsTitle", resourceCulture);
            }
        }
        
        internal static string ImportExportReplacementVertexBody {
            get {
                return ResourceManager.GetString("ImportExportReplacementVertexBody", resourceCulture);
            }
        }
        
        internal static string ImportExportReplacementVertexQuestion {
            get {
                return ResourceManager.GetString("ImportExportReplacementVertexQuestion", resourceCulture);
            }
        }
        
        internal static string ImportExportReplacementVertexTitle {
            get {
                return ResourceManager.GetString("ImportExportReplacementVertexTitle", resourceCulture);
            }
        }
        
        internal static string ImportFailed {
            get {
                return ResourceManager.GetString("ImportFailed", resourceCulture);
            }
        }
        
        internal static string ImportText {
            get {
                return ResourceManager.GetString("ImportText", resourceCulture);
            }
        }
        
        internal static string ImpreciseGetterExpressionTypeMessage {
            get {
                return ResourceManager.GetString("ImpreciseGetterExpressionTypeMessage", resourceCulture);
            }
        }
        
        internal static string ImpreciseGetterExpressionTypeTitle {
            get {
                return ResourceManager.GetString("ImpreciseGetterExpressionTypeTitle", resourceCulture);
            }
        }
        
        internal static string InformationLevelError {
            get {
                return ResourceManager.GetString("InformationLevelError", resourceCulture);
            }
        }
        
        internal static string InformationLevelInformation {
            get {
                return ResourceManager.GetString("InformationLevelInformation", resourceCulture);
            }
        }
        
        internal static string InformationLevelInternalError {
            get {
                return ResourceManager.GetString("InformationLevelInternalError", resourceCulture);
            }
        }
        
        internal static string InformationLevelQuestion {
            get {
                return ResourceManager.GetString("InformationLevelQuestion", resourceCulture);
            }
        }
        
        internal static string InformationLevelWarning {
            get {
                return ResourceManager.GetString("InformationLevelWarning", resourceCulture);
            }
        }
        
        internal static string InitializingFailedTitle {
            get {
                return ResourceManager.GetString("InitializingFailedTitle", resourceCulture);
            }
        }
        
        internal static string InitializingMessage {
            get {
                return ResourceManager.GetString("InitializingMessage", resourceCulture);
            }
        }
        
        internal static string InProgress {
            get {
                return ResourceManager.GetString("InProgress", resourceCulture);
            }
        }
        
        internal static string InsertMenuTitle {
            get {
                return ResourceManager.GetString("InsertMenuTitle", resourceCulture);
            }
        }
        
        internal static string InsertNewNodeMenu {
            get {
                return ResourceManager.GetString("InsertNewNodeMenu", resourceCulture);
            }
        }
        
        internal static string IntEnterAValue {
            get {
                return ResourceManager.GetString("IntEnterAValue", resourceCulture);
            }
        }
        
        internal static string InternalErrorTitle {
            get {
                return ResourceManager.GetString("InternalErrorTitle", resourceCulture);
            }
        }
        
        internal static string IntShouldBeHigherThan {
            get {
                return ResourceManager.GetString("IntShouldBeHigherThan", resourceCulture);
            }
        }
        
        internal static string IntShouldBeLowerThan {
            get {
                return ResourceManager.GetString("IntShouldBeLowerThan", resourceCulture);
            }
        }
        
        internal static string InvalidEdgeVersion {
            get {
                return ResourceManager.GetString("InvalidEdgeVersion", resourceCulture);
            }
        }
        
        internal static string InvalidGroupingNodeCode {
            get {
                return ResourceManager.GetString("InvalidGroupingNodeCode", resourceCulture);
            }
        }
        
        internal static string InvalidIconFile {
            get {
                return ResourceManager.GetString("InvalidIconFile", resourceCulture);
            }
        }
        
        internal static string InvalidKeyOnFile {
            get {
                return ResourceManager.GetString("InvalidKeyOnFile", resourceCulture);
            }
        }
        
        internal static string InvalidKindsCode {
            get {
                return ResourceManager.GetString("InvalidKindsCode", resourceCulture);
            }
        }
        
        internal static string InvalidParentKind {
            get {
                return ResourceManager.GetString("InvalidParentKind", resourceCulture);
            }
        }
        
        internal static string InvalidSerializationVersion {
            get {
                return ResourceManager.GetString("InvalidSerializationVersion", resourceCulture);
            }
        }
        
        internal static string InvalidSession {
            get {
                return ResourceManager.GetString("InvalidSession", resourceCulture);
            }
        }
        
        internal static string InvalidStringKey {
            get {
                return ResourceManager.GetString("InvalidStringKey", resourceCulture);
            }
        }
        
        internal static string InvalidTypedEdge {
            get {
                return ResourceManager.GetString("InvalidTypedEdge", resourceCulture);
            }
        }
        
        internal static string IsAlreadyACoreKind {
            get {
                return ResourceManager.GetString("IsAlreadyACoreKind", resourceCulture);
            }
        }
        
        internal static string KeyParentColumnBadTarget {
            get {
                return ResourceManager.GetString("KeyParentColumnBadTarget", resourceCulture);
            }
        }
        
        internal static string KindAndInheritanceCodesConflict {
            get {
                return ResourceManager.GetString("KindAndInheritanceCodesConflict", resourceCulture);
            }
        }
        
        internal static string KindCannotSetIncompleteParent {
            get {
                return ResourceManager.GetString("KindCannotSetIncompleteParent", resourceCulture);
            }
        }
        
        internal static string KindExistingName {
            get {
                return ResourceManager.GetString("KindExistingName", resourceCulture);
            }
        }
        
        internal static string KindIsAbstract {
            get {
                return ResourceManager.GetString("KindIsAbstract", resourceCulture);
            }
        }
        
        internal static string KindIsNotComplete {
            get {
                return ResourceManager.GetString("KindIsNotComplete", resourceCulture);
            }
        }
        
        internal static string KindIsNull {
            get {
                return ResourceManager.GetString("KindIsNull", resourceCulture);
            }
        }
        
        internal static string KindMustBeAModeOfDataGridsBandKind {
            get {
                return ResourceManager.GetString("KindMustBeAModeOfDataGridsBandKind", resourceCulture);
            }
        }
        
        internal static string KindNotNodeEmptyKind {
            get {
                return ResourceManager.GetString("KindNotNodeEmptyKind", resourceCulture);
            }
        }
        
        internal static string KindsAreLooping {
            get {
                return ResourceManager.GetString("KindsAreLooping", resourceCulture);
            }
        }
        
        internal static string LanguageDefault {
            get {
                return ResourceManager.GetString("LanguageDefault", resourceCulture);
            }
        }
        
        internal static string LanguageEnglish {
            get {
                return ResourceManager.GetString("LanguageEnglish", resourceCulture);
            }
        }
        
        internal static string LanguageFrench {
            get {
                return ResourceManager.GetString("LanguageFrench", resourceCulture);
            }
        }
        
        internal static string LazyLoadingAutomatic {
            get {
                return ResourceManager.GetString("LazyLoadingAutomatic", resourceCulture);
            }
        }
        
        internal static string LazyLoadingStatusNotNull {
            get {
                return ResourceManager.GetString("LazyLoadingStatusNotNull", resourceCulture);
            }
        }
        
        internal static string LazyLoadingThresholdTypeKilobytes {
            get {
                return ResourceManager.GetString("LazyLoadingThresholdTypeKilobytes", resourceCulture);
            }
        }
        
        internal static string LazyLoadingThresholdTypeMegabytes {
            get {
                return ResourceManager.GetString("LazyLoadingThresholdTypeMegabytes", resourceCulture);
            }
        }
        
        internal static string LazyLoadingThresholdTypeNodes {
            get {
                return ResourceManager.GetString("LazyLoadingThresholdTypeNodes", resourceCulture);
            }
        }
        
        internal static string LinkNodeNewKind {
            get {
                return ResourceManager.GetString("LinkNodeNewKind", resourceCulture);
            }
        }
        
        internal static string LinkNodeParentsInheritanceConstraintsMismatch {
            get {
                return ResourceManager.GetString("LinkNodeParentsInheritanceConstraintsMismatch", resourceCulture);
            }
        }
        
        internal static string LinkNodeWithoutKind {
            get {
                return ResourceManager.GetString("LinkNodeWithoutKind", resourceCulture);
            }
        }
        
        internal static string LoadingNodeSetError {
            get {
                return ResourceManager.GetString("LoadingNodeSetError", resourceCulture);
            }
        }
        
        internal static string LoadingNodeSetErrorTitle {
            get {
                return ResourceManager.GetString("LoadingNodeSetErrorTitle", resourceCulture);
            }
        }
        
        internal static string LoadingNodeSetFailed {
            get {
                return ResourceManager.GetString("LoadingNodeSetFailed", resourceCulture);
            }
        }
        
        internal static string LoadingNodeSetMessage {
            get {
                return ResourceManager.GetString("LoadingNodeSetMessage", resourceCulture);
            }
        }
        
        internal static string LoadingUnknownNodeSetMessage {
            get {
                return ResourceManager.GetString("LoadingUnknownNodeSetMessage", resourceCulture);
            }
        }
        
        internal static string LoadNodeSetFromTitle {
            get {
                return ResourceManager.GetString("LoadNodeSetFromTitle", resourceCulture);
            }
        }
        
        internal static string LockedFileQuestion {
            get {
                return ResourceManager.GetString("LockedFileQuestion", resourceCulture);
            }
        }
        
        internal static string LockedFileTitle {
            get {
                return ResourceManager.GetString("LockedFileTitle", resourceCulture);
            }
        }
        
        internal static string LockInformationsDefault {
            get {
                return ResourceManager.GetString("LockInformationsDefault", resourceCulture);
            }
        }
        
        internal static string LoginCreateNewAccessRole {
            get {
                return ResourceManager.GetString("LoginCreateNewAccessRole", resourceCulture);
            }
        }
        
        internal static string LookingForNewDicos {
            get {
                return ResourceManager.GetString("LookingForNewDicos", resourceCulture);
            }
        }
        
        internal static string LoopIsBetween {
            get {
                return ResourceManager.GetString("LoopIsBetween", resourceCulture);
            }
        }
        
        internal static string MandatoryAddOnsNotDownloaded {
            get {
                return ResourceManager.GetString("MandatoryAddOnsNotDownloaded", resourceCulture);
            }
        }
        
        internal static string MandatoryKindForbiddenInRelation {
            get {
                return ResourceManager.GetString("MandatoryKindForbiddenInRelation", resourceCulture);
            }
        }
        
        internal static string MandatoryOnlyKindInheritanceContraint {
            get {
                return ResourceManager.GetString("MandatoryOnlyKindInheritanceContraint", resourceCulture);
            }
        }
        
        internal static string MandatoryOnlyKindInheritsWhileParentBaseKind {
            get {
                return ResourceManager.GetString("MandatoryOnlyKindInheritsWhileParentBaseKind", resourceCulture);
            }
        }
        
        internal static string MandatoryOnlyKindItokDifferentFromParent {
            get {
                return ResourceManager.GetString("MandatoryOnlyKindItokDifferentFromParent", resourceCulture);
            }
        }
        
        internal static string MenuRecentClean {
            get {
                return ResourceManager.GetString("MenuRecentClean", resourceCulture);
            }
        }
        
        internal static string MessageBoxAskMeLater {
            get {
                return ResourceManager.GetString("MessageBoxAskMeLater", resourceCulture);
            }
        }
        
        internal static string MessageBoxNo {
            get {
                return ResourceManager.GetString("MessageBoxNo", resourceCulture);
            }
        }
        
        internal static string MessageBoxYes {
            get {
                return ResourceManager.GetString("MessageBoxYes", resourceCulture);
            }
        }
        
        internal static string MigrationAbortQuestion {
            get {
                return ResourceManager.GetString("MigrationAbortQuestion", resourceCulture);
            }
        }
        
        internal static string MigrationAbortTitle {
            get {
                return ResourceManager.GetString("MigrationAbortTitle", resourceCulture);
            }
        }
        
        internal static string MigrationAddedHeapOrMandatoryOnlyAutomatic {
            get {
                return ResourceManager.GetString("MigrationAddedHeapOrMandatoryOnlyAutomatic", resourceCulture);
            }
        }
        
        internal static string MigrationAddedHeapOrMandatoryOnlyNotAutomatic {
            get {
                return ResourceManager.GetString("MigrationAddedHeapOrMandatoryOnlyNotAutomatic", resourceCulture);
            }
        }
    }
}
