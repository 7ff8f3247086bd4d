/*
 * Brings a NodeSet's runtime metadata back in line with the metastructure nodes that describe it,
 * and repairs several kinds of stored data. Fix runs eight passes in a fixed order, each wrapped
 * in Step and EndStep progress messages: structure (kinds, properties, keys, mode genesis,
 * inheritance layers), sibling ranks, view column ranks, icons, service name, upper-case logins,
 * orphaned node guids, and date-only or hour-only values. Every pass reads and writes through the
 * nodeSet and transaction fields set by the constructor. For most mismatches the value stored in
 * the metastructure node wins and is copied onto the Kind, Property or key object. RankField
 * uniqueness flags and out-of-range decimal bounds go the other way and rewrite the node. Most
 * changes are reported as a Detail message on ProgressionInformationsArrived, and FixDone fires
 * after the last pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Tools.Common;
using Attribute = Norrizo.Ralvivia.Data.Attribute;

namespace Norrizo.Ralvivia.NodeSetChecker
{
	/// <summary>
	/// Classe effectuant la correction des incohérences détectées dans un noeud racine par
	/// NodeSetChecker.
	/// </summary>
	public class NodeSetFixer
	{
        #region Champs privés

		/// <summary>
		/// Structure considérée.
		/// </summary>
		private NodeSet nodeSet;
        /// <summary>
        /// Transaction passed to every NodeSet, Kind and Node call in the class, so all reads and
        /// corrections of one Fix run happen inside it. The class stores it but never commits or
        /// rolls it back itself; that is left to whoever created it.
        /// </summary>
        private BaseTransaction transaction;

		#endregion

        /// <summary>
        /// Evénement indiquant que des informations sur la progression du recalage ont 
        /// été envoyées.
        /// </summary>
        public event ProgressionInformationsHandler ProgressionInformationsArrived;

        #region Evénements

        /// <summary>
        /// Evénement indiquant que le recalage de la structure a été effectué.
        /// </summary>
        public event EventHandler FixDone;

        #endregion

        #region Constructeur

		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="nodeSet">Structure considérée.</param>
		public NodeSetFixer(NodeSet nodeSet, BaseTransaction transaction)
		{
            // Both references are stored as given, with no checks. A null nodeSet or transaction
            // therefore only shows up when Fix runs and the first lookup is made.
            this.nodeSet = nodeSet;
            this.transaction = transaction;
		}

		#endregion

		#region Methodes publiques

        /// <summary>
        /// Effectue la correction de la structure.
        /// </summary>
        public void Fix()
        {
            // Correction de la structure
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingStructure);
            // The structure pass runs first because later passes read metadata it may rewrite. For
            // example, fixDateTimes reads GetDateOnly and GetHourOnly on DateTimeFields, and
            // fixField may just have copied those flags from their nodes.
            this.fixStructure();
            // The one-argument overload closes the step with an empty message. Listeners can pair
            // each Step with the following EndStep.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingRanks);
            this.fixRanks();
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingColumns);
            this.fixColumns();
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingIcons);
            this.fixIcons();
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingServiceName);
            this.fixServiceName();
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingAccessUpperCaseLogins);
            this.fixAccessUpperCaseLogins();
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingBadNodes);
            this.fixBadNodes();
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Internationalization.Properties.Resources.CheckerFixingDateTimes);
            this.fixDateTimes();
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            // The completion notice is sent at Detail level rather than as a Step. Nothing in Fix
            // catches exceptions, so a failure in any pass skips the remaining passes and FixDone
            // is not raised.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, Internationalization.Properties.Resources.CheckerFixingDone);
            // Fin de corrections
            if (FixDone != null)
                FixDone(this, new EventArgs());
        }

		#endregion

		#region Methodes privées

		/// <summary>
		/// Recalage de la structure.
		/// </summary>
		private void fixStructure()
		{
            // Correction des modes génèses
            Kind modeKindKind = nodeSet.FindKind("ModeKind", transaction);
            // Mode kind nodes of this kind are the only ones that later go through fixModeGenesis.
            Kind modeMonoParentKindKind = nodeSet.FindKind("ModeMonoParentKind", transaction);
            // Implemented is a field declared on ModeKind. Its value is cast to bool below, so it
            // has to hold a boolean for any node that reaches that cast.
            Field kindImplemented = modeKindKind.Fields["Implemented", transaction];

            // Invalid lazy-loading status nodes are cleaned up before any kind is visited. Kinds
            // that pointed at such a node are moved to AlwaysPresent first, so the Enum.Parse in
            // fixKindAttributes then sees a valid status name for them.
            fixLazyLoadingBadValues();

            // Recherche des noeuds Kind pour récupérer les modes kind
            foreach (TreeNode kindNode in nodeSet.FindKind("Kind", transaction).GetAllNodes(transaction))
            {
                // Correction des kinds (hors modes kind non implémentés)
                if (!((kindNode.GetKind(transaction).Is(modeKindKind, transaction)) && !((kindNode.GetKind(transaction).Is(modeKindKind, transaction)) &&
                    ((bool)kindNode.GetValue(kindImplemented, transaction)))))
                {
                    // The condition above reduces to "not a mode kind, or Implemented is true".
                    // Because of short-circuiting, Implemented is only read for mode-kind nodes,
                    // so plain kind nodes never need that field. Non-implemented mode kinds are
                    // skipped entirely.
                    Kind kind = null;

                    try
                    {
                        // The kind node's key is the kind code, which FindKind resolves to the
                        // live Kind object. An ArgumentException raised while resolving or fixing
                        // it is swallowed below: that kind node is skipped and the loop goes on to
                        // the next one.
                        kind = nodeSet.FindKind((string)kindNode.GetKey(transaction), transaction);
                        fixKind(kindNode, kind);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                // This runs whether or not fixKind succeeded above. An implemented mode kind can
                // therefore have its properties fixed and then also its ModeGenesis links
                // repaired.
                if ((kindNode.GetKind(transaction).Is(modeKindKind, transaction)) && ((bool)kindNode.GetValue(kindImplemented, transaction)))
                {
                    // Among implemented mode kinds, only those that are also ModeMonoParentKind
                    // carry ModeGenesis children to check.
                    if (kindNode.GetKind(transaction).Is(modeMonoParentKindKind, transaction))
                        fixModeGenesis(kindNode);
                }
            }

            // Recherche des couches d'héritage
            foreach (TreeNode inheritanceLayerNode in nodeSet.FindKind("InheritanceLayer", transaction).GetAllNodes(transaction))
            {
                Kind inheritanceLayer = null;

                try
                {
                    // ApplicationErrorException and ArgumentException are swallowed: a layer node whose key
                    // names no kind, or whose fixing fails that way, is skipped.
                    inheritanceLayer = nodeSet.FindKind((string)inheritanceLayerNode.GetKey(transaction), transaction);
                    fixInheritanceLayer(inheritanceLayerNode, inheritanceLayer);
                }
                catch (ApplicationErrorException)
                { }
                catch (ArgumentException)
                { }
            }
		}

        /// <summary>
        /// Correction des couches d'héritage.
        /// </summary>
        /// <param name="inheritanceLayerNode">Noeud d'une couche d'héritage.</param>
        /// <param name="inheritanceLayer">Kind de la couche d'héritage.</param>
        private void fixInheritanceLayer(TreeNode inheritanceLayerNode, Kind inheritanceLayer)
        {
            TreeKind propertyKind = (TreeKind)nodeSet.FindKind("Property", transaction);
            LinkKind propertyGroupKind = (LinkKind)nodeSet.FindKind("PropertyGroup", transaction);
            TreeKind stateKind = (TreeKind)nodeSet.FindKind("State", transaction);

            // Every inheritance layer kind, the root one included, is marked as reference data
            // unconditionally. No progress message is sent for this change.
            inheritanceLayer.SetIsReferenceData(true, transaction);

            // Mise à jour du code clef si la couche ne correspond pas à la couche racine
            if ((string)inheritanceLayerNode.GetKey(transaction) != "iRoot")
            {
                // Only non-root layers reach this point. Their kind must be a TreeKind, because
                // the key code is read from the tree key.
                TreeKind inheritanceLayerTreeKind = (TreeKind)inheritanceLayer;

                // La clef de la couche doit avoir pour code ModePrefixName
                if (inheritanceLayerTreeKind.GetKey(transaction).GetCode(transaction) != "ModePrefixName")
                {
                    // The message shows the current "LayerCode.KeyCode" pair and the required key
                    // code before the key is renamed.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixInheritanceLayerKeyCode,
                        inheritanceLayerTreeKind.GetCode(transaction) + "." + inheritanceLayerTreeKind.GetKey(transaction).GetCode(transaction),
                        "ModePrefixName"));
                    inheritanceLayerTreeKind.GetKey(transaction).SetCode("ModePrefixName", transaction);
                }
            }
        }

        /// <summary>
        /// Corrige les noeuds de type ModeGenesis pour les modes potentielles d'un mode kind.
        /// </summary>
        /// <param name="modeKindNode">Mode kind considéré.</param>
        private void fixModeGenesis(TreeNode modeKindNode)
        {
            // Two links are involved. A ModeGenesis link joins a mode kind node to an
            // ApplyingOfInheritance link and holds a ModePrefix state. An ApplyingOfInheritance
            // link joins a BaseMonoParentKind node to an InheritanceLayer node. The method first
            // checks that each existing ModeGenesis points at the right layer, then adds
            // ModeGenesis links for ancestor layers that have none.
            LinkKind modeGenesisKind = (LinkKind)nodeSet.FindKind("ModeGenesis", transaction);
            HeapKind modePrefixKind = (HeapKind)nodeSet.FindKind("ModePrefix", transaction);
            TreeKind modeMonoParentKindKind = (TreeKind)nodeSet.FindKind("ModeMonoParentKind", transaction);
            TreeKind baseMonoParentKind = (TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction);
            LinkKind applyingOfInheritanceKind = (LinkKind)nodeSet.FindKind("ApplyingOfInheritance", transaction);
            TreeKind inheritanceLayerKind = (TreeKind)nodeSet.FindKind("InheritanceLayer", transaction);

            // Each key kind and state here is looked up by its target kind together with the
            // version string shown ("" or "Parent"). These handles are how the loops below walk
            // between mode kind, links, layers and prefixes.
            KeyKind modeKindKindKey = modeGenesisKind.KeyKinds[modeMonoParentKindKind, "", transaction];
            KeyKind linkKindKindKey = modeGenesisKind.KeyKinds[applyingOfInheritanceKind, "", transaction];
            KeyKind inheritanceLayerKindKey = applyingOfInheritanceKind.KeyKinds[inheritanceLayerKind, "", transaction];
            KeyKind mplMonoParentKindKey = applyingOfInheritanceKind.KeyKinds[baseMonoParentKind, "", transaction];
            State modePrefixState = modeGenesisKind.States[modePrefixKind, "", transaction];
            State layerParentState = inheritanceLayerKind.States[inheritanceLayerKind, "Parent", transaction];
            State modeMonoParentSubKindState = modeMonoParentKindKind.States[baseMonoParentKind, "", transaction];
            // Contributor kinds of ModePrefix. They are used to find the prefix heap node that
            // hangs under a given tree node while climbing the layer hierarchy.
            ContributorList modePrefixKineages = modePrefixKind.GetContributorKinds(transaction);

            
            // Vérification de la cohérence avec les modes kind potentiels
            foreach (LinkNode modeGenesisNode in modeKindNode.Children(modeKindKindKey, transaction))
            {
                // For each existing ModeGenesis: read its prefix, the ApplyingOfInheritance link
                // it points to, and that link's layer.
                HeapNode modePrefix = (HeapNode)modeGenesisNode.GetNode(modePrefixState, transaction);
                LinkNode appayingOfInheritanceLinkNode = (LinkNode)modeGenesisNode.GetNode(linkKindKindKey, transaction);
                TreeNode inheritanceLayerNode = (TreeNode)appayingOfInheritanceLinkNode.GetNode(inheritanceLayerKindKey, transaction);
                // The expected layer is the sibling of the current layer, under the same parent,
                // whose key equals the code of the kind of the prefix's contributor. For example,
                // if the contributor's kind code is "X", the ModeGenesis should point at the
                // sibling layer keyed "X".
                TreeNode modeMonoParentKindNode = inheritanceLayerNode.GetParent(transaction).Child(inheritanceLayerKind.GetParentRelation(transaction), 
                    modePrefix.GetContributor(transaction).GetKind(transaction).GetCode(transaction), transaction);

                // If the linked layer is the expected one, nothing changes. Otherwise the
                // ModeGenesis is rebuilt on the expected layer, keeping the same
                // BaseMonoParentKind node and the same prefix.
                if (!object.Equals(inheritanceLayerNode, modeMonoParentKindNode))
                {
                    // Mise à jour des noeuds de type applying of inheritance
                    Node mplModeMonoParentKindNode = appayingOfInheritanceLinkNode.GetNode(mplMonoParentKindKey, transaction);
                    // An ApplyingOfInheritance that already joins the same BaseMonoParentKind node
                    // to the expected layer is reused. A null result means none exists yet.
                    Node newApplyingOfInheritanceLinkNode = applyingOfInheritanceKind.GetNode(transaction, mplModeMonoParentKindNode, modeMonoParentKindNode);
                    if (newApplyingOfInheritanceLinkNode == null)
                    {
                        // Child order matters: BaseMonoParentKind node first, then layer, the same
                        // order GetNode uses. FindModeLinkKind picks the concrete link kind that
                        // accepts this pair.
                        List<Node> modeLinkChildren = new List<Node>();
                        modeLinkChildren.Add(mplModeMonoParentKindNode);
                        modeLinkChildren.Add(modeMonoParentKindNode);
                        LinkKind newApplyingOfInheritanceLinkKind = applyingOfInheritanceKind.LinkParentConstraints.FindModeLinkKind(modeLinkChildren, transaction);

                        newApplyingOfInheritanceLinkNode = new LinkNode(newApplyingOfInheritanceLinkKind,
                            modeLinkChildren.ToArray(), transaction);
                    }

                    // The same reuse-or-create step is applied to the ModeGenesis itself, keyed by
                    // the mode kind node and the ApplyingOfInheritance link.
                    Node newModeGenesisNode = modeGenesisKind.GetNode(transaction, modeKindNode, newApplyingOfInheritanceLinkNode);
                    if (newModeGenesisNode == null)
                    {
                        List<Node> modeLinkChildren = new List<Node>();
                        modeLinkChildren.Add(modeKindNode);
                        modeLinkChildren.Add(newApplyingOfInheritanceLinkNode);
                        LinkKind newModeGenesisLinkKind = modeGenesisKind.LinkParentConstraints.FindModeLinkKind(modeLinkChildren, transaction);

                        newModeGenesisNode = new LinkNode(newModeGenesisLinkKind, modeLinkChildren.ToArray(), transaction);
                    }

                    // The prefix read from the old ModeGenesis is carried over to the replacement.
                    newModeGenesisNode.SetNode(modePrefixState, modePrefix, transaction);
                    
                    // Only the ModeGenesis link is deleted here; the previous
                    // ApplyingOfInheritance link is left in place. The message lists the prefix,
                    // the old layer key and the new layer key.
                    nodeSet.Delete(modeGenesisNode, transaction);
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixModeGenesis,
                        modePrefix, inheritanceLayerNode.GetKey(transaction), modeMonoParentKindNode.GetKey(transaction)));
                }
            }

            // Vérification des prefix qui sont dans une lignée du mode kind mais qui n'ont pas de mode genesis.
            Dictionary<TreeNode, HeapNode> possibleInheritanceLayerKind = new Dictionary<TreeNode,HeapNode>();
            // treeCouches lists the layers that already have a ModeGenesis. The dictionary maps
            // each ancestor layer that lacks one to the prefix it should get.
            List<TreeNode> treeCouches = new List<TreeNode>();
            // The BaseMonoParentKind node that the mode kind points at. New ApplyingOfInheritance
            // links below use it as their first child.
            TreeNode rootNode = (TreeNode)modeKindNode.GetNode(modeMonoParentSubKindState, transaction);
            // Récupération des couches qui existent déjà
            foreach (LinkNode modeGenesisNode in modeKindNode.Children(modeKindKindKey, transaction))
            {
                HeapNode modePrefix = (HeapNode)modeGenesisNode.GetNode(modePrefixState, transaction);
                // The prefix's contributor is the tree node whose parent chain is climbed in step
                // with the layer chain.
                TreeNode prefixMode = (TreeNode) modePrefix.GetContributor(transaction);
                LinkNode appayingOfInheritanceLinkNode = (LinkNode)modeGenesisNode.GetNode(linkKindKindKey, transaction);
                TreeNode inheritanceLayerNode = (TreeNode)appayingOfInheritanceLinkNode.GetNode(inheritanceLayerKindKey, transaction);

                treeCouches.Add(inheritanceLayerNode);
                // A layer recorded earlier as a missing ancestor is dropped once a ModeGenesis for
                // it turns up. Layers in treeCouches are excluded by the loop condition below, so
                // the result does not depend on the order of the children.
                possibleInheritanceLayerKind.Remove(inheritanceLayerNode);

                // Remontée des couches parentes jusqu'à la couche racine
                TreeNode parentLayer = (TreeNode)inheritanceLayerNode.GetNode(layerParentState, transaction);
                // The starting parent prefix is the ModePrefix heap node under the parent of the
                // current prefix's contributor, one level above the current one.
                HeapNode parentPrefix = prefixMode.GetParent(transaction).Child(modePrefixKineages, transaction);
                // The climb stops at the "iRoot" layer, at a layer that already has a ModeGenesis,
                // or at one already recorded. For example, with layers C→B→A→iRoot and a
                // ModeGenesis only on C, B and A are recorded with the prefixes found one and two
                // levels above C's contributor.
                while (parentLayer.GetKey(transaction).ToString() != "iRoot" && !treeCouches.Contains(parentLayer)
                    && !possibleInheritanceLayerKind.ContainsKey(parentLayer))
                {
                    possibleInheritanceLayerKind.Add(parentLayer, parentPrefix);
                    parentLayer = (TreeNode)parentLayer.GetNode(layerParentState, transaction);
                    // The next prefix is found from the current prefix's contributor, going to its
                    // parent and then to that parent's ModePrefix child. Layer and prefix
                    // therefore move up together, one level per iteration.
                    parentPrefix = ((TreeNode)parentPrefix.GetContributor(transaction)).GetParent(transaction).Child(modePrefixKineages, transaction);
                }
            }

            // Création des noeuds pour les prefixes n'ayant pas de mode genesis
            foreach (TreeNode layer in possibleInheritanceLayerKind.Keys)
            {
                // The prefix recorded for this layer during the climb above.
                HeapNode tempPrefix = possibleInheritanceLayerKind[layer];

                // An ApplyingOfInheritance that already joins rootNode to this layer is reused.
                // One is created only when GetNode returns null.
                Node mplModeMonoParentKindNode = applyingOfInheritanceKind.GetNode(transaction, rootNode, layer);
                if (mplModeMonoParentKindNode == null)
                {
                    Node[] modeLinkChildren = new Node[] { rootNode, layer };
                    LinkKind mdpModeMonoParentKindLinkKind = applyingOfInheritanceKind.LinkParentConstraints.FindModeLinkKind(new List<Node>(modeLinkChildren), transaction);

                    mplModeMonoParentKindNode = new LinkNode(mdpModeMonoParentKindLinkKind, modeLinkChildren, transaction);
                }

                // The new ModeGenesis joins the mode kind node and the ApplyingOfInheritance link.
                // It is created here without first looking for an existing one.
                Node[] modeGenesisChildren = new Node[] { modeKindNode, mplModeMonoParentKindNode };
                LinkKind modeKindLinkKind = modeGenesisKind.LinkParentConstraints.FindModeLinkKind(new List<Node>(modeGenesisChildren), transaction);
                LinkNode mnModeKindNode = new LinkNode(modeKindLinkKind, modeGenesisChildren, transaction);

                // The recorded prefix is attached through the ModePrefix state. The message then
                // reports the layer key and the key of the prefix's contributor.
                mnModeKindNode.SetNode(modePrefixState, tempPrefix, transaction);
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixAddModeGenesis, 
                    layer.GetKey(transaction), ((TreeNode)tempPrefix.GetContributor(transaction)).GetKey(transaction)));
            }
        }

        /// <summary>
        /// Correction d'un kind.
        /// </summary>
        /// <param name="kindNode">Noeud du kind.</param>
        /// <param name="kind">Kind considéré.</param>
        private void fixKind(TreeNode kindNode, Kind kind)
        {
            // Récupération de la liste des propriétés
            TreeKind propertyKind = (TreeKind)nodeSet.FindKind("Property", transaction);
            LinkKind propertyGroupKind = (LinkKind)nodeSet.FindKind("PropertyGroup", transaction);
            TreeKind stateKind = (TreeKind)nodeSet.FindKind("State", transaction);            

            // Kind-level flags are synchronised first. The lazy-loading check below then compares
            // mode kinds against the base kind's already corrected value.
            fixKindAttributes(kind, kindNode);

            // Correction des propriétés et des états
            List<TreeNode> propertyNodes = new List<TreeNode>();
            // Property and state nodes of this kind hang from the first PropertyGroup link found
            // under the kind node through PropertyGroup's first key kind.
            LinkNode propertyGroupNode = (LinkNode)kindNode.Children(propertyGroupKind.KeyKinds[0, transaction], transaction)[0];

            // propertyNodes collects every node matched to a live property. Any sibling node not
            // in it is treated as stale further down.
            foreach (Property property in kind.GetProperties(transaction))
            {
                // On ne vérifie que les propriétés définies dans le kind
                if (property.Kind != kind) continue;

                TreeNode propertyNode = null;

                // States are matched by version and by the code of their target kind, not by their
                // own code. A state whose node key differs from its code is still found, and
                // fixProperty then takes the node key as the new code.
                if (property is State)
                {
                    // Recherche de l'état dans la structure (on prend également en compte la version des états)
                    foreach (TreeNode possiblePropertyNode in propertyGroupNode.Children(propertyKind.GetParentRelation(transaction), transaction))
                    {
                        // Only nodes of kind State are compared. The target of a node is read
                        // through its StateParent state and compared by key against the live
                        // state's target kind code.
                        if (possiblePropertyNode.GetKind(transaction).Is(nodeSet.FindKind("State", transaction), transaction))
                        {
                            if ((string)possiblePropertyNode.GetValue(stateKind.Fields["Version", transaction], transaction)
                                == ((State)property).GetVersion(transaction)
                                && (string)((TreeNode)possiblePropertyNode.GetNode(stateKind.States[nodeSet.FindKind("Kind", transaction), "StateParent", transaction], transaction)).GetKey(transaction) ==
                                ((State)property).GetStateKind(transaction).GetCode(transaction))
                            {
                                propertyNode = possiblePropertyNode;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Recherche simple pour les autres propriétés
                    propertyNode = propertyGroupNode.Child(propertyKind.GetParentRelation(transaction), property.GetCode(transaction), transaction);
                }

                // A property with no matching node is left as it is and is not added to
                // propertyNodes.
                if (propertyNode == null)
                {
                    continue;
                }

                // The node's values are pushed onto the live property. Recording the node
                // afterwards protects it from the deletion loop below.
                fixProperty(kind, propertyNode, property);
                propertyNodes.Add(propertyNode);
            }

            // Suppression des propriétés qui ne sont plus dans la structure
            foreach (TreeNode propertyNode in new List<Node>(propertyGroupNode.Children(propertyKind.GetParentRelation(transaction), transaction)))
            {
                // The children are copied into a new list first, because nodes are deleted while
                // iterating. Nodes matched to no live property are removed, except
                // GetterExpression nodes, which are kept even though they match none. The deletion
                // covers whatever DeleteCascadeNodes returns for the node.
                if (!propertyNodes.Contains(propertyNode)
                    && !propertyNode.GetKind(transaction).Is(nodeSet.FindKind("GetterExpression", transaction), transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixPropertyNotInStructure,
                        propertyNode.ToString(transaction), kind.ToString(transaction)));

                    // Suppression du noeud lui même
                    nodeSet.Delete(propertyNode.DeleteCascadeNodes(transaction), transaction);
                }
            }

            // This runs after fixKindAttributes, so mode kinds inherit the lazy-loading value just
            // read from the base kind's node.
            fixKindLazyLoadingInheritanceConsistency(kind);

            // These checks are not exclusive. A base TreeKind goes through both fixTreeKind and
            // fixMonoParenthood, and fixOnlyKind also runs for non-base OnlyKinds.
            if (kind is LinkKind && kind.IsBaseKind)
               fixLinkKind((LinkKind)kind, kindNode);

            if (kind is HeapKind && kind.IsBaseKind)
                fixHeapKind((HeapKind)kind, kindNode);

            if (kind is TreeKind && kind.IsBaseKind)
                fixTreeKind((TreeKind)kind, kindNode);

            if ((kind is TreeKind || kind is OnlyKind) && kind.IsBaseKind)
                fixMonoParenthood(kind, kindNode);

            if (kind is OnlyKind)
                fixOnlyKind((OnlyKind)kind, kindNode);
        }

        /// <summary>
        /// Copies four Kind node values onto the live kind: AreTypedConstantsGenerated,
        /// IsReferenceData, the plural (stored in GroupingNodeCode) and the description. For base
        /// kinds it also copies the lazy-loading status. Each value is compared first, and a
        /// message with code, old value and new value is sent before the setter is called.
        /// </summary>
        void fixKindAttributes(Kind kind, TreeNode kindNode)
        {
            TreeKind baseKindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);

            if (kind.GetAreTypedConstantsGenerated(transaction) != (bool)kindNode.GetValue(baseKindKind.Fields["AreTypedConstantsGenerated", transaction], transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKindAreTypedConstantsGenerated, 
                    kind.GetCode(transaction), kind.GetAreTypedConstantsGenerated(transaction), (bool)kindNode.GetValue(baseKindKind.Fields["AreTypedConstantsGenerated", transaction], transaction)));
                kind.SetAreTypedConstantsGenerated(
                    (bool)kindNode.GetValue(baseKindKind.Fields["AreTypedConstantsGenerated", transaction], transaction), transaction);
            }

            if (kind.GetIsReferenceData(transaction) != (bool)kindNode.GetValue(baseKindKind.Fields["IsReferenceData", transaction], transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKindIsReferenceData,
                    kind.GetCode(transaction), kind.GetIsReferenceData(transaction), (bool)kindNode.GetValue(baseKindKind.Fields["IsReferenceData", transaction], transaction)));
                kind.SetIsReferenceData(
                    (bool)kindNode.GetValue(baseKindKind.Fields["IsReferenceData", transaction], transaction), transaction);
            }

            // The plural is compared as a plain string. A null on one side and "" on the other
            // count as different here, unlike the description check below.
            if (kind.GetPlural(transaction) != (string)kindNode.GetValue(baseKindKind.Fields["GroupingNodeCode", transaction], transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKindPlural,
                    kind.GetCode(transaction), kind.GetPlural(transaction), (string)kindNode.GetValue(baseKindKind.Fields["GroupingNodeCode", transaction], transaction)));
                kind.SetPlural(
                    (string)kindNode.GetValue(baseKindKind.Fields["GroupingNodeCode", transaction], transaction), transaction);
            }

            // Null descriptions are treated as "". For example, a kind with no description and a
            // node holding "" are seen as equal, and nothing is reported.
            if ((kind.GetDescription(transaction) ?? "") != ((string)kindNode.GetValue(baseKindKind.Fields["Description", transaction], transaction) ?? ""))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKindDescription, 
                    kind.GetCode(transaction), kind.GetDescription(transaction), (string)kindNode.GetValue(baseKindKind.Fields["Description", transaction], transaction)));
                kind.SetDescription((string)
                    kindNode.GetValue(baseKindKind.Fields["Description", transaction], transaction), transaction);
            }

            // Rétablissement des attributs spécifiques aux baseKind

            if (kind.IsBaseKind)
            {
                TreeKind baseKindKindKind = (TreeKind)nodeSet.FindKind("BaseKind", transaction);
                TreeKind lazyLoadingKind = (TreeKind)nodeSet.FindKind("LazyLoading", transaction);
                // The base kind's lazy-loading state points at a status tree node whose key is the
                // name of a LazyLoadingStatus member.
                State lazyLoadingState = baseKindKindKind.States[lazyLoadingKind, "", transaction];
                string statusNodeString = (string)((TreeNode)kindNode.GetNode(lazyLoadingState, transaction)).GetKey(transaction);
                try
                {
                    // Enum.Parse throws for a name that is not a member. The catch below then
                    // falls back to AlwaysPresent.
                    LazyLoadingStatus statusNode = (LazyLoadingStatus)Enum.Parse(typeof(LazyLoadingStatus), statusNodeString);

                    // A valid status that differs from the kind's current one wins: the kind takes
                    // the node's status.
                    if (statusNode != kind.GetLazyLoading(transaction))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKindLazyLoading, 
                            kind.GetCode(transaction), kind.GetLazyLoading(transaction), statusNodeString));
                        kind.SetLazyLoading(statusNode, transaction);
                    }
                }
                catch (Exception)
                {
                    // Fallback path: the message shows the kind code, its current status,
                    // AlwaysPresent and the unparsable name. The kind node is then re-pointed at
                    // the root's AlwaysPresent status node, and the live kind is set to match.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKindLazyLoadingDefault,
                        kind.GetCode(transaction), kind.GetLazyLoading(transaction), LazyLoadingStatus.AlwaysPresent, statusNodeString));
                    kindNode.SetNode(lazyLoadingState, kind.NodeSet.Root.Child(
                        lazyLoadingKind.GetParentRelation(transaction), "AlwaysPresent", transaction),
                                     transaction);
                    kind.SetLazyLoading(LazyLoadingStatus.AlwaysPresent, transaction);
                }
            }
        }

        /// <summary>
        /// Removes lazy-loading status nodes under the root whose key is not a LazyLoadingStatus
        /// name. Kinds that point at such a node are moved to the AlwaysPresent status node before
        /// it is deleted.
        /// </summary>
        void fixLazyLoadingBadValues()
        {
            // Supprime les noeuds qui ne sont pas des valeurs lazyloading
            TreeKind kindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);
            TreeKind baseKindKind = (TreeKind)nodeSet.FindKind("BaseKind", transaction);
            TreeKind lazyLoadingKind = (TreeKind)nodeSet.FindKind("LazyLoading", transaction);
            // State on BaseKind that links a kind node to its lazy-loading status node. It is used
            // in both directions: to list the kinds of a status node and to re-point them.
            State lazyLoadingState = baseKindKind.States[lazyLoadingKind, "", transaction];

            // The AlwaysPresent node is looked up once. Every kind hanging from an invalid status node is
            // moved to it.
            Node neverNode = nodeSet.Root.Child(lazyLoadingKind.GetParentRelation(transaction), LazyLoadingStatus.AlwaysPresent.ToString(), transaction);

            // pour détecter les bonnes valeurs 
            foreach (TreeNode statusNode in nodeSet.Root.Children(lazyLoadingKind.GetParentRelation(transaction), transaction))
            {
                try
                {
                    // The parsed value is not used. The parse only tests whether the key is a
                    // valid status name.
                    LazyLoadingStatus c = (LazyLoadingStatus)Enum.Parse(typeof(LazyLoadingStatus), (string)
                        statusNode.GetKey(transaction));
                }
                catch (Exception)
                {
                    // Every kind node hanging from the invalid status node is re-pointed at
                    // AlwaysPresent.
                    foreach (Node kindNode in statusNode.Children(lazyLoadingState, transaction))
                        kindNode.SetNode(lazyLoadingState, neverNode, transaction);

                    // The status node is deleted only once no kind points at it any more. If some
                    // kind is still attached, the node stays and nothing is reported.
                    if (statusNode.Children(lazyLoadingState, transaction).Count == 0)
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixLazyLoadingDeleteOldNode,
                            (string)statusNode.GetKey(transaction)));
                        nodeSet.Delete(statusNode, transaction);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a base kind's lazy-loading status onto each of its mode kinds. For example, if
        /// the base kind is AlwaysPresent and one mode kind has another status, that mode kind is
        /// set to AlwaysPresent.
        /// </summary>
        void fixKindLazyLoadingInheritanceConsistency(Kind kind)
        {
            // The kind coded "Role" is excluded from this propagation.
            if (kind.GetCode(transaction) == "Role") return;
            // on ne corrige cette caractéristique que pour les kind de base,
            // car elle subira apres un recalage les caractéristiques des baseKind
            if (! kind.IsBaseKind)
            {
                return;
            }

            foreach (Kind modeKind in kind.GetAllModeKinds(transaction))
            {
                // Only differing mode kinds are reported and updated. The base kind's value itself
                // is never changed here.
                if (kind.GetLazyLoading(transaction) != modeKind.GetLazyLoading(transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKindLazyLoadingInheritanceInconsistency,
                        modeKind.GetCode(transaction), modeKind.GetLazyLoading(transaction), kind.GetLazyLoading(transaction)));
                    modeKind.SetLazyLoading(kind.GetLazyLoading(transaction), transaction);
                }
            }
        }

        void fixMonoParenthood(Kind kind, TreeNode kindNode)
        {
        }

        /// <summary>
        /// Copies key constraints from a base tree kind's node onto its live key: lengths for
        /// string keys, bounds for int, decimal and date-time keys, plus time-zone and accuracy
        /// settings for date-time keys. It also copies CanBeFrozen.
        /// </summary>
        void fixTreeKind(TreeKind treeKind, TreeNode treeKindNode)
        {
            // ret becomes true when the node's kind does not match the key type, for example a
            // StringKey on a node whose kind is BaseRankTreeKind. The key-attribute blocks below
            // are then skipped, because the node does not carry that key type's fields.
            bool ret = false;

            TreeKind baseTreeKindKind = (TreeKind)nodeSet.FindKind("BaseTreeKind", transaction);
            LinkKind contributionLinkKind = (LinkKind)nodeSet.FindKind("ContributionLink", transaction);
            HeapKind dsetaClassKind = (HeapKind)nodeSet.FindKind("DsetaClass", transaction);
            TreeKind baseMonoParentKindKind = (TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction);
            // CanBeFrozen is optional in the metastructure. When BaseMonoParentKind has no such
            // field, the check at the end of the method is skipped.
            Field canBeFrozenField = baseMonoParentKindKind.Fields.Contains("CanBeFrozen", transaction) ?
                baseMonoParentKindKind.Fields["CanBeFrozen", transaction] : null;

            // Vérification que la clef du kind est une clef rang string, enfouie,
            // ou autoincrément (les autres kinds n'ont pas de métastructure à ce niveau)
            if (treeKind.GetKey(transaction) is RankKey && treeKindNode.GetKind(transaction).GetCode(transaction) !=
                   "BaseRankTreeKind" || treeKind.GetKey(transaction) is StringKey && 
                   treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseStringTreeKind" ||
                   treeKind.GetKey(transaction) is IntKey &&
                   treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseIntTreeKind" ||
                   treeKind.GetKey(transaction) is AutoIncrementKey &&
                   treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseAutoIncrementTreeKind" ||
                   treeKind.GetKey(transaction) is DecimalKey && 
                   treeKindNode.GetKind(transaction).GetCode(transaction) !=
                   "BaseDecimalTreeKind" || treeKind.GetKey(transaction) is DateTimeKey &&
                   treeKindNode.GetKind(transaction).GetCode(transaction) != "BaseDateTimeTreeKind")
                ret = true;

            // Vérification et correction des propriétés de clef de l'arbre doivent
            // ^etre les mêmes que la métastructure
            if (!ret && treeKind.GetKey(transaction) is StringKey)
            {
                // String keys take KeyMinLength and KeyMaxLength from fields declared on
                // BaseStringTreeKind. Both values are cast to int, so both must be set on the
                // node.
                TreeKind baseStringTreeKindKind = (TreeKind)nodeSet.FindKind("BaseStringTreeKind", transaction);

                // Lecture des attributs de l'arbre clef
                Field keyMinLength = baseStringTreeKindKind.Fields["KeyMinLength", transaction];
                Field keyMaxLength = baseStringTreeKindKind.Fields["KeyMaxLength", transaction];

                // Lecture des attributs de la métastructure métastucture
                if (((StringKey)treeKind.GetKey(transaction)).GetMinLength(transaction) !=
                    (int)treeKindNode.GetValue(keyMinLength, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMinLength", treeKind.GetCode(transaction), ((StringKey)treeKind.GetKey(transaction)).GetMinLength(transaction), 
                        (int)treeKindNode.GetValue(keyMinLength, transaction)));
                    ((StringKey)treeKind.GetKey(transaction)).SetMinLength(
                        (int)treeKindNode.GetValue(keyMinLength, transaction), transaction);
                }

                if (((StringKey)treeKind.GetKey(transaction)).GetMaxLength(transaction) !=
                    (int)treeKindNode.GetValue(keyMaxLength, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMaxLength", treeKind.GetCode(transaction), ((StringKey)treeKind.GetKey(transaction)).GetMaxLength(transaction), 
                        (int)treeKindNode.GetValue(keyMaxLength, transaction)));
                    ((StringKey)treeKind.GetKey(transaction)).SetMaxLength(
                        (int)treeKindNode.GetValue(keyMaxLength, transaction), transaction);
                }
            }
            else if (!ret && treeKind.GetKey(transaction) is IntKey)
            {
                // Same synchronisation for int keys, using the KeyMinValue and KeyMaxValue fields
                // of BaseIntTreeKind.
                TreeKind baseIntTreeKindKind = (TreeKind)nodeSet.FindKind("BaseIntTreeKind", transaction);

                // Lecture des attributs de l'arbre clef
                Field keyMinValue = baseIntTreeKindKind.Fields["KeyMinValue", transaction];
                Field keyMaxValue = baseIntTreeKindKind.Fields["KeyMaxValue", transaction];

                // Lecture des attributs de la métastructure métastucture
                if (((IntKey)treeKind.GetKey(transaction)).GetMinValue(transaction) !=
                    (int)treeKindNode.GetValue(keyMinValue, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMinValue", treeKind.GetCode(transaction), ((IntKey)treeKind.GetKey(transaction)).GetMinValue(transaction), 
                        (int)treeKindNode.GetValue(keyMinValue, transaction)));
                    ((IntKey)treeKind.GetKey(transaction)).SetMinValue(
                        (int)treeKindNode.GetValue(keyMinValue, transaction), transaction);
                }

                if (((IntKey)treeKind.GetKey(transaction)).GetMaxValue(transaction) !=
                    (int)treeKindNode.GetValue(keyMaxValue, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMaxValue", treeKind.GetCode(transaction), ((IntKey)treeKind.GetKey(transaction)).GetMaxValue(transaction), 
                        (int)treeKindNode.GetValue(keyMaxValue, transaction)));
                    ((IntKey)treeKind.GetKey(transaction)).SetMaxValue(
                        (int)treeKindNode.GetValue(keyMaxValue, transaction), transaction);
                }
            }
            else if (!ret && treeKind.GetKey(transaction) is DecimalKey)
            {
                // Decimal keys use the decimal-typed KeyMinValue and KeyMaxValue fields of
                // BaseDecimalTreeKind.
                TreeKind baseDecimalTreeKindKind = (TreeKind)nodeSet.FindKind("BaseDecimalTreeKind", transaction);

                // Lecture des attributs de l'arbre clef
                Field keyMinValue = baseDecimalTreeKindKind.Fields["KeyMinValue", transaction];
                Field keyMaxValue = baseDecimalTreeKindKind.Fields["KeyMaxValue", transaction];

                // Lecture des attributs de la métastructure métastucture
                if (((DecimalKey)treeKind.GetKey(transaction)).GetMinValue(transaction) !=
                    (decimal)treeKindNode.GetValue(keyMinValue, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMinValue", treeKind.GetCode(transaction), ((DecimalKey)treeKind.GetKey(transaction)).GetMinValue(transaction), 
                        (decimal)treeKindNode.GetValue(keyMinValue, transaction)));
                    ((DecimalKey)treeKind.GetKey(transaction)).SetMinValue(
                        (decimal)treeKindNode.GetValue(keyMinValue, transaction), transaction);
                }

                if (((DecimalKey)treeKind.GetKey(transaction)).GetMaxValue(transaction) !=
                    (decimal)treeKindNode.GetValue(keyMaxValue, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMaxValue", treeKind.GetCode(transaction), ((DecimalKey)treeKind.GetKey(transaction)).GetMaxValue(transaction), 
                        (decimal)treeKindNode.GetValue(keyMaxValue, transaction)));
                    ((DecimalKey)treeKind.GetKey(transaction)).SetMaxValue(
                        (decimal)treeKindNode.GetValue(keyMaxValue, transaction), transaction);
                }
            }

            // Date-time keys have four settings: minimum, maximum, time-zone invariance, and an
            // accuracy held as a state towards a DateTimeTreeKindAccuracy node.
            if (!ret && treeKind.GetKey(transaction) is DateTimeKey)
            {
                TreeKind baseDateTimeTreeKindKind = (TreeKind)nodeSet.FindKind("BaseDateTimeTreeKind", transaction);
                TreeKind dateTimeTreeKindAccuracyKind = (TreeKind)nodeSet.FindKind("DateTimeTreeKindAccuracy", transaction);
                Field keyMinValue = baseDateTimeTreeKindKind.Fields["KeyMinValue", transaction];
                Field keyMaxValue = baseDateTimeTreeKindKind.Fields["KeyMaxValue", transaction];
                // The accuracy target node's key is the name of a DateTimeKeyAccuracy member. That
                // name is what gets compared with the key's current accuracy.
                State accuracyState = baseDateTimeTreeKindKind.States[dateTimeTreeKindAccuracyKind, "", transaction];
                Field timeZoneInvariantField = baseDateTimeTreeKindKind.Fields["TimeZoneInvariant", transaction];

                if (((DateTimeKey)treeKind.GetKey(transaction)).GetMinValue(transaction) !=
                    (DateTime)treeKindNode.GetValue(keyMinValue, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMinValue", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetMinValue(transaction).ToString(), 
                        ((DateTime)treeKindNode.GetValue(keyMinValue, transaction)).ToString()));
                    ((DateTimeKey)treeKind.GetKey(transaction)).SetMinValue(
                        (DateTime)treeKindNode.GetValue(keyMinValue, transaction), transaction);
                }

                if (((DateTimeKey)treeKind.GetKey(transaction)).GetMaxValue(transaction) !=
                    (DateTime)treeKindNode.GetValue(keyMaxValue, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "KeyMaxValue", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetMaxValue(transaction).ToString(), 
                        ((DateTime)treeKindNode.GetValue(keyMaxValue, transaction)).ToString()));
                    ((DateTimeKey)treeKind.GetKey(transaction)).SetMaxValue(
                        (DateTime)treeKindNode.GetValue(keyMaxValue, transaction), transaction);
                }

                if (((DateTimeKey)treeKind.GetKey(transaction)).GetTimeZoneInvariant(transaction) !=
                    (bool)treeKindNode.GetValue(timeZoneInvariantField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "TimeZoneInvariant", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetTimeZoneInvariant(transaction).ToString(), 
                        ((bool)treeKindNode.GetValue(timeZoneInvariantField, transaction)).ToString()));
                    ((DateTimeKey)treeKind.GetKey(transaction)).SetTimeZoneInvariant(
                        (bool)treeKindNode.GetValue(timeZoneInvariantField, transaction), transaction);
                }

                // The comparison uses the enum's ToString against the node key. For example, a key
                // whose accuracy prints as "Day" matches a node keyed "Day".
                if (((DateTimeKey)treeKind.GetKey(transaction)).GetAccuracy(transaction).ToString() !=
                    (string)((TreeNode)treeKindNode.GetNode(accuracyState, transaction)).GetKey(transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKeyAttribute,
                        "Accuracy", treeKind.GetCode(transaction), ((DateTimeKey)treeKind.GetKey(transaction)).GetAccuracy(transaction).ToString(), 
                        (string)((TreeNode)treeKindNode.GetNode(accuracyState, transaction)).GetKey(transaction)));
                    // The node key is parsed back into DateTimeKeyAccuracy. A key that is not a
                    // member name makes Enum.Parse throw, and nothing here catches it.
                    string accuracyNode = (string)((TreeNode)treeKindNode.GetNode(accuracyState, transaction)).GetKey(transaction);
                    ((DateTimeKey)treeKind.GetKey(transaction)).SetAccuracy(
                        (DateTimeKeyAccuracy)Enum.Parse(typeof(DateTimeKeyAccuracy), accuracyNode), transaction);
                }
            }

            if (!ret && treeKind.GetKey(transaction) is AutoIncrementKey)
            {
                TreeKind baseAutoIncrementTreeKindKind = (TreeKind)nodeSet.FindKind("BaseAutoIncrementTreeKind", transaction);
                // For auto-increment keys, the last value lives on the
                // AutoIncrementTreeKeyProperties only-child found under the kind node through its
                // parent relation, not on the kind node itself.
                OnlyKind autoIncrementTreeKeyPropertiesKind = (OnlyKind)nodeSet.FindKind("AutoIncrementTreeKeyProperties", transaction);

                // Lecture des attributs de l'arbre clef
                Field keyLastValue = autoIncrementTreeKeyPropertiesKind.Fields["KeyLastValue", transaction];

                // Lecture des attributs de la métastructure métastucture
                if (((AutoIncrementKey)treeKind.GetKey(transaction)).GetLastValue(transaction) !=
                    (int)treeKindNode.Child(autoIncrementTreeKeyPropertiesKind.GetParentRelation(transaction), transaction).GetValue(keyLastValue, transaction))
                {
                    // The message reports the key's last value next to the value stored in the
                    // only-child node.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerTreeKeyAttributeDifferentsInNodesAndStructure,
                        "KeyLastValue", treeKind.GetCode(transaction), ((AutoIncrementKey)treeKind.GetKey(transaction)).GetLastValue(transaction).ToString(), 
                        ((int)treeKindNode.Child(autoIncrementTreeKeyPropertiesKind.GetParentRelation(transaction), transaction).GetValue(keyLastValue, transaction)).ToString()));
                    ((AutoIncrementKey)treeKind.GetKey(transaction)).SetLastValue(
                        ((AutoIncrementKey)treeKind.GetKey(transaction)).GetLastValue(transaction), transaction);
                }
            }
            // CanBeFrozen is synced only for base kinds, and only when the metastructure defines
            // the field.
            if (treeKind.IsBaseKind && canBeFrozenField != null && treeKind.GetCanBeFrozen(transaction) != (bool)treeKindNode.GetValue(canBeFrozenField, transaction))
            {
                string canBe = treeKind.GetCanBeFrozen(transaction).ToString();
                string can = ((bool) (treeKindNode.GetValue(canBeFrozenField, transaction))).ToString();
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixTreeKindCanBeFrozen, 
                    treeKind.GetCode(transaction), canBe, can));
                treeKind.SetCanBeFrozen((bool)(treeKindNode.GetValue(canBeFrozenField, transaction)), transaction);
            }
        }

        void fixHeapKind(HeapKind heapKind, TreeNode heapKindNode)
        { }

        /// <summary>
        /// Matches each key kind of a base link kind to a KeyKind child node by parent kind code
        /// and version. It then syncs rank, reverse version and CanBeFrozen from that node.
        /// </summary>
        void fixLinkKind(LinkKind linkKind, TreeNode linkKindNode)
        {
            TreeKind kindKind = (TreeKind)nodeSet.FindKind("Kind", transaction);
            TreeKind keyKindKind = (TreeKind)nodeSet.FindKind("KeyKind", transaction);
            Field reverseVersionField = keyKindKind.Fields["ReverseVersion", transaction];
            Field canBeFrozenField = keyKindKind.Fields.Contains("CanBeFrozen", transaction) ?
                keyKindKind.Fields["CanBeFrozen", transaction] : null;

            // Comparaison des rangs des clefs 
            int keyKindRank = 0;

            // keyKindRank is the 0-based position of the key kind in the link kind's own list.
            foreach (KeyKind keyKind in linkKind.KeyKinds[transaction])
            {
                TreeNode keyKindNode = null;
                // keyKindNodeRank counts the KeyKind nodes examined before a match, in
                // ChildrenFilteredAndSorted order. At a match it therefore equals the node's
                // 0-based position.
                int keyKindNodeRank = 0;

                foreach (TreeNode possibleKeyKindNode in linkKindNode.ChildrenFilteredAndSorted(keyKindKind, transaction))
                {
                    // A node matches when the key of its KeyParent target equals the key kind's
                    // parenthood kind code and its Version field equals the key kind's version.
                    if ((string)((TreeNode)possibleKeyKindNode.GetNode(keyKindKind.States[
                        kindKind, "KeyParent", transaction], transaction)).GetKey(transaction) == keyKind.ParenthoodKind.GetCode(transaction) &&
                        (string)possibleKeyKindNode.GetValue(keyKindKind.Fields["Version", transaction], transaction) == keyKind.GetVersion(transaction))
                    {
                        keyKindNode = possibleKeyKindNode;

                        // Recherche du rang
                        if (keyKindRank != keyKindNodeRank)
                        {
                            // Both positions are shown 1-based. For example, the second key kind
                            // in the list matched at the third node gives "2" and "3", and
                            // SetRank(3) is called.
                            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixKeyKindRank,
                                linkKind.GetCode(transaction) + "." + keyKind.GetVersion(transaction) + keyKind.ParenthoodKind.GetCode(transaction), keyKindRank + 1, keyKindNodeRank + 1));
                            keyKind.SetRank(keyKindNodeRank + 1, transaction);
                        }

                        if (keyKind.GetReverseVersion(transaction) != (string)keyKindNode.GetValue(reverseVersionField, transaction))
                        {
                            // "<null>" only replaces a null in the message text. The setter below
                            // receives the node's raw value, null included.
                            string canBe = keyKind.GetReverseVersion(transaction) ?? "<null>";
                            string can = (string)keyKindNode.GetValue(reverseVersionField, transaction) ?? "<null>";
                            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                                        string.Format(Internationalization.Properties.Resources.
                                                                          CheckerFixKeyKindReverseVersion,
                                                                      (linkKind.GetCode(transaction) + "." +
                                                                       keyKind.GetVersion(transaction) +
                                                                       keyKind.ParenthoodKind.GetCode(transaction)),
                                                                      canBe, can));
                            keyKind.SetReverseVersion(
                                (string)keyKindNode.GetValue(reverseVersionField, transaction), transaction);
                        }

                        if (canBeFrozenField != null && keyKind.GetCanBeFrozen(transaction) != (bool)keyKindNode.GetValue(canBeFrozenField, transaction))
                        {
                            string canBe = keyKind.GetCanBeFrozen(transaction).ToString();
                            string can = ((bool) (keyKindNode.GetValue(canBeFrozenField, transaction))).ToString();
                            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                                        string.Format(Internationalization.Properties.Resources.
                                                                          CheckerFixKeyKindCanBeFrozen,
                                                                      (linkKind.GetCode(transaction) + "." +
                                                                       keyKind.GetVersion(transaction) +
                                                                       keyKind.ParenthoodKind.GetCode(transaction)),
                                                                      canBe, can));
                            keyKind.SetCanBeFrozen(
                                (bool)(keyKindNode.GetValue(canBeFrozenField, transaction)), transaction);
                        }
                        // Only the first matching node is used. A key kind with no matching node
                        // is left unchanged.
                        break;
                    }

                    // The counter advances only past non-matching nodes, because a match leaves
                    // the loop before this line.
                    keyKindNodeRank++;
                }

                keyKindRank++;
            }
        }

        /// <summary>
        /// Syncs an only kind's mandatory flag from the kind of its node, then syncs the modal flag
        /// and CanBeFrozen for base kinds. Mandatory is settled first because the modal check
        /// depends on it.
        /// </summary>
        void fixOnlyKind(OnlyKind onlyKind, TreeNode onlyKindNode)
        {
            // The Modal field is declared on BaseOptionalOnlyKind, so it is read only for kinds
            // that are not mandatory.
            TreeKind baseOnlyKindKind = (TreeKind)nodeSet.FindKind("BaseOptionalOnlyKind", transaction);
            Field modalField = baseOnlyKindKind.Fields["Modal", transaction];
            TreeKind baseMonoParentKindKind = (TreeKind)nodeSet.FindKind("BaseMonoParentKind", transaction);
            Field canBeFrozenField = baseMonoParentKindKind.Fields.Contains("CanBeFrozen", transaction) ?
                baseMonoParentKindKind.Fields["CanBeFrozen", transaction] : null;

            // Correction de la propriété modal des carateristiques d'une baseOk
            if (onlyKind.GetIsMandatory(transaction)
                != ((onlyKindNode.GetKind(transaction).GetCode(transaction) == "BaseMandatoryOnlyKind"
                     || onlyKindNode.GetKind(transaction).GetCode(transaction) == "ModeMandatoryOnlyKind")))
            {
                // A kind is mandatory exactly when its node is a BaseMandatoryOnlyKind or a
                // ModeMandatoryOnlyKind. The message shows the current flag and that derived
                // value.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                            string.Format(Internationalization.Properties.Resources.CheckerFixKindIsMandatory,
                                                          onlyKind.GetCode(transaction),
                                                          onlyKind.GetIsMandatory(transaction),
                                                          (onlyKindNode.GetKind(transaction).GetCode(transaction) ==
                                                           "BaseMandatoryOnlyKind") ||
                                                          onlyKindNode.GetKind(transaction).GetCode(transaction) ==
                                                          "ModeMandatoryOnlyKind"));
                onlyKind.SetIsMandatory((onlyKindNode.GetKind(transaction).GetCode(transaction) == "BaseMandatoryOnlyKind" || onlyKindNode.GetKind(transaction).GetCode(transaction) == "ModeMandatoryOnlyKind"), transaction);
            }

            // This reads the mandatory flag as just corrected above. An only kind that has just
            // become mandatory skips the modal check.
            if (onlyKind.IsBaseKind && !(onlyKind.GetIsMandatory(transaction)))
            {
                if (onlyKind.GetIsModal(transaction) != (bool)onlyKindNode.GetValue(modalField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                                string.Format(
                                                    Internationalization.Properties.Resources.CheckerFixKindIsModal,
                                                    onlyKind.GetCode(transaction), onlyKind.GetIsModal(transaction),
                                                    (bool)onlyKindNode.GetValue(modalField, transaction)));
                    onlyKind.SetIsModal(
                        (bool)(onlyKindNode.GetValue(modalField, transaction)), transaction);
                }
            }

            // The same optional CanBeFrozen field on BaseMonoParentKind as in fixTreeKind. It is
            // synced only for base only kinds.
            if (onlyKind.IsBaseKind && canBeFrozenField != null && onlyKind.GetCanBeFrozen(transaction) != (bool)onlyKindNode.GetValue(canBeFrozenField, transaction))
            {
                string canBe = onlyKind.GetCanBeFrozen(transaction).ToString();
                string can = ((bool) (onlyKindNode.GetValue(canBeFrozenField, transaction))).ToString();
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                            string.Format(Internationalization.Properties.Resources.CheckerFixOnlyKindCanBeFrozen,
                                                          onlyKind.GetCode(transaction), canBe, can));
                onlyKind.SetCanBeFrozen((bool)(onlyKindNode.GetValue(canBeFrozenField, transaction)), transaction);
            }
        }

        /// <summary>
        /// Copies code, description and rank from a property node onto the live property, then
        /// hands over to the Attribute, State or Field specific fixer. The code is set first, so
        /// every later message names the property by its corrected code.
        /// </summary>
        void fixProperty(Kind kind, TreeNode propertyNode, Property property)
        {
            TreeKind propertyKind = (TreeKind)nodeSet.FindKind("Property", transaction);
            Field descriptionField = propertyKind.Fields["Description", transaction];
            // Rank is cast to int when read, so every property node compared here has to carry a
            // rank value.
            Field rankField = propertyKind.Fields["Rank", transaction];

            // Vérification et correction du code de la propriété
            if (property.GetCode(transaction) != (string)propertyNode.GetKey(transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixPropertyCode,
                    property.GetCode(transaction), kind.GetCode(transaction), (string)propertyNode.GetKey(transaction)));
                // The node key becomes the property's code, whatever the property had before.
                property.SetCode((string)propertyNode.GetKey(transaction), transaction);
            }

            // Vérification et correction de la description de la propriété
            if ((property.GetDescription(transaction) ?? "") != ((string)propertyNode.GetValue(descriptionField, transaction) ?? ""))
            {
                // Like the kind description, null and "" compare as equal here.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixPropertyDescription,
                    property.GetCode(transaction), kind.GetCode(transaction), property.GetDescription(transaction), (string)propertyNode.GetValue(descriptionField, transaction)));
                property.SetDescription(
                    (string)propertyNode.GetValue(descriptionField, transaction), transaction);
            }

            // Vérification et correction du rang de la propriété
            if (property.GetRank(transaction) != (int)propertyNode.GetValue(rankField, transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixPropertyRank,
                    property.GetCode(transaction), kind.GetCode(transaction), property.GetRank(transaction), (int)propertyNode.GetValue(rankField, transaction)));
                property.SetRank(
                    (int)propertyNode.GetValue(rankField, transaction), transaction);
            }

            // These tests are independent: a property goes to every fixer whose type it matches.
            if (property is Attribute)
                fixAttribute(kind, propertyNode, (Attribute)property);

            if (property is State)
                fixState(kind, propertyNode, (State)property);

            if (property is Field)
                fixField(kind, propertyNode, (Field)property);
        }

        /// <summary>
        /// Syncs AllowNull, DefaultValue and UniqueInParent between an attribute node and the live
        /// attribute. The direction depends on the attribute's type.
        /// </summary>
        void fixAttribute(Kind kind, TreeNode attributeNode, Attribute attribute)
        {
            TreeKind baseKindAttributeKind = (TreeKind)nodeSet.FindKind("Attribute", transaction);
            Field allowNullField = baseKindAttributeKind.Fields["AllowNull", transaction];
            Field defaultValueField = baseKindAttributeKind.Fields["DefaultValue", transaction];
            Field uniqueInParentField = baseKindAttributeKind.Fields["UniqueInParent", transaction];

            // Vérification et correction du null autorisé
            if (attribute.GetAllowNull(transaction) != (bool)attributeNode.GetValue(allowNullField, transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixAttributeAllowNull,
                    attribute.GetCode(transaction), kind.GetCode(transaction), attribute.GetAllowNull(transaction), (bool)attributeNode.GetValue(allowNullField, transaction)));
                attribute.SetAllowNull(
                    (bool)attributeNode.GetValue(allowNullField, transaction), transaction);
            }

            // Vérification et correction de la valeur par défaut
            if (attribute.GetDefaultValue(transaction) !=
                (string)attributeNode.GetValue(defaultValueField, transaction))
            {
                // DefaultValue is compared as a raw string with no null coalescing. A null on one
                // side and "" on the other are treated as a difference and copied from the node.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixAttributeDefaultValue,
                    attribute.GetCode(transaction), kind.GetCode(transaction), attribute.GetDefaultValue(transaction), (string)attributeNode.GetValue(defaultValueField, transaction)));
                attribute.SetDefaultValue(
                    (string)attributeNode.GetValue(defaultValueField, transaction), transaction);
            }

            // Vérification et correction de l'unicité par rapport au parent
            if (attribute.GetUniqueInParent(transaction) !=
                (bool)attributeNode.GetValue(uniqueInParentField, transaction))
            {
                // For a RankField the direction is reversed: the node is rewritten from the live
                // attribute, and the message lists the node value before the attribute value.
                if (attribute is RankField)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                     string.Format(Internationalization.Properties.Resources.CheckerFixRankFieldUniqueInParent,
                                                   attribute.GetCode(transaction), kind.GetCode(transaction),
                                                   attributeNode.GetValue(uniqueInParentField, transaction),
                                                   attribute.GetUniqueInParent(transaction)));
                    attributeNode.SetValue(uniqueInParentField, attribute.GetUniqueInParent(transaction), transaction);
                }
                else
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                     string.Format(Internationalization.Properties.Resources.CheckerFixAttributeUniqueInParent,
                                                   attribute.GetCode(transaction), kind.GetCode(transaction),
                                                   attribute.GetUniqueInParent(transaction),
                                                   attributeNode.GetValue(uniqueInParentField, transaction)));
                    // Any other attribute takes the node's UniqueInParent value.
                    attribute.SetUniqueInParent((bool) attributeNode.GetValue(uniqueInParentField, transaction), transaction);
                }
            }
        }

        /// <summary>
        /// Copies version, reverse version, delete-cascade, one-to-one and
        /// constrained-by-inheritance settings from a State node onto the live state. Each one is
        /// compared first and reported before it is changed.
        /// </summary>
        void fixState(Kind kind, TreeNode stateNode, State state)
        {
            TreeKind stateKind = (TreeKind)nodeSet.FindKind("State", transaction);
            Field versionField = stateKind.Fields["Version", transaction];
            Field reverseVersionField = stateKind.Fields["ReverseVersion", transaction];
            Field deleteCascadeField = stateKind.Fields["DeleteCascade", transaction];
            Field oneToOneField = stateKind.Fields["OneToOne", transaction];
            Field constrainedByInheritanceField = stateKind.Fields["ConstrainedByInheritance", transaction];

            // Vérification et correction de la version
            if (state.GetVersion(transaction) != (string)stateNode.GetValue(versionField, transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixStateVersion,
                    state.GetCode(transaction), kind.GetCode(transaction), state.GetVersion(transaction), (string)stateNode.GetValue(versionField, transaction)));
                state.SetVersion(
                    (string)stateNode.GetValue(versionField, transaction), transaction);
            }

            // Vérification et correction de la version inverse
            if (state.GetReverseVersion(transaction) !=
                (string)stateNode.GetValue(reverseVersionField, transaction))
            {
                // Reverse versions are compared as raw strings, so a null on one side and "" on
                // the other are treated as a difference.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixStateReverseVersion,
                    state.GetCode(transaction), kind.GetCode(transaction), state.GetReverseVersion(transaction), (string)stateNode.GetValue(reverseVersionField, transaction)));
                state.SetReverseVersion(
                    (string)stateNode.GetValue(reverseVersionField, transaction), transaction);
            }

            // Vérification et correction de la propagation de suppresion
            if (state.GetDeleteCascade(transaction) != (bool)stateNode.GetValue(deleteCascadeField, transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixStateDeleteCascade,
                    state.GetCode(transaction), kind.GetCode(transaction), state.GetDeleteCascade(transaction), (bool)stateNode.GetValue(deleteCascadeField, transaction)));
                state.SetDeleteCascade(
                    (bool)stateNode.GetValue(deleteCascadeField, transaction), transaction);
            }

            // Vérification et correction de la caractéristique OneToOne
            if (state.GetOneToOne(transaction) != (bool)stateNode.GetValue(oneToOneField, transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixStateOneToOne,
                    state.GetCode(transaction), kind.GetCode(transaction), state.GetOneToOne(transaction), (bool)stateNode.GetValue(oneToOneField, transaction)));
                state.SetUniqueInKind(
                    (bool)stateNode.GetValue(oneToOneField, transaction), transaction);
            }

            // Vérification et correction de la caractéristique ConstrainedByInheritance
            if (state.GetConstrainedByInheritance(transaction) !=
                (bool)stateNode.GetValue(constrainedByInheritanceField, transaction))
            {
                // The last flag follows the same pattern: the node value wins.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixStateConstrainedByInheritance,
                    state.GetCode(transaction), kind.GetCode(transaction), state.GetConstrainedByInheritance(transaction), (bool)stateNode.GetValue(constrainedByInheritanceField, transaction)));
                state.SetConstrainedByInheritance(
                    (bool)stateNode.GetValue(constrainedByInheritanceField, transaction), transaction);
            }
        }

        /// <summary>
        /// Syncs the UniqueInKind flag and the type-specific constraints of a field from its node.
        /// These cover lengths for strings, nullable bounds for int, double and decimal, date-time
        /// options, and the maximum size for image files.
        /// </summary>
        void fixField(Kind kind, TreeNode fieldNode, Field field)
        {
            TreeKind baseKindFieldKind = (TreeKind)nodeSet.FindKind("Field", transaction);
            Field uniqueInKindField = baseKindFieldKind.Fields["UniqueInKind", transaction];

            // Vérification et correction de l'unicité dans la Kind
            if (field.GetUniqueInKind(transaction) !=
                (bool)fieldNode.GetValue(uniqueInKindField, transaction))
            {
                // As in fixAttribute, a RankField keeps its own UniqueInKind and the node is
                // rewritten to match it.
                if (field is RankField)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixRankFieldUniqueInKind,
                        field.GetCode(transaction), kind.GetCode(transaction), (bool)fieldNode.GetValue(uniqueInKindField, transaction), field.GetUniqueInKind(transaction)));
                    fieldNode.SetValue(uniqueInKindField, field.GetUniqueInKind(transaction), transaction);
                }
                else
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixFieldUniqueInKind,
                        field.GetCode(transaction), kind.GetCode(transaction), field.GetUniqueInKind(transaction), (bool)fieldNode.GetValue(uniqueInKindField, transaction)));
                    field.SetUniqueInKind(
                        (bool)fieldNode.GetValue(uniqueInKindField, transaction), transaction);
                }
            }

            // The type checks are independent, so a field type deriving from several of these
            // classes would go through each matching block.
            if (field is StringField)
            {
                StringField stringField = (StringField)field;

                TreeKind stringFieldKind = (TreeKind)nodeSet.FindKind("StringField", transaction);
                Field minLengthField = stringFieldKind.Fields["MinLength", transaction];
                Field maxLengthField = stringFieldKind.Fields["MaxLength", transaction];

                // Vérification et correction de la taille minimale
                if (stringField.GetMinLength(transaction) !=
                    (int)fieldNode.GetValue(minLengthField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixStringFieldMinLength,
                        stringField.GetCode(transaction), kind.GetCode(transaction), stringField.GetMinLength(transaction), (int)fieldNode.GetValue(minLengthField, transaction)));
                    stringField.SetMinLength(
                        (int)fieldNode.GetValue(minLengthField, transaction), transaction);
                }

                // Vérification et correction de la taille maximale
                if (stringField.GetMaxLength(transaction) !=
                    (int)fieldNode.GetValue(maxLengthField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixStringFieldMaxLength,
                        stringField.GetCode(transaction), kind.GetCode(transaction), stringField.GetMaxLength(transaction), (int)fieldNode.GetValue(maxLengthField, transaction)));
                    stringField.SetMaxLength(
                        (int)fieldNode.GetValue(maxLengthField, transaction), transaction);
                }
            }

            // Int bounds are nullable and compared with lifted equality. For example, null against
            // null is equal, while null against 5 differs and sets the bound to the node's value.
            if (field is IntField)
            {
                IntField intField = (IntField)field;

                TreeKind intFieldKind = (TreeKind)nodeSet.FindKind("IntField", transaction);
                Field minValueField = intFieldKind.Fields["MinValue", transaction];
                Field maxValueField = intFieldKind.Fields["MaxValue", transaction];

                // Vérification et correction de la valeur minimale
                if (intField.GetMinValue(transaction) !=
                    (int?)fieldNode.GetValue(minValueField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixIntFieldMinValue,
                        intField.GetCode(transaction), kind.GetCode(transaction), intField.GetMinValue(transaction), (int?)fieldNode.GetValue(minValueField, transaction)));
                    intField.SetMinValue(
                        (int?)fieldNode.GetValue(minValueField, transaction), transaction);
                }

                // Vérification et correction de la valeur maximale
                if (intField.GetMaxValue(transaction) !=
                    (int?)fieldNode.GetValue(maxValueField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixIntFieldMaxValue,
                        intField.GetCode(transaction), kind.GetCode(transaction), intField.GetMaxValue(transaction), (int?)fieldNode.GetValue(maxValueField, transaction)));
                    intField.SetMaxValue(
                        (int?)fieldNode.GetValue(maxValueField, transaction), transaction);
                }
            }

            // Double bounds follow the same nullable comparison as the int bounds.
            if (field is DoubleField)
            {
                DoubleField doubleField = (DoubleField)field;

                TreeKind doubleFieldKind = (TreeKind)nodeSet.FindKind("DoubleField", transaction);
                Field minValueField = doubleFieldKind.Fields["MinValue", transaction];
                Field maxValueField = doubleFieldKind.Fields["MaxValue", transaction];

                // Vérification et correction de la valeur minimale
                if (doubleField.GetMinValue(transaction) !=
                    (double?)fieldNode.GetValue(minValueField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDoubleFieldMinValue,
                        doubleField.GetCode(transaction), kind.GetCode(transaction), doubleField.GetMinValue(transaction), (double?)fieldNode.GetValue(minValueField, transaction)));
                    doubleField.SetMinValue(
                        (double?)fieldNode.GetValue(minValueField, transaction), transaction);
                }

                // Vérification et correction de la valeur maximale
                if (doubleField.GetMaxValue(transaction) !=
                    (double?)fieldNode.GetValue(maxValueField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDoubleFieldMaxValue,
                        doubleField.GetCode(transaction), kind.GetCode(transaction), doubleField.GetMaxValue(transaction), (double?)fieldNode.GetValue(maxValueField, transaction)));
                    doubleField.SetMaxValue(
                        (double?)fieldNode.GetValue(maxValueField, transaction), transaction);
                }
            }

            // Decimal bounds are handled in two steps. Node values beyond the limits DecimalField
            // allows are first clamped on the node. The live field is then aligned with the
            // clamped node values.
            if (field is DecimalField)
            {
                DecimalField decimalField = (DecimalField)field;

                TreeKind decimalFieldKind = (TreeKind)nodeSet.FindKind("DecimalField", transaction);
                Field minValueField = decimalFieldKind.Fields["MinValue", transaction];
                Field maxValueField = decimalFieldKind.Fields["MaxValue", transaction];

                // Vérification et correction de valeurs debordant de la métastructure
                if ((decimal?)fieldNode.GetValue(minValueField, transaction) != null && (decimal?)fieldNode.GetValue(minValueField, transaction) <
                    DecimalField.MinValue)
                {
                    // A node minimum below DecimalField.MinValue is rewritten on the node to
                    // DecimalField.MinValue, so the comparison below sees the clamped value.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDecimalFieldMinValueOverflow,
                        decimalField.GetCode(transaction), kind.GetCode(transaction), (decimal?)fieldNode.GetValue(minValueField, transaction), 
                        DecimalField.MinValue));
                    fieldNode.SetValue(minValueField, DecimalField.MinValue,
                                       transaction);
                }

                if ((decimal?)fieldNode.GetValue(maxValueField, transaction) != null && (decimal?)fieldNode.GetValue(maxValueField, transaction) >
                    DecimalField.MaxValue)
                {
                    // The maximum is clamped the same way against DecimalField.MaxValue. A null
                    // bound on the node is left alone.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDecimalFieldMaxValueOverflow,
                        decimalField.GetCode(transaction), kind.GetCode(transaction), (decimal?)fieldNode.GetValue(maxValueField, transaction), 
                        DecimalField.MaxValue));
                    fieldNode.SetValue(maxValueField, DecimalField.MaxValue,
                                       transaction);
                }

                // Vérification et correction de la valeur minimale
                if (decimalField.GetMinValue(transaction) !=
                    (decimal?)fieldNode.GetValue(minValueField, transaction))
                {
                    // A field at the library minimum with a null node minimum is treated as
                    // consistent. Any other difference copies the node value. For example, field 0
                    // with node 10 sets the field to 10, while field DecimalField.MinValue with a
                    // null node is left as it is.
                    if (!(decimalField.GetMinValue(transaction) == DecimalField.MinValue &&
                          (decimal?)fieldNode.GetValue(minValueField, transaction) == null))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDecimalFieldMinValue,
                            decimalField.GetCode(transaction), kind.GetCode(transaction), decimalField.GetMinValue(transaction), (decimal?)fieldNode.GetValue(minValueField, transaction)));
                        decimalField.SetMinValue(
                            (decimal?)fieldNode.GetValue(minValueField, transaction),
                            transaction);
                    }
                }

                // Vérification et correction de la valeur maximale
                if (decimalField.GetMaxValue(transaction) !=
                    (decimal?)fieldNode.GetValue(maxValueField, transaction))
                {
                    // Same exception for the maximum: a field at DecimalField.MaxValue with a null
                    // node maximum is not changed.
                    if (!(decimalField.GetMaxValue(transaction) == DecimalField.MaxValue &&
                          (decimal?)fieldNode.GetValue(maxValueField, transaction) == null))
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDecimalFieldMaxValue,
                            decimalField.GetCode(transaction), kind.GetCode(transaction), decimalField.GetMaxValue(transaction), (decimal?)fieldNode.GetValue(maxValueField, transaction)));
                        decimalField.SetMaxValue(
                            (decimal?)fieldNode.GetValue(maxValueField, transaction),
                            transaction);
                    }
                }
            }

            // Date-time fields sync nullable bounds, DateOnly, HourOnly, time-zone invariance and
            // format string from the DateTimeField node. DateOnly and HourOnly feed the later
            // fixDateTimes pass.
            if (field is DateTimeField)
            {
                DateTimeField dateTimeField = (DateTimeField)field;

                TreeKind dateTimeFieldKind = (TreeKind)nodeSet.FindKind("DateTimeField", transaction);
                Field minValueField = dateTimeFieldKind.Fields["MinValue", transaction];
                Field maxValueField = dateTimeFieldKind.Fields["MaxValue", transaction];
                Field dateOnlyField = dateTimeFieldKind.Fields["DateOnly", transaction];
                Field hourOnlyField = dateTimeFieldKind.Fields["HourOnly", transaction];
                Field timeZoneInvariantField = dateTimeFieldKind.Fields["TimeZoneInvariant", transaction];
                Field formatField = dateTimeFieldKind.Fields["Format", transaction];

                // Correction de la valeur minimale de la métastructure
                if (dateTimeField.GetMinValue(transaction) !=
                    (DateTime?)fieldNode.GetValue(minValueField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeFieldMinValue,
                        dateTimeField.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetMinValue(transaction), (DateTime?)fieldNode.GetValue(minValueField, transaction)));
                    dateTimeField.SetMinValue(
                        (DateTime?)fieldNode.GetValue(minValueField, transaction), transaction);
                }

                // Correction de la valeur maximale de la métastructure
                if (dateTimeField.GetMaxValue(transaction) !=
                    (DateTime?)fieldNode.GetValue(maxValueField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeFieldMaxValue,
                        dateTimeField.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetMaxValue(transaction), (DateTime?)fieldNode.GetValue(maxValueField, transaction)));
                    dateTimeField.SetMaxValue(
                        (DateTime?)fieldNode.GetValue(maxValueField, transaction), transaction);
                }

                // Correction de la flag dateOnly  de la métastructure
                if (dateTimeField.GetDateOnly(transaction) != (bool)fieldNode.GetValue(dateOnlyField, transaction))
                {
                    // The DateOnly and HourOnly flags set here are the ones fixDateTimes reads
                    // when it truncates stored values.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeFieldDateOnly,
                        dateTimeField.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetDateOnly(transaction), (bool)fieldNode.GetValue(dateOnlyField, transaction)));
                    dateTimeField.SetDateOnly(
                        (bool)fieldNode.GetValue(dateOnlyField, transaction), transaction);
                }

                // Correction de l'heure seule de la métastructure
                if (dateTimeField.GetHourOnly(transaction) != (bool)fieldNode.GetValue(hourOnlyField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeFieldHourOnly,
                        dateTimeField.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetHourOnly(transaction), (bool)fieldNode.GetValue(hourOnlyField, transaction)));
                    dateTimeField.SetHourOnly(
                        (bool)fieldNode.GetValue(hourOnlyField, transaction), transaction);
                }

                // Correction de la flag timeZoneInvariant de la métastructure
                if (dateTimeField.GetTimeZoneInvariant(transaction) !=
                    (bool)fieldNode.GetValue(timeZoneInvariantField, transaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeFieldTimeZoneInvariant,
                        dateTimeField.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetTimeZoneInvariant(transaction), (bool)fieldNode.GetValue(timeZoneInvariantField, transaction)));
                    dateTimeField.SetTimeZoneInvariant(
                        (bool)fieldNode.GetValue(timeZoneInvariantField, transaction), transaction);
                }

                // Correction du format de la métastructure
                if (dateTimeField.GetFormat(transaction) !=
                    (string)fieldNode.GetValue(formatField, transaction))
                {
                    // Formats are compared as raw strings, so a null on one side and "" on the
                    // other count as different.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeFieldFormat,
                        dateTimeField.GetCode(transaction), kind.GetCode(transaction), dateTimeField.GetFormat(transaction), (string)fieldNode.GetValue(formatField, transaction)));
                    dateTimeField.SetFormat(
                        (string)fieldNode.GetValue(formatField, transaction), transaction);
                }
            }

            // For file fields, only nodes whose kind is ImageField carry MaxSize. Other file-field
            // nodes are not compared at all.
            if (field is FileField)
            {
                FileField fileField = (FileField)field;

                TreeKind imageFieldKind = (TreeKind)nodeSet.FindKind("ImageField", transaction);
                Field maxSizeField = imageFieldKind.Fields["MaxSize", transaction];

                if (fieldNode.GetKind(transaction).Is(imageFieldKind, transaction))
                {
                    // Correction de la taille maximale du fichier image
                    if (fileField.GetMaxSize(transaction) != (int?)fieldNode.GetValue(maxSizeField, transaction))
                    {
                        // MaxSize is nullable: null on both sides counts as equal, and a
                        // difference copies the node value, null included.
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixImageFieldMaxSize,
                            fileField.GetCode(transaction), kind.GetCode(transaction), fileField.GetMaxSize(transaction), 
                            (int?)fieldNode.GetValue(maxSizeField, transaction)));
                        fileField.SetMaxSize(
                            (int?)fieldNode.GetValue(maxSizeField, transaction), transaction);
                    }
                }
            }
        }

        /// <summary>
        /// Ajuste les rangs de tous les ensembles de freres problematiques
        /// </summary>
        public void fixRanks()
        {
            // Each ranked kind has its sibling groups renumbered 1..n. How the groups are built
            // depends on the kind's family: tree, link or heap.
            foreach (Kind kind in nodeSet.GetKinds(transaction))
            {
                if (isRanked(kind))
                {
                    if (kind is TreeKind)
                    {
                        // For tree kinds, the parents are all nodes of the kind's parent kind. The
                        // siblings are the children of the brotherhood kind, in the order
                        // ChildrenFilteredAndSorted returns them.
                        Kind sonsKind = ((TreeKind)kind).GetParentKind(transaction);
                        foreach (Node parent in sonsKind.GetAllNodes(transaction))
                        {
                            NodeList<TreeNode> brothersNodes = parent.ChildrenFilteredAndSorted((TreeKind)getBrotherhoodKind(kind), transaction);
                            // The sorted NodeList is copied into a plain List so that
                            // fixBrothersRanks can take any of the three families.
                            List<Node> brothers = new List<Node>();
                            foreach (Node brother in brothersNodes)
                                brothers.Add(brother);
                            fixBrothersRanks(brothers);
                        }
                    }
                    else if (kind is LinkKind)
                    {
                        // For link kinds, the parents are the nodes of the first key kind's
                        // parenthood kind, and siblings are grouped through that same key kind.
                        Kind parentKind = ((LinkKind)kind).KeyKinds[0, transaction].ParenthoodKind;
                        foreach (Node parent in parentKind.GetAllNodes(transaction))
                        {
                            NodeList<LinkNode> brothersNodes = parent.ChildrenFilteredAndSorted(((LinkKind)kind).KeyKinds[0, transaction],
                                                                                    (LinkKind)
                                                                                    getBrotherhoodKind(kind), transaction);
                            List<Node> brothers = new List<Node>();
                            foreach (Node brother in brothersNodes)
                                brothers.Add(brother);
                            fixBrothersRanks(brothers);
                        }
                    }
                    else if (kind is HeapKind)
                    {
                        // For heap kinds, siblings are grouped under the target of the kind's
                        // first state. isRanked only accepts heaps that have states, so firstState
                        // does not return null here.
                        Kind parentKind = firstState(kind).GetStateKind(transaction);
                        foreach (Node parent in parentKind.GetAllNodes(transaction))
                        {
                            List<Node> brothers = parent.ChildrenSorted(firstState(kind), transaction);
                            fixBrothersRanks(brothers);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vérifie que les rangs des noeuds d'une relation sont bien ordonnés
        /// </summary>
        /// <param name="brothers">Ensemble de freres a vérifier</param>
        private void fixBrothersRanks(List<Node> brothers)
        {
            // Chacun des noeuds de l'ensemble de frères doit avoir un rang différent allant de 1 à n,
            // n étant le nombre de frères.
            int expectedRank = 1;
            // New ranks follow list order, so the caller's sort decides the final numbering. For
            // example, ranks [1, 3, 3, missing] become 1, 2, 3, 4, with messages for the second
            // and fourth nodes only.
            foreach (Node brother in brothers)
            {
                // On ne modifie le rang que s'il est différent du rang attendu
                int brotherRank = getRank(brother);
                // A node already at its expected rank is left untouched and not reported.
                if (brotherRank != expectedRank)
                {
                    string can;
                    // getRank returns -1 for a null rank field, which the message shows as "null".
                    if(brotherRank < 0)
                        can = "null";
                    else
                        can = brotherRank.ToString();
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail,
                                                string.Format(Internationalization.Properties.Resources.CheckerFixRerankNode,
                                                              brother.ToString(transaction), 
                                                              can, expectedRank, brothers.Count));
                    setRank(brother, expectedRank);
                }


                // The counter advances for every sibling, changed or not, so the last one ends up
                // at rank n.
                expectedRank++;
            }
        }

        /// <summary>
        /// Calcul le rang d'un noeud.
        /// </summary>
        /// <param name="node">Noeud dont on recherche le rang.</param>
        /// <returns>Rang du noeud (-1 si pas de rank).</returns>
        int getRank(Node node)
        {
            // A tree kind keyed by RankKey stores its rank as the node key itself.
            if (node.GetKind(transaction) is TreeKind && ((TreeKind)node.GetKind(transaction)).GetKey(transaction) is RankKey)
                return (int)((TreeNode)node).GetKey(transaction);

            // Otherwise the first RankField found among the kind's fields holds the rank.
            foreach (Field field in node.GetKind(transaction).Fields[transaction])
            {
                if (field is RankField)
                {
                    object fieldRank = node.GetValue(field, transaction);
                    // A null rank value gives -1, so it never equals an expected rank, which
                    // starts at 1.
                    if (fieldRank == null)
                        return -1;
                    return (int)fieldRank;
                }
            }

            // Valeur par défaut est 0
            return 0;
        }

        /// <summary>
        /// Défini le rang d'un noeud.
        /// </summary>
        /// <param name="node">Noeud dont on définit le rang du rang.</param>
        /// <param name="rank">Nouveau rang du noeud.</param>
        void setRank(Node node, int rank)
        {
            // Mirrors getRank: the key is rewritten for RankKey tree kinds, and otherwise only the
            // first RankField is written.
            if (node.GetKind(transaction) is TreeKind && ((TreeKind)node.GetKind(transaction)).GetKey(transaction) is RankKey)
                ((TreeNode)node).SetKey(rank, transaction);
            else
            {
                foreach (Field field in node.GetKind(transaction).Fields[transaction])
                {
                    if (field is RankField)
                    {
                        node.SetValue(field, rank, transaction);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Détecte si une Kind doit respecter une file d'attente.
        /// </summary>
        /// <param name="kind">Kind considérée</param>
        /// <returns>Résultat de la détection.</returns>
        bool isRanked(Kind kind)
        {
            // Kind de base dont la clef est un rang
            if (kind is TreeKind && ((TreeKind) kind).GetKey(transaction) is RankKey && kind.IsBaseKind)
            {
                return true;
            }

            // Any kind that is not a heap and has a RankField is ranked, whether or not it is a
            // base kind.
            foreach (Field field in kind.Fields[transaction])
            {
                if (field is RankField && !(kind is HeapKind))
                {
                    return true;
                }


                // A heap with a RankField counts as ranked only when it has at least one state,
                // since fixRanks groups heap siblings by their first state.
                if (field is RankField && kind is HeapKind)
                {
                    // Le tas n'est ordonné que s'il possède des états
                    if (kind.States.GetCount(transaction) != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Recherche le Kind auquel sont reliés les différents fréres constituant les ensembles de freres d'un Kind
        /// </summary>
        /// <param name="kind">Kind considérée</param>
        /// <returns>Kind recherchée.</returns>
        Kind getBrotherhoodKind(Kind kind)
        {
            // For RankKey trees, siblings are grouped by the base kind.
            if (kind is TreeKind && ((TreeKind)kind).GetKey(transaction) is RankKey)
                return kind.GetBaseKind(transaction);

            foreach (Field field in kind.Fields[transaction])
            {
                if (field is RankField)
                {
                    // Otherwise the kind that declares the first RankField is used. It can be an
                    // ancestor of the kind being ranked.
                    return field.Kind;
                }
            }

            // null means the kind has neither a RankKey nor a RankField. isRanked filters such
            // kinds out before this is used.
            return null;
        }

        /// <summary>
        /// Renvoi le premier état d'un Kind.
        /// </summary>
        /// <param name="kind">Kind dont on recherche le premier état.</param>
        /// <returns>Premier état.</returns>
        State firstState(Kind kind)
        {
            // Returns the first state in the collection's enumeration order, or null when the kind
            // has none.
            foreach (State state in kind.States[transaction])
            {
                return state;
            }

            return null;
        }

        /// <summary>
        /// Correction de l'ordonnancement des colonnes.
        /// </summary>
        void fixColumns()
        {

            // Column ranks are stored on Column heap nodes under each view. A ConfiguredView's
            // displayed columns form a chain through their Previous state, and that chain defines
            // the order the ranks must follow.
            LinkKind configuredViewKind = (LinkKind)nodeSet.FindKind("ConfiguredView", transaction);
            LinkKind viewKind = (LinkKind)nodeSet.FindKind("View", transaction);                                         
            TreeKind wayVertexKind = (TreeKind)nodeSet.FindKind("WayVertex", transaction);
            KeyKind configuredViewKey = configuredViewKind.KeyKinds[viewKind, "", transaction];
            KeyKind viewKey = viewKind.KeyKinds[wayVertexKind, "", transaction];
            

            TreeKind configuredColumnKind = (TreeKind)nodeSet.FindKind("ConfiguredColumn", transaction);        
            TreeKind displayedColumnKind = (TreeKind)nodeSet.FindKind("DisplayedColumn", transaction);      
            TreeKind actionColumnKind = (TreeKind)nodeSet.FindKind("BasicColumn", transaction);                 
            TreeKind hidingColumnKind = (TreeKind)nodeSet.FindKind("HidingColumn", transaction);                 
            TreeKind modifyingColumnKind = (TreeKind)nodeSet.FindKind("ModifyingColumn", transaction);
            HeapKind columnKind = (HeapKind)nodeSet.FindKind("Column", transaction);     
            
            // The Rank field on Column is the value that gets rewritten when a view needs fixing.
            RankField columnRank = (RankField)columnKind.Fields["Rank", transaction];         

            State actionState = actionColumnKind.States[columnKind, "", transaction];      
            State previousState = displayedColumnKind.States[displayedColumnKind, "Previous", transaction];
            State hiddenState = hidingColumnKind.States[displayedColumnKind, "Hidden", transaction];
            State modifiedState = modifyingColumnKind.States[configuredColumnKind, "Modified", transaction];
            State columnState = columnKind.States[viewKind, "", transaction];

            // Displayed columns hang from a ConfiguredView node through the ConfiguredColumn
            // parent relation.
            TreeParentRelation displayedColumnParentRelation = configuredColumnKind.GetParentRelation(transaction);
           

            
            // Remarque : Pour corriger les problèmes de rangs sur les colonnes, il est nécessaire d'utiliser des tris sur les rangs et non sur l'ordre 
            // dans la liste.
            foreach (LinkNode configuredViewNode in configuredViewKind.GetAllNodes(transaction))
            {
                bool needFixColumns = false;
                // Detection pass: the view needs fixing as soon as one column's rank is lower than
                // the rank of the displayed column before it, or the first column has a rank above
                // 1.
                foreach (TreeNode possibleConfiguredColumnNode in configuredViewNode.Children(displayedColumnParentRelation, transaction))
                {
                    // NodeSetChecker.getRelatedColumn resolves the Column heap node whose Rank
                    // belongs to this configured column. The same helpers are used here as in
                    // NodeSetChecker, so both agree on what counts as out of order.
                    HeapNode actionConfiguredColumn = NodeSetChecker.getRelatedColumn(possibleConfiguredColumnNode, hidingColumnKind, modifyingColumnKind, actionColumnKind, 
                        actionState, hiddenState, modifiedState, transaction);
                    int? actionColumnRank = (int?)actionConfiguredColumn.GetValue(columnRank, transaction);
                    TreeNode previousDisplayedColumn = NodeSetChecker.getPreviousDisplayedColumn(possibleConfiguredColumnNode, hidingColumnKind, displayedColumnKind, hiddenState, previousState, transaction);

                    if (previousDisplayedColumn != null)
                    {

                        HeapNode previousActionConfiguredColumn = NodeSetChecker.getRelatedColumn(previousDisplayedColumn, hidingColumnKind, modifyingColumnKind, actionColumnKind, 
                            actionState, hiddenState, modifiedState, transaction);
                        int? previousActionColumnRank = (int?)previousActionConfiguredColumn.GetValue(columnRank, transaction);
                        // Null ranks are ignored. For example, ranks 1, 3, 2 along the chain
                        // trigger a fix at the third column, while 1, null, 2 do not.
                        if (actionColumnRank != null && previousActionColumnRank != null && actionColumnRank < previousActionColumnRank) 
                        {
                            needFixColumns = true;
                            break;
                        }
                    }
                    else
                    {
                        // La première colonne doit avoir le rang 1
                        if(actionColumnRank != null && actionColumnRank > 1)
                        {
                            needFixColumns = true;
                            break;
                        }
                    }
                }
                if (needFixColumns)
                {
                    // The view is reached through the ConfiguredView's View key and is used only
                    // for the progress and trace messages.
                    LinkNode viewNode = (LinkNode)configuredViewNode.GetNode(configuredViewKey, transaction);
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixColumnsInView,
                        viewNode.ToString(transaction)));

                    System.Diagnostics.Trace.WriteLine("Begin Fix columns of view " + viewNode.ToString(transaction));
                    
                    // actionColumns maps each new rank to the Column heap node it will be written
                    // to.
                    Dictionary<int, HeapNode> actionColumns = new Dictionary<int, HeapNode>();
                    // firstActionNode holds the column most recently placed in the chain. It
                    // starts at null, so the first pick is the BasicColumn whose Previous state is
                    // empty.
                    TreeNode firstActionNode = null;
                    int newRank = 1;
                    // Working set of candidate columns. Placed columns and columns that are not
                    // BasicColumn are removed from it as the walk goes on.
                    List<TreeNode> lowerActions = new List<TreeNode>(configuredViewNode.Children(displayedColumnParentRelation, transaction));
                    while (lowerActions.Count > 0)
                    {
                        // Each pass scans a copy of the working set, so removals inside the loop
                        // do not disturb the enumeration.
                        foreach (TreeNode possibleActionConfiguredColumnNode in new List<TreeNode>(lowerActions))
                        {
                            // Columns that are not BasicColumn are dropped from the walk and get
                            // no new rank.
                            if (!possibleActionConfiguredColumnNode.Is(actionColumnKind, transaction))
                            {
                                lowerActions.Remove(possibleActionConfiguredColumnNode);
                            }
                            else if (object.Equals(firstActionNode, possibleActionConfiguredColumnNode.GetNode(previousState, transaction)))
                            {
                                // The column whose Previous points at the last placed column is
                                // next in line. It gets the next rank, for example 1, 2, 3 along
                                // A→B→C.
                                firstActionNode = possibleActionConfiguredColumnNode;
                                HeapNode actionConfiguredColumn = NodeSetChecker.getRelatedColumn(possibleActionConfiguredColumnNode, hidingColumnKind, modifyingColumnKind, actionColumnKind, 
                                    actionState, hiddenState, modifiedState, transaction);
                                actionColumns.Add(newRank, actionConfiguredColumn);
                                newRank++;
                                break;
                            }
                        }
                        // Removes the column just placed so it cannot be picked again. If nothing
                        // was found in this pass, List.Remove returns false and the walk stops.
                        if (!lowerActions.Remove(firstActionNode))
                            break;
                    }

                    // Each rank is written to its own column, so the order in which the dictionary
                    // is visited does not affect the result. Columns the walk could not reach keep
                    // their previous rank.
                    foreach (int key in actionColumns.Keys)
                    {
                        HeapNode currentConfigurationColumn = actionColumns[key];  
                        currentConfigurationColumn.SetValue(columnRank, key, transaction);
                    }
                }
            }
        }

        /// <summary>
        /// Checks every Icon node's image bytes as a multi-icon. Images that fail to parse, contain
        /// no entries or contain a non-square entry are replaced by the embedded default icon.
        /// </summary>
        void fixIcons()
        {
            Kind iconKind = nodeSet.FindKind("Icon", transaction);
            Field imageField = iconKind.Fields["Image", transaction];

            foreach (Node iconNode in iconKind.GetAllNodes(transaction))
            {
                bool valid = true;
                // The stored image bytes are wrapped in a stream so MultiIcon can parse them.
                MemoryStream memoryStream = new MemoryStream((byte[])iconNode.GetValue(imageField, transaction));

                try
                {
                    MultiIcon icons = new MultiIcon(memoryStream);

                    // An empty icon set is reported and marked invalid, but the check continues.
                    if (icons.iconsInfo.Count == 0)
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixIconWasEmpty, iconNode.ToString(transaction)));
                        valid = false;
                    }

                    foreach (MultiIcon.iconEntry ico in icons.iconsInfo)
                    {
                        // Only the first non-square entry is reported. One is enough to mark the
                        // icon invalid.
                        if (ico.Width != ico.Height)
                        {
                            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixIconWasNotSquare, 
                                iconNode.ToString(transaction), ico.Width, ico.Height));
                            valid = false;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown while parsing or inspecting the icon marks it invalid,
                    // and the exception message is included in the report.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixIconWasNotValidMultiIcon, 
                        iconNode.ToString(transaction), ex.Message));
                    valid = false;
                }

                if (!valid)
                {
                    // Invalid icons are overwritten with the default icon converted to bytes.
                    // Valid icons are left untouched.
                    iconNode.SetValue(imageField, DrawingTools.IconToByteArray(Norrizo.Ralvivia.NodeSetChecker.Properties.Resources.Default), transaction);
                }
            }
        }

        /// <summary>
        /// Corrige le serice name du nodeSet
        /// </summary>
        void fixServiceName()
        {
            // The service name stored in the root node's ServiceName field is the reference. The
            // NodeSet's name is aligned with it, never the other way round.
            Field serviceNameField = nodeSet.RootKind.Fields["ServiceName", transaction];

            if (nodeSet.GetName(transaction) != (string)nodeSet.Root.GetValue(serviceNameField, transaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixServiceName, 
                    nodeSet.GetName(transaction), (string)nodeSet.Root.GetValue(serviceNameField, transaction)));
                nodeSet.SetName((string)nodeSet.Root.GetValue(serviceNameField, transaction), transaction);
            }
        }

        /// <summary>
        /// Corrige le login en majuscules des noeuds d'accès.
        /// </summary>
        void fixAccessUpperCaseLogins()
        {
            TreeKind accessKind = (TreeKind)nodeSet.FindKind("Access", transaction);

            // Only runs when Access defines an UpperCaseLogin field. Otherwise this pass does
            // nothing.
            if (accessKind.Fields.Contains("UpperCaseLogin", transaction))
            {
                StringField upperCaseLoginField = (StringField)accessKind.Fields["UpperCaseLogin", transaction];
                foreach (TreeNode accessNode in accessKind.GetAllNodes(transaction))
                {
                    // The access node's key is the login. Its invariant upper-case form is what
                    // UpperCaseLogin must hold; for example, a key "jdoe" requires "JDOE".
                    string lowerCaseLogin = (string)accessNode.GetKey(transaction);
                    string upperCaseLoginStored = (string)accessNode.GetValue(upperCaseLoginField, transaction);
                    if (lowerCaseLogin.ToUpperInvariant() != upperCaseLoginStored)
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixAccessUpperCaseLogin,
                            lowerCaseLogin, upperCaseLoginStored, lowerCaseLogin.ToUpperInvariant()));
                        // The stored value is overwritten with the key converted to upper case
                        // with ToUpperInvariant.
                        accessNode.SetValue(upperCaseLoginField, lowerCaseLogin.ToUpperInvariant(), transaction);
                    }
                }
            }

        }

        /// <summary>
        /// Supprime les NodeGuids n'ayant pas de noeud associé
        /// </summary>
        void fixBadNodes()
        {
            // RemoveBadNodes does the removal itself and returns the removed guids. The loop below
            // only reports them.
            List<NodeGuid> removedNodes = nodeSet.RemoveBadNodes(transaction);
            foreach(NodeGuid nodeGuid in removedNodes)
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixBadNode, nodeGuid.ToString(transaction)));
            }
        }

        /// <summary>
        /// Recale les attibuts dateOnly avec le time a 0.
        /// </summary>
        void fixDateTimes()
        {
            // Works kind by kind, checking every stored value of each DateTimeField against the
            // DateOnly and HourOnly flags, which the structure pass may have just updated.
            foreach (Kind kind in nodeSet.GetKinds(transaction))
            {
                foreach (Field field in kind.Fields[transaction])
                {
                    if (field is DateTimeField)
                    {
                        if (((DateTimeField)field).GetDateOnly(transaction))
                        {
                            // Every node of the kind is read for this field, so the cost grows
                            // with node count times the number of date-only fields.
                            foreach (Node node in kind.GetAllNodes(transaction))
                            {
                                DateTime? datetime = (DateTime?)node.GetValue(field, transaction);
                                // Hour, minute, second and millisecond are checked. For example, a
                                // value at 14:30:05.250 is moved to 00:00:00.000 on the same day.
                                if (datetime.HasValue && (datetime.Value.Hour != 0 || datetime.Value.Minute != 0 || datetime.Value.Second != 0 || datetime.Value.Millisecond != 0))
                                {
                                    // The rebuilt value keeps only year, month and day from the
                                    // stored value.
                                    DateTime dateTimeValue = new DateTime(datetime.Value.Year, datetime.Value.Month, datetime.Value.Day, 0, 0, 0, 0);
                                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeDateOnly,
                                        node.ToString(transaction), field.ToString(transaction), datetime.Value, dateTimeValue));
                                    node.SetValue(field, dateTimeValue, transaction);
                                }
                            }
                        }

                        // An hour-only field must keep the calendar day of
                        // DateTimeField.DefaultDate. Only its time of day is meaningful.
                        if (((DateTimeField)field).GetHourOnly(transaction))
                        {
                            foreach (Node node in kind.GetAllNodes(transaction))
                            {
                                DateTime? datetime = (DateTime?)node.GetValue(field, transaction);
                                // Any value whose year, month or day differs from DefaultDate is
                                // moved onto DefaultDate while keeping its hour, minute, second
                                // and millisecond.
                                if (datetime.HasValue && (datetime.Value.Year != DateTimeField.DefaultDate.Year || datetime.Value.Month != DateTimeField.DefaultDate.Month || datetime.Value.Day != DateTimeField.DefaultDate.Day))
                                {
                                    DateTime dateTimeValue = new DateTime(DateTimeField.DefaultDate.Year, DateTimeField.DefaultDate.Month, DateTimeField.DefaultDate.Day, datetime.Value.Hour, datetime.Value.Minute, datetime.Value.Second, datetime.Value.Millisecond);
                                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, string.Format(Internationalization.Properties.Resources.CheckerFixDateTimeHourOnly,
                                        node.ToString(transaction), field.ToString(transaction), datetime.Value, dateTimeValue));
                                    node.SetValue(field, dateTimeValue, transaction);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Methodes privees - evenements

		/// <summary>
        /// Transmet des informations sur la progression du traitement.
		/// </summary>
		/// <param name="level">Niveau des informations</param>
		/// <param name="message">Message</param>
		private void sendProgressionInformations(ProgressionInformationsEventArgs.Level level, string message)
		{
			// Without subscribers, progress messages are dropped. The fixing itself goes ahead the
			// same way.
			if (ProgressionInformationsArrived != null)
				ProgressionInformationsArrived(this, new ProgressionInformationsEventArgs(level, message));
		}

        /// <summary>
        /// Transmet des informations sur la progression du traitement.
        /// </summary>
        /// <param name="level">Niveau des informations</param>
        private void sendProgressionInformations(ProgressionInformationsEventArgs.Level level)
        {
            // Step boundaries use this overload, which sends an empty message at the given level.
            if (ProgressionInformationsArrived != null)
                ProgressionInformationsArrived(this, new ProgressionInformationsEventArgs(level, ""));
        }

		#endregion
	}
}
