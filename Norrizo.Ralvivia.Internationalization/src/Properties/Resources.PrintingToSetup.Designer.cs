namespace Norrizo.Ralvivia.Internationalization.Properties
{
    internal partial class Resources
    {

        internal static string PrintingDownloadTemplatesTooltip
        {
            get
            {
                return ResourceManager.GetString("PrintingDownloadTemplatesTooltip", resourceCulture);
            }
        }

        internal static string PrintingFailedTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingFailedTitle", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsButtonCancel
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsButtonCancel", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsButtonRename
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsButtonRename", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsButtonRenameAll
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsButtonRenameAll", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsButtonReplace
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsButtonReplace", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsButtonReplaceAll
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsButtonReplaceAll", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsMessage
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsMessage", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsQuestion
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsQuestion", resourceCulture);
            }
        }

        internal static string PrintingFileAlreadyExistsTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingFileAlreadyExistsTitle", resourceCulture);
            }
        }

        internal static string PrintingGeneratingDocumentsTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingGeneratingDocumentsTitle", resourceCulture);
            }
        }

        internal static string PrintingGeneratingDocumentWordException
        {
            get
            {
                return ResourceManager.GetString("PrintingGeneratingDocumentWordException", resourceCulture);
            }
        }

        internal static string PrintingGeneratingDocumentWordSuggestion
        {
            get
            {
                return ResourceManager.GetString("PrintingGeneratingDocumentWordSuggestion", resourceCulture);
            }
        }

        internal static string PrintingNodeLabelColumnHeader
        {
            get
            {
                return ResourceManager.GetString("PrintingNodeLabelColumnHeader", resourceCulture);
            }
        }

        internal static string PrintingNoDownloadBecauseLocal
        {
            get
            {
                return ResourceManager.GetString("PrintingNoDownloadBecauseLocal", resourceCulture);
            }
        }

        internal static string PrintingNoTemplatesAvailableMessage
        {
            get
            {
                return ResourceManager.GetString("PrintingNoTemplatesAvailableMessage", resourceCulture);
            }
        }

        internal static string PrintingNoTemplatesAvailableTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingNoTemplatesAvailableTitle", resourceCulture);
            }
        }

        internal static string PrintingNoTemplateSelectedMessage
        {
            get
            {
                return ResourceManager.GetString("PrintingNoTemplateSelectedMessage", resourceCulture);
            }
        }

        internal static string PrintingNoTemplateSelectedTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingNoTemplateSelectedTitle", resourceCulture);
            }
        }

        internal static string PrintingOpenTemplatesFolderTooltip
        {
            get
            {
                return ResourceManager.GetString("PrintingOpenTemplatesFolderTooltip", resourceCulture);
            }
        }

        internal static string PrintingOptionsFormTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingOptionsFormTitle", resourceCulture);
            }
        }

        internal static string PrintingPrintOutputFolderDoesNotExistMessage
        {
            get
            {
                return ResourceManager.GetString("PrintingPrintOutputFolderDoesNotExistMessage", resourceCulture);
            }
        }

        internal static string PrintingPrintOutputFolderDoesNotExistTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingPrintOutputFolderDoesNotExistTitle", resourceCulture);
            }
        }

        internal static string PrintingPrintTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingPrintTitle", resourceCulture);
            }
        }

        internal static string PrintingSelectedNodesNotPrintableErrorMessage
        {
            get
            {
                return ResourceManager.GetString("PrintingSelectedNodesNotPrintableErrorMessage", resourceCulture);
            }
        }

        internal static string PrintingSelectedNodesNotPrintableErrorTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingSelectedNodesNotPrintableErrorTitle", resourceCulture);
            }
        }

        internal static string PrintingSettingsSavedQuestion
        {
            get
            {
                return ResourceManager.GetString("PrintingSettingsSavedQuestion", resourceCulture);
            }
        }

        internal static string PrintingSettingsSavedTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingSettingsSavedTitle", resourceCulture);
            }
        }

        internal static string PrintingTemplatesFolderDoesntExistQuestion
        {
            get
            {
                return ResourceManager.GetString("PrintingTemplatesFolderDoesntExistQuestion", resourceCulture);
            }
        }

        internal static string PrintingTemplatesFolderDoesntExistTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingTemplatesFolderDoesntExistTitle", resourceCulture);
            }
        }

        internal static string PrintingTemplatesFolderPathNotSetMessage
        {
            get
            {
                return ResourceManager.GetString("PrintingTemplatesFolderPathNotSetMessage", resourceCulture);
            }
        }

        internal static string PrintingTemplatesFolderPathNotSetTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingTemplatesFolderPathNotSetTitle", resourceCulture);
            }
        }

        internal static string PropertyGridApplyButtonText
        {
            get
            {
                return ResourceManager.GetString("PropertyGridApplyButtonText", resourceCulture);
            }
        }

        internal static string PropertyGridHasChanged
        {
            get
            {
                return ResourceManager.GetString("PropertyGridHasChanged", resourceCulture);
            }
        }

        internal static string PropertyGridInsertButtonText
        {
            get
            {
                return ResourceManager.GetString("PropertyGridInsertButtonText", resourceCulture);
            }
        }

        internal static string PropertyGridNodeDeletedMessage
        {
            get
            {
                return ResourceManager.GetString("PropertyGridNodeDeletedMessage", resourceCulture);
            }
        }

        internal static string PropertyGridNodeDeletedTitle
        {
            get
            {
                return ResourceManager.GetString("PropertyGridNodeDeletedTitle", resourceCulture);
            }
        }

        internal static string PropertyGridSaveIt
        {
            get
            {
                return ResourceManager.GetString("PropertyGridSaveIt", resourceCulture);
            }
        }

        internal static string PropertyInvolvedWithoutCommonModeKindOfView
        {
            get
            {
                return ResourceManager.GetString("PropertyInvolvedWithoutCommonModeKindOfView", resourceCulture);
            }
        }

        internal static string PropertyNeverDisplayedInView
        {
            get
            {
                return ResourceManager.GetString("PropertyNeverDisplayedInView", resourceCulture);
            }
        }

        internal static string PropertyNotFoundInSubGraph
        {
            get
            {
                return ResourceManager.GetString("PropertyNotFoundInSubGraph", resourceCulture);
            }
        }

        internal static string ProxyConnectionLostBecauseTimeOut
        {
            get
            {
                return ResourceManager.GetString("ProxyConnectionLostBecauseTimeOut", resourceCulture);
            }
        }

        internal static string ProxyDisconnectedBecauseSessionAlreadyClosed
        {
            get
            {
                return ResourceManager.GetString("ProxyDisconnectedBecauseSessionAlreadyClosed", resourceCulture);
            }
        }

        internal static string ProxyDisconnectedBecauseSessionClosedByAdministrator
        {
            get
            {
                return ResourceManager.GetString("ProxyDisconnectedBecauseSessionClosedByAdministrator", resourceCulture);
            }
        }

        internal static string ProxyDisconnectedBecauseSessionNotValid
        {
            get
            {
                return ResourceManager.GetString("ProxyDisconnectedBecauseSessionNotValid", resourceCulture);
            }
        }

        internal static string ProxyDisconnectedBecauseSessionStolen
        {
            get
            {
                return ResourceManager.GetString("ProxyDisconnectedBecauseSessionStolen", resourceCulture);
            }
        }

        internal static string ProxyErrorNoLongerConnected
        {
            get
            {
                return ResourceManager.GetString("ProxyErrorNoLongerConnected", resourceCulture);
            }
        }

        internal static string ProxyErrorProcessingActionsFromServer
        {
            get
            {
                return ResourceManager.GetString("ProxyErrorProcessingActionsFromServer", resourceCulture);
            }
        }

        internal static string ProxyErrorReceivingActionsFromServer
        {
            get
            {
                return ResourceManager.GetString("ProxyErrorReceivingActionsFromServer", resourceCulture);
            }
        }

        internal static string ProxyErrorTryingToConnect
        {
            get
            {
                return ResourceManager.GetString("ProxyErrorTryingToConnect", resourceCulture);
            }
        }

        internal static string ProxyExecutionException
        {
            get
            {
                return ResourceManager.GetString("ProxyExecutionException", resourceCulture);
            }
        }

        internal static string PublicRoleForbiddenHasMandatoryPicture
        {
            get
            {
                return ResourceManager.GetString("PublicRoleForbiddenHasMandatoryPicture", resourceCulture);
            }
        }

        internal static string PublicRoleForbiddenHasMandatoryState
        {
            get
            {
                return ResourceManager.GetString("PublicRoleForbiddenHasMandatoryState", resourceCulture);
            }
        }

        internal static string PublicRoleForbiddenNotStringTreeKind
        {
            get
            {
                return ResourceManager.GetString("PublicRoleForbiddenNotStringTreeKind", resourceCulture);
            }
        }

        internal static string PublicRoleForbiddenNotUnderRoot
        {
            get
            {
                return ResourceManager.GetString("PublicRoleForbiddenNotUnderRoot", resourceCulture);
            }
        }

        internal static string QuestionTryAgain
        {
            get
            {
                return ResourceManager.GetString("QuestionTryAgain", resourceCulture);
            }
        }

        internal static string RecoveryFileMessage1
        {
            get
            {
                return ResourceManager.GetString("RecoveryFileMessage1", resourceCulture);
            }
        }

        internal static string RecoveryFileMessage2
        {
            get
            {
                return ResourceManager.GetString("RecoveryFileMessage2", resourceCulture);
            }
        }

        internal static string RecoveryFileQuestion
        {
            get
            {
                return ResourceManager.GetString("RecoveryFileQuestion", resourceCulture);
            }
        }

        internal static string ReferencedWayVertexDifferentStartingPoint
        {
            get
            {
                return ResourceManager.GetString("ReferencedWayVertexDifferentStartingPoint", resourceCulture);
            }
        }

        internal static string RefreshDisplayedVersions
        {
            get
            {
                return ResourceManager.GetString("RefreshDisplayedVersions", resourceCulture);
            }
        }

        internal static string RefreshMenuTitle
        {
            get
            {
                return ResourceManager.GetString("RefreshMenuTitle", resourceCulture);
            }
        }

        internal static string RelationCanNotBeUsedBecauseChildKindIsDeleted
        {
            get
            {
                return ResourceManager.GetString("RelationCanNotBeUsedBecauseChildKindIsDeleted", resourceCulture);
            }
        }

        internal static string RelationCanNotBeUsedBecauseKindMismatch
        {
            get
            {
                return ResourceManager.GetString("RelationCanNotBeUsedBecauseKindMismatch", resourceCulture);
            }
        }

        internal static string RestoreFileMessage1
        {
            get
            {
                return ResourceManager.GetString("RestoreFileMessage1", resourceCulture);
            }
        }

        internal static string RestoreFileMessage2
        {
            get
            {
                return ResourceManager.GetString("RestoreFileMessage2", resourceCulture);
            }
        }

        internal static string RestoreFileQuestion
        {
            get
            {
                return ResourceManager.GetString("RestoreFileQuestion", resourceCulture);
            }
        }

        internal static string RestoreFileTitle
        {
            get
            {
                return ResourceManager.GetString("RestoreFileTitle", resourceCulture);
            }
        }

        internal static string RetrievingSqlServiceInfoError
        {
            get
            {
                return ResourceManager.GetString("RetrievingSqlServiceInfoError", resourceCulture);
            }
        }

        internal static string RuleSetOutOfDateTitle
        {
            get
            {
                return ResourceManager.GetString("RuleSetOutOfDateTitle", resourceCulture);
            }
        }

        internal static string RulesetVersionConflict
        {
            get
            {
                return ResourceManager.GetString("RulesetVersionConflict", resourceCulture);
            }
        }

        internal static string RuleSetVersionException
        {
            get
            {
                return ResourceManager.GetString("RuleSetVersionException", resourceCulture);
            }
        }

        internal static string Running
        {
            get
            {
                return ResourceManager.GetString("Running", resourceCulture);
            }
        }

        internal static string SaveFileOnceBefore
        {
            get
            {
                return ResourceManager.GetString("SaveFileOnceBefore", resourceCulture);
            }
        }

        internal static string SaveNodeSetInFile
        {
            get
            {
                return ResourceManager.GetString("SaveNodeSetInFile", resourceCulture);
            }
        }

        internal static string SavingBackupBeforeMessage
        {
            get
            {
                return ResourceManager.GetString("SavingBackupBeforeMessage", resourceCulture);
            }
        }

        internal static string SavingBackupMessage
        {
            get
            {
                return ResourceManager.GetString("SavingBackupMessage", resourceCulture);
            }
        }

        internal static string SavingFailedTitle
        {
            get
            {
                return ResourceManager.GetString("SavingFailedTitle", resourceCulture);
            }
        }

        internal static string SavingFileMessage
        {
            get
            {
                return ResourceManager.GetString("SavingFileMessage", resourceCulture);
            }
        }

        internal static string SavingNodeSetError
        {
            get
            {
                return ResourceManager.GetString("SavingNodeSetError", resourceCulture);
            }
        }

        internal static string SavingNodeSetMessage
        {
            get
            {
                return ResourceManager.GetString("SavingNodeSetMessage", resourceCulture);
            }
        }

        internal static string SavingNodeSetToTitle
        {
            get
            {
                return ResourceManager.GetString("SavingNodeSetToTitle", resourceCulture);
            }
        }

        internal static string SavingNodeSetWithErrorsMessage
        {
            get
            {
                return ResourceManager.GetString("SavingNodeSetWithErrorsMessage", resourceCulture);
            }
        }

        internal static string SavingNodeSetWithErrorsQuestion
        {
            get
            {
                return ResourceManager.GetString("SavingNodeSetWithErrorsQuestion", resourceCulture);
            }
        }

        internal static string SavingNodeSetWithErrorsTitle
        {
            get
            {
                return ResourceManager.GetString("SavingNodeSetWithErrorsTitle", resourceCulture);
            }
        }

        internal static string SelectedNodesCount
        {
            get
            {
                return ResourceManager.GetString("SelectedNodesCount", resourceCulture);
            }
        }

        internal static string SelectIconsFilesMessage
        {
            get
            {
                return ResourceManager.GetString("SelectIconsFilesMessage", resourceCulture);
            }
        }

        internal static string ServerDisconnectedCloseAllSessions
        {
            get
            {
                return ResourceManager.GetString("ServerDisconnectedCloseAllSessions", resourceCulture);
            }
        }

        internal static string ServerDisconnectedDetailsDeletedRole
        {
            get
            {
                return ResourceManager.GetString("ServerDisconnectedDetailsDeletedRole", resourceCulture);
            }
        }

        internal static string ServerDisconnectedDetailsTooManyMessagesInQueue
        {
            get
            {
                return ResourceManager.GetString("ServerDisconnectedDetailsTooManyMessagesInQueue", resourceCulture);
            }
        }

        internal static string ServerGivenRoleStringInvalid
        {
            get
            {
                return ResourceManager.GetString("ServerGivenRoleStringInvalid", resourceCulture);
            }
        }

        internal static string ServerLoginTimeOutMessage
        {
            get
            {
                return ResourceManager.GetString("ServerLoginTimeOutMessage", resourceCulture);
            }
        }

        internal static string ServerNotFound
        {
            get
            {
                return ResourceManager.GetString("ServerNotFound", resourceCulture);
            }
        }

        internal static string ServerNotStartedAtURL
        {
            get
            {
                return ResourceManager.GetString("ServerNotStartedAtURL", resourceCulture);
            }
        }

        internal static string ServerNotStartedSuggestionContactSupport
        {
            get
            {
                return ResourceManager.GetString("ServerNotStartedSuggestionContactSupport", resourceCulture);
            }
        }

        internal static string ServerNotStartedSuggestionWait
        {
            get
            {
                return ResourceManager.GetString("ServerNotStartedSuggestionWait", resourceCulture);
            }
        }

        internal static string ServerPluggerMissingMandatoryAddonBody
        {
            get
            {
                return ResourceManager.GetString("ServerPluggerMissingMandatoryAddonBody", resourceCulture);
            }
        }

        internal static string ServerPluggerMissingMandatoryAddonException
        {
            get
            {
                return ResourceManager.GetString("ServerPluggerMissingMandatoryAddonException", resourceCulture);
            }
        }

        internal static string ServerPluggerMissingMandatoryAddonTitle
        {
            get
            {
                return ResourceManager.GetString("ServerPluggerMissingMandatoryAddonTitle", resourceCulture);
            }
        }

        internal static string ServerPluggerMissingOptionalAddonBody
        {
            get
            {
                return ResourceManager.GetString("ServerPluggerMissingOptionalAddonBody", resourceCulture);
            }
        }

        internal static string ServerPluggerMissingOptionalAddonTitle
        {
            get
            {
                return ResourceManager.GetString("ServerPluggerMissingOptionalAddonTitle", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorAddContributorForbidden
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorAddContributorForbidden", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorChangeKeyKindParentKindForbidden
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorChangeKeyKindParentKindForbidden", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorChangeKeyKindParentKindForbiddenSuggestion
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorChangeKeyKindParentKindForbiddenSuggestion", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorChangeParenthoodNotNodeEmptyKindException
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorChangeParenthoodNotNodeEmptyKindException", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorChangeParenthoodNotNodeEmptyMandatoryOnlyKindSuggestion
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorChangeParenthoodNotNodeEmptyMandatoryOnlyKindSuggestion", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorDateTimeHourAndDateOnly
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorDateTimeHourAndDateOnly", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorDistinctInheritLayerKindName
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorDistinctInheritLayerKindName", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorDoubleUnderscoreforbidden
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorDoubleUnderscoreforbidden", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorInheritanceForbidden
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorInheritanceForbidden", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorInheritanceForbiddenWithParent
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorInheritanceForbiddenWithParent", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorInsertRootProperty
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorInsertRootProperty", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorKindCodeDistinctFromPropertyCode
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorKindCodeDistinctFromPropertyCode", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorKindGroupingNodeCodeDistinctFromPropertyCode
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorKindGroupingNodeCodeDistinctFromPropertyCode", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorLazyLoadingInconsistency
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorLazyLoadingInconsistency", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorMustProvideVersionForStateBetweenSameKinds
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorMustProvideVersionForStateBetweenSameKinds", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorMustSpecifyReverseVersion
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorMustSpecifyReverseVersion", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNameAlreadyUsed
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNameAlreadyUsed", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNameAlreadyUsedAsPlural
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNameAlreadyUsedAsPlural", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNamingUnicityErrorTitle
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNamingUnicityErrorTitle", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNamingUnicityException
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNamingUnicityException", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNodeGetterReturnedKindIsNull
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNodeGetterReturnedKindIsNull", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNotImplementedParentKind
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNotImplementedParentKind", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNotImplementedParentKindSuggestion
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNotImplementedParentKindSuggestion", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNullForbiddenChildLinkNodeColumn
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNullForbiddenChildLinkNodeColumn", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorNullParentKind
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorNullParentKind", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorOAForbiddenUnderGetterExpr
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorOAForbiddenUnderGetterExpr", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorPluralAlreadyUsed
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorPluralAlreadyUsed", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorPluralIsAnotherKindName
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorPluralIsAnotherKindName", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorPropertyNameOnlyKindCodeConflit
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorPropertyNameOnlyKindCodeConflit", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorRankFieldAllowNullForbidden
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorRankFieldAllowNullForbidden", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorSameKeyKindVersion
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorSameKeyKindVersion", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorSameKeyKindVersionAndParent
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorSameKeyKindVersionAndParent", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorSamePropertyCodeInMode
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorSamePropertyCodeInMode", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorSameStateReverseVersion
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorSameStateReverseVersion", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorSameStateVersion
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorSameStateVersion", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorSuggestionChangeCode
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorSuggestionChangeCode", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorThirdKeyKindRejected
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorThirdKeyKindRejected", resourceCulture);
            }
        }

        internal static string ServerRuleSetValidatorUseAsIconRefused
        {
            get
            {
                return ResourceManager.GetString("ServerRuleSetValidatorUseAsIconRefused", resourceCulture);
            }
        }

        internal static string ServerRunningUpdateClientLazyLoadingForbiddenMessage
        {
            get
            {
                return ResourceManager.GetString("ServerRunningUpdateClientLazyLoadingForbiddenMessage", resourceCulture);
            }
        }

        internal static string ServerRunningUpdateClientLazyLoadingForbiddenTitle
        {
            get
            {
                return ResourceManager.GetString("ServerRunningUpdateClientLazyLoadingForbiddenTitle", resourceCulture);
            }
        }

        internal static string ServerUnauthorizedIp
        {
            get
            {
                return ResourceManager.GetString("ServerUnauthorizedIp", resourceCulture);
            }
        }

        internal static string ServerUnauthorizedIpSuggestion
        {
            get
            {
                return ResourceManager.GetString("ServerUnauthorizedIpSuggestion", resourceCulture);
            }
        }

        internal static string ServerUnauthorizedIpTitle
        {
            get
            {
                return ResourceManager.GetString("ServerUnauthorizedIpTitle", resourceCulture);
            }
        }

        internal static string ServiceIncomingRequestBody
        {
            get
            {
                return ResourceManager.GetString("ServiceIncomingRequestBody", resourceCulture);
            }
        }

        internal static string ServiceIncomingRequestTitle
        {
            get
            {
                return ResourceManager.GetString("ServiceIncomingRequestTitle", resourceCulture);
            }
        }

        internal static string ServiceInformationsTitle
        {
            get
            {
                return ResourceManager.GetString("ServiceInformationsTitle", resourceCulture);
            }
        }

        internal static string ServiceModifiedMessage
        {
            get
            {
                return ResourceManager.GetString("ServiceModifiedMessage", resourceCulture);
            }
        }

        internal static string ServiceModifiedQuestion
        {
            get
            {
                return ResourceManager.GetString("ServiceModifiedQuestion", resourceCulture);
            }
        }

        internal static string ServiceModifiedTitle
        {
            get
            {
                return ResourceManager.GetString("ServiceModifiedTitle", resourceCulture);
            }
        }

        internal static string ServiceNameNotSet
        {
            get
            {
                return ResourceManager.GetString("ServiceNameNotSet", resourceCulture);
            }
        }

        internal static string SessionDisconnectedQuestion
        {
            get
            {
                return ResourceManager.GetString("SessionDisconnectedQuestion", resourceCulture);
            }
        }

        internal static string SessionDisconnectedTitle
        {
            get
            {
                return ResourceManager.GetString("SessionDisconnectedTitle", resourceCulture);
            }
        }

        internal static string SessionOverwrittenTitle
        {
            get
            {
                return ResourceManager.GetString("SessionOverwrittenTitle", resourceCulture);
            }
        }

        internal static string SessionServerDisconnectedTitle
        {
            get
            {
                return ResourceManager.GetString("SessionServerDisconnectedTitle", resourceCulture);
            }
        }

        internal static string SessionStandByButtonReconnect
        {
            get
            {
                return ResourceManager.GetString("SessionStandByButtonReconnect", resourceCulture);
            }
        }

        internal static string SessionStandByButtonStandBy
        {
            get
            {
                return ResourceManager.GetString("SessionStandByButtonStandBy", resourceCulture);
            }
        }

        internal static string SessionStandByQuestion
        {
            get
            {
                return ResourceManager.GetString("SessionStandByQuestion", resourceCulture);
            }
        }

        internal static string SessionStandByTitle
        {
            get
            {
                return ResourceManager.GetString("SessionStandByTitle", resourceCulture);
            }
        }

        internal static string SessionStateConnected
        {
            get
            {
                return ResourceManager.GetString("SessionStateConnected", resourceCulture);
            }
        }

        internal static string SessionStateConnecting
        {
            get
            {
                return ResourceManager.GetString("SessionStateConnecting", resourceCulture);
            }
        }

        internal static string SessionStateOverwritten
        {
            get
            {
                return ResourceManager.GetString("SessionStateOverwritten", resourceCulture);
            }
        }

        internal static string SessionStateServerDisconnected
        {
            get
            {
                return ResourceManager.GetString("SessionStateServerDisconnected", resourceCulture);
            }
        }

        internal static string SessionStateStandBy
        {
            get
            {
                return ResourceManager.GetString("SessionStateStandBy", resourceCulture);
            }
        }

        internal static string SessionStateTimedOut
        {
            get
            {
                return ResourceManager.GetString("SessionStateTimedOut", resourceCulture);
            }
        }

        internal static string SessionStateUserDisconnected
        {
            get
            {
                return ResourceManager.GetString("SessionStateUserDisconnected", resourceCulture);
            }
        }

        internal static string SessionTimedOutTitle
        {
            get
            {
                return ResourceManager.GetString("SessionTimedOutTitle", resourceCulture);
            }
        }

        internal static string SetupAddedSettingsValue
        {
            get
            {
                return ResourceManager.GetString("SetupAddedSettingsValue", resourceCulture);
            }
        }

        internal static string SetupApplySuccessBody
        {
            get
            {
                return ResourceManager.GetString("SetupApplySuccessBody", resourceCulture);
            }
        }

        internal static string SetupApplySuccessTitle
        {
            get
            {
                return ResourceManager.GetString("SetupApplySuccessTitle", resourceCulture);
            }
        }

        internal static string SetupAppSettingsSectionNotFoundException
        {
            get
            {
                return ResourceManager.GetString("SetupAppSettingsSectionNotFoundException", resourceCulture);
            }
        }

        internal static string SetupBadServiceFileNameMessage
        {
            get
            {
                return ResourceManager.GetString("SetupBadServiceFileNameMessage", resourceCulture);
            }
        }

        internal static string SetupBadServiceFileNameTitle
        {
            get
            {
                return ResourceManager.GetString("SetupBadServiceFileNameTitle", resourceCulture);
            }
        }

        internal static string SetupConfigFilesReadingErrorsBody
        {
            get
            {
                return ResourceManager.GetString("SetupConfigFilesReadingErrorsBody", resourceCulture);
            }
        }

        internal static string SetupConfigFilesReadingErrorsTitle
        {
            get
            {
                return ResourceManager.GetString("SetupConfigFilesReadingErrorsTitle", resourceCulture);
            }
        }

        internal static string SetupConfigFilesWritingErrorsBody
        {
            get
            {
                return ResourceManager.GetString("SetupConfigFilesWritingErrorsBody", resourceCulture);
            }
        }

        internal static string SetupConfigFilesWritingErrorsTitle
        {
            get
            {
                return ResourceManager.GetString("SetupConfigFilesWritingErrorsTitle", resourceCulture);
            }
        }
    }
}
