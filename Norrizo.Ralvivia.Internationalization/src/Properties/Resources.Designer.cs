namespace Norrizo.Ralvivia.Internationalization.Properties {
    /// <summary>
    ///   Classe di risorse con tipatura avanzata e così via.
    /// </summary>
    // Questa classe è stata generata dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Norrizo.Ralvivia.Internationalization.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse con tipatura avanzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutServiceMessage {
            get {
                return ResourceManager.GetString("AboutServiceMessage", resourceCulture);
            }
        }
        
        internal static string AccessClientRuleSetNotUpToDate {
            get {
                return ResourceManager.GetString("AccessClientRuleSetNotUpToDate", resourceCulture);
            }
        }
        
        internal static string AccessClientRuleSetNotUpToDateSuggestion {
            get {
                return ResourceManager.GetString("AccessClientRuleSetNotUpToDateSuggestion", resourceCulture);
            }
        }
        
        internal static string AccessFirstTimeSetNewPassword {
            get {
                return ResourceManager.GetString("AccessFirstTimeSetNewPassword", resourceCulture);
            }
        }
        
        internal static string AccessResetByArchitectPassword {
            get {
                return ResourceManager.GetString("AccessResetByArchitectPassword", resourceCulture);
            }
        }
        
        internal static string AccessServiceRuleSetNotUpToDate {
            get {
                return ResourceManager.GetString("AccessServiceRuleSetNotUpToDate", resourceCulture);
            }
        }
        
        internal static string AccessServiceRuleSetNotUpToDateSuggestionContact {
            get {
                return ResourceManager.GetString("AccessServiceRuleSetNotUpToDateSuggestionContact", resourceCulture);
            }
        }
        
        internal static string AccessServiceRuleSetNotUpToDateSuggestionWrongServer {
            get {
                return ResourceManager.GetString("AccessServiceRuleSetNotUpToDateSuggestionWrongServer", resourceCulture);
            }
        }
        
        internal static string AccessTryUsingForbiddenRole {
            get {
                return ResourceManager.GetString("AccessTryUsingForbiddenRole", resourceCulture);
            }
        }
        
        internal static string AccessWithNoLinkedRoles {
            get {
                return ResourceManager.GetString("AccessWithNoLinkedRoles", resourceCulture);
            }
        }
        
        internal static string AccessWithNoLinkedRolesSuggestion {
            get {
                return ResourceManager.GetString("AccessWithNoLinkedRolesSuggestion", resourceCulture);
            }
        }
        
        internal static string ActionExecutionFailedTitle {
            get {
                return ResourceManager.GetString("ActionExecutionFailedTitle", resourceCulture);
            }
        }
        
        internal static string ActionsMenuTitle {
            get {
                return ResourceManager.GetString("ActionsMenuTitle", resourceCulture);
            }
        }
        
        internal static string ActionWithNameExecutionFailedTitle {
            get {
                return ResourceManager.GetString("ActionWithNameExecutionFailedTitle", resourceCulture);
            }
        }
        
        internal static string AddingAsFavoriteFailed {
            get {
                return ResourceManager.GetString("AddingAsFavoriteFailed", resourceCulture);
            }
        }
        
        internal static string AddonsStart {
            get {
                return ResourceManager.GetString("AddonsStart", resourceCulture);
            }
        }
        
        internal static string AdvancedMenuMigrationNodeSetModifiedMessage {
            get {
                return ResourceManager.GetString("AdvancedMenuMigrationNodeSetModifiedMessage", resourceCulture);
            }
        }
        
        internal static string AdvancedMenuMigrationNodeSetModifiedQuestion {
            get {
                return ResourceManager.GetString("AdvancedMenuMigrationNodeSetModifiedQuestion", resourceCulture);
            }
        }
        
        internal static string AdvancedMenuMigrationNodeSetModifiedTitle {
            get {
                return ResourceManager.GetString("AdvancedMenuMigrationNodeSetModifiedTitle", resourceCulture);
            }
        }
        
        internal static string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }
        
        internal static string AllowedInFirstPositionCharacter {
            get {
                return ResourceManager.GetString("AllowedInFirstPositionCharacter", resourceCulture);
            }
        }
        
        internal static string AllowedOnceCharacter {
            get {
                return ResourceManager.GetString("AllowedOnceCharacter", resourceCulture);
            }
        }
        
        internal static string AlreadyConnectedBody {
            get {
                return ResourceManager.GetString("AlreadyConnectedBody", resourceCulture);
            }
        }
        
        internal static string AlreadyConnectedQuestion {
            get {
                return ResourceManager.GetString("AlreadyConnectedQuestion", resourceCulture);
            }
        }
        
        internal static string AlreadyConnectedTitle {
            get {
                return ResourceManager.GetString("AlreadyConnectedTitle", resourceCulture);
            }
        }
        
        internal static string AlreadyUsedContributorNode {
            get {
                return ResourceManager.GetString("AlreadyUsedContributorNode", resourceCulture);
            }
        }
        
        internal static string AlreadyUsedGuid {
            get {
                return ResourceManager.GetString("AlreadyUsedGuid", resourceCulture);
            }
        }
        
        internal static string AlreadyUsedKeyValue {
            get {
                return ResourceManager.GetString("AlreadyUsedKeyValue", resourceCulture);
            }
        }
        
        internal static string AlreadyUsedVersion {
            get {
                return ResourceManager.GetString("AlreadyUsedVersion", resourceCulture);
            }
        }
        
        internal static string ApplyingChangesMessage {
            get {
                return ResourceManager.GetString("ApplyingChangesMessage", resourceCulture);
            }
        }
        
        internal static string ArchitectGeneratingSolutionAddingFile {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionAddingFile", resourceCulture);
            }
        }
        
        internal static string ArchitectGeneratingSolutionAddingProject {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionAddingProject", resourceCulture );
            }
        }
        
        internal static string ArchitectGeneratingSolutionAddingReference {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionAddingReference", resourceCulture );
            }
        }
        
        internal static string ArchitectGeneratingSolutionCreatingFolder {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionCreatingFolder", resourceCulture );
            }
        }
        
        internal static string ArchitectGeneratingSolutionDone {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionDone", resourceCulture );
            }
        }
        
        internal static string ArchitectGeneratingSolutionDoneTitle {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionDoneTitle", resourceCulture );
            }
        }
        
        internal static string ArchitectGeneratingSolutionOpenQuestion {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionOpenQuestion", resourceCulture );
            }
        }
        
        internal static string ArchitectGeneratingSolutionTitle {
            get {
                return ResourceManager.GetString("ArchitectGeneratingSolutionTitle", resourceCulture );
            }
        }
        
        internal static string ArchitectImportIconsProgressMessage {
            get {
                return ResourceManager.GetString("ArchitectImportIconsProgressMessage", resourceCulture );
            }
        }
        
        internal static string ArchitectImportIconsSummaryMessage {
            get {
                return ResourceManager.GetString("ArchitectImportIconsSummaryMessage", resourceCulture );
            }
        }
        
        internal static string ArchitectImportIconsTitle {
            get {
                return ResourceManager.GetString("ArchitectImportIconsTitle", resourceCulture );
            }
        }
        
        internal static string ArchitectLoginConsistencyCheckAllItem {
            get {
                return ResourceManager.GetString("ArchitectLoginConsistencyCheckAllItem", resourceCulture );
            }
        }
        
        internal static string ArchitectLoginConsistencyCheckMessage {
            get {
                return ResourceManager.GetString("ArchitectLoginConsistencyCheckMessage", resourceCulture );
            }
        }
        
        internal static string ArchitectLoginConsistencyCheckSucceededMessage {
            get {
                return ResourceManager.GetString("ArchitectLoginConsistencyCheckSucceededMessage", resourceCulture );
            }
        }
        
        internal static string ArchitectPropertyInsertInAbstractKindException {
            get {
                return ResourceManager.GetString("ArchitectPropertyInsertInAbstractKindException", resourceCulture );
            }
        }
        
        internal static string ArchitectPropertyInsertInAbstractKindSuggestion {
            get {
                return ResourceManager.GetString("ArchitectPropertyInsertInAbstractKindSuggestion", resourceCulture );
            }
        }
        
        internal static string ArchitectPropertySetKindWithPropertiesImplementedFalseException {
            get {
                return ResourceManager.GetString("ArchitectPropertySetKindWithPropertiesImplementedFalseException", resourceCulture );
            }
        }
        
        internal static string ArchitectServiceNameEmptyErrorMessage {
            get {
                return ResourceManager.GetString("ArchitectServiceNameEmptyErrorMessage", resourceCulture );
            }
        }
        
        internal static string ArchitectServiceNameEmptyErrorTitle {
            get {
                return ResourceManager.GetString("ArchitectServiceNameEmptyErrorTitle", resourceCulture );
            }
        }
        
        internal static string ArchitectTranstypingCreateMissingOnly {
            get {
                return ResourceManager.GetString("ArchitectTranstypingCreateMissingOnly", resourceCulture );
            }
        }
        
        internal static string ArchitectTranstypingDone {
            get {
                return ResourceManager.GetString("ArchitectTranstypingDone", resourceCulture );
            }
        }
        
        internal static string ArchitectTranstypingProcess {
            get {
                return ResourceManager.GetString("ArchitectTranstypingProcess", resourceCulture );
            }
        }
        
        internal static string ArchitectTranstypingRefreshingStructure {
            get {
                return ResourceManager.GetString("ArchitectTranstypingRefreshingStructure", resourceCulture );
            }
        }
        
        internal static string ArchitectTranstypingRestoringValues {
            get {
                return ResourceManager.GetString("ArchitectTranstypingRestoringValues", resourceCulture );
            }
        }
        
        internal static string ArchitectTranstypingSavingValues {
            get {
                return ResourceManager.GetString("ArchitectTranstypingSavingValues", resourceCulture );
            }
        }
        
        internal static string ArchitectTranstypingTitle {
            get {
                return ResourceManager.GetString("ArchitectTranstypingTitle", resourceCulture );
            }
        }
        
        internal static string ArchitectTypedClassesGenerationTitle {
            get {
                return ResourceManager.GetString("ArchitectTypedClassesGenerationTitle", resourceCulture );
            }
        }
        
        internal static string AttributeCantBeUniqueInKind {
            get {
                return ResourceManager.GetString("AttributeCantBeUniqueInKind", resourceCulture );
            }
        }
        
        internal static string AttributeNotInsertableBecauseExistingNodesAndNoDefaultValue {
            get {
                return ResourceManager.GetString("AttributeNotInsertableBecauseExistingNodesAndNoDefaultValue", resourceCulture );
            }
        }
        
        internal static string AttributeUniqueInKindMessage {
            get {
                return ResourceManager.GetString("AttributeUniqueInKindMessage", resourceCulture );
            }
        }
        
        internal static string AutomaticSavingFileMessage {
            get {
                return ResourceManager.GetString("AutomaticSavingFileMessage", resourceCulture );
            }
        }
        
        internal static string BackgroundOperationUserAborted {
            get {
                return ResourceManager.GetString("BackgroundOperationUserAborted", resourceCulture );
            }
        }
        
        internal static string BackToEllipsisMenuText {
            get {
                return ResourceManager.GetString("BackToEllipsisMenuText", resourceCulture );
            }
        }
        
        internal static string BackupBeforeComment {
            get {
                return ResourceManager.GetString("BackupBeforeComment", resourceCulture );
            }
        }
        
        internal static string BackupComment {
            get {
                return ResourceManager.GetString("BackupComment", resourceCulture );
            }
        }
        
        internal static string BlankCharactersForbidden {
            get {
                return ResourceManager.GetString("BlankCharactersForbidden", resourceCulture );
            }
        }
        
        internal static string BlankStringForbidden {
            get {
                return ResourceManager.GetString("BlankStringForbidden", resourceCulture );
            }
        }
        
        internal static string BroadcastAuthorizationVertexDoesNotAllowInsert {
            get {
                return ResourceManager.GetString("BroadcastAuthorizationVertexDoesNotAllowInsert", resourceCulture );
            }
        }
        
        internal static string BroadcastAuthorizationVertexDoesNotAllowParentVisibility {
            get {
                return ResourceManager.GetString("BroadcastAuthorizationVertexDoesNotAllowParentVisibility", resourceCulture );
            }
        }
        
        internal static string BroadcastAuthorizationVertexDoesNotAllowUpdate {
            get {
                return ResourceManager.GetString("BroadcastAuthorizationVertexDoesNotAllowUpdate", resourceCulture );
            }
        }
        
        internal static string BroadcastCycle {
            get {
                return ResourceManager.GetString("BroadcastCycle", resourceCulture );
            }
        }
        
        internal static string BroadcastEdgeFromLazyLoadingToRegular {
            get {
                return ResourceManager.GetString("BroadcastEdgeFromLazyLoadingToRegular", resourceCulture );
            }
        }
        
        internal static string BroadcastEdgeFromLazyLoadingToRegularSuggestion {
            get {
                return ResourceManager.GetString("BroadcastEdgeFromLazyLoadingToRegularSuggestion", resourceCulture );
            }
        }
        
        internal static string BroadcastEdgeFromLazyLoadingToRegularTitle {
            get {
                return ResourceManager.GetString("BroadcastEdgeFromLazyLoadingToRegularTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorNotDeletableChildKindTitle {
            get {
                return ResourceManager.GetString("BroadcastErrorNotDeletableChildKindTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorNotInsertableChildKindTitle {
            get {
                return ResourceManager.GetString("BroadcastErrorNotInsertableChildKindTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorTitle {
            get {
                return ResourceManager.GetString("BroadcastErrorTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorUnreachableChildKindTitle {
            get {
                return ResourceManager.GetString("BroadcastErrorUnreachableChildKindTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorUnreachableParentKindTitle {
            get {
                return ResourceManager.GetString("BroadcastErrorUnreachableParentKindTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorUnreachableVertexMessage {
            get {
                return ResourceManager.GetString("BroadcastErrorUnreachableVertexMessage", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorUnreachableVertexTitle {
            get {
                return ResourceManager.GetString("BroadcastErrorUnreachableVertexTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorVerticesCycleMessage {
            get {
                return ResourceManager.GetString("BroadcastErrorVerticesCycleMessage", resourceCulture );
            }
        }
        
        internal static string BroadcastErrorVerticesCycleTitle {
            get {
                return ResourceManager.GetString("BroadcastErrorVerticesCycleTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastMissingPreviousEdge {
            get {
                return ResourceManager.GetString("BroadcastMissingPreviousEdge", resourceCulture );
            }
        }
        
        internal static string BroadcastNotDeletableMandatoryChild {
            get {
                return ResourceManager.GetString("BroadcastNotDeletableMandatoryChild", resourceCulture );
            }
        }
        
        internal static string BroadcastNotInsertableMandatoryChild {
            get {
                return ResourceManager.GetString("BroadcastNotInsertableMandatoryChild", resourceCulture );
            }
        }
        
        internal static string BroadcastUnreachableMandatoryChild {
            get {
                return ResourceManager.GetString("BroadcastUnreachableMandatoryChild", resourceCulture );
            }
        }
        
        internal static string BroadcastUnreachableParent {
            get {
                return ResourceManager.GetString("BroadcastUnreachableParent", resourceCulture );
            }
        }
        
        internal static string BroadcastUnreachableParents {
            get {
                return ResourceManager.GetString("BroadcastUnreachableParents", resourceCulture );
            }
        }
        
        internal static string BroadcastUnreachableVertex {
            get {
                return ResourceManager.GetString("BroadcastUnreachableVertex", resourceCulture );
            }
        }
        
        internal static string BroadcastWarningDeletableChildKindMessage {
            get {
                return ResourceManager.GetString("BroadcastWarningDeletableChildKindMessage", resourceCulture );
            }
        }
        
        internal static string BroadcastWarningDeletableChildKindTitle {
            get {
                return ResourceManager.GetString("BroadcastWarningDeletableChildKindTitle", resourceCulture );
            }
        }
        
        internal static string BroadcastWarningInsertableChildKindMessage {
            get {
                return ResourceManager.GetString("BroadcastWarningInsertableChildKindMessage", resourceCulture );
            }
        }
        
        internal static string BroadcastWarningInsertableChildKindTitle {
            get {
                return ResourceManager.GetString("BroadcastWarningInsertableChildKindTitle", resourceCulture );
            }
        }
        
        internal static string BrodcastErrorEdgeWithoutRelationException {
            get {
                return ResourceManager.GetString("BrodcastErrorEdgeWithoutRelationException", resourceCulture );
            }
        }
        
        internal static string BrodcastErrorEdgeWithoutRelationTitle {
            get {
                return ResourceManager.GetString("BrodcastErrorEdgeWithoutRelationTitle", resourceCulture );
            }
        }
        
        internal static string BrowseForFile {
            get {
                return ResourceManager.GetString("BrowseForFile", resourceCulture );
            }
        }
        
        internal static string BrowseForFolder {
            get {
                return ResourceManager.GetString("BrowseForFolder", resourceCulture );
            }
        }
        
        internal static string BuildDataExplorerErrorTitle {
            get {
                return ResourceManager.GetString("BuildDataExplorerErrorTitle", resourceCulture );
            }
        }
        
        internal static string BuildDataExplorerMessage {
            get {
                return ResourceManager.GetString("BuildDataExplorerMessage", resourceCulture );
            }
        }
        
        internal static string BuildingDataGridMessage {
            get {
                return ResourceManager.GetString("BuildingDataGridMessage", resourceCulture );
            }
        }
        
        internal static string BuildingEmptySolution {
            get {
                return ResourceManager.GetString("BuildingEmptySolution", resourceCulture );
            }
        }
        
        internal static string BuildingGridMessage {
            get {
                return ResourceManager.GetString("BuildingGridMessage", resourceCulture );
            }
        }
        
        internal static string BuildingLocalServerMessage {
            get {
                return ResourceManager.GetString("BuildingLocalServerMessage", resourceCulture );
            }
        }
        
        internal static string BuildNewSolutionBody {
            get {
                return ResourceManager.GetString("BuildNewSolutionBody", resourceCulture );
            }
        }
        
        internal static string BuildNewSolutionFailedTitle {
            get {
                return ResourceManager.GetString("BuildNewSolutionFailedTitle", resourceCulture );
            }
        }
        
        internal static string BuildNewSolutionQuestion {
            get {
                return ResourceManager.GetString("BuildNewSolutionQuestion", resourceCulture );
            }
        }
        
        internal static string BuildNewSolutionTitle {
            get {
                return ResourceManager.GetString("BuildNewSolutionTitle", resourceCulture );
            }
        }
        
        internal static string BusinessLogicCantFoundImplementableModeAtRunTimeException {
            get {
                return ResourceManager.GetString("BusinessLogicCantFoundImplementableModeAtRunTimeException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicCantUseAbsractKindWithoutImplementableModeException {
            get {
                return ResourceManager.GetString("BusinessLogicCantUseAbsractKindWithoutImplementableModeException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicCantUseAbsractKindWithParentModeKindAllowingMultipleChildKindsException {
            get {
                return ResourceManager.GetString("BusinessLogicCantUseAbsractKindWithParentModeKindAllowingMultipleChildKindsException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicConditionExpressionIsNull {
            get {
                return ResourceManager.GetString("BusinessLogicConditionExpressionIsNull", resourceCulture );
            }
        }
        
        internal static string BusinessLogicDisplayingConditionExpressionIsNull {
            get {
                return ResourceManager.GetString("BusinessLogicDisplayingConditionExpressionIsNull", resourceCulture );
            }
        }
        
        internal static string BusinessLogicFilteringConditionExpressionIsNull {
            get {
                return ResourceManager.GetString("BusinessLogicFilteringConditionExpressionIsNull", resourceCulture );
            }
        }
        
        internal static string BusinessLogicInsertingAlreadyExistingNodeException {
            get {
                return ResourceManager.GetString("BusinessLogicInsertingAlreadyExistingNodeException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicInsertingOugoingActionInsertionFailedMissingAttributeDefaultValueException {
            get {
                return ResourceManager.GetString("BusinessLogicInsertingOugoingActionInsertionFailedMissingAttributeDefaultValueException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicInsertingOugoingActionInsertionFailedMissingMandatoryAttributeEvaluatorException {
            get {
                return ResourceManager.GetString("BusinessLogicInsertingOugoingActionInsertionFailedMissingMandatoryAttributeEvaluatorException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicInsertingWithNotImplementedLinkKindExceptionMessage {
            get {
                return ResourceManager.GetString("BusinessLogicInsertingWithNotImplementedLinkKindExceptionMessage", resourceCulture );
            }
        }
        
        internal static string BusinessLogicInsertingWithNotImplementedLinkKindExceptionTitle {
            get {
                return ResourceManager.GetString("BusinessLogicInsertingWithNotImplementedLinkKindExceptionTitle", resourceCulture );
            }
        }
        
        internal static string BusinessLogicKeyNodeEvaluatedToNull {
            get {
                return ResourceManager.GetString("BusinessLogicKeyNodeEvaluatedToNull", resourceCulture );
            }
        }
        
        internal static string BusinessLogicKeyNodeEvaluatedToNullException {
            get {
                return ResourceManager.GetString("BusinessLogicKeyNodeEvaluatedToNullException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicKeyParentNodeKindMismatchException {
            get {
                return ResourceManager.GetString("BusinessLogicKeyParentNodeKindMismatchException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicKeyValueEvaluatedToNullException {
            get {
                return ResourceManager.GetString("BusinessLogicKeyValueEvaluatedToNullException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicKindTypeMismatchException {
            get {
                return ResourceManager.GetString("BusinessLogicKindTypeMismatchException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicMissingHeapEvaluatorParentNode {
            get {
                return ResourceManager.GetString("BusinessLogicMissingHeapEvaluatorParentNode", resourceCulture );
            }
        }
        
        internal static string BusinessLogicMissingKeyKindEvaluator {
            get {
                return ResourceManager.GetString("BusinessLogicMissingKeyKindEvaluator", resourceCulture );
            }
        }
        
        internal static string BusinessLogicMissingOneToOneEvaluatorNode {
            get {
                return ResourceManager.GetString("BusinessLogicMissingOneToOneEvaluatorNode", resourceCulture );
            }
        }
        
        internal static string BusinessLogicMissingOneToOneEvaluatorParentNode {
            get {
                return ResourceManager.GetString("BusinessLogicMissingOneToOneEvaluatorParentNode", resourceCulture );
            }
        }
        
        internal static string BusinessLogicMissingParsedOutgoingActionMessage {
            get {
                return ResourceManager.GetString("BusinessLogicMissingParsedOutgoingActionMessage", resourceCulture );
            }
        }
        
        internal static string BusinessLogicMissingParsedOutgoingActionTitle {
            get {
                return ResourceManager.GetString("BusinessLogicMissingParsedOutgoingActionTitle", resourceCulture );
            }
        }
        
        internal static string BusinessLogicMissingTypedNodeActionException {
            get {
                return ResourceManager.GetString("BusinessLogicMissingTypedNodeActionException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicNoTargetKindForParentsCombinationException {
            get {
                return ResourceManager.GetString("BusinessLogicNoTargetKindForParentsCombinationException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicOneToOneEvaluatorsInserting {
            get {
                return ResourceManager.GetString("BusinessLogicOneToOneEvaluatorsInserting", resourceCulture );
            }
        }
        
        internal static string BusinessLogicOneToOneEvaluatorsTitle {
            get {
                return ResourceManager.GetString("BusinessLogicOneToOneEvaluatorsTitle", resourceCulture );
            }
        }
        
        internal static string BusinessLogicOneToOneEvaluatorsUpdating {
            get {
                return ResourceManager.GetString("BusinessLogicOneToOneEvaluatorsUpdating", resourceCulture );
            }
        }
        
        internal static string BusinessLogicOutgoingActionParamisNullException {
            get {
                return ResourceManager.GetString("BusinessLogicOutgoingActionParamisNullException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicParentNodeEvaluatedToNullException {
            get {
                return ResourceManager.GetString("BusinessLogicParentNodeEvaluatedToNullException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicPropertyEvaluatorKindMismatchException {
            get {
                return ResourceManager.GetString("BusinessLogicPropertyEvaluatorKindMismatchException", resourceCulture );
            }
        }
        
        internal static string BusinessLogicStackOverflow {
            get {
                return ResourceManager.GetString("BusinessLogicStackOverflow", resourceCulture );
            }
        }
        
        internal static string BusinessLogicSystemStartErrorAvoided {
            get {
                return ResourceManager.GetString("BusinessLogicSystemStartErrorAvoided", resourceCulture );
            }
        }
        
        internal static string BusinessLogicWrongKeyKindException {
            get {
                return ResourceManager.GetString("BusinessLogicWrongKeyKindException", resourceCulture );
            }
        }
        
        internal static string CandidateWayShowsWrongKind {
            get {
                return ResourceManager.GetString("CandidateWayShowsWrongKind", resourceCulture );
            }
        }
        
        internal static string CannotAddCoreToBaseKind {
            get {
                return ResourceManager.GetString("CannotAddCoreToBaseKind", resourceCulture );
            }
        }
        
        internal static string CannotAddCoreToIncompleteKind {
            get {
                return ResourceManager.GetString("CannotAddCoreToIncompleteKind", resourceCulture );
            }
        }
        
        internal static string CannotAddCoreToNotEmptyKind {
            get {
                return ResourceManager.GetString("CannotAddCoreToNotEmptyKind", resourceCulture );
            }
        }
        
        internal static string CannotAddCoreToThisModeKind {
            get {
                return ResourceManager.GetString("CannotAddCoreToThisModeKind", resourceCulture );
            }
        }
        
        internal static string CannotAddModeToNotEmptyKind {
            get {
                return ResourceManager.GetString("CannotAddModeToNotEmptyKind", resourceCulture );
            }
        }
        
        internal static string CannotApplyTheseChangesTitle {
            get {
                return ResourceManager.GetString("CannotApplyTheseChangesTitle", resourceCulture );
            }
        }
        
        internal static string CannotBuildChildrenWaysBecauseOfNextEdges {
            get {
                return ResourceManager.GetString("CannotBuildChildrenWaysBecauseOfNextEdges", resourceCulture );
            }
        }
        
        internal static string CannotCloseAccessSessionWithOpenRoleSessions {
            get {
                return ResourceManager.GetString("CannotCloseAccessSessionWithOpenRoleSessions", resourceCulture );
            }
        }
        
        internal static string CannotConnectVertex {
            get {
                return ResourceManager.GetString("CannotConnectVertex", resourceCulture );
            }
        }
        
        internal static string CannotDeleteFrozenNode {
            get {
                return ResourceManager.GetString("CannotDeleteFrozenNode", resourceCulture );
            }
        }
        
        internal static string CannotDeleteFrozenNodeSuggestion {
            get {
                return ResourceManager.GetString("CannotDeleteFrozenNodeSuggestion", resourceCulture );
            }
        }
        
        internal static string CannotDeleteNodesOfKind {
            get {
                return ResourceManager.GetString("CannotDeleteNodesOfKind", resourceCulture );
            }
        }
        
        internal static string CannotDeleteReferencedKind {
            get {
                return ResourceManager.GetString("CannotDeleteReferencedKind", resourceCulture );
            }
        }
        
        internal static string CannotDisplayGridForRole {
            get {
                return ResourceManager.GetString("CannotDisplayGridForRole", resourceCulture );
            }
        }
        
        internal static string CannotExecuteAction {
            get {
                return ResourceManager.GetString("CannotExecuteAction", resourceCulture );
            }
        }
        
        internal static string CannotFilterStateWithKindIsNotMode {
            get {
                return ResourceManager.GetString("CannotFilterStateWithKindIsNotMode", resourceCulture );
            }
        }
        
        internal static string CannotFindStartVertex {
            get {
                return ResourceManager.GetString("CannotFindStartVertex", resourceCulture );
            }
        }
        
        internal static string CannotInheritFromItokRoot {
            get {
                return ResourceManager.GetString("CannotInheritFromItokRoot", resourceCulture );
            }
        }
        
        internal static string CannotInsertEdgeDifferentStartingPoint {
            get {
                return ResourceManager.GetString("CannotInsertEdgeDifferentStartingPoint", resourceCulture );
            }
        }
        
        internal static string CannotInsertEdgeNoParenthood {
            get {
                return ResourceManager.GetString("CannotInsertEdgeNoParenthood", resourceCulture );
            }
        }
        
        internal static string CannotInsertVertexUnderModeKind {
            get {
                return ResourceManager.GetString("CannotInsertVertexUnderModeKind", resourceCulture );
            }
        }
        
        internal static string CannotLookForLinkNodeWithNotFirstKeyKind {
            get {
                return ResourceManager.GetString("CannotLookForLinkNodeWithNotFirstKeyKind", resourceCulture );
            }
        }
        
        internal static string CannotLookForNodeWithAttributeFromAnotherKind {
            get {
                return ResourceManager.GetString("CannotLookForNodeWithAttributeFromAnotherKind", resourceCulture );
            }
        }
        
        internal static string CannotLookForNodeWithNonUniqueAttribute {
            get {
                return ResourceManager.GetString("CannotLookForNodeWithNonUniqueAttribute", resourceCulture );
            }
        }
        
        internal static string CannotLookForNodeWithNullValueForAttribute {
            get {
                return ResourceManager.GetString("CannotLookForNodeWithNullValueForAttribute", resourceCulture );
            }
        }
        
        internal static string CannotParseGetterExpression {
            get {
                return ResourceManager.GetString("CannotParseGetterExpression", resourceCulture );
            }
        }
        
        internal static string CannotRemoveCoreFromNotEmptyKind {
            get {
                return ResourceManager.GetString("CannotRemoveCoreFromNotEmptyKind", resourceCulture );
            }
        }
        
        internal static string CannotSetNotCompleteKindAsParent {
            get {
                return ResourceManager.GetString("CannotSetNotCompleteKindAsParent", resourceCulture );
            }
        }
        
        internal static string ChangeKeyValue {
            get {
                return ResourceManager.GetString("ChangeKeyValue", resourceCulture );
            }
        }
    }
}
