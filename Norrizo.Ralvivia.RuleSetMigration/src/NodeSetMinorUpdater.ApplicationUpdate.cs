/*
 * Migrates the data of one node set (the source) into another node set (the target) and reports
 * its progress as eleven numbered milestones. Both sets are first checked under their own
 * transactions. An updating-rules dictionary is then obtained, which maps source kinds and nodes
 * to target ones. The run then works out which source nodes to leave out and which target nodes to
 * delete. It imports the rest in repeated passes, updates nodes the target already had, and sets
 * states. Finally it checks, fixes, applies the constraints graph and commits the target. The
 * transactions, dictionary and progress counters live in fields that the helper methods and
 * sendProgressionInformations read.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.NodeSetWriter;
using ConstraintsGraph = Norrizo.Ralvivia.RuleSetConstraints.ConstraintsGraph;
using Level = Norrizo.Tools.Common.ProgressionInformationsEventArgs.Level;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    /// <summary>
    /// Met à jour la structure d'un jeu de donnèes en procédant à un échange de données et de structures à l'aide d'une table de correspondance.
    /// </summary>
    public partial class NodeSetMinorUpdater : IProgressReporter
    {
        /// <summary>
        /// Runs the whole migration in one call. It expects sourceNodeSet and targetNodeSet to be
        /// set, and a null target throws ArgumentException only after the source has been checked.
        /// Each stage sets currentStepSize and currentStepProgress before it reports, so progress
        /// events are scaled against the current step.
        /// </summary>
        private void singleMinorUpdateApplication()
        {
            // Matches the eleven mileStone increments below and appears as the denominator in each
            // "n/11" message; sub-steps reuse a milestone number with ".1" to ".4".
            int milestonesCount = 11;//  FOR : progression only
            #region = PROCEDURE / nodeSet checking and initialization =============================================================================
            int mileStone = 0;

            // Both caches are emptied at the start so entries from an earlier run on this instance
            // are not reused against new node sets.
            computedDefaultValues.Clear();
            linkKindToTreeKindInfos.Clear();

            // The finally block disposes both transactions even when a step throws; the exception
            // itself is not caught here and still reaches the caller.
            try
            {
                mileStone++;
                // A step size of 100 with progress forced to 100 after the checker treats this
                // step as a percentage.
                currentStepSize = 100;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureSourceNodeSet);

                // Stored in a field because later helpers and custom rules read the source through
                // this same transaction.
                sourceTransaction = new ReadableUsableTransaction(sourceNodeSet);
                // Constraint errors are only reported as Error events; the migration goes on
                // regardless.
                List<ApplicationErrorException> constraintsErrorsSource = sourceNodeSet.ForceCheckConstraints(sourceTransaction);
                foreach (ApplicationErrorException error in constraintsErrorsSource)
                {
                    sendProgressionInformations(Level.Error, error.ToString());
                }

                NodeSetChecker.NodeSetChecker      sourceChecker = new NodeSetChecker.NodeSetChecker(sourceNodeSet, sourceTransaction);
                // Checker messages are routed through the shared handler so they join this
                // updater's progress stream.
                sourceChecker.ProgressionInformationsArrived += new ProgressionInformationsHandler(nodeSetCheckerAndFixer_ProgressionInformationsArrived);
                sourceChecker.Check();
                currentStepProgress = 100;
                sendProgressionInformations(Level.EndStep);
                mileStone++;
                // A step size of zero marks a step with no incremental progress.
                currentStepSize     = 0;
                currentStepProgress = 0;

                if (targetNodeSet == null) throw new ArgumentException("Target nodeSet should not be null");
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingExistingTargetNodeSet);
                // The target is wrapped in a writable node set with its own parser, and the parser
                // is attached back to that wrapper, so expressions are parsed against the target
                // structure.
                LocalWriter localWriter = new LocalWriter(targetNodeSet);
                writableTargetNodeSet   = new WritableNodeSet.WritableNodeSet(localWriter);
                targetParser            = new ExpressionParser(writableTargetNodeSet);
                writableTargetNodeSet.ExpressionParser = targetParser;
                // A writable transaction is required because nodes are deleted and imported into
                // the target, and it is committed only at the very end.
                targetTransaction       = new WritableUsableTransaction(targetNodeSet);
                sendProgressionInformations(Level.EndStep);

                mileStone++;
                currentStepSize = 100;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureTargetNodeSet );

                // The target is checked under the writable transaction that every later change to
                // it will also use.
                List<ApplicationErrorException> constraintsErrorsTarget = targetNodeSet.ForceCheckConstraints(targetTransaction);
                foreach (ApplicationErrorException error in constraintsErrorsTarget)
                {
                    sendProgressionInformations(Level.Error, error.ToString());
                }

                NodeSetChecker.NodeSetChecker            targetChecker = new NodeSetChecker.NodeSetChecker(targetNodeSet, targetTransaction);
                targetChecker.ProgressionInformationsArrived += new ProgressionInformationsHandler(nodeSetCheckerAndFixer_ProgressionInformationsArrived);
                targetChecker.Check();
                currentStepProgress = 100;
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCEDURE / dictionary, depending on this dictionary, matching kind ========================================================
                mileStone++;
                currentStepSize     = 0;
                currentStepProgress = 0;
                // There are four ways to get the dictionary: infer its rules from both node sets,
                // load it from a file, use an empty default, or reuse one already supplied. In
                // every case it ends up bound to both node sets and both transactions.
                if (dictionary == null)
                {
                    if (buildDictionary)
                    {
                        sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationBuildingDictionary);
                        dictionary = new UpdatingRulesDictionary(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
                        dictionary.InferApplicativeRules(sourceTransaction, targetTransaction);
                    }
                    else if (dictionaryFile != null)
                    {
                        sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingDictionaryFromFile, dictionaryFile));
                        // A loaded dictionary does not know the node sets yet, so SetNodeSets must
                        // run before any lookup.
                        dictionary = UpdatingRulesDictionary.Load(dictionaryFile);
                        dictionary.SetNodeSets(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
                    }
                    else
                    {
                        sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingDefaultDictionary);
                        dictionary = new UpdatingRulesDictionary(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
                    }
                }
                else
                {
                    sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingExistingDictionary);
                    dictionary.SetNodeSets(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
                }

                // Subscribers receive the dictionary before any rule is run, so they see it in the
                // state it had before initialization.
                if (DictionaryBuilt != null) DictionaryBuilt.Invoke(this, dictionary);
                // Prints the source version, target version and rule count, followed by one line
                // for each rule.
                sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationDictionarySummary, dictionary.SourceVersion, dictionary.TargetVersion, dictionary.Rules.Count));
                foreach (UpdatingRule rule in dictionary.Rules)
                {
                    sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationRuleSummary, rule.ToString()));
                }
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCEDURE / init custom rules ===========================================================================
                // The same count is reused as the step size of the finalization stage, where each
                // custom rule is visited once more.
                int initMilestonesCount = dictionary.GetCustomRules().Count;
                mileStone++;
                currentStepSize = initMilestonesCount;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationInitCustomRules);
                foreach (CustomRule customRule in dictionary.GetCustomRules())
                {
                    // Each rule is initialised with both node sets and transactions, and the
                    // events it returns are relayed as they are.
                    List<ProgressionInformationsEventArgs> argsList = customRule.init(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
                    sendProgressionInformations(argsList);
                    sendProgressionInformations(Level.Detail
                        , String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationInitOfOneRuleDone, customRule));
                    currentStepProgress += 1;
                }
                sendProgressionInformations(Level.EndStep);

                #endregion
                #region = PROCEDURE / remove ignored nodes and apply migration behaviour =============================================
                int initRulesCount = dictionary.GetIgnoreRules().Count;
                mileStone++;
                currentStepSize = initRulesCount;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationApplyingIgnoreNodesRules);

                // Taken before any node is left out, and used as the baseline for the summaries of
                // the next two steps.
                int initialSourceNodeSetCount = getNodesCount(sourceNodeSet, sourceTransaction);
                LocalWriter sourceLocalWriter = new LocalWriter(sourceNodeSet);
                // Collects the source nodes that must not be imported, gathered over three stages.
                // The Contains checks keep each node only once: if two ignored nodes cascade to
                // the same child, that child is counted a single time.
                List<Node> deletedNodes = new List<Node>();
                foreach (IgnoreNodesRule rule in dictionary.GetIgnoreRules())
                {
                    List<Node> ignoredNodes = rule.GetNodesToIgnore(sourceNodeSet, sourceTransaction);
                    foreach (Node node in ignoredNodes)
                    {
                        // An ignored node also carries its cascade (the nodes returned by
                        // DeleteCascadeNodes). These are only collected here; no Delete call is
                        // made on the source node set.
                        List<Node> deleteCascadeNode = node.DeleteCascadeNodes(sourceTransaction);
                        foreach (Node deletedNode in deleteCascadeNode)
                        {
                            if (!deletedNodes.Contains(deletedNode))
                                deletedNodes.Add(deletedNode);
                        }
                    }
                    sendProgressionInformations(Level.Detail,
                        String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationIgnoreNodesRuleApplied, rule, ignoredNodes.Count));
                    currentStepProgress += 1;
                }
                // Reports the nodes left out, the initial count and what remains. For example, 100
                // source nodes with 10 left out gives 10, 100, 90.
                sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationIgnoredNodesSummary,
                    deletedNodes.Count, initialSourceNodeSetCount, initialSourceNodeSetCount - deletedNodes.Count));
                sendProgressionInformations(Level.EndStep);

                mileStone++;
                // Progress advances once for every kind in both loops, non-base kinds included, so
                // the step size is the sum of both kind counts.
                currentStepSize = sourceNodeSet.GetKindsCount(sourceTransaction) + targetNodeSet.GetKindsCount(targetTransaction);
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationApplyingMigrationBehaviour);
                // A snapshot taken so that the summary can report only the nodes this stage adds.
                int migrationBehaviourCount = deletedNodes.Count;
                // The behaviour of each kind is read as the node its tree node holds for this
                // state, which is the base kind's state on the MigrationBehaviour tree kind with
                // an empty code. The candidate behaviour nodes are the children of the target root
                // that have the codes shown.
                Kind            baseKind            = targetNodeSet.FindKind("BaseKind", targetTransaction);
                TreeKind        migrationTreeKind   = (TreeKind)targetNodeSet.FindKind("MigrationBehaviour", targetTransaction);
                State           state               = baseKind.States[migrationTreeKind, "", targetTransaction];
                Node            keepStructure       = ((Node)targetNodeSet.Root).Child(migrationTreeKind.GetParentRelation(targetTransaction), "KeepDataAndKeepStructure", targetTransaction);
                Node            removeStructure     = ((Node)targetNodeSet.Root).Child(migrationTreeKind.GetParentRelation(targetTransaction), "KeepDataAndRemoveStructure", targetTransaction);
                Node            removeData          = ((Node)targetNodeSet.Root).Child(migrationTreeKind.GetParentRelation(targetTransaction), "KeepDataAndRemoveStructure", targetTransaction);
                Node            mergeData           = ((Node)targetNodeSet.Root).Child(migrationTreeKind.GetParentRelation(targetTransaction), "RemoveDataAndKeepStructure", targetTransaction); 
                // On the source side, only base kinds that map to a target kind whose tree node
                // carries the mergeData behaviour have all their nodes, with cascades, left out of
                // the import.
                foreach (Kind kind in sourceNodeSet.GetKinds(sourceTransaction))
                {
                    currentStepProgress += 1;
                    if (!kind.IsBaseKind) 
                        continue;

                    // Source kinds with no target counterpart in the dictionary are skipped here.
                    Kind targetKind = dictionary.GetTargetKind(kind, sourceTransaction, targetTransaction);
                    if (targetKind == null)
                        continue;

                    TreeNode targetTreeNode = RuleSetTools.GetTreeNodeOfKind(targetKind, targetTransaction);
                    if (targetTreeNode == null
                        || targetTreeNode.GetNode(state, targetTransaction) != mergeData )
                        continue;

                    List<Node> nodesToDelete = kind.GetAllNodes(sourceTransaction);
                    foreach (Node nodeToDelete in nodesToDelete )
                    {
                        List<Node> deleteCascadeNodes = nodeToDelete.DeleteCascadeNodes(sourceTransaction);
                        foreach (Node deleteCascadeNode in deleteCascadeNodes)
                        {
                            if (!deletedNodes.Contains(deleteCascadeNode))
                                deletedNodes.Add(deleteCascadeNode);
                        }
                    }
                }
                // This stage's count is the growth of deletedNodes since the snapshot; the last
                // figure is what remains of the initial source count.
                sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMigrationBehaviourRemoveFromDataSummary,
                    deletedNodes.Count - migrationBehaviourCount, initialSourceNodeSetCount, initialSourceNodeSetCount - deletedNodes.Count));

                // On the target side, every node of a base kind whose behaviour is removeData or
                // removeStructure is deleted at once, cascades included, under the target
                // transaction.
                int initialTargetNodesCount = getNodesCount(targetNodeSet, targetTransaction);
                foreach (Kind kind in targetNodeSet.GetKinds(targetTransaction))
                {
                    currentStepProgress += 1;
                    if (!kind.IsBaseKind)
                        continue;

                    TreeNode targetTreeNode = RuleSetTools.GetTreeNodeOfKind(kind, targetTransaction);
                    if (targetTreeNode == null
                        || (targetTreeNode.GetNode(state, targetTransaction) != removeData
                        && targetTreeNode.GetNode(state, targetTransaction) != removeStructure))
                        continue;

                    List<Node> nodesToDelete = kind.GetAllNodes(targetTransaction);
                    foreach (Node nodeToDelete in nodesToDelete)
                    {
                        // A node can already have been deleted by an earlier cascade in this loop,
                        // so it is skipped to avoid deleting it twice.
                        if (nodeToDelete.GetIsDeleted(targetTransaction))
                            continue;

                        List<Node> deleteCascadeNodes = nodeToDelete.DeleteCascadeNodes(targetTransaction);
                        targetNodeSet.Delete(deleteCascadeNodes, targetTransaction);
                    }
                }
                // The summary reports the difference between the node counts taken before and
                // after the deletions.
                int finalTargetNodesCount = getNodesCount(targetNodeSet, targetTransaction);
                sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMigrationBehaviourRemoveFromStructureSummary,
                    initialTargetNodesCount - finalTargetNodesCount, initialTargetNodesCount, finalTargetNodesCount));
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCESS : merging or deleting heaps or mandatory onlies without structure================================================
                mileStone++;
                currentStepSize = 0;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapsOrMandatoryOnliesTitle);

                // The variable is reused to hold the size of deletedNodes before this stage. The
                // summary then reads: nodes added here, count before, count after.
                initialSourceNodeSetCount = deletedNodes.Count;
                IndexedCollection<Kind> deleteHeapsOrMandatoryOnlies = new IndexedCollection<Kind>();
                // Rebuilt on every run. It maps each automatic added kind to its parent kinds and
                // stays in a field so it outlives this stage.
                addedKindsParentsToAddChild = new Dictionary<Kind, List<Kind>>();
                foreach (Kind kind in dictionary.AddedKinds(targetTransaction))
                {
                    // Only kinds added in the target that are heaps or mandatory onlies matter
                    // here; every other added kind is skipped.
                    if (!(kind is HeapKind) && !(kind is OnlyKind && ((OnlyKind)kind).GetIsMandatory(targetTransaction)))
                        continue;

                    // For an only kind, the parents come from its parent constraints. For a heap,
                    // they are its contributor kinds, copied into a new list.
                    List<Kind> parents = (kind is OnlyKind) 
                        ? ((OnlyKind)kind).OnlyParentConstraints.GetParentKinds(targetTransaction ) 
                        : new List<Kind>(((HeapKind)kind).GetContributorKinds(targetTransaction)[targetTransaction]);
                    // An automatic added kind is only recorded, together with its parents. A
                    // non-automatic one instead causes all source nodes of its parent kinds to be
                    // left out, and a warning is reported.
                    if (kind.IsAutomatic(targetTransaction))
                    {
                        addedKindsParentsToAddChild[kind] = parents;
                        sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapOrMandatoryOnlyAutomatic, kind.GetCode(targetTransaction), UpdatingRulesDictionary.KindsToString(parents, targetTransaction)));
                    }
                    else
                    {
                        deleteHeapsOrMandatoryOnlies.AddRange(parents);
                        sendProgressionInformations(Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapOrMandatoryOnlyNotAutomatic, kind.GetCode(targetTransaction), UpdatingRulesDictionary.KindsToString(parents, targetTransaction)));
                    }
                }

                foreach(Kind kind in deleteHeapsOrMandatoryOnlies)
                {
                    // Parent kinds are target kinds, so each one is mapped back through the
                    // dictionary; a kind with no source counterpart contributes nothing.
                    Kind sourceKind = dictionary.GetSourceKind(kind, sourceTransaction, targetTransaction);
                    if (sourceKind == null)
                        continue;

                    List<Node> nodesToDelete = sourceKind.GetAllNodes(sourceTransaction);
                    foreach (Node nodeToDelete in nodesToDelete)
                    {
                        List<Node> deleteCascadeNodes = nodeToDelete.DeleteCascadeNodes(sourceTransaction);
                        foreach (Node deleteCascadeNode in deleteCascadeNodes)
                        {
                            if (!deletedNodes.Contains(deleteCascadeNode))
                                deletedNodes.Add(deleteCascadeNode);
                        }
                    }
                }
                sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapsOrMandatoryOnliesSummary,
                    deletedNodes.Count - initialSourceNodeSetCount, initialSourceNodeSetCount, deletedNodes.Count));
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCESS / prepare import ============================================================================
                mileStone++;

                // Keys and values are the same node. Removing the nodes collected earlier leaves
                // only those to import, and Dictionary.Remove does nothing for a node that is not
                // present.
                Dictionary<Node, Node> nodesToImport = getApplicativeAndAccessingNodes(sourceNodeSet, sourceTransaction);
                foreach (Node deletedNode in deletedNodes)
                {
                    nodesToImport.Remove(deletedNode);
                }

                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodes, nodesToImport.Count));
                // Each node that is imported, found present or rejected advances progress by one,
                // except a node imported as a parent, which adds through the count of
                // missingParentNodes.
                currentStepSize = nodesToImport.Count;
                currentStepProgress = 0;
                #endregion
                #region = PROCESS : import iteratively nodes ============================================================================
                sendProgressionInformations(Level.Information, mileStone + ".1/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodesKeysAndFields);
                // importedNodes maps each source node to its new target node. alreadyPresentNodes
                // holds nodes whose target already existed. The third map holds nodes rejected for
                // kind, state or field errors.
                Dictionary<Node, Node> importedNodes = new Dictionary<Node, Node>();
                Dictionary<Node, Node> alreadyPresentNodes = new Dictionary<Node, Node>();
                Dictionary<Node, Node> missingOrBadNodeKindNodesToImport = new Dictionary<Node, Node>();

                int previousNodesToImportCount = 0;
                int missingOrBadNodeKindCount = 0;
                // Keeps running passes while nodes remain and the last pass reduced their number.
                // Because previousNodesToImportCount starts at 0, the first pass always runs. If a
                // pass starts with 30 nodes and defers all 30 again, the loop stops.
                while (nodesToImport.Count > 0 && nodesToImport.Count != previousNodesToImportCount)
                {
                    Dictionary<Node, Node> nextNodesToImport = new Dictionary<Node, Node>();
                    previousNodesToImportCount = nodesToImport.Count;
                    foreach (Node node in nodesToImport.Keys)
                    {
                        try
                        {
                            // A node may already have been handled as the parent of a node
                            // imported earlier in this pass.
                            if (alreadyPresentNodes.ContainsKey(node) || importedNodes.ContainsKey(node))
                                continue;

                            // A node waits for the next pass while brothers ranked before it are
                            // still pending, so siblings are created in their ranking order.
                            Node missingParentNode = rankedBeforeBrothersRemaining(node, nodesToImport, importedNodes, alreadyPresentNodes);
                            if (missingParentNode != null)
                            {
                                nextNodesToImport.Add(node, node);
                                continue;
                            }
                            
                            Dictionary<Node, Node> missingParentNodes = new Dictionary<Node, Node>();
                            // Imports the node together with any parents it still needs; every
                            // node it creates comes back in missingParentNodes, paired with its
                            // target node.
                            importNodeWithParents(node, nodesToImport, missingParentNodes, missingOrBadNodeKindNodesToImport);
                            foreach (Node importedNode in missingParentNodes.Keys)
                            {
                                importedNodes.Add(importedNode, missingParentNodes[importedNode]);
                            }
                            currentStepProgress += missingParentNodes.Count;
                        }
                        catch (AlreadyPresentNodeException e )
                        {
                            // Each exception names the node it concerns. When that is some other
                            // node, such as a parent, the current node is neither deferred nor
                            // recorded, and it leaves the import set for the next pass.
                            if (e.Node != node) continue;
                            // Present nodes are not imported again; their fields and states are
                            // updated later.
                            alreadyPresentNodes.Add(node, node);
                            currentStepProgress += 1;
                        }
                        catch (MissingParentNodeException mpne)
                        {
                            if (mpne.Node != node) continue;
                            nextNodesToImport.Add(node, node);
                        }
                        catch (MissingBrotherNodeException )
                        {
                            // A missing brother always defers the node, whichever node the
                            // exception names.
                            nextNodesToImport.Add(node, node);
                        }
                        catch (MissingOrBadNodeKindException e)
                        {
                            if (e.Node != node) continue;
                            sendProgressionInformations(Level.Error, e.Message);
                            currentStepProgress += 1;
                            missingOrBadNodeKindCount++;
                            // Kind, parent-kind, state and field failures share this handling:
                            // report an error, count it, advance progress and record the node as
                            // rejected.
                            missingOrBadNodeKindNodesToImport.Add(node, node);
                        }
                        catch (RemovedNodeKindException e)
                        {
                            // A node whose kind was removed gives only a warning; it is not
                            // counted as an error and is not retried.
                            if (e.Node != node) continue;
                            sendProgressionInformations(Level.Warning, e.Message);
                            currentStepProgress += 1;
                            continue;
                        }
                        catch (MissingOrBadParentNodeKindException e)
                        {
                            if (e.Node != node) continue;
                            sendProgressionInformations(Level.Error, e.Message);
                            currentStepProgress += 1;
                            missingOrBadNodeKindCount++;
                            missingOrBadNodeKindNodesToImport.Add(node, node);
                        }
                        catch (UnableToSetStateNodeException e)
                        {
                            if (e.Node != node) continue;
                            sendProgressionInformations(Level.Error, e.Message);
                            currentStepProgress += 1;
                            missingOrBadNodeKindCount++;
                            missingOrBadNodeKindNodesToImport.Add(node, node);
                        }
                        catch (UnableToSetFieldValueException e)
                        {
                            if (e.Node != node) continue;
                            sendProgressionInformations(Level.Error, e.Message);
                            currentStepProgress += 1;
                            missingOrBadNodeKindCount++;
                            missingOrBadNodeKindNodesToImport.Add(node, node);
                        }
                    }
                    // Only the deferred nodes go into the next pass.
                    nodesToImport = nextNodesToImport;
                }

                // Nodes still left once the loop stops making progress get one last direct
                // importNode call each; any MinorUpdaterException is reported and counted, not
                // thrown.
                foreach (Node node in nodesToImport.Keys)
                {
                    try
                    {
                        importNode(node, nodesToImport, importedNodes);
                    }
                    catch (MinorUpdaterException e)
                    {
                        sendProgressionInformations(Level.Error, e.Message);
                        missingOrBadNodeKindCount++;
                    }
                }
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCESS : set fields and states to already present nodes ========================================================================================
                // Each already present node is resolved to its target node through the dictionary,
                // then its fields (with the flag set to true) and its states are copied. A failure
                // is reported and the next node is processed.
                currentStepSize = alreadyPresentNodes.Count;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + ".2/" + milestonesCount + " : "
                    + String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodesUpdatingPresentNodes, alreadyPresentNodes.Count));
                int errorsCount = 0;
                foreach (Node node in alreadyPresentNodes.Keys)
                {
                    try
                    {
                        setNodeFields(dictionary.GetTargetNode(node, sourceTransaction, targetTransaction), node, true);
                        setNodeStates(dictionary.GetTargetNode(node, sourceTransaction, targetTransaction), node);
                    }
                    catch (MinorUpdaterException e)
                    {
                        sendProgressionInformations(Level.Error, e.Message);
                        errorsCount++;
                    }
                }
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCESS : set states to other nodes ========================================================================================
                sendProgressionInformations(Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportedNodesSummary,
                    importedNodes.Count, currentStepSize, alreadyPresentNodes.Count, missingOrBadNodeKindCount));
                // States of imported nodes are set in a pass of their own, after every import and
                // update above has run.
                currentStepSize = importedNodes.Count;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + ".3/" + milestonesCount + " : " + String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodesStates, importedNodes.Count));
                foreach(Node node in importedNodes.Keys)
                {
                    try
                    {
                        setNodeStates(importedNodes[node], node);
                    }
                    catch(UnableToSetStateNodeException e)
                    {
                        sendProgressionInformations(Level.Error, e.Message);
                        // An imported node whose states cannot be set is deleted from the target,
                        // so it does not stay there half-initialised.
                        targetNodeSet.Delete(importedNodes[node], targetTransaction);
                    }
                    currentStepProgress += 1;
                }
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCEDURE / applying custom rules at the finalization ====================================================================
                sendProgressionInformations(Level.EndStep);
                mileStone++;
                // The step size is the custom rule count taken before the initialization stage.
                currentStepSize = initMilestonesCount;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFinalizeCustomRules);
                foreach (CustomRule customRule in dictionary.GetCustomRules())
                {
                    // Finalization also receives the dictionary, which init did not, so rules can
                    // use the source-to-target mapping built during the run.
                    List<ProgressionInformationsEventArgs> argsList = customRule.finalize(sourceNodeSet, targetNodeSet, Dictionary, sourceTransaction, targetTransaction);
                    sendProgressionInformations(argsList);
                    sendProgressionInformations(Level.Detail
                        , String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFinalizeOfOneRuleDone, customRule));

                    currentStepProgress += 1;
                }
                sendProgressionInformations(Level.EndStep);
                #endregion
                #region = PROCEDURE / checks and fixes and commits target nodeset =======================================================================
                mileStone++;
                currentStepSize     = 100;
                currentStepProgress = 0;
                sendProgressionInformations(Level.Information, mileStone + "/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFinalChecking);

                sendProgressionInformations(Level.Information, mileStone + ".1/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureTargetNodeSet);
                // The target goes through a sequence of constraint check and structure check, then
                // a fix, then both checks again, all within the still uncommitted writable
                // transaction.
                targetTransaction.CheckConstraints();

                targetChecker = new NodeSetChecker.NodeSetChecker(targetNodeSet, targetTransaction);
                targetChecker.ProgressionInformationsArrived += new ProgressionInformationsHandler(nodeSetCheckerAndFixer_ProgressionInformationsArrived);
                targetChecker.Check();
                sendProgressionInformations(Level.EndStep);
                sendProgressionInformations(Level.Information, mileStone + ".2/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFixTargetNodeSet);
                NodeSetChecker.NodeSetFixer fixer = new NodeSetChecker.NodeSetFixer(targetNodeSet, targetTransaction);
                fixer.ProgressionInformationsArrived += new ProgressionInformationsHandler(nodeSetCheckerAndFixer_ProgressionInformationsArrived);
                fixer.Fix();
                sendProgressionInformations(Level.EndStep);
                sendProgressionInformations(Level.Information, mileStone + ".3/" + milestonesCount + " : " +  Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureTargetNodeSetAfterFix);
                targetTransaction.CheckConstraints();
                targetChecker.Check();
                sendProgressionInformations(Level.EndStep);

                sendProgressionInformations(Level.Information, mileStone + ".4/" + milestonesCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationBuildConstraintsGraphAndCommit);
                // The constraints graph is built over the writable wrapper and applied before the
                // commit, so its effect is part of the committed data.
                ConstraintsGraph constraintsGraph = new ConstraintsGraph(writableTargetNodeSet, targetTransaction);
                constraintsGraph.ApplyOnNodeSet(targetTransaction);
                currentStepProgress = 100;
                // After the commit the writable transaction is disposed and replaced by a
                // read-only one, which is used only for the final constraint verification.
                targetTransaction.Commit();
                targetTransaction.Dispose();
                targetTransaction = new ReadableUsableTransaction(targetNodeSet);
                
                // Remaining errors are reported by message. They do not undo the commit, which has
                // already happened.
                List<ApplicationErrorException> finalConstraintsErrorsTarget = targetNodeSet.ForceCheckConstraints(targetTransaction);
                foreach (ApplicationErrorException error in finalConstraintsErrorsTarget)
                {
                    sendProgressionInformations(Level.Error, error.Message);
                }
                sendProgressionInformations(Level.EndStep);
                sendProgressionInformations(Level.EndStep);
                #endregion
            }
            finally
            {
                // The fields keep whatever transactions were last assigned. After a full run the
                // target field holds the read-only transaction opened after the commit, and that
                // is the one disposed here.
                if (targetTransaction != null)
                {
                    targetTransaction.Dispose();
                }
                if (sourceTransaction != null)
                {
                    sourceTransaction.Dispose();
                }
            }
        }
    }
}
