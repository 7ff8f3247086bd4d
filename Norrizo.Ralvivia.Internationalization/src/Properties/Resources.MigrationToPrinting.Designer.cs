namespace Norrizo.Ralvivia.Internationalization.Properties {
    using System;
    
    
    internal partial class Resources {

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;amorçage de la structure a permis d&apos;ajouter d&apos;autres types de tas ou des types de nœud imposés sans tas parent.
        /// </summary>
        internal static string MigrationAddedHeapsOrMandatoryOnliesSummary {
            get {
                return ResourceManager.GetString("MigrationAddedHeapsOrMandatoryOnliesSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Bootstrap.
        /// </summary>
        internal static string MigrationAddedHeapsOrMandatoryOnliesTitle {
            get {
                return ResourceManager.GetString("MigrationAddedHeapsOrMandatoryOnliesTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Propriétés d&apos;application importées pour {0}.
        /// </summary>
        internal static string MigrationApplicationKindPropertiesImported {
            get {
                return ResourceManager.GetString("MigrationApplicationKindPropertiesImported", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Vérification du comportement de migration des types de nœud à ignorer.
        /// </summary>
        internal static string MigrationApplyingIgnoreNodesRules {
            get {
                return ResourceManager.GetString("MigrationApplyingIgnoreNodesRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Vérification du paramètre de comportement de migration.
        /// </summary>
        internal static string MigrationApplyingMigrationBehaviour {
            get {
                return ResourceManager.GetString("MigrationApplyingMigrationBehaviour", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Début de la mise à jour en masse.
        /// </summary>
        internal static string MigrationBeginningMultiUpdating {
            get {
                return ResourceManager.GetString("MigrationBeginningMultiUpdating", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Construction et commit du graph des contraintes. Fréquemment long et .....
        /// </summary>
        internal static string MigrationBuildConstraintsGraphAndCommit {
            get {
                return ResourceManager.GetString("MigrationBuildConstraintsGraphAndCommit", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Construction du dictionnaire...
        /// </summary>
        internal static string MigrationBuildingDictionary {
            get {
                return ResourceManager.GetString("MigrationBuildingDictionary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Vérification des contraintes et de la structure de l&apos;arbre source...
        /// </summary>
        internal static string MigrationCheckingConstraintsAndStructureSourceNodeSet {
            get {
                return ResourceManager.GetString("MigrationCheckingConstraintsAndStructureSourceNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Vérification des contraintes et de la structure de l&apos;arbre cible...
        /// </summary>
        internal static string MigrationCheckingConstraintsAndStructureTargetNodeSet {
            get {
                return ResourceManager.GetString("MigrationCheckingConstraintsAndStructureTargetNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Vérification des contraintes et de la structure de l&apos;arbre cible après correction &lt;br/&gt;pour détecter d&apos;éventuels problèmes...
        /// </summary>
        internal static string MigrationCheckingConstraintsAndStructureTargetNodeSetAfterFix {
            get {
                return ResourceManager.GetString("MigrationCheckingConstraintsAndStructureTargetNodeSetAfterFix", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Suppression du dictionnaire construit...
        /// </summary>
        internal static string MigrationDeletedBuiltDictionary {
            get {
                return ResourceManager.GetString("MigrationDeletedBuiltDictionary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Suppression de l&apos;arbre intermédiaire vide...
        /// </summary>
        internal static string MigrationDeletedEmptyNodeSet {
            get {
                return ResourceManager.GetString("MigrationDeletedEmptyNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Voici le résumé de l&apos;algorithme de choix des noeuds cibles à l&apos;intérieur du dictionnaire : &lt;br /&gt; ◄L&apos;onglet Détails donne l&apos;algorithme détaillé qui fonctionne avec la détection et l&apos;enregistrement des types de nœud, des clés, des champs et des types d&apos;états.&gt;.
        /// </summary>
        internal static string MigrationDictionarySummary {
            get {
                return ResourceManager.GetString("MigrationDictionarySummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Champ non modifiable..
        /// </summary>
        internal static string MigrationFieldCantBeSetException {
            get {
                return ResourceManager.GetString("MigrationFieldCantBeSetException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Rangée par défaut : la première a été sélectionnée..
        /// </summary>
        internal static string MigrationFieldDefaultRankUsed {
            get {
                return ResourceManager.GetString("MigrationFieldDefaultRankUsed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Champ par défaut non present dans le noeud cible..
        /// </summary>
        internal static string MigrationFieldDefaultValueNotFound {
            get {
                return ResourceManager.GetString("MigrationFieldDefaultValueNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La source n&apos;est pas unique, sélection du premier noeud trouvé..
        /// </summary>
        internal static string MigrationFieldNotUniqueTargetReplaced {
            get {
                return ResourceManager.GetString("MigrationFieldNotUniqueTargetReplaced", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La valeur du champ était en dehors des limites autorisées : remplacement par la limite atteinte..
        /// </summary>
        internal static string MigrationFieldOutOfBoundReplacedWithBound {
            get {
                return ResourceManager.GetString("MigrationFieldOutOfBoundReplacedWithBound", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Transtypage non implémenté; il s&apos;agit d&apos;une erreur interne au programme.&gt;.
        /// </summary>
        internal static string MigrationFieldTranstypingNotImplemented {
            get {
                return ResourceManager.GetString("MigrationFieldTranstypingNotImplemented", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Validation à posteriori de l&apos;arbre cible, avant écriture en base...
        /// </summary>
        internal static string MigrationFinalChecking {
            get {
                return ResourceManager.GetString("MigrationFinalChecking", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Finalisations des comportements de migrations...
        /// </summary>
        internal static string MigrationFinalizeCustomRules {
            get {
                return ResourceManager.GetString("MigrationFinalizeCustomRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Finalisations du {0} : {1}/{2} non ignorés déjà présents.&gt;.
        /// </summary>
        internal static string MigrationFinalizeOfOneRuleDone {
            get {
                return ResourceManager.GetString("MigrationFinalizeOfOneRuleDone", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Corrections des défauts de l&apos;arbre cible (rangées manquantes)...
        /// </summary>
        internal static string MigrationFixTargetNodeSet {
            get {
                return ResourceManager.GetString("MigrationFixTargetNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Cherche le dictionnaire de migration par défaut...
        /// </summary>
        internal static string MigrationGettingDefaultDictionary {
            get {
                return ResourceManager.GetString("MigrationGettingDefaultDictionary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Cherche le dictionnaire de migration dans le fichier...
        /// </summary>
        internal static string MigrationGettingDictionaryFromFile {
            get {
                return ResourceManager.GetString("MigrationGettingDictionaryFromFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Récupération d&apos;un arbre intermédiaire vide...
        /// </summary>
        internal static string MigrationGettingEmptyNodeSet {
            get {
                return ResourceManager.GetString("MigrationGettingEmptyNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Cherche s&apos;il existe une sélection dans le panneau de chois (natif ou issue d&apos;un ATK).
        /// </summary>
        internal static string MigrationGettingExistingDictionary {
            get {
                return ResourceManager.GetString("MigrationGettingExistingDictionary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Cherche s&apos;il existe un arbre de types de nœud source dans l&apos;arborescence de Ralvivia...
        /// </summary>
        internal static string MigrationGettingExistingSourceNodeSet {
            get {
                return ResourceManager.GetString("MigrationGettingExistingSourceNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Cherche s&apos;il existe un arbre de types de nœud cible dans l&apos;arborescence de Ralvivia...
        /// </summary>
        internal static string MigrationGettingExistingTargetNodeSet {
            get {
                return ResourceManager.GetString("MigrationGettingExistingTargetNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Lecture de l&apos;arbre de la structure source dans le fichier...
        /// </summary>
        internal static string MigrationGettingSourceNodeSetFromFile {
            get {
                return ResourceManager.GetString("MigrationGettingSourceNodeSetFromFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Lecture de l&apos;arbre de la structure cible dans le fichier...
        /// </summary>
        internal static string MigrationGettingTargetNodeSetFromFile {
            get {
                return ResourceManager.GetString("MigrationGettingTargetNodeSetFromFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Des types de noeud source sont des types de noeud à ignorer.
        ///Ils ne seront pas inclus dans l&apos;arbre migré.
        ///Il s&apos;agit des types de noeud :
        ///{0}.
        /// </summary>
        internal static string MigrationIgnoredNodesSummary {
            get {
                return ResourceManager.GetString("MigrationIgnoredNodesSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Règles d&apos;ignorés appliquée : s&apos;il y a des noeuds à mettre à jour il peuvent être défigurés..
        /// </summary>
        internal static string MigrationIgnoreNodesRuleApplied {
            get {
                return ResourceManager.GetString("MigrationIgnoreNodesRuleApplied", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à importé.
        /// </summary>
        internal static string MigrationImportedKind {
            get {
                return ResourceManager.GetString("MigrationImportedKind", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à types de nœud importés.
        /// </summary>
        internal static string MigrationImportedKindsCount {
            get {
                return ResourceManager.GetString("MigrationImportedKindsCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Noeuds importés (dont état) :.
        /// </summary>
        internal static string MigrationImportedNodesSummary {
            get {
                return ResourceManager.GetString("MigrationImportedNodesSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Propriétés d&apos;admin d&apos;add-on importées pour {0}.
        /// </summary>
        internal static string MigrationImportingAddOnManagerProperties {
            get {
                return ResourceManager.GetString("MigrationImportingAddOnManagerProperties", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Propriétés d&apos;admin importées.
        /// </summary>
        internal static string MigrationImportingAdministratorProperties {
            get {
                return ResourceManager.GetString("MigrationImportingAdministratorProperties", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Rôles du type de nœud importés pour : {0}.
        /// </summary>
        internal static string MigrationImportingApplicationContributorKinds {
            get {
                return ResourceManager.GetString("MigrationImportingApplicationContributorKinds", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Types de nœud d&apos;applications importés.
        /// </summary>
        internal static string MigrationImportingApplicationKinds {
            get {
                return ResourceManager.GetString("MigrationImportingApplicationKinds", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Partie de base des types de nœud d&apos;applications importés.
        /// </summary>
        internal static string MigrationImportingApplicationKindsBasics {
            get {
                return ResourceManager.GetString("MigrationImportingApplicationKindsBasics", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Partie propriétés des types de nœud d&apos;applications importés.
        /// </summary>
        internal static string MigrationImportingApplicationKindsProperties {
            get {
                return ResourceManager.GetString("MigrationImportingApplicationKindsProperties", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Importation des rôles du type de nœud impossible.
        /// </summary>
        internal static string MigrationImportingContributorKindFailed {
            get {
                return ResourceManager.GetString("MigrationImportingContributorKindFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à types de nœud importés, etat {0}/{1}.
        /// </summary>
        internal static string MigrationImportingKinds {
            get {
                return ResourceManager.GetString("MigrationImportingKinds", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Noeuds importés, etat {0}/{1}.
        /// </summary>
        internal static string MigrationImportingNodes {
            get {
                return ResourceManager.GetString("MigrationImportingNodes", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Clés et champs importés pour le noeud {0} ({1}/{2}).
        /// </summary>
        internal static string MigrationImportingNodesKeysAndFields {
            get {
                return ResourceManager.GetString("MigrationImportingNodesKeysAndFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à États du noeud {0} importés ({1}/{2}).
        /// </summary>
        internal static string MigrationImportingNodesStates {
            get {
                return ResourceManager.GetString("MigrationImportingNodesStates", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Mise à jour des noeuds dans la structure pour le noeud {0} ({1}/{2}).
        /// </summary>
        internal static string MigrationImportingNodesUpdatingFailed {
            get {
                return ResourceManager.GetString("MigrationImportingNodesUpdatingFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Mise à jour des noeuds dans la structure globale.
        /// </summary>
        internal static string MigrationImportingNodesUpdatingPresentNodes {
            get {
                return ResourceManager.GetString("MigrationImportingNodesUpdatingPresentNodes", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Champs des types de nœud importés pour l&apos;import du noeud {0} ({1}/{2}).
        /// </summary>
        internal static string MigrationImportingRootFields {
            get {
                return ResourceManager.GetString("MigrationImportingRootFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à RSA.
        /// </summary>
        internal static string MigrationImportingRSAKey {
            get {
                return ResourceManager.GetString("MigrationImportingRSAKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Import du noeud {0} à partir du nœud maître importé.
        /// </summary>
        internal static string MigrationImportingTreeNodeFromLinkNode {
            get {
                return ResourceManager.GetString("MigrationImportingTreeNodeFromLinkNode", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Importation du type de nœud impossible.
        /// </summary>
        internal static string MigrationImportKindFailed {
            get {
                return ResourceManager.GetString("MigrationImportKindFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Initialiations des comportements de migration basés sur des protocoles...
        /// </summary>
        internal static string MigrationInitCustomRules {
            get {
                return ResourceManager.GetString("MigrationInitCustomRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Initialisations du {0} : {1}/{2} non ignorés déjà présents.&gt;.
        /// </summary>
        internal static string MigrationInitOfOneRuleDone {
            get {
                return ResourceManager.GetString("MigrationInitOfOneRuleDone", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Validation intermédiaire de l&apos;arbre cible après correction des erreurs de contraintes et de structure...
        /// </summary>
        internal static string MigrationIntermediateChecking {
            get {
                return ResourceManager.GetString("MigrationIntermediateChecking", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Parmi l&apos;identifient de la source {0}, l&apos;identifiant cible trouvé n&apos;est pas unique : sélection du premier noeud trouvé..
        /// </summary>
        internal static string MigrationKeyNotUniqueTargetReplaced {
            get {
                return ResourceManager.GetString("MigrationKeyNotUniqueTargetReplaced", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de nœud {0} ne peut être importé.
        ///Ce type de nœud sera ignoré pour l&apos;import.
        ///Si un noeud est définit avec ce type de nœud comme type de nœud enfant obligatoire ou est un fils parental, alors son type de nœud parent ne sera pas importé..
        /// </summary>
        internal static string MigrationKindCantBeImportedException {
            get {
                return ResourceManager.GetString("MigrationKindCantBeImportedException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Les noeuds ayant l&apos;état {0} ou leur description commençant par {1} présents dans les données seront supprimés pour la cible (ou valeurs par défaut)..
        /// </summary>
        internal static string MigrationMigrationBehaviourRemoveFromDataSummary {
            get {
                return ResourceManager.GetString("MigrationMigrationBehaviourRemoveFromDataSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Les noeuds ayant l&apos;état &quot;D&quot; ou leur description commençant par {1} présents dans la structure du serveur seront supprimés pour la cible (ou valeurs cibles dans le dictionnaire par défaut)..
        /// </summary>
        internal static string MigrationMigrationBehaviourRemoveFromStructureSummary {
            get {
                return ResourceManager.GetString("MigrationMigrationBehaviourRemoveFromStructureSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Type de nœud absent dans la liste des types de nœud fils..
        /// </summary>
        internal static string MigrationMissingBrotherNodeException {
            get {
                return ResourceManager.GetString("MigrationMissingBrotherNodeException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de nœud n&apos;accepte pas la gestion du rôle ou ce type de rôle.
        ///Choisir un rôle utilisateur qui peut influencer y compris ce noeud..
        /// </summary>
        internal static string MigrationMissingOrBadContributorKindException {
            get {
                return ResourceManager.GetString("MigrationMissingOrBadContributorKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de nœud ne supporte pas le TDM choisi..
        /// </summary>
        internal static string MigrationMissingOrBadCoreKindException {
            get {
                return ResourceManager.GetString("MigrationMissingOrBadCoreKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de clé ne supporte pas le TDM choisi..
        /// </summary>
        internal static string MigrationMissingOrBadKeyKindException {
            get {
                return ResourceManager.GetString("MigrationMissingOrBadKeyKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de nœud n&apos;existe pas dans le dictionnaire, l&apos;exploitant n&apos;accepte de gérer des types de nœud inconnus du dictionnaire..
        /// </summary>
        internal static string MigrationMissingOrBadNodeKindException {
            get {
                return ResourceManager.GetString("MigrationMissingOrBadNodeKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de nœud parent n&apos;accepte pas la gestion du rôle ou ce type de rôle.
        ///Choisir un rôle utilisateur qui peut influencer y compris ce noeud..
        /// </summary>
        internal static string MigrationMissingOrBadParentKindException {
            get {
                return ResourceManager.GetString("MigrationMissingOrBadParentKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de nœud parent n&apos;accepte pas la gestion du type de nœud.
        ///Choisir un rôle utilisateur qui permet une gestion compatible à ce type de nœud..
        /// </summary>
        internal static string MigrationMissingOrBadParentNodeKindException {
            get {
                return ResourceManager.GetString("MigrationMissingOrBadParentNodeKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type d&apos;état ne supporte pas le TDM choisi..
        /// </summary>
        internal static string MigrationMissingOrBadStateKindException {
            get {
                return ResourceManager.GetString("MigrationMissingOrBadStateKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le noeud parent n&apos;est pas présent dans la structure source, ce noeud sera rattaché à la racine..
        /// </summary>
        internal static string MigrationMissingParentNodeException {
            get {
                return ResourceManager.GetString("MigrationMissingParentNodeException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Un noeud de type {0} et avec l&apos;identifiant {1} est déjà ajouté dans la structure cible.
        ///Un même noeud ne peut apparaître plus d&apos;une fois dans la structure cible. Ce noeud sera laissé à la place qu&apos;il est déjà dans la structure, sinon il sera placé à la racine..
        /// </summary>
        internal static string MigrationNodeAlreadyInTargetNodeSetException {
            get {
                return ResourceManager.GetString("MigrationNodeAlreadyInTargetNodeSetException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le noeud n&apos;a pu être recopié dans la structure cible..
        /// </summary>
        internal static string MigrationNodeCantBeImportedException {
            get {
                return ResourceManager.GetString("MigrationNodeCantBeImportedException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La propriété avec ce nom existe déjà..
        /// </summary>
        internal static string MigrationPropertyWithSameNameException {
            get {
                return ResourceManager.GetString("MigrationPropertyWithSameNameException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Noeud supprimé car son type de nœud doit être ignoré..
        /// </summary>
        internal static string MigrationRemovedNodeKindException {
            get {
                return ResourceManager.GetString("MigrationRemovedNodeKindException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;exploitant impose des contraintes particulières de migration.
        ///
        ///Dès qu&apos;un noeud est ajouté dans l&apos;arbre cible à l&apos;intérieur du type {0} alors il devient obligatoire d&apos;ajouter tou(s/tes) le(s) type(s) de nœud(s) {1}. Si ce n&apos;est pas le cas alors le type de nœud {0} n&apos;est pas créé..
        /// </summary>
        internal static string MigrationRuleSummary {
            get {
                return ResourceManager.GetString("MigrationRuleSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de nœud {0} n&apos;a pas été utilisé car non référencé..
        /// </summary>
        internal static string MigrationRuleSummaryIgnoreNotUsed {
            get {
                return ResourceManager.GetString("MigrationRuleSummaryIgnoreNotUsed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Arbre intermédiaire de type de nœud enregistré &quot;{0}&quot;..
        /// </summary>
        internal static string MigrationSavedIntermediateNodeSet {
            get {
                return ResourceManager.GetString("MigrationSavedIntermediateNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Enregistrement du dictionnaire...
        /// </summary>
        internal static string MigrationSavingDictionary {
            get {
                return ResourceManager.GetString("MigrationSavingDictionary", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Enregistrement de l&apos;arbre intermédiaire vide...
        /// </summary>
        internal static string MigrationSavingEmptyNodeSet {
            get {
                return ResourceManager.GetString("MigrationSavingEmptyNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Sauvegarde de l&apos;arbre intermédiaire...
        /// </summary>
        internal static string MigrationSavingIntermediateNodeSet {
            get {
                return ResourceManager.GetString("MigrationSavingIntermediateNodeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;état n&apos;est pas modifiable..
        /// </summary>
        internal static string MigrationStateCantBeSetException {
            get {
                return ResourceManager.GetString("MigrationStateCantBeSetException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;état est absent du type de nœud..
        /// </summary>
        internal static string MigrationStateKindIsMissing {
            get {
                return ResourceManager.GetString("MigrationStateKindIsMissing", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La valeur du champ est trop longue : troncature de la chaîne..
        /// </summary>
        internal static string MigrationStringFieldTooLongTruncated {
            get {
                return ResourceManager.GetString("MigrationStringFieldTooLongTruncated", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La valeur du champ est trop courte : élargit avec des espaces la chaîne..
        /// </summary>
        internal static string MigrationStringFieldTooShortExpanded {
            get {
                return ResourceManager.GetString("MigrationStringFieldTooShortExpanded", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La valeur de la clé est trop longue : élargit avec des espaces la chaîne..
        /// </summary>
        internal static string MigrationStringKeyTooLongTruncated {
            get {
                return ResourceManager.GetString("MigrationStringKeyTooLongTruncated", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La valeur de la clé est trop courte : troncature de la chaîne..
        /// </summary>
        internal static string MigrationStringKeyTooShortExpanded {
            get {
                return ResourceManager.GetString("MigrationStringKeyTooShortExpanded", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Migration.
        /// </summary>
        internal static string MigrationTitle {
            get {
                return ResourceManager.GetString("MigrationTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Mise à jour terminée..
        /// </summary>
        internal static string MigrationUpdateDone {
            get {
                return ResourceManager.GetString("MigrationUpdateDone", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Mise à jour impossible..
        /// </summary>
        internal static string MigrationUpdateFailed {
            get {
                return ResourceManager.GetString("MigrationUpdateFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Discordance {0} de la version. {1}/{2} frames. Mis à jour {3}/{4} éléments..
        /// </summary>
        internal static string MismatchAckAction {
            get {
                return ResourceManager.GetString("MismatchAckAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Colonne non trouvée pour le champ systeme {0} pour la configuration de colonne {1} soit dans le cache, soit dans la base en cours..
        /// </summary>
        internal static string MissingColumnForConfigColumn {
            get {
                return ResourceManager.GetString("MissingColumnForConfigColumn", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le noeud contributeur n&apos;est pas présent dans le cache.
        ///Rechargez l&apos;arbre pour le faire apparaître..
        /// </summary>
        internal static string MissingContributorNode {
            get {
                return ResourceManager.GetString("MissingContributorNode", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Certaines parties du moteur Dsweb sont manquantes.
        ///Veuillez réinstaller l&apos;application..
        /// </summary>
        internal static string MissingDetails {
            get {
                return ResourceManager.GetString("MissingDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Valeur de la clé absente..
        /// </summary>
        internal static string MissingKeyValue {
            get {
                return ResourceManager.GetString("MissingKeyValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Il manque un ou plusieurs modules  à l&apos;adresse {0}.
        ///
        ///Vous pouvez télécharger le fichier paquet depuis le site web. Décompressez le fichier zip dans le même répertoire que le fichier exe de l&apos;application..
        /// </summary>
        internal static string MissingMandatoryAddon {
            get {
                return ResourceManager.GetString("MissingMandatoryAddon", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Module manquant..
        /// </summary>
        internal static string MissingMandatoryAddonTitle {
            get {
                return ResourceManager.GetString("MissingMandatoryAddonTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Il manque un fils obligatoire du type {0}..
        /// </summary>
        internal static string MissingMandatoryChild {
            get {
                return ResourceManager.GetString("MissingMandatoryChild", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à &lt;h1&gt;{0} a {1} valeur{2} à metre à jour obligatoirement&lt;h1&gt;{3}.
        /// </summary>
        internal static string MissingMandatoryValue {
            get {
                return ResourceManager.GetString("MissingMandatoryValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Paramètre manquant pour la façon d&apos;insérer..
        /// </summary>
        internal static string MissingParameterToInsertWay {
            get {
                return ResourceManager.GetString("MissingParameterToInsertWay", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le nom du paramètre est absent de la formule..
        /// </summary>
        internal static string MissingSqlParameterName {
            get {
                return ResourceManager.GetString("MissingSqlParameterName", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le script sql est absent..
        /// </summary>
        internal static string MissingSqlScriptFormula {
            get {
                return ResourceManager.GetString("MissingSqlScriptFormula", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le nom de la procédure stockée est absent de la formule..
        /// </summary>
        internal static string MissingStoredProcedureName {
            get {
                return ResourceManager.GetString("MissingStoredProcedureName", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Dans le fichier de configuration de l&apos;application, l&apos;adresse du serveur est absente :  {0}.
        ///Veuillez corriger le nom du serveur dans le fichier de config ou contacter l&apos;administrateur réseau..
        /// </summary>
        internal static string MissingUrlInClientConfig {
            get {
                return ResourceManager.GetString("MissingUrlInClientConfig", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Pour les types de noeud write-only, la fonctionnalité &quot;Définir le parent&quot; n&apos;est pas autorisée. Vous pouvez librement déplacer les noeuds deux par deux dans l&apos;arbre. Insertion possible dans un maillot et un heap ou sans heap. Ce type de noeud n&apos;autorise qu&apos;une seule paire de frère à la fois..
        /// </summary>
        internal static string ModeKindCannotSetParent {
            get {
                return ResourceManager.GetString("ModeKindCannotSetParent", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Modifié.
        /// </summary>
        internal static string Modified {
            get {
                return ResourceManager.GetString("Modified", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Ouvrir le cache avec la préférence &quot;demander&quot;..
        /// </summary>
        internal static string ModifiedContentBehaviorAsk {
            get {
                return ResourceManager.GetString("ModifiedContentBehaviorAsk", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Ouvrir le cache avec la préférence &quot;écraser&quot;..
        /// </summary>
        internal static string ModifiedContentBehaviorDiscard {
            get {
                return ResourceManager.GetString("ModifiedContentBehaviorDiscard", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Ouvrir le cache avec la préférence &quot;sauvegarder&quot;..
        /// </summary>
        internal static string ModifiedContentBehaviorSave {
            get {
                return ResourceManager.GetString("ModifiedContentBehaviorSave", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Valeur négative interdite..
        /// </summary>
        internal static string NegativeValuesForbidden {
            get {
                return ResourceManager.GetString("NegativeValuesForbidden", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Nouveaux nœuds.
        /// </summary>
        internal static string NewNode {
            get {
                return ResourceManager.GetString("NewNode", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Aucun nœud cible selectionné, sans cela les modifications ne sont pas possibles..
        /// </summary>
        internal static string NoChosenRoleBody {
            get {
                return ResourceManager.GetString("NoChosenRoleBody", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Noeud selectionné ?.
        /// </summary>
        internal static string NoChosenRoleQuestion {
            get {
                return ResourceManager.GetString("NoChosenRoleQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Attention..
        /// </summary>
        internal static string NoChosenRoleTitle {
            get {
                return ResourceManager.GetString("NoChosenRoleTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;analyse du critère avancée a échoué.
        ///Le critère doit avoir un format qualifié (type de nœud, clé, champ).
        ///
        ///Exemple: NdCentreGain(e) et NdCentreGain(2) mais pas NdCentreGain..
        /// </summary>
        internal static string NodeExpressionParsingFailedMessage {
            get {
                return ResourceManager.GetString("NodeExpressionParsingFailedMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Un nœud supprimé est accédé..
        /// </summary>
        internal static string NodeSetAccessingDeletedNode {
            get {
                return ResourceManager.GetString("NodeSetAccessingDeletedNode", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Sauvegarde du cache dans le répertoire : {0}.
        /// </summary>
        internal static string NodeSetBackupSaved {
            get {
                return ResourceManager.GetString("NodeSetBackupSaved", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Interface non implémentée : NodeSet sans connaissances de parenté..
        /// </summary>
        internal static string NodeSetKindUpdaterItokWithoutParenthoodException {
            get {
                return ResourceManager.GetString("NodeSetKindUpdaterItokWithoutParenthoodException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Cache sauvegardé ({0} ms)..
        /// </summary>
        internal static string NodeSetSavedDuration {
            get {
                return ResourceManager.GetString("NodeSetSavedDuration", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le type de noeud {0} est mandataire. Ceci requiert obligatoirement la présence d&apos;un type de frère intermédiaire, mais aucun d&apos;eux n&apos;a été trouvé. Vérifiez le dictionnaire des types de frère..
        /// </summary>
        internal static string NoHeapParentForMandatoryOnlyKind {
            get {
                return ResourceManager.GetString("NoHeapParentForMandatoryOnlyKind", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Les noeuds sélectionnés ont un parent primaire différent, l&apos;opération demandée n&apos;est pas possible.
        /// </summary>
        internal static string NoParentNodeDefined {
            get {
                return ResourceManager.GetString("NoParentNodeDefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Les noeuds {0} et {1} sélectionnés ont un type de noeud parent principal différent, l&apos;opération demandée n&apos;est pas possible.
        /// </summary>
        internal static string NoPrimaryParentNodeDefined {
            get {
                return ResourceManager.GetString("NoPrimaryParentNodeDefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Aucun rôle pour l&apos;accès à un rôle pour la promotion..
        /// </summary>
        internal static string NoRolesForAccessTitle {
            get {
                return ResourceManager.GetString("NoRolesForAccessTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Aucun certificat client ne peut être trouvé pour la signature. Renseignez la section &quot;ClientKey&quot; du fichier de configuration de l&apos;application.
        /// </summary>
        internal static string NoRsaKey {
            get {
                return ResourceManager.GetString("NoRsaKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Aucune clé de certificat client ne peut être trouvée pour la signature. Remplissez la partie ClientKey du fichier de configuration de l&apos;application..
        /// </summary>
        internal static string NoRSAKeySetException {
            get {
                return ResourceManager.GetString("NoRSAKeySetException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Initialisation RSA impossible..
        /// </summary>
        internal static string NoRSAKeyTitle {
            get {
                return ResourceManager.GetString("NoRSAKeyTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Caractère interdit..
        /// </summary>
        internal static string NotAllowedCharacter {
            get {
                return ResourceManager.GetString("NotAllowedCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Caractère interdit en première position..
        /// </summary>
        internal static string NotAllowedInFirstPositionCharacter {
            get {
                return ResourceManager.GetString("NotAllowedInFirstPositionCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Type de code invalide pour la propriété.
        /// </summary>
        internal static string NotValidCodeForProperty {
            get {
                return ResourceManager.GetString("NotValidCodeForProperty", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Clé non versionnable.
        /// </summary>
        internal static string NotValidReverseVersionKeyKind {
            get {
                return ResourceManager.GetString("NotValidReverseVersionKeyKind", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à État non versionnable.
        /// </summary>
        internal static string NotValidReverseVersionState {
            get {
                return ResourceManager.GetString("NotValidReverseVersionState", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Clé non versionnée.
        /// </summary>
        internal static string NotValidVersionKeyKind {
            get {
                return ResourceManager.GetString("NotValidVersionKeyKind", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à État non versionné.
        /// </summary>
        internal static string NotValidVersionState {
            get {
                return ResourceManager.GetString("NotValidVersionState", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Aucune valeur disponible.
        /// </summary>
        internal static string NoValueAvailable {
            get {
                return ResourceManager.GetString("NoValueAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Sommet avec parent primaire non trouvé pour informer une communication..
        /// </summary>
        internal static string NoWrappingWayVertexFound {
            get {
                return ResourceManager.GetString("NoWrappingWayVertexFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Second type de clé : absent..
        /// </summary>
        internal static string NullSecondKeyKind {
            get {
                return ResourceManager.GetString("NullSecondKeyKind", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Valeurs non nulles.
        /// </summary>
        internal static string NullValueCheckBox_NotNullState {
            get {
                return ResourceManager.GetString("NullValueCheckBox_NotNullState", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Valeur nulle autorisées.
        /// </summary>
        internal static string NullValueCheckBox_NullState {
            get {
                return ResourceManager.GetString("NullValueCheckBox_NullState", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Valeur nulle non autorisée..
        /// </summary>
        internal static string NullValueNotAllowed {
            get {
                return ResourceManager.GetString("NullValueNotAllowed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La version d&apos;Administration demandée par le serveur est supérieure à celle disponible (mode obsolète)..
        /// </summary>
        internal static string ObsoleteInstallation {
            get {
                return ResourceManager.GetString("ObsoleteInstallation", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;ancien mot de passe est incorrect..
        /// </summary>
        internal static string OldPasswordIncorrectException {
            get {
                return ResourceManager.GetString("OldPasswordIncorrectException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La version du dictionnaire des types de nœuds est incorrecte.
        ///Le dictionnaire idoine est &quot;V{0}&quot;, alors que celui utilisé est &quot;V{1}&quot;..
        /// </summary>
        internal static string OldRuleSetVersion {
            get {
                return ResourceManager.GetString("OldRuleSetVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La version du dictionnaire est incorrecte.
        ///Pour ce serveur, le dictionnaire idoine est &quot;V{0}&quot;, alors que celui utilisé est &quot;V{1}&quot;..
        /// </summary>
        internal static string OldServerRuleSetVersion {
            get {
                return ResourceManager.GetString("OldServerRuleSetVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Pour un type de nœud on/only, choisir un mode .
        /// </summary>
        internal static string OnlyInsertorChooseAMode {
            get {
                return ResourceManager.GetString("OnlyInsertorChooseAMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Inclusion.
        /// </summary>
        internal static string OnlyInsertorInclude {
            get {
                return ResourceManager.GetString("OnlyInsertorInclude", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Retrait.
        /// </summary>
        internal static string OnlyInsertorRemove {
            get {
                return ResourceManager.GetString("OnlyInsertorRemove", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Restauration des dernières valeurs.
        /// </summary>
        internal static string OnlyInsertorRestoreLastValues {
            get {
                return ResourceManager.GetString("OnlyInsertorRestoreLastValues", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Implique un nœud mal placé.
        /// </summary>
        internal static string OnlyParentColumnBadTarget {
            get {
                return ResourceManager.GetString("OnlyParentColumnBadTarget", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le dictionnaire des types de nœud est ancien, il ne correspond pas au dictionnaire en cours d&apos;utilisation.
        ///
        ///Le dictionnaire correspondant serait &quot;{0}&quot; alors que le dictionnaire utilisé est &quot;{1}&quot;..
        /// </summary>
        internal static string OpeningOldFileRuleSetBody {
            get {
                return ResourceManager.GetString("OpeningOldFileRuleSetBody", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Annuler le chargement ?.
        /// </summary>
        internal static string OpeningOldFileRuleSetQuestion {
            get {
                return ResourceManager.GetString("OpeningOldFileRuleSetQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Attention..
        /// </summary>
        internal static string OpeningOldFileRuleSetTitle {
            get {
                return ResourceManager.GetString("OpeningOldFileRuleSetTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Un type de nœud qui a des liens primaires et principaux ne peut pas être inséré en tant que parent (parent primaire) directement..
        /// </summary>
        internal static string ParentKindCannotBeInserted {
            get {
                return ResourceManager.GetString("ParentKindCannotBeInserted", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Définissez un parent, puis réessayez l&apos;action..
        /// </summary>
        internal static string ParentNotReachableExceptionSuggestion {
            get {
                return ResourceManager.GetString("ParentNotReachableExceptionSuggestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Nœud parent primaire non atteignable..
        /// </summary>
        internal static string ParentNotReachableExceptionTitle {
            get {
                return ResourceManager.GetString("ParentNotReachableExceptionTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;analyse du critère avancée a échoué..
        /// </summary>
        internal static string ParsingFailed {
            get {
                return ResourceManager.GetString("ParsingFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le mot de passe est validé..
        /// </summary>
        internal static string PasswordChangedSuccessfullyBody {
            get {
                return ResourceManager.GetString("PasswordChangedSuccessfullyBody", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Réinitialisation de mot de passe..
        /// </summary>
        internal static string PasswordChangedSuccessfullyTitle {
            get {
                return ResourceManager.GetString("PasswordChangedSuccessfullyTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le mot de passe n&apos;a pas été modifié..
        /// </summary>
        internal static string PasswordHasNotChanged {
            get {
                return ResourceManager.GetString("PasswordHasNotChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Mot de passe trop court (minimum {0} caractères)..
        /// </summary>
        internal static string PasswordMinLength {
            get {
                return ResourceManager.GetString("PasswordMinLength", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le nouveau mot de passe est différent du mot de passe redondant..
        /// </summary>
        internal static string PasswordNewDifferentFromConfirmed {
            get {
                return ResourceManager.GetString("PasswordNewDifferentFromConfirmed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Impossible de réinitialiser votre mot de passe..
        /// </summary>
        internal static string PasswordResetError {
            get {
                return ResourceManager.GetString("PasswordResetError", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Tenter de se connecter ?.
        /// </summary>
        internal static string PasswordValidationBody {
            get {
                return ResourceManager.GetString("PasswordValidationBody", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Souhaitez-vous ouvrir l&apos;utilitaire de vérification des connexions ?.
        /// </summary>
        internal static string PasswordValidationQuestion {
            get {
                return ResourceManager.GetString("PasswordValidationQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Test de connexion ?.
        /// </summary>
        internal static string PasswordValidationTitle {
            get {
                return ResourceManager.GetString("PasswordValidationTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Opération du Copier-Coller échouée.
        ///Aucun nœud n&apos;a été copié..
        /// </summary>
        internal static string PasteFailed {
            get {
                return ResourceManager.GetString("PasteFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Coller.
        /// </summary>
        internal static string PasteMenuTitle {
            get {
                return ResourceManager.GetString("PasteMenuTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Coller.
        /// </summary>
        internal static string PasteText {
            get {
                return ResourceManager.GetString("PasteText", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Aucun Pressepapier Dsweb (Dsweb Clipboard) trouvé dans l&apos;arbre..
        /// </summary>
        internal static string PasteUnavailable {
            get {
                return ResourceManager.GetString("PasteUnavailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à L&apos;opération choisie augmente le nombre de nœuds au delà du raisonable ({0}), ce qui fait que le serveur peut mal gérer cette demande. Soit ce nombre est à augmenter par l&apos;exploitant soit l&apos;opération est à diviser. Opération annulée..
        /// </summary>
        internal static string PerformanceLimitCount {
            get {
                return ResourceManager.GetString("PerformanceLimitCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le module &quot;{0}&quot; a été chargé avec succès..
        /// </summary>
        internal static string PluginLoaded {
            get {
                return ResourceManager.GetString("PluginLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Fermer le message.
        /// </summary>
        internal static string PopupClosePopup {
            get {
                return ResourceManager.GetString("PopupClosePopup", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Message lu.
        /// </summary>
        internal static string PopupMarkRead {
            get {
                return ResourceManager.GetString("PopupMarkRead", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Message automatiques.
        /// </summary>
        internal static string PopupMessagesAuto {
            get {
                return ResourceManager.GetString("PopupMessagesAuto", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Effacer les messages.
        /// </summary>
        internal static string PopupMessagesClear {
            get {
                return ResourceManager.GetString("PopupMessagesClear", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Afficher les messages.
        /// </summary>
        internal static string PopupMessagesShow {
            get {
                return ResourceManager.GetString("PopupMessagesShow", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Message suivant.
        /// </summary>
        internal static string PopupNextMessage {
            get {
                return ResourceManager.GetString("PopupNextMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Message précédent.
        /// </summary>
        internal static string PopupPreviousMessage {
            get {
                return ResourceManager.GetString("PopupPreviousMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Afficher le détail du message.
        /// </summary>
        internal static string PopupShowDetails {
            get {
                return ResourceManager.GetString("PopupShowDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Afficher la liste des messages en cours.
        /// </summary>
        internal static string PopupShowList {
            get {
                return ResourceManager.GetString("PopupShowList", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Un signe plus doit suivre le &apos;e&apos;..
        /// </summary>
        internal static string PositiveSignMustFollowE {
            get {
                return ResourceManager.GetString("PositiveSignMustFollowE", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Le panneau &quot;{0}&quot; est inconnu ou ne contient pas de contrôle d&apos;options. Vous ne pouvez pas y ajouter cette catégorie..
        /// </summary>
        internal static string PreferencesCategoryDoesNotExist {
            get {
                return ResourceManager.GetString("PreferencesCategoryDoesNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Panneau introuvable..
        /// </summary>
        internal static string PreferencesCategoryDoesNotExistTitle {
            get {
                return ResourceManager.GetString("PreferencesCategoryDoesNotExistTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à La catégorie &quot;{0}&quot; existe déjà dans le panneau &quot;{1}&quot;..
        /// </summary>
        internal static string PreferencesCategoryExists {
            get {
                return ResourceManager.GetString("PreferencesCategoryExists", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Catégorie existante..
        /// </summary>
        internal static string PreferencesCategoryExistsTitle {
            get {
                return ResourceManager.GetString("PreferencesCategoryExistsTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Général.
        /// </summary>
        internal static string PreferencesCategoryGeneral {
            get {
                return ResourceManager.GetString("PreferencesCategoryGeneral", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Gestion de l&apos;arbre et de la grille.
        /// </summary>
        internal static string PreferencesCategoryTreeViewAndGrid {
            get {
                return ResourceManager.GetString("PreferencesCategoryTreeViewAndGrid", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Un fichier du même nom existe déjà dans le répertoire cible.
        ///
        ///Souhaitez-vous l&apos;écraser ?
        ///
        ///Choisir &quot;Oui&quot; pour l&apos;écraser, choisir &quot;Non&quot; pour annuler l&apos;opération..
        /// </summary>
        internal static string PrintingCopyFileOverwriteMessage {
            get {
                return ResourceManager.GetString("PrintingCopyFileOverwriteMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Ecraser ?.
        /// </summary>
        internal static string PrintingCopyFileOverwriteQuestion {
            get {
                return ResourceManager.GetString("PrintingCopyFileOverwriteQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Confirmation écrasement fichier..
        /// </summary>
        internal static string PrintingCopyFileOverwriteTitle {
            get {
                return ResourceManager.GetString("PrintingCopyFileOverwriteTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Copie en cours.
        /// </summary>
        internal static string PrintingCopyingTitle {
            get {
                return ResourceManager.GetString("PrintingCopyingTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Veuillez sauvegarder le fichier &quot;{0}&quot; situé dans le dossier des templates avant d&apos;effectuer le mise à jour des templates..
        /// </summary>
        internal static string PrintingCreatingBackupMessage {
            get {
                return ResourceManager.GetString("PrintingCreatingBackupMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Les templates ont été créés avec succès..
        /// </summary>
        internal static string PrintingCreatingDocumentsSuccessfulMessage {
            get {
                return ResourceManager.GetString("PrintingCreatingDocumentsSuccessfulMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Création de templates..
        /// </summary>
        internal static string PrintingCreatingDocumentsSuccessfulTitle {
            get {
                return ResourceManager.GetString("PrintingCreatingDocumentsSuccessfulTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Les schémas ont été créés avec succès..
        /// </summary>
        internal static string PrintingCreatingSchemasSuccessfulMessage {
            get {
                return ResourceManager.GetString("PrintingCreatingSchemasSuccessfulMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Création des schémas XML..
        /// </summary>
        internal static string PrintingCreatingSchemasSuccessfulTitle {
            get {
                return ResourceManager.GetString("PrintingCreatingSchemasSuccessfulTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Création des schémas XML.
        /// </summary>
        internal static string PrintingCreatingSchemasTitle {
            get {
                return ResourceManager.GetString("PrintingCreatingSchemasTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée ressemblant à Téléchargement des templates.
        /// </summary>
        internal static string PrintingDownloadingTemplatesTitle {
            get {
                return ResourceManager.GetString("PrintingDownloadingTemplatesTitle", resourceCulture);
            }
        }
    }
}
