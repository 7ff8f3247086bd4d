namespace Norrizo.Ralvivia.Internationalization.Properties {
    internal partial class Resources {

        internal static string SetupCopyFileFailed {
            get {
                return ResourceManager.GetString("SetupCopyFileFailed", resourceCulture);
            }
        }

        internal static string SetupCopyFileMessage {
            get {
                return ResourceManager.GetString("SetupCopyFileMessage", resourceCulture);
            }
        }

        internal static string SetupInstallServiceMessage {
            get {
                return ResourceManager.GetString("SetupInstallServiceMessage", resourceCulture);
            }
        }

        internal static string SetupInstallServiceQuestion {
            get {
                return ResourceManager.GetString("SetupInstallServiceQuestion", resourceCulture);
            }
        }

        internal static string SetupInstallServiceTitle {
            get {
                return ResourceManager.GetString("SetupInstallServiceTitle", resourceCulture);
            }
        }

        internal static string SetupReadingAppSettings {
            get {
                return ResourceManager.GetString("SetupReadingAppSettings", resourceCulture);
            }
        }

        internal static string SetupReadingAppSettingsErrorMessage {
            get {
                return ResourceManager.GetString("SetupReadingAppSettingsErrorMessage", resourceCulture);
            }
        }

        internal static string SetupReadingAppSettingsErrorTitle {
            get {
                return ResourceManager.GetString("SetupReadingAppSettingsErrorTitle", resourceCulture);
            }
        }

        internal static string SetupReadingAppSettingsPathError {
            get {
                return ResourceManager.GetString("SetupReadingAppSettingsPathError", resourceCulture);
            }
        }

        internal static string SetupReadingConfigFile {
            get {
                return ResourceManager.GetString("SetupReadingConfigFile", resourceCulture);
            }
        }

        internal static string SetupReadSettingsValue {
            get {
                return ResourceManager.GetString("SetupReadSettingsValue", resourceCulture);
            }
        }

        internal static string SetupServiceNotInstalledMessage {
            get {
                return ResourceManager.GetString("SetupServiceNotInstalledMessage", resourceCulture);
            }
        }

        internal static string SetupServiceNotInstalledTitle {
            get {
                return ResourceManager.GetString("SetupServiceNotInstalledTitle", resourceCulture);
            }
        }

        internal static string SetupSettingNotFoundWarningTitle {
            get {
                return ResourceManager.GetString("SetupSettingNotFoundWarningTitle", resourceCulture);
            }
        }

        internal static string SetupSQLConnectionsStringMismatchBody {
            get {
                return ResourceManager.GetString("SetupSQLConnectionsStringMismatchBody", resourceCulture);
            }
        }

        internal static string SetupSQLConnectionsStringMismatchTitle {
            get {
                return ResourceManager.GetString("SetupSQLConnectionsStringMismatchTitle", resourceCulture);
            }
        }

        internal static string SetupStartControllerFailedMessage {
            get {
                return ResourceManager.GetString("SetupStartControllerFailedMessage", resourceCulture);
            }
        }

        internal static string SetupStartControllerFailedTitle {
            get {
                return ResourceManager.GetString("SetupStartControllerFailedTitle", resourceCulture);
            }
        }

        internal static string SetupUninstallServiceMessage {
            get {
                return ResourceManager.GetString("SetupUninstallServiceMessage", resourceCulture);
            }
        }

        internal static string SetupUninstallServiceQuestion {
            get {
                return ResourceManager.GetString("SetupUninstallServiceQuestion", resourceCulture);
            }
        }

        internal static string SetupUninstallServiceTitle {
            get {
                return ResourceManager.GetString("SetupUninstallServiceTitle", resourceCulture);
            }
        }

        internal static string SetupWritingConfigFile {
            get {
                return ResourceManager.GetString("SetupWritingConfigFile", resourceCulture);
            }
        }

        internal static string SetupWroteSettingsValue {
            get {
                return ResourceManager.GetString("SetupWroteSettingsValue", resourceCulture);
            }
        }

        internal static string SeveralLinksForSameParents {
            get {
                return ResourceManager.GetString("SeveralLinksForSameParents", resourceCulture);
            }
        }

        internal static string SeveralLinksForSameParentsSuggestion {
            get {
                return ResourceManager.GetString("SeveralLinksForSameParentsSuggestion", resourceCulture);
            }
        }

        internal static string ShouldContainBrackets {
            get {
            return ResourceManager.GetString("ShouldContainBrackets", resourceCulture);}
        }

        internal static string ShowA_Instead {
            get {
            return ResourceManager.GetString("ShowA_Instead", resourceCulture);}
        }

        internal static string SizeLarge {
            get {
                return ResourceManager.GetString("SizeLarge", resourceCulture);
            }
        }

        internal static string SizeMedium {
            get {
                return ResourceManager.GetString("SizeMedium", resourceCulture);
            }
        }

        internal static string SizeSmall {
            get {
                return ResourceManager.GetString("SizeSmall", resourceCulture);
            }
        }

        internal static string SizeTiny {
            get {
                return ResourceManager.GetString("SizeTiny", resourceCulture);
            }
        }

        internal static string SourceNodeSetName {
            get {
                return ResourceManager.GetString("SourceNodeSetName", resourceCulture);
            }
        }

        internal static string SqlCallExecutionError {
            get {
                return ResourceManager.GetString("SqlCallExecutionError", resourceCulture);
            }
        }

        internal static string SqlExceptionWhileApplying {
            get {
                return ResourceManager.GetString("SqlExceptionWhileApplying", resourceCulture);
            }
        }

        internal static string SQLWriterStructureChangeExceptionTitle {
            get {
                return ResourceManager.GetString("SQLWriterStructureChangeExceptionTitle", resourceCulture);
            }
        }

        internal static string StateColumnBadTarget {
            get {
                return ResourceManager.GetString("StateColumnBadTarget", resourceCulture);
            }
        }

        internal static string StateDefinedTwice {
            get {
                return ResourceManager.GetString("StateDefinedTwice", resourceCulture);
            }
        }

        internal static string StateParentNodeInvalid {
            get {
                return ResourceManager.GetString("StateParentNodeInvalid", resourceCulture);
            }
        }

        internal static string StateParentNodeInvalidInheritance {
            get {
                return ResourceManager.GetString("StateParentNodeInvalidInheritance", resourceCulture);
            }
        }

        internal static string StringEnterAValue {
            get {
                return ResourceManager.GetString("StringEnterAValue", resourceCulture);
            }
        }

        internal static string StringFieldColumnCannotPaste {
            get {
                return ResourceManager.GetString("StringFieldColumnCannotPaste", resourceCulture);
            }
        }

        internal static string StringFieldMaxLengthCrossed {
            get {
                return ResourceManager.GetString("StringFieldMaxLengthCrossed", resourceCulture);
            }
        }

        internal static string StringFieldMinLengthCrossed {
            get {
                return ResourceManager.GetString("StringFieldMinLengthCrossed", resourceCulture);
            }
        }

        internal static string StringMinLength {
            get {
            return ResourceManager.GetString("StringMinLength", resourceCulture);}
        }

        internal static string StructureLinkNodeWithSameParentsAlreadyExists {
            get {
                return ResourceManager.GetString("StructureLinkNodeWithSameParentsAlreadyExists", resourceCulture);
            }
        }

        internal static string SubmittingNodeSet {
            get {
                return ResourceManager.GetString("SubmittingNodeSet", resourceCulture);
            }
        }

        internal static string SubmittingNodeSetError {
            get {
                return ResourceManager.GetString("SubmittingNodeSetError", resourceCulture);
            }
        }

        internal static string SubmittingNodeSetMessage {
            get {
                return ResourceManager.GetString("SubmittingNodeSetMessage", resourceCulture);
            }
        }

        internal static string SuggestionChooseIcoFile {
            get {
                return ResourceManager.GetString("SuggestionChooseIcoFile", resourceCulture);
            }
        }

        internal static string SuggestionContactServiceDataSupervisor {
            get {
                return ResourceManager.GetString("SuggestionContactServiceDataSupervisor", resourceCulture);
            }
        }

        internal static string SuggestionIconHeightWidth {
            get {
                return ResourceManager.GetString("SuggestionIconHeightWidth", resourceCulture);
            }
        }

        internal static string SuggestionIconSizeSupported {
            get {
                return ResourceManager.GetString("SuggestionIconSizeSupported", resourceCulture);
            }
        }

        internal static string SuggestionNetworkCheckConnection {
            get {
                return ResourceManager.GetString("SuggestionNetworkCheckConnection", resourceCulture);
            }
        }

        internal static string SuggestionNetworkContactSupport {
            get {
                return ResourceManager.GetString("SuggestionNetworkContactSupport", resourceCulture);
            }
        }

        internal static string SuggestionNetworkTryAgainLater {
            get {
                return ResourceManager.GetString("SuggestionNetworkTryAgainLater", resourceCulture);
            }
        }

        internal static string SuggestionReduceSize {
            get {
                return ResourceManager.GetString("SuggestionReduceSize", resourceCulture);
            }
        }

        internal static string SuggestionSelectASingleNode {
            get {
                return ResourceManager.GetString("SuggestionSelectASingleNode", resourceCulture);
            }
        }

        internal static string SuggestionSelectSiblingNodes {
            get {
                return ResourceManager.GetString("SuggestionSelectSiblingNodes", resourceCulture);
            }
        }

        internal static string SuggestionUseImport {
            get {
                return ResourceManager.GetString("SuggestionUseImport", resourceCulture);
            }
        }

        internal static string SuggestionUseKeyKindCombination {
            get {
                return ResourceManager.GetString("SuggestionUseKeyKindCombination", resourceCulture);
            }
        }

        internal static string SuggestionUseParentHoodNode {
            get {
                return ResourceManager.GetString("SuggestionUseParentHoodNode", resourceCulture);
            }
        }

        internal static string SuggestionUseStateNodeOfAKind {
            get {
                return ResourceManager.GetString("SuggestionUseStateNodeOfAKind", resourceCulture);
            }
        }

        internal static string TargetNodeSetName {
            get {
                return ResourceManager.GetString("TargetNodeSetName", resourceCulture);
            }
        }

        internal static string TestException {
            get {
                return ResourceManager.GetString("TestException", resourceCulture);
            }
        }

        internal static string TreeParentColumnBadTarget {
            get {
                return ResourceManager.GetString("TreeParentColumnBadTarget", resourceCulture);
            }
        }

        internal static string TwoKeyKindsForChildLinkNodesColumn {
            get {
                return ResourceManager.GetString("TwoKeyKindsForChildLinkNodesColumn", resourceCulture);
            }
        }

        internal static string TypedClassesGenerationAbortedBody {
            get {
                return ResourceManager.GetString("TypedClassesGenerationAbortedBody", resourceCulture);
            }
        }

        internal static string TypedClassesGenerationAbortedTitle {
            get {
                return ResourceManager.GetString("TypedClassesGenerationAbortedTitle", resourceCulture);
            }
        }

        internal static string TypedClassesGenerationAddingFiles {
            get {
                return ResourceManager.GetString("TypedClassesGenerationAddingFiles", resourceCulture);
            }
        }

        internal static string TypedClassesGenerationFailed {
            get {
                return ResourceManager.GetString("TypedClassesGenerationFailed", resourceCulture);
            }
        }

        internal static string TypedClassesGenerationFileAdded {
            get {
                return ResourceManager.GetString("TypedClassesGenerationFileAdded", resourceCulture);
            }
        }

        internal static string TypedClassesGenerationInitialization {
            get {
                return ResourceManager.GetString("TypedClassesGenerationInitialization", resourceCulture);
            }
        }

        internal static string TypeFilteringText {
            get {
                return ResourceManager.GetString("TypeFilteringText", resourceCulture);
            }
        }

        internal static string UnableToContactUpdateServer {
            get {
                return ResourceManager.GetString("UnableToContactUpdateServer", resourceCulture);
            }
        }

        internal static string UnableToFollowLinkTitle {
            get {
                return ResourceManager.GetString("UnableToFollowLinkTitle", resourceCulture);
            }
        }

        internal static string UnallowedSqlArgumentProperty {
            get {
                return ResourceManager.GetString("UnallowedSqlArgumentProperty", resourceCulture);
            }
        }

        internal static string UnallowedSqlFunctionTargetKind {
            get {
                return ResourceManager.GetString("UnallowedSqlFunctionTargetKind", resourceCulture);
            }
        }

        internal static string UnallowedSqlFunctionTargetProperty {
            get {
                return ResourceManager.GetString("UnallowedSqlFunctionTargetProperty", resourceCulture);
            }
        }

        internal static string UnauthorizedNodeAccessMessage {
            get {
                return ResourceManager.GetString("UnauthorizedNodeAccessMessage", resourceCulture);
            }
        }

        internal static string UnauthorizedNodeAccessTitle {
            get {
                return ResourceManager.GetString("UnauthorizedNodeAccessTitle", resourceCulture);
            }
        }

        internal static string UnauthorizedNodeAction {
            get {
                return ResourceManager.GetString("UnauthorizedNodeAction", resourceCulture);
            }
        }

        internal static string UncompliantInheritanceForParentNode {
            get {
                return ResourceManager.GetString("UncompliantInheritanceForParentNode", resourceCulture);
            }
        }

        internal static string UncompliantInheritanceSuggestion {
            get {
                return ResourceManager.GetString("UncompliantInheritanceSuggestion", resourceCulture);
            }
        }

        internal static string UnknownAttributesType {
            get {
                return ResourceManager.GetString("UnknownAttributesType", resourceCulture);
            }
        }

        internal static string UnknownType {
            get {
                return ResourceManager.GetString("UnknownType", resourceCulture);
            }
        }

        internal static string UpdaterDownloadDicosAndEmptyNS {
            get {
                return ResourceManager.GetString("UpdaterDownloadDicosAndEmptyNS", resourceCulture);
            }
        }

        internal static string UpdaterDownloaded {
            get {
                return ResourceManager.GetString("UpdaterDownloaded", resourceCulture);
            }
        }

        internal static string UpdaterDownloadLatestVersionConfirmation {
            get {
                return ResourceManager.GetString("UpdaterDownloadLatestVersionConfirmation", resourceCulture);
            }
        }

        internal static string UpdaterInvalidateMessage {
            get {
                return ResourceManager.GetString("UpdaterInvalidateMessage", resourceCulture);
            }
        }

        internal static string UpdaterInvalidateQuestion {
            get {
                return ResourceManager.GetString("UpdaterInvalidateQuestion", resourceCulture);
            }
        }

        internal static string UpdaterInvalidateTitle {
            get {
                return ResourceManager.GetString("UpdaterInvalidateTitle", resourceCulture);
            }
        }

        internal static string UpdaterInvalidConfig {
            get {
                return ResourceManager.GetString("UpdaterInvalidConfig", resourceCulture);
            }
        }

        internal static string URIDatabaseName {
            get {
                return ResourceManager.GetString("URIDatabaseName", resourceCulture);
            }
        }

        internal static string URIFileName {
            get {
                return ResourceManager.GetString("URIFileName", resourceCulture);
            }
        }

        internal static string URINetworkName {
            get {
                return ResourceManager.GetString("URINetworkName", resourceCulture);
            }
        }

        internal static string ValueGreaterThanMax {
            get {
            return ResourceManager.GetString("ValueGreaterThanMax", resourceCulture);}
        }

        internal static string ValueLowerThanMin {
            get {
            return ResourceManager.GetString("ValueLowerThanMin", resourceCulture);}
        }

        internal static string ValueNotUniqueInParent {
            get {
            return ResourceManager.GetString("ValueNotUniqueInParent", resourceCulture);}
        }

        internal static string VersionMissingStateToContributorKind {
            get {
                return ResourceManager.GetString("VersionMissingStateToContributorKind", resourceCulture);
            }
        }

        internal static string VersionMissingStateToKeyParentKind {
            get {
                return ResourceManager.GetString("VersionMissingStateToKeyParentKind", resourceCulture);
            }
        }

        internal static string VersionMissingStateToParentKind {
            get {
                return ResourceManager.GetString("VersionMissingStateToParentKind", resourceCulture);
            }
        }

        internal static string VersionNeededBecauseOfNextVertex {
            get {
                return ResourceManager.GetString("VersionNeededBecauseOfNextVertex", resourceCulture);
            }
        }

        internal static string VersionNeededBecauseOfPreviousVertex {
            get {
                return ResourceManager.GetString("VersionNeededBecauseOfPreviousVertex", resourceCulture);
            }
        }

        internal static string ViewHasCommonModeKind {
            get {
                return ResourceManager.GetString("ViewHasCommonModeKind", resourceCulture);
            }
        }

        internal static string ViewModifierDeletedColumnMessage {
            get {
                return ResourceManager.GetString("ViewModifierDeletedColumnMessage", resourceCulture);
            }
        }

        internal static string ViewModifierDeletedColumnTitle {
            get {
                return ResourceManager.GetString("ViewModifierDeletedColumnTitle", resourceCulture);
            }
        }

        internal static string VS2005NotInstalled {
            get {
                return ResourceManager.GetString("VS2005NotInstalled", resourceCulture);
            }
        }

        internal static string VtvCoreKindNotProcessed {
            get {
                return ResourceManager.GetString("VtvCoreKindNotProcessed", resourceCulture);
            }
        }

        internal static string WayModifierDeleteEdgesMessage {
            get {
                return ResourceManager.GetString("WayModifierDeleteEdgesMessage", resourceCulture);
            }
        }

        internal static string WayModifierDeleteEdgesTitle {
            get {
                return ResourceManager.GetString("WayModifierDeleteEdgesTitle", resourceCulture);
            }
        }

        internal static string WayModifierMultipleRelationsMessage {
            get {
                return ResourceManager.GetString("WayModifierMultipleRelationsMessage", resourceCulture);
            }
        }

        internal static string WayModifierMultipleRelationsTitle {
            get {
                return ResourceManager.GetString("WayModifierMultipleRelationsTitle", resourceCulture);
            }
        }

        internal static string WayModifierUpdateStartVertexPathForbidden {
            get {
                return ResourceManager.GetString("WayModifierUpdateStartVertexPathForbidden", resourceCulture);
            }
        }

        internal static string WebServiceAccessWindowsServiceNotStarted {
            get {
                return ResourceManager.GetString("WebServiceAccessWindowsServiceNotStarted", resourceCulture);
            }
        }

        internal static string WhileParsingSelectableNodes {
            get {
                return ResourceManager.GetString("WhileParsingSelectableNodes", resourceCulture);
            }
        }

        internal static string WhileReading {
            get {
                return ResourceManager.GetString("WhileReading", resourceCulture);
            }
        }

        internal static string WhileUpdatingTheNodes {
            get {
                return ResourceManager.GetString("WhileUpdatingTheNodes", resourceCulture);
            }
        }

        internal static string WrappingWayVertexNull {
            get {
                return ResourceManager.GetString("WrappingWayVertexNull", resourceCulture);
            }
        }

        internal static string WrappingWayVertexWrongTargetKind {
            get {
                return ResourceManager.GetString("WrappingWayVertexWrongTargetKind", resourceCulture);
            }
        }

        internal static string WritableNodeSetDeletedNode {
            get {
                return ResourceManager.GetString("WritableNodeSetDeletedNode", resourceCulture);
            }
        }

        internal static string WrongContributorType {
            get {
                return ResourceManager.GetString("WrongContributorType", resourceCulture);
            }
        }

        internal static string WrongFieldsKind {
            get {
                return ResourceManager.GetString("WrongFieldsKind", resourceCulture);
            }
        }

        internal static string WrongLogin {
            get {
                return ResourceManager.GetString("WrongLogin", resourceCulture);
            }
        }

        internal static string WrongLoginPasswordSuggestion {
            get {
                return ResourceManager.GetString("WrongLoginPasswordSuggestion", resourceCulture);
            }
        }

        internal static string WrongLoginTitle {
            get {
                return ResourceManager.GetString("WrongLoginTitle", resourceCulture);
            }
        }

        internal static string WrongOrderForBrackets {
            get {
            return ResourceManager.GetString("WrongOrderForBrackets", resourceCulture);}
        }

        internal static string WrongPassword {
            get {
                return ResourceManager.GetString("WrongPassword", resourceCulture);
            }
        }

        internal static string WrongPasswordTitle {
            get {
                return ResourceManager.GetString("WrongPasswordTitle", resourceCulture);
            }
        }

        internal static string WrongVtvKindsType {
            get {
                return ResourceManager.GetString("WrongVtvKindsType", resourceCulture);
            }
        }
    }
}
