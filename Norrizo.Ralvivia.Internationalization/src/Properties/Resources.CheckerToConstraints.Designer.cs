namespace Norrizo.Ralvivia.Internationalization.Properties {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les valeurs de l&apos;indicateur &apos;ModalValuesAreDifferent&apos; sont différentes dans «{0}» et dans «{1}».
        /// </summary>
        internal static string CheckerOnlyKindIsModalValueDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerOnlyKindIsModalValueDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les codes de la propriété «{0}» ne sont pas les mêmes entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerPropertyCodesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerPropertyCodesDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les descriptions de la propriété «{0}» ne sont pas les mêmes entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerPropertyDescriptionsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerPropertyDescriptionsDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La propriété «{0}» est renseignée en tant que nœud mais n&apos;existe pas dans la structure de l&apos;arbre.
        /// </summary>
        internal static string CheckerPropertyExistsAsNodeButNotInStructure {
            get {
                return ResourceManager.GetString("CheckerPropertyExistsAsNodeButNotInStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La propriété «{0}» existe dans la structure de l&apos;arbre mais n&apos;est pas renseignée en tant que nœud.
        /// </summary>
        internal static string CheckerPropertyExistsInStructureButNotAsNode {
            get {
                return ResourceManager.GetString("CheckerPropertyExistsInStructureButNotAsNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les rangs de la propriété «{0}» ne sont pas les mêmes entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerPropertyRanksDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerPropertyRanksDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les types de la propriété «{0}» ne sont pas les mêmes entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerPropertyTypesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerPropertyTypesDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom de service externe de la machine à états ne correspond pas entre les nœuds et la structure..
        /// </summary>
        internal static string CheckerServiceNameDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerServiceNameDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres *constrained_by_inheritance* et *inheritance* ne sont pas renseignés de la même façon pour l&apos;état «{0}» dans les nœuds n et dans la structure..
        /// </summary>
        internal static string CheckerStateConstrainedByInheritancesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerStateConstrainedByInheritancesDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres *constrained_by_inheritance* et *kind_to_instantiate* ne sont pas renseignés de la même façon pour l&apos;état «{0}» entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerStateConstrainedChildrenKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerStateConstrainedChildrenKindsDifferents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres *constrained_by_inheritance* et *kind* ne sont pas renseignés de la même façon pour l&apos;état «{0}» dans les nœuds et dans la structure..
        /// </summary>
        internal static string CheckerStateConstrainedKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerStateConstrainedKindsDifferents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les types de référence (*delete_cascades*) ne sont pas les mêmes entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerStateDeleteCascadesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerStateDeleteCascadesDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;état «{0}» existe dans la structure mais les états sources n&apos;y sont pas associés..
        /// </summary>
        internal static string CheckerStateNotExistInSourceNodeSet {
            get {
                return ResourceManager.GetString("CheckerStateNotExistInSourceNodeSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;état «{0}» existe dans la structure mais les états cibles n&apos;y sont pas associés..
        /// </summary>
        internal static string CheckerStateNotExistInTargetNodeSet {
            get {
                return ResourceManager.GetString("CheckerStateNotExistInTargetNodeSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres *is_one_to_one* ne sont pas renseignés de la même façon entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerStateOneToOnesDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerStateOneToOnesDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les types de référence (*reverses_since*) ne sont pas les mêmes entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerStateReverseVersionsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerStateReverseVersionsDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les types de référence (*valid_since*) ne sont pas les mêmes entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerStateVersionsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerStateVersionsDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les longueurs maximales de la propriété chaîne «{0}» ne sont pas les mêmes entre les nœuds et la structure..
        /// </summary>
        internal static string CheckerStringFieldMaxLengthsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerStringFieldMaxLengthsDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les longueurs minimales de la propriété chaîne «{0}» ne sont pas les mêmes entre les nœuds et la structure..
        /// </summary>
        internal static string CheckerStringFieldMinLengthsDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerStringFieldMinLengthsDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres *constrained_by_inheritance* et *kind_to_instantiate* ne sont pas renseignés de la même façon pour l&apos;arbre «{0}» entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerTreeConstrainedChildrenKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerTreeConstrainedChildrenKindsDifferents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres *constrained_by_inheritance* et *kind_to_instantiate* ne sont pas renseignés de la même façon pour l&apos;arbre «{0}» entre les nœuds et la structure.
        /// </summary>
        internal static string CheckerTreeConstrainedParentKindsDifferents {
            get {
                return ResourceManager.GetString("CheckerTreeConstrainedParentKindsDifferents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;attribut de l&apos;arbre est different.
        /// </summary>
        internal static string CheckerTreeKeyAttributeDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerTreeKeyAttributeDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;arbre «{0}» ne correspond pas entre les nœuds et la structure..
        /// </summary>
        internal static string CheckerTreeKeyCodeDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerTreeKeyCodeDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de l&apos;arbre est different.
        /// </summary>
        internal static string CheckerTreeKeyTypeDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerTreeKeyTypeDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions de suppression en masse sont différentes pour l&apos;arbre n°«{0}».
        /// </summary>
        internal static string CheckerTreeKindCanBeFrozenDifferentsInNodesAndStructure {
            get {
                return ResourceManager.GetString("CheckerTreeKindCanBeFrozenDifferentsInNodesAndStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La transition «{0}» existe dans la structure mais les états sources n&apos;y sont pas associés.
        /// </summary>
        internal static string CheckerTriggerNotExistInSourceNodeSet {
            get {
                return ResourceManager.GetString("CheckerTriggerNotExistInSourceNodeSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La transition «{0}» existe dans la structure mais les états cibles n&apos;y sont pas associés..
        /// </summary>
        internal static string CheckerTriggerNotExistInTargetNodeSet {
            get {
                return ResourceManager.GetString("CheckerTriggerNotExistInTargetNodeSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les valeurs des paramètres *mode_csv* sont différentes entre les nœuds et la structure.
        /// </summary>
        internal static string ChildLinkNodeColumnHasNoCommonModeKind {
            get {
                return ResourceManager.GetString("ChildLinkNodeColumnHasNoCommonModeKind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramètre *LinkKind* doit référencer seulement les «KeyKind» parents et enfants..
        /// </summary>
        internal static string ChildLinkNodeColumnLinkKindWithoutTwoKeyKinds {
            get {
                return ResourceManager.GetString("ChildLinkNodeColumnLinkKindWithoutTwoKeyKinds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lorsque *MandatoryAttribute* de la lien enfant vaut *yes*.alors *DefaultValueAttribute* doit être renseigné..
        /// </summary>
        internal static string ChildLinkNodeColumnNoDefaultValueAttribut {
            get {
                return ResourceManager.GetString("ChildLinkNodeColumnNoDefaultValueAttribut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lorsque *ModeCSV* est différent de *Regular_Read*, alors ce lien n&apos;est ni son parent ni son enfant. Son paramètre *EigeDeleteAndInsert* ne doit pas être renseigné..
        /// </summary>
        internal static string ChildLinkNodeColumnNoEdgeInsertAndDelete {
            get {
                return ResourceManager.GetString("ChildLinkNodeColumnNoEdgeInsertAndDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;analyse de «{0}» : la fusion virtuelle de «{1}» avec «{2}» crée une jointure infinie..
        /// </summary>
        internal static string ChildMergedViewsCycleDetected {
            get {
                return ResourceManager.GetString("ChildMergedViewsCycleDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez un ensemble de données à éditer.
        /// </summary>
        internal static string ChooseNodeSetTitle {
            get {
                return ResourceManager.GetString("ChooseNodeSetTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nettoyage des ressources inutilisées en cours..
        /// </summary>
        internal static string CleaningUnusedIconsMessage {
            get {
                return ResourceManager.GetString("CleaningUnusedIconsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Construction de l&apos;arbre en cours.
        /// </summary>
        internal static string ClientBuildingTreeViewNodes {
            get {
                return ResourceManager.GetString("ClientBuildingTreeViewNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des modifications ont été réalisées sur des ensembles de données. Souhaitez-vous vraiment quitter l&apos;application&quot; sans les enregistrer ?.
        /// </summary>
        internal static string ClientConfirmExitMessage {
            get {
                return ResourceManager.GetString("ClientConfirmExitMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation de fermeture ?.
        /// </summary>
        internal static string ClientConfirmExitQuestion {
            get {
                return ResourceManager.GetString("ClientConfirmExitQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation de fermeture.
        /// </summary>
        internal static string ClientConfirmExitTitle {
            get {
                return ResourceManager.GetString("ClientConfirmExitTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cet ensemble de données n&apos;est plus associé à aucune base de données..
        /// </summary>
        internal static string ClientConnectionNotUsedMessage {
            get {
                return ResourceManager.GetString("ClientConnectionNotUsedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la connexion ?.
        /// </summary>
        internal static string ClientConnectionNotUsedQuestion {
            get {
                return ResourceManager.GetString("ClientConnectionNotUsedQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermeture de la connexion inutilisée.
        /// </summary>
        internal static string ClientConnectionNotUsedTitle {
            get {
                return ResourceManager.GetString("ClientConnectionNotUsedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affichage en cours d&apos;index «{0}» nœuds.
        /// </summary>
        internal static string ClientDisplayingNodeMessage {
            get {
                return ResourceManager.GetString("ClientDisplayingNodeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {COMMON}.
        /// </summary>
        internal static string ClientErrorListOneLineCommon {
            get {
                return ResourceManager.GetString("ClientErrorListOneLineCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à;{MANDATORY};.
        /// </summary>
        internal static string ClientErrorListOneLineMandatory {
            get {
                return ResourceManager.GetString("ClientErrorListOneLineMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le démarrage de l&apos;écoute réseau n&apos;a pas été possible. Le port est-il utilisé par une autre application ?.
        /// </summary>
        internal static string ClientExternalListenerUnavailable {
            get {
                return ResourceManager.GetString("ClientExternalListenerUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;écoute du port TCP «{0}» réseau a bien démarré. Les appels sur l&apos;URL «{1}» seront pris en compte.
        ///Une fois cette option activée pour l&apos;éditeur, il faut relancer ce dernier.
        ///Pour vérifier le bon fonctionnement de cette option, il est conseillé de se servir d&apos;un navigateur internet à la
        ///cible url: http://localhost:{0}..
        /// </summary>
        internal static string ClientExternalListenerUpAndRunning {
            get {
                return ResourceManager.GetString("ClientExternalListenerUpAndRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En l&apos;absence d&apos;option de recherche cochée, la recherche est impossible. Il faut cocher au moins une option avant de lancer une recherche..
        /// </summary>
        internal static string ClientFindNoLookOptionCheckedMessage {
            get {
                return ResourceManager.GetString("ClientFindNoLookOptionCheckedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de paramétrage. Les options de recherche avancées sont mutuellement exclusives. Décochez-en.
        /// </summary>
        internal static string ClientFindNoLookOptionCheckedTitle {
            get {
                return ResourceManager.GetString("ClientFindNoLookOptionCheckedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun résultat.
        /// </summary>
        internal static string ClientFindNoResultsMessage {
            get {
                return ResourceManager.GetString("ClientFindNoResultsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention. La demande excède la limite fixée à {0} occurrences.
        ///
        /// Afin de ne pas saturer l&apos;application, ces {0} premiers sont affichés.
        /// Pour avoir les autres, affinez votre recherche..
        /// </summary>
        internal static string ClientFindTooManyResultsMessage {
            get {
                return ResourceManager.GetString("ClientFindTooManyResultsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez la langue à utiliser au prochain démarrage de l&apos;Editeur :.
        /// </summary>
        internal static string ClientLanguageChangeBody {
            get {
                return ResourceManager.GetString("ClientLanguageChangeBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Notification de changement de la langue de l&apos;Editeur.
        /// </summary>
        internal static string ClientLanguageChangeTitle {
            get {
                return ResourceManager.GetString("ClientLanguageChangeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cet ensemble de données n&apos;a pas été initialisé depuis une base de données diffusant des nœuds. Les paramètres «{0}» dans le formulaire de connexion ne sont pas pertinents..
        /// </summary>
        internal static string ClientLazyLoadingMismatchMessage {
            get {
                return ResourceManager.GetString("ClientLazyLoadingMismatchMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incohérence réseau.
        /// </summary>
        internal static string ClientLazyLoadingMismatchTitle {
            get {
                return ResourceManager.GetString("ClientLazyLoadingMismatchTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun delta n&apos;a pu être récupéré auprès du serveur.
        ///
        ///Soyez certain que l&apos;option *Enable_Version_Storage* est active, et demandez éventuellement l&apos;aide de votre DBA si ce message persiste..
        /// </summary>
        internal static string ClientLoginDeltaErrorMessage {
            get {
                return ResourceManager.GetString("ClientLoginDeltaErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion nécessitant un highwater agent.
        /// </summary>
        internal static string ClientLoginDeltaErrorTitle {
            get {
                return ResourceManager.GetString("ClientLoginDeltaErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Editeur de nœuds.
        /// </summary>
        internal static string ClientMainFormDefaultTitle {
            get {
                return ResourceManager.GetString("ClientMainFormDefaultTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le module complémentaire «{0}» a une version comprise entre «{1}» et «{2}» qui est obligatoire mais ne peut être chargée, arêt du chargement puis démarrage minimal de l&apos;application..
        /// </summary>
        internal static string ClientPluggerMissingMandatoryAddonException {
            get {
                return ResourceManager.GetString("ClientPluggerMissingMandatoryAddonException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le module complémentaire «{0}» a une version comprise entre «{1}» et «{2}» qui est facultative mais ne peut être chargée, elle est ignorée..
        /// </summary>
        internal static string ClientPluggerMissingOptionalAddonBody {
            get {
                return ResourceManager.GetString("ClientPluggerMissingOptionalAddonBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Module complémentaire absent mais facultatif.
        /// </summary>
        internal static string ClientPluggerMissingOptionalAddonTitle {
            get {
                return ResourceManager.GetString("ClientPluggerMissingOptionalAddonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le module complémentaire «{0}» est enregistré sous «{1}».
        ///
        ///Il est chargé sous la version «{2}» du fournisseur «{3}»..
        /// </summary>
        internal static string ClientPluggerPluggindAddonBody {
            get {
                return ResourceManager.GetString("ClientPluggerPluggindAddonBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement d&apos;une bibliothèque.
        /// </summary>
        internal static string ClientPluggerPluggindAddonTitle {
            get {
                return ResourceManager.GetString("ClientPluggerPluggindAddonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier de paramétrage de l&apos;éditeur est inaccessible. Cela est requis pour le mécanisme de mise à jour en ligne du logiciel..
        /// </summary>
        internal static string ClientPluggerUpdaterConfigLoadingFailedBody {
            get {
                return ResourceManager.GetString("ClientPluggerUpdaterConfigLoadingFailedBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage du mécanisme de mise à jour en ligne impossible.
        /// </summary>
        internal static string ClientPluggerUpdaterConfigLoadingFailedTitle {
            get {
                return ResourceManager.GetString("ClientPluggerUpdaterConfigLoadingFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des données n&apos;ont pas pu être sauvegardées car une autre action rend cette opération impossible pour l&apos;instant..
        /// </summary>
        internal static string ClientSavingInProgressBody {
            get {
                return ResourceManager.GetString("ClientSavingInProgressBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une ou plusieurs sauvegardes en cours empêchent l&apos;exécution de cette action..
        /// </summary>
        internal static string ClientSavingInProgressException {
            get {
                return ResourceManager.GetString("ClientSavingInProgressException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde en cours.
        /// </summary>
        internal static string ClientSavingInProgressTitle {
            get {
                return ResourceManager.GetString("ClientSavingInProgressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tri de l&apos;arbre en cours.
        /// </summary>
        internal static string ClientSortingTreeViewNodes {
            get {
                return ResourceManager.GetString("ClientSortingTreeViewNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        ///Message reçu du service «{0}» :
        ///{1}
        ///
        ///{2}
        ///
        ///
        ///.
        /// </summary>
        internal static string ClientSubmitServiceFailed {
            get {
                return ResourceManager.GetString("ClientSubmitServiceFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrez le port d&apos;écoute réseau TCP.
        /// </summary>
        internal static string ClientTcpInputPortChangeBody {
            get {
                return ResourceManager.GetString("ClientTcpInputPortChangeBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Notification de changement de l&apos;écoute réseau.
        /// </summary>
        internal static string ClientTcpInputPortChangeTitle {
            get {
                return ResourceManager.GetString("ClientTcpInputPortChangeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Template enregistré en «{0}».
        /// </summary>
        internal static string ClientTemplateSavedBody {
            get {
                return ResourceManager.GetString("ClientTemplateSavedBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier enregistré.
        /// </summary>
        internal static string ClientTemplateSavedTitle {
            get {
                return ResourceManager.GetString("ClientTemplateSavedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;enregistrement du fichier template en «{0}» a échoué :.
        ///
        ///«{1}».
        /// </summary>
        internal static string ClientTemplateSavingFailedBody {
            get {
                return ResourceManager.GetString("ClientTemplateSavingFailedBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement du fichier impossible.
        /// </summary>
        internal static string ClientTemplateSavingFailedTitle {
            get {
                return ResourceManager.GetString("ClientTemplateSavingFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cet ensemble est chargé par fichier, l&apos;extension TreeViewAndGrid est donc nécessaire..
        /// </summary>
        internal static string ClientTreeViewAndGridPluginAlwaysLoadedInFileMode {
            get {
                return ResourceManager.GetString("ClientTreeViewAndGridPluginAlwaysLoadedInFileMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        ///Base de données : «{0}»
        ///
        ///Nom diffusé : «{1}»
        ///
        ///Type : «{2}»
        ///
        ///
        ///.
        /// </summary>
        internal static string ClientTreeViewAndGridTabContentDisplayebleId {
            get {
                return ResourceManager.GetString("ClientTreeViewAndGridTabContentDisplayebleId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème rencontré lors du chargement d&apos;un nœud :
        ///Type de nœud : «{0}»
        ///Attribut : «{1}», Code : «{2}», Type : «{3}», Attribut enregistrement en chaîne : «{4}», Valeur en chaîne : «{5}».
        ///
        ///Message : {6}
        ///.
        /// </summary>
        internal static string CodeConflict {
            get {
                return ResourceManager.GetString("CodeConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une exception est survenue durant la fermeture de «{0}» nœud(s)..
        /// </summary>
        internal static string CollapsingAllFailed {
            get {
                return ResourceManager.GetString("CollapsingAllFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez le nœud à ajouter dans l&apos;arbre..
        /// </summary>
        internal static string ColumnContainerDefaultHeader {
            get {
                return ResourceManager.GetString("ColumnContainerDefaultHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez choisir un autre type de nœud à ajouter.
        ///Le type de nœud «{0}» n&apos;est plus disponible à l&apos;ajout dans cet arbre..
        /// </summary>
        internal static string ColumnContainerKindJustDeleted {
            get {
                return ResourceManager.GetString("ColumnContainerKindJustDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce type de nœud n&apos;est plus disponible à l&apos;ajout dans cet arbre..
        /// </summary>
        internal static string ColumnContainerPropertyJustDeleted {
            get {
                return ResourceManager.GetString("ColumnContainerPropertyJustDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Parent : «{0}», attribut : «{1}» et code : «{2}».
        /// </summary>
        internal static string ColumnContainerToStringMessage {
            get {
                return ResourceManager.GetString("ColumnContainerToStringMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le lien «{0}» pointe sur le parent de type «{1}» mais celui-ci n&apos;est pas chargé durant la récupération des données..
        /// </summary>
        internal static string ComKeyNodeMissingParentException {
            get {
                return ResourceManager.GetString("ComKeyNodeMissingParentException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une trop grande activité empêche l&apos;exécution de plusieurs commandes asynchrones en cours..
        /// </summary>
        internal static string CommandInProgressExceptionMessage {
            get {
                return ResourceManager.GetString("CommandInProgressExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Requête du jeu de données enregistré sous «{0}». 
        ///Attention, cette requête peut prendre du temps..
        /// </summary>
        internal static string CommunicationFetchNodesFromServer {
            get {
                return ResourceManager.GetString("CommunicationFetchNodesFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nœud «{0}» pointe sur le parent de type «{1}» mais celui-ci n&apos;est pas chargé durant la récupération des données..
        /// </summary>
        internal static string ComNodeMissingParentException {
            get {
                return ResourceManager.GetString("ComNodeMissingParentException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intégrité référentielle non-respectée : Des nœuds pointent sur d&apos;autres parents de leur type de nœud..
        /// </summary>
        internal static string ComNodeSetBadParentConstraints {
            get {
                return ResourceManager.GetString("ComNodeSetBadParentConstraints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement de l&apos;ensemble de nœuds d&apos;initialisation.
        /// </summary>
        internal static string ComNodeSetLoadedMessage {
            get {
                return ResourceManager.GetString("ComNodeSetLoadedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chargement de l&apos;ensemble initial de nœuds est partiellement inexploitable.
        ///
        ///Un code d&apos;au moins un parent de nœud renseignée en clef étrangère fait défaut car il n&apos;a pas été chargé.
        ///
        ///Cela montre que le schéma a quelques incohérences entre les nœuds parent et leurs enfants :
        ///parent obligatoire du côté enfant mais n&apos;existant pas côté parent, colonne clef étrangère absente, intégrité référentielle non garantie, ect..
        /// </summary>
        internal static string ComNodeSetNotCompleteMessage {
            get {
                return ResourceManager.GetString("ComNodeSetNotCompleteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour y remédier :.
        ///
        ///1. Vérifiez que le schéma est correct côté parent et enfants,
        ///
        ///2. Vérifiez qu&apos;il n&apos;y a pas une erreur humaine dans le paramétrage des nœuds concernés,
        ///
        ///3. Si les liens incohérents entre nœuds parent-enfant sont dus à des lignes volontairement absentes du côté parent,
        ///il faut recharger l&apos;ensemble en décochant la case «Précharge les parents de type {0}».
        ///
        ///Si le problème persiste, il est souhaitable de remonter le problème à vos DBA..
        /// </summary>
        internal static string ComNodeSetNotCompleteSuggestion {
            get {
                return ResourceManager.GetString("ComNodeSetNotCompleteSuggestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le lien «{0}» pointe sur le parent «{1}» qui n&apos;existe pas..
        /// </summary>
        internal static string ComStateNodeMissingParentException {
            get {
                return ResourceManager.GetString("ComStateNodeMissingParentException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La condition doit être True ou False évaluables..
        /// </summary>
        internal static string ConditionTrueOrFalseExpected {
            get {
                return ResourceManager.GetString("ConditionTrueOrFalseExpected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;ouvrir l&apos;édition de ce fichier car ceux de la version «{0}» écrits en «{1}» sont corrompus et inexploitables..
        /// </summary>
        internal static string ConfigurationFileCorrupted {
            get {
                return ResourceManager.GetString("ConfigurationFileCorrupted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation de l&apos;opération.
        /// </summary>
        internal static string ConfirmationTitle {
            get {
                return ResourceManager.GetString("ConfirmationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, construction de l&apos;ensemble.
        /// </summary>
        internal static string ConnectingBuildingData {
            get {
                return ResourceManager.GetString("ConnectingBuildingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, mise en place de l&apos;interpréteur d&apos;expression..
        /// </summary>
        internal static string ConnectingBuildingExpressionParser {
            get {
                return ResourceManager.GetString("ConnectingBuildingExpressionParser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, transcription des nœuds.
        /// </summary>
        internal static string ConnectingBuildingTypedData {
            get {
                return ResourceManager.GetString("ConnectingBuildingTypedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, protection des nœuds.
        /// </summary>
        internal static string ConnectingBuildingWritableData {
            get {
                return ResourceManager.GetString("ConnectingBuildingWritableData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion terminée..
        /// </summary>
        internal static string ConnectingDone {
            get {
                return ResourceManager.GetString("ConnectingDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, demande de deltas à «{0}».
        /// </summary>
        internal static string ConnectingLoginDelta {
            get {
                return ResourceManager.GetString("ConnectingLoginDelta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, il n&apos;y a pas de delta à récupérer lors d&apos;une différence de ensemble ou de version logique. Votre processus de connexion optimisé est corrompu..
        /// </summary>
        internal static string ConnectingLoginZeroOnDiffError {
            get {
                return ResourceManager.GetString("ConnectingLoginZeroOnDiffError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, il n&apos;y a pas de delta à récupérer lors d&apos;une première connexion..
        /// </summary>
        internal static string ConnectingLoginZeroOnFirstConnection {
            get {
                return ResourceManager.GetString("ConnectingLoginZeroOnFirstConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, il n&apos;y a pas de delta à récupérer lors du recueil d&apos;un binaire de connexion externe..
        /// </summary>
        internal static string ConnectingLoginZeroOnForced {
            get {
                return ResourceManager.GetString("ConnectingLoginZeroOnForced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, il n&apos;y a pas de delta à récupérer lors du dernier changement de structure..
        /// </summary>
        internal static string ConnectingLoginZeroOnStructChange {
            get {
                return ResourceManager.GetString("ConnectingLoginZeroOnStructChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, enregistrement du client sur le serveur..
        /// </summary>
        internal static string ConnectingRegisteringOnServer {
            get {
                return ResourceManager.GetString("ConnectingRegisteringOnServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, requête sur «{0}».
        /// </summary>
        internal static string ConnectingRequestingLoginDelta {
            get {
                return ResourceManager.GetString("ConnectingRequestingLoginDelta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours, nouvelle requête sur «{0}» car l&apos;ensemble n&apos;est pas cohérent..
        /// </summary>
        internal static string ConnectingRequestingLoginZero {
            get {
                return ResourceManager.GetString("ConnectingRequestingLoginZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en cours.
        /// </summary>
        internal static string ConnectingTitle {
            get {
                return ResourceManager.GetString("ConnectingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion anonyme non disponible avec ce jeu de données..
        /// </summary>
        internal static string ConnectionAnonymousUnavailableException {
            get {
                return ResourceManager.GetString("ConnectionAnonymousUnavailableException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;accès à la configuration pour l&apos;utilisateur «{0}» doit être saisi par un logiciel autorisé..
        /// </summary>
        internal static string ConnectionAnonymousUnavailableSuggestion {
            get {
                return ResourceManager.GetString("ConnectionAnonymousUnavailableSuggestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler et... quitter l&apos;application.
        /// </summary>
        internal static string ConnectionFailedCancel {
            get {
                return ResourceManager.GetString("ConnectionFailedCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non, éditer la source où ce jeu de données a été initialisé et revenir sur le bon onglet.
        /// </summary>
        internal static string ConnectionFailedEdit {
            get {
                return ResourceManager.GetString("ConnectionFailedEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non, effectuer ultérieurement une reconnexion.
        /// </summary>
        internal static string ConnectionFailedReconnect {
            get {
                return ResourceManager.GetString("ConnectionFailedReconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jeu de données hors ligne.
        /// </summary>
        internal static string ConnectionFailedTitle {
            get {
                return ResourceManager.GetString("ConnectionFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous tenter une nouvelle requête ?.
        /// </summary>
        internal static string ConnectionFailedTryAgainQuestion {
            get {
                return ResourceManager.GetString("ConnectionFailedTryAgainQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Que voulez-vous faire ?.
        /// </summary>
        internal static string ConnectionFailedWhatToDoQuestion {
            get {
                return ResourceManager.GetString("ConnectionFailedWhatToDoQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez retrouvé une connexion réseau valide.
        /// </summary>
        internal static string ConnectionNetworkBackBody {
            get {
                return ResourceManager.GetString("ConnectionNetworkBackBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retour à une connexion valide.
        /// </summary>
        internal static string ConnectionNetworkBackTitle {
            get {
                return ResourceManager.GetString("ConnectionNetworkBackTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre connexion réseau semble inexploitable.
        /// </summary>
        internal static string ConnectionNetworkDownBody {
            get {
                return ResourceManager.GetString("ConnectionNetworkDownBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion Inexploitable.
        /// </summary>
        internal static string ConnectionNetworkDownTitle {
            get {
                return ResourceManager.GetString("ConnectionNetworkDownTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Expiration du délai d&apos;attente de la réponse du serveur..
        /// </summary>
        internal static string ConnectionTimedOut {
            get {
                return ResourceManager.GetString("ConnectionTimedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de données.
        /// </summary>
        internal static string ConnectionTypeDatabase {
            get {
                return ResourceManager.GetString("ConnectionTypeDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à XML fichier.
        /// </summary>
        internal static string ConnectionTypeFile {
            get {
                return ResourceManager.GetString("ConnectionTypeFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Application externe.
        /// </summary>
        internal static string ConnectionTypeNetwork {
            get {
                return ResourceManager.GetString("ConnectionTypeNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de nœud «{0}» avec la clef «{1}» est déjà à l&apos;origine d&apos;une clef composée dont la racine est le type de nœud «{2}». Il est impossible d&apos;ajouter une second clef composée à partir de ce même type de nœud..
        /// </summary>
        internal static string ConstraintAddAlreadyExistingKeyKind {
            get {
                return ResourceManager.GetString("ConstraintAddAlreadyExistingKeyKind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de nœud est déjà enregistré dans un autre pour définir son initialisateur. Il est impossible d&apos;ajouter une deuxième fois dans un autre ce même type de nœud..
        /// </summary>
        internal static string ConstraintAddKeyKindInNotEmptyKind {
            get {
                return ResourceManager.GetString("ConstraintAddKeyKindInNotEmptyKind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clef est déjà utilisée.
        /// </summary>
        internal static string ConstraintAddKeyKindOnMode {
            get {
                return ResourceManager.GetString("ConstraintAddKeyKindOnMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour les nœuds Parents enfants, le lien parenthood n&apos;est pas encore renseigné..
        /// </summary>
        internal static string ConstraintAddKeyKindWithIncompleteParenthood {
            get {
                return ResourceManager.GetString("ConstraintAddKeyKindWithIncompleteParenthood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification du nœud parent impossible car non comprise dans le même arbre que sont enfant..
        /// </summary>
        internal static string ConstraintCannotSetParent {
            get {
                return ResourceManager.GetString("ConstraintCannotSetParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramètre «{0}» n&apos;est pas obligatoire mais n&apos;autorise pas la valeur null..
        /// </summary>
        internal static string ConstraintCanSetNull {
            get {
                return ResourceManager.GetString("ConstraintCanSetNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;arbre parent number n°{0} n&apos;est pas renseigné dans ses propres attributs, impossible de l&apos;utiliser..
        /// </summary>
        internal static string ConstraintContributorKindNotComplete {
            get {
                return ResourceManager.GetString("ConstraintContributorKindNotComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur de la date clef «{0}» est trop haute.
        ///Sa valeur limite est inférieure à «{1}» pour être notifiée dans {2} digit(s)..
        /// </summary>
        internal static string ConstraintDateTimeKeyTooHigh {
            get {
                return ResourceManager.GetString("ConstraintDateTimeKeyTooHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur de la date clef «{0}» est trop basse.
        ///Sa valeur limite est supérieure à «{1}» pour être notifiée dans {2} digit(s)..
        /// </summary>
        internal static string ConstraintDateTimeKeyTooLow {
            get {
                return ResourceManager.GetString("ConstraintDateTimeKeyTooLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur maximale pour une propriété date est «{0}»..
        /// </summary>
        internal static string ConstraintDateTimeMaxValue {
            get {
                return ResourceManager.GetString("ConstraintDateTimeMaxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur minimale pour une propriété date est «{0}»..
        /// </summary>
        internal static string ConstraintDateTimeMinValue {
            get {
                return ResourceManager.GetString("ConstraintDateTimeMinValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur minimale pour une propriété décimaleest «{0}»..
        /// </summary>
        internal static string ConstraintDecimalIntMaxValue {
            get {
                return ResourceManager.GetString("ConstraintDecimalIntMaxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur maximale pour une propriété décimale est «{0}»..
        /// </summary>
        internal static string ConstraintDecimalIntMinValue {
            get {
                return ResourceManager.GetString("ConstraintDecimalIntMinValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur pour la décimale clef «{0}» est trop haute.
        ///Sa valeur limite est inférieure à «{1}» pour être notifiée dans {2} digit(s)..
        /// </summary>
        internal static string ConstraintDecimalKeyTooHigh {
            get {
                return ResourceManager.GetString("ConstraintDecimalKeyTooHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur pour la décimale clef «{0}» est trop basse.
        ///Sa valeur limite est supérieure à «{1}» pour être notifiée dans {2} digit(s)..
        /// </summary>
        internal static string ConstraintDecimalKeyTooLow {
            get {
                return ResourceManager.GetString("ConstraintDecimalKeyTooLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression du nœud non effectuée car des nœuds de type «{0}» lui sont rattachés et ne peuvent être supprimés : «{1}»..
        /// </summary>
        internal static string ConstraintDeleteFailedBecauseOfChild {
            get {
                return ResourceManager.GetString("ConstraintDeleteFailedBecauseOfChild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur maximale pour une propriété double est «{0}»..
        /// </summary>
        internal static string ConstraintDoubleIntMaxValue {
            get {
                return ResourceManager.GetString("ConstraintDoubleIntMaxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur minimale pour une propriété double est «{0}»..
        /// </summary>
        internal static string ConstraintDoubleIntMinValue {
            get {
                return ResourceManager.GetString("ConstraintDoubleIntMinValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La taille de la colonne du fichier excède la valeur de «{0}» Octets..
        /// </summary>
        internal static string ConstraintFileSizeTooLarge {
            get {
                return ResourceManager.GetString("ConstraintFileSizeTooLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;entier clef «{0}» est trop élevé.
        ///La valeur maximale acceptée pour ce «type» est de «{1}»..
        /// </summary>
        internal static string ConstraintIntKeyTooHigh {
            get {
                return ResourceManager.GetString("ConstraintIntKeyTooHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;entier pour un champ «type» est trop bas.
        ///La valeur minimale acceptée pour ce «type» est de «{1}»..
        /// </summary>
        internal static string ConstraintIntKeyTooLow {
            get {
                return ResourceManager.GetString("ConstraintIntKeyTooLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il n&apos;est pas possible de définir un paramètre «Rank» avec la valeur «{0}» car un nœuds dans l&apos;arbre possède déjà cette valeur..
        /// </summary>
        internal static string ConstraintKeyKindRankOutOfrange {
            get {
                return ResourceManager.GetString("ConstraintKeyKindRankOutOfrange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le clef Doit excèder au plus «{0}» caractètes. L&apos;initialisation actuelle excède de «{1}» caractère(s)..
        /// </summary>
        internal static string ConstraintKeyMaxLength {
            get {
                return ResourceManager.GetString("ConstraintKeyMaxLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le clef doit excèder au moins «{0}» caractètes. l&apos;initialisation actuelle fait défaut de «{1}» caractère(s)..
        /// </summary>
        internal static string ConstraintKeyMinLength {
            get {
                return ResourceManager.GetString("ConstraintKeyMinLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  La clef «{0}» n&apos;est pas bien formée au regard des valeurs attendues pour ses constituants..
        /// </summary>
        internal static string ConstraintKeyNotValid {
            get {
                return ResourceManager.GetString("ConstraintKeyNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clef «{0}» doit être unique dans son parent..
        /// </summary>
        internal static string ConstraintKeyValueNotUniqueInParent {
            get {
                return ResourceManager.GetString("ConstraintKeyValueNotUniqueInParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeurs par défaut de la clef nulle..
        /// </summary>
        internal static string ConstraintKeyValueNull {
            get {
                return ResourceManager.GetString("ConstraintKeyValueNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les deux paramètres *MinLength* et *MaxLength* sont remplis, il est souhaitable que *MaxLength* soit plus grand que *MinLength* mais ce n&apos;est pas le cas car «{0}» est égal ou inférieur à «{1}»..
        /// </summary>
        internal static string ConstraintMinLengthLowerMaxLength {
            get {
                return ResourceManager.GetString("ConstraintMinLengthLowerMaxLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les deux paramètres *MinValue* et *MaxValue* sont remplis, il est souhaitable que *MaxValue* soit plus grand que *MinValue* mais ce n&apos;est pas le cas car «{0}» est pas au moins plus petit que «{0}»..
        /// </summary>
        internal static string ConstraintMinValueLowerMaxValue {
            get {
                return ResourceManager.GetString("ConstraintMinValueLowerMaxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le lien Heap parent «{0}» mais ne référence pas de Keykind enfant..
        /// </summary>
        internal static string ConstraintMissingChildHeapNode {
            get {
                return ResourceManager.GetString("ConstraintMissingChildHeapNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le keykind «{0}» n&apos;est enfant d&apos;aucun lien de type «MandatoryOnlyParent»..
        /// </summary>
        internal static string ConstraintMissingChildMandatoryOnlyNode {
            get {
                return ResourceManager.GetString("ConstraintMissingChildMandatoryOnlyNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le lien «RankTreeParent» possède un parent keykind enfant invalide : «{0}» car ce n&apos;est pas un arbre à Rangs..
        /// </summary>
        internal static string ConstraintMissingChildRankTreeNode {
            get {
                return ResourceManager.GetString("ConstraintMissingChildRankTreeNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définissez un parent.
        /// </summary>
        internal static string ConstraintMissingParent {
            get {
                return ResourceManager.GetString("ConstraintMissingParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nœud racine n&apos;a pas de parent, il ne possède aucun colonne parenthood..
        /// </summary>
        internal static string ConstraintNoParentForRoot {
            get {
                return ResourceManager.GetString("ConstraintNoParentForRoot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de nœud n&apos;est pas vide et ne peut donc pas être supprimé..
        /// </summary>
        internal static string ConstraintRemoveKeyKindInNotEmptyKind {
            get {
                return ResourceManager.GetString("ConstraintRemoveKeyKindInNotEmptyKind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clef n&apos;est plus utilisée par le «Mode».
        /// </summary>
        internal static string ConstraintRemoveKeyKindOnMode {
            get {
                return ResourceManager.GetString("ConstraintRemoveKeyKindOnMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La définition d&apos;un champ ne doit se faire que sur un type de nœud complet..
        /// </summary>
        internal static string ConstraintsAddFieldForbiddenWhenKindNotCompleteException {
            get {
                return ResourceManager.GetString("ConstraintsAddFieldForbiddenWhenKindNotCompleteException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir une définition de colonne est interdit lorsque le type de nœud est du type arbre à rangs..
        /// </summary>
        internal static string ConstraintsAddRankkFieldForbiddenInRankTreeKindException {
            get {
                return ResourceManager.GetString("ConstraintsAddRankkFieldForbiddenInRankTreeKindException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir un état est interdit lorsque le type de nœud est incomplet..
        /// </summary>
        internal static string ConstraintsAddStateForbiddenWhenKindNotCompleteException {
            get {
                return ResourceManager.GetString("ConstraintsAddStateForbiddenWhenKindNotCompleteException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir une transition d&apos;état est interdit lorsque le type de nœud est incomplet..
        /// </summary>
        internal static string ConstraintsAddTriggerForbiddenWhenKindNotCompleteException {
            get {
                return ResourceManager.GetString("ConstraintsAddTriggerForbiddenWhenKindNotCompleteException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les contraintes sur les nœuds ne sont pas initialisées. Cette opération nécessite les paramètres de point de vue max d&apos;erreurs et d&apos;information..
        /// </summary>
        internal static string ConstraintsBadlyInitialized {
            get {
                return ResourceManager.GetString("ConstraintsBadlyInitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramètre «{0}» doit avoir une relation de parenté commune avec «{1}» car le lien «{2}» n&apos;est pas un «EdgeDeleteAndInsert»..
        /// </summary>
        internal static string ConstraintSetKindFailedBecauseOfDifferentParentRelation {
            get {
                return ResourceManager.GetString("ConstraintSetKindFailedBecauseOfDifferentParentRelation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Le champ «{0}» doit être unique dans un keykind..
        /// </summary>
        internal static string ConstraintsFieldUniqueInKindException {
            get {
                return ResourceManager.GetString("ConstraintsFieldUniqueInKindException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une colonne existe déjà dans ce type de nœud avec le nom : «{0}»..
        /// </summary>
        internal static string ConstraintsFieldWithSameNameAlreadyExistsException {
            get {
                return ResourceManager.GetString("ConstraintsFieldWithSameNameAlreadyExistsException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il reste des types de nœud «{0}» qui référencent ce type de nœud comme parent pour «Heap» ou «FlatTree».
        ///
        ///Vous pouvez montrer quelles sont ces lignes avec l&apos;édition complète de la base de données..
        /// </summary>
        internal static string ConstraintsHeapChildrenRemainingException {
            get {
                return ResourceManager.GetString("ConstraintsHeapChildrenRemainingException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il reste des types de nœud «{0}» qui référencent ce type de nœud comme parent pour «Heritance»..
        /// </summary>
        internal static string ConstraintsInheritanceChildrenRemainingException {
            get {
                return ResourceManager.GetString("ConstraintsInheritanceChildrenRemainingException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de nœud «{0}» reporte «{1}» colonnes clefs mais seulement «{2}» ont été renseignées..
        /// </summary>
        internal static string ConstraintsKeysCountMismatchException {
            get {
                return ResourceManager.GetString("ConstraintsKeysCountMismatchException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il reste des types de nœud «{0}» qui référencent ce type de nœud comme parent pour «EdgeDeleteAndInsert».
        ///
        ///Vous pouvez montrer quelles sont ces lignes avec l&apos;édition complète de la base de données..
        /// </summary>
        internal static string ConstraintsLinkChildrenRemainingException {
            get {
                return ResourceManager.GetString("ConstraintsLinkChildrenRemainingException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il n&apos;existe aucune valeur de mode commune..
        /// </summary>
        internal static string ConstraintsNoCommonModeKindException {
            get {
                return ResourceManager.GetString("ConstraintsNoCommonModeKindException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il reste des types de nœud «{0}» qui référencent ce type de nœud comme parent pour «OnlyMandatoryParent».
        ///
        ///Vous pouvez montrer quelles sont ces lignes avec l&apos;édition complète de la base de données..
        /// </summary>
        internal static string ConstraintsOnlyChildrenRemainingException {
            get {
                return ResourceManager.GetString("ConstraintsOnlyChildrenRemainingException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lien parenthood interdit car il utilise le Même type de nœud que l&apos;une des clefs..
        /// </summary>
        internal static string ConstraintsParenthoodKindForbiddenBecauseKeyLoopException {
            get {
                return ResourceManager.GetString("ConstraintsParenthoodKindForbiddenBecauseKeyLoopException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les valeurs des rangs sont incohérentes..
        /// </summary>
        internal static string ConstraintsRanksInconsistentException {
            get {
                return ResourceManager.GetString("ConstraintsRanksInconsistentException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisez l&apos;action prédéfinie pour reclasser des rangs..
        /// </summary>
        internal static string ConstraintsRanksInconsistentExceptionSuggestion {
            get {
                return ResourceManager.GetString("ConstraintsRanksInconsistentExceptionSuggestion", resourceCulture);
            }
        }
    }
}
