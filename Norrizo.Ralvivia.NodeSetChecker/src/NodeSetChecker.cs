/*
 * Runs consistency checks over a node set and compares two node sets, reporting each finding as a
 * progression message instead of throwing. Check and QuickCheck run a fixed sequence of check
 * methods, wrap each one in Step/EndStep messages, and combine their boolean results. Compare
 * first compares the two node set names, then compares the kinds and nodes selected by the
 * "RuleSet" filter code, then those selected by "Application". The instance fields hold the source
 * node set and its transaction, which serve as the source side of every instance comparison.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.NodeSetChecker
{
    public partial class NodeSetChecker
    {
        #region Constantes

        public const string InheritanceLayerKeyCode = "ModePrefixName";

        #endregion

        #region Membres

        /// <summary>
        /// Node set under check; the instance Compare and QuickCheck/Check read it through the
        /// transaction field below.
        /// </summary>
        private NodeSet nodeSet;
        /// <summary>
        /// Transaction used for every read of nodeSet; in Compare it is the source-side
        /// transaction.
        /// </summary>
        private BaseTransaction transaction;

        #endregion

        #region Events

        /// <summary>
        /// Receives every Step, EndStep and Error message; each check or comparison result reaches
        /// callers only through this event and the boolean returned by Check or QuickCheck.
        /// </summary>
        public event ProgressionInformationsHandler ProgressionInformationsArrived;
        /// <summary>
        /// Raised once at the end of Check and QuickCheck, after the final message; Compare does
        /// not raise it.
        /// </summary>
        public event EventHandler CheckDone;

        #endregion

        #region Constructeur

        /// <summary>
        /// Both arguments are stored without validation, so a null node set or transaction only
        /// fails later, when a check or comparison reads it.
        /// </summary>
        public NodeSetChecker(NodeSet nodeSet, BaseTransaction transaction)
        {
            this.nodeSet = nodeSet;
            this.transaction = transaction;
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Verifie la cohérence du modèle.
        /// </summary>
        public bool Check()
        {
            // Becomes true as soon as any check returns false and is never reset, so later checks
            // still run after a failure and the result reflects all eight.
            bool hasError = false;
            // Each check is bracketed by a Step message carrying its localized title and an
            // EndStep message, so listeners can group the messages the check emits in between.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingStructure);
            bool success = checkStructure();
            if (!success)
            {
                hasError = true;
            }
            // EndStep is sent whether the check succeeded or not, keeping Step and EndStep
            // messages paired.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingRanks);
            success = checkRanks();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingColumns);
            success = checkColumns();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            // Checks run in a fixed order: structure, ranks, columns, icons, service name,
            // upper-case access logins, bad nodes, date times.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingIcons);
            success = checkIcons();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingServiceName);
            success = checkServiceName();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingAccessUpperCaseLogins);
            success = checkAccessUpperCaseLogins();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingBadNodes);
            success = checkBadNodes();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingDateTimes);
            success = checkDateTimes();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            // The completion message is sent with the Error level, not Step or EndStep.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckDone);

            // The null test skips the event when nothing is subscribed; with no subscribers the
            // result is still returned.
            if (CheckDone != null)
            {
                CheckDone(this, new EventArgs());
            }

            // True only when all eight checks returned true; for example, if only checkIcons
            // returns false, hasError is true and Check returns false.
            return !hasError;
        }

        /// <summary>
        /// Verifie la cohérence du modèle.
        /// </summary>
        public bool QuickCheck()
        {
            // Runs only the structure and service name checks, with the same Step/EndStep
            // bracketing and result folding as Check.
            bool hasError = false;
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingStructure);
            bool success = checkStructure();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckingServiceName);
            success = checkServiceName();
            if (!success)
            {
                hasError = true;
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckDone);

            if (CheckDone != null)
            {
                CheckDone(this, new EventArgs());
            }

            // True only when both checkStructure and checkServiceName returned true.
            return !hasError;
        }

        /// <summary>
        /// Collects the heap nodes that serve as DsetaClass entries for one filter code by walking
        /// every DsetaClassFiltering link; a null filterCode selects every link whose filter node
        /// has a string key.
        /// </summary>
        public static List<HeapNode> GetDsetaClassesByFilter(NodeSet nodeSet, string filterCode, BaseTransaction transaction)
        {
            List<HeapNode> result = new List<HeapNode>();
           
            HeapKind dsetaClass = (HeapKind) nodeSet.FindKind("DsetaClass", transaction);
            
            // On recupère les class de dseta contenant le type de setup passsé en paramètre
            LinkKind dsetaClassFiltering = (LinkKind) nodeSet.FindKind("DsetaClassFiltering", transaction);
            // Each link node joins a class node (parent 0) to a filter tree node (parent 1); the
            // parent order is what the casts below depend on.
            foreach (LinkNode dsetaClassFilteringNode in dsetaClassFiltering.GetAllNodes(transaction))
            {
                // Parent 1 is cast to TreeNode, so a link whose second parent is another node type
                // throws an InvalidCastException out of this method.
                TreeNode filterAssoc = (TreeNode) dsetaClassFilteringNode.GetParents(transaction)[1];
                // Links whose filter key is not a string are skipped silently, even when
                // filterCode is null.
                if(filterAssoc.GetKey(transaction) is string)
                {
                    string dsetaClassKey = (string) filterAssoc.GetKey(transaction);

                    // For example, with filterCode "RuleSet", a link whose filter key is
                    // "Application" is skipped, while a link keyed "RuleSet" adds its class node.
                    if (dsetaClassKey == filterCode || filterCode == null)
                    {
                        HeapNode dsetaClassNode = (HeapNode)dsetaClassFilteringNode.GetParents(transaction)[0];
                        // A class node reached through several matching links is added once per
                        // link, so the list can hold the same node more than once.
                        result.Add(dsetaClassNode);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Compares this instance's node set (source) with targetNodeSet and emits the differences
        /// as progression messages; it returns nothing and raises no CheckDone.
        /// </summary>
        public void Compare(NodeSet targetNodeSet, BaseTransaction targetTransaction)
        {
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodeSets);
 
            // On compare les NodeSets
            compareNodeSets(nodeSet, targetNodeSet, transaction, targetTransaction);
            
            // On compare les RuleSets
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodeSetsRuleSet);
            // RuleSet kinds are compared before Application kinds; each filtered pass builds its
            // own node pairs and missing-node lists.
            Compare(nodeSet, transaction, targetNodeSet, targetTransaction, "RuleSet");
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodeSetsRuleSet);

            // On compare les Applications
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodeSetsApplication);
            Compare(nodeSet, transaction, targetNodeSet, targetTransaction, "Application");
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodeSetsApplication);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodeSets);
        }
        
        /// <summary>
        /// Compares the kinds selected by filterCode in both node sets, then their nodes. Kinds
        /// present in the target are matched to source kinds by code and compared in detail, nodes
        /// are paired by primary key in both directions, and the pairs and gaps are reported in a
        /// second phase.
        /// </summary>
        public void Compare(NodeSet sourceNodeSet, BaseTransaction sourceTransaction, NodeSet targetNodeSet, BaseTransaction targetTransaction, string filterCode)
        {
            // Maps each source node to the target node with the same keys; only nodes of kinds
            // present on both sides are entered.
            Dictionary<Node, Node> nodes = new Dictionary<Node, Node>();
            // Target nodes for which no source node was found by primary key.
            IndexedCollection<Node> missingNodesBySource = new IndexedCollection<Node>();
            // Source nodes for which no target node was found by primary key.
            IndexedCollection<Node> missingNodesByTarget = new IndexedCollection<Node>();
            
            // Both lists come from the same filter code, so only kinds tagged with that code on
            // each side are compared.
            List<HeapNode> sourceDsetaClassNodes = GetDsetaClassesByFilter(sourceNodeSet, filterCode, sourceTransaction);
            List<HeapNode> targetDsetaClassNodes = GetDsetaClassesByFilter(targetNodeSet, filterCode, targetTransaction);

            /**** Comparaing kinds ****/
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingKinds);

            // Source checking
            foreach (HeapNode targetDsetaClassNode in targetDsetaClassNodes)
            {
                // Any exception while handling one target class, including one from compareKinds
                // or from the casts below, ends that class silently and the loop continues with
                // the next.
                try
                {
                    // The class node's contributor is a tree node whose string key is used as the
                    // kind code in the target node set.
                    Kind targetKind = targetNodeSet.FindKind((string)((TreeNode)targetDsetaClassNode.GetContributor(targetTransaction)).GetKey(targetTransaction), targetTransaction);
                    // Root kinds are skipped only for the "Application" filter; under "RuleSet"
                    // they are compared like any other kind.
                    if (targetKind.IsRoot && filterCode == "Application")
                        // On ignore les Kind de niveau root
                        continue;
                    // The source kind is looked up by the target kind's code, so kinds are matched
                    // by code, not by identity.
                    Kind sourceKind = sourceNodeSet.FindKind(targetKind.GetCode(targetTransaction), sourceTransaction);
                    if (sourceKind == null)
                    {
                        // When the kind is missing from the source, its nodes are not listed one
                        // by one as missing.
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindNotExistInSourceNodeSet, targetKind.ToString(targetTransaction)));
                    }
                    else
                    {
                        // Only ArgumentException is caught inside compareKinds; any other
                        // exception there reaches the catch of this loop and skips the node
                        // matching below for this kind.
                        compareKinds(sourceKind, targetKind, sourceTransaction, targetTransaction);

                        // Nodes
                        foreach (Node targetNode in targetKind.GetAllNodes(targetTransaction))
                        {
                            try
                            {
                                // Nodes are matched on the full key set returned by GetKeys,
                                // looked up through the source kind.
                                Node sourceNode = sourceKind.FindNodeByPK(sourceTransaction, targetNode.GetKeys(targetTransaction));

                                // Turning a null result into an exception sends both outcomes, not
                                // found and lookup failure, into the same catch, which records the
                                // node as missing.
                                if (sourceNode == null) throw new ConstraintException();
                                // The guard keeps the first pairing if the same source node is
                                // reached again, for example when a class appears twice in the
                                // filtered list.
                                if (!nodes.ContainsKey(sourceNode))
                                {
                                    nodes.Add(sourceNode, targetNode);
                                }
                            }
                            catch (Exception)
                            {
                                // Contains guards against recording the same target node twice
                                // when its kind is visited more than once.
                                if (!missingNodesBySource.Contains(targetNode))
                                {
                                    missingNodesBySource.Add(targetNode);
                                }                            
                            }
                        }

                        // The reverse pass finds source nodes that have no target node with the
                        // same keys; matched nodes are not added to the map here, since the first
                        // pass already did.
                        foreach (Node sourceNode in sourceKind.GetAllNodes(sourceTransaction))
                        {
                            try
                            {
                                Node targetNode = targetKind.FindNodeByPK(targetTransaction, sourceNode.GetKeys(sourceTransaction));
                                if (targetNode == null) throw new ConstraintException();
                            }
                            catch (Exception)
                            {
                                // A source node is recorded as missing in the target when the
                                // lookup throws or finds nothing.
                                if (!missingNodesByTarget.Contains(sourceNode))
                                {
                                    missingNodesByTarget.Add(sourceNode);
                                }
                            }
                        }

                    }
                }
                catch (Exception)
                {}
            }

            // Target checking
            foreach (HeapNode sourceDsetaClassNode in sourceDsetaClassNodes)
            {
                // This pass only reports source kinds whose code does not exist in the target;
                // kinds present on both sides were already compared by the loop above.
                try
                {
                    Kind sourceKind = sourceNodeSet.FindKind((string)((TreeNode) sourceDsetaClassNode.GetContributor(sourceTransaction)).GetKey(sourceTransaction), sourceTransaction);
                    // Same rule as above: root kinds are ignored only when the filter code is
                    // "Application".
                    if (sourceKind.IsRoot && filterCode == "Application")
                        // On ignore les Kind de niveau root
                        continue;

                    Kind targetKind = targetNodeSet.FindKind(sourceKind.GetCode(sourceTransaction), targetTransaction);
                    if (targetKind == null)
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindNotExistInTargetNodeSet, sourceKind.ToString(sourceTransaction)));
                    }
                }
                catch (Exception)
                {}
            }
            // The kind step closes before node comparison starts, so kind errors and node errors
            // fall under separate steps.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingKinds);
            
            /**** Comparaing existing nodes ****/            
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodes);
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodesExisting);

            // Each paired source node is compared with its matched target node, each read through
            // its own transaction.
            foreach (Node sourceNode in nodes.Keys)
            {
                compareNodes(sourceNode, nodes[sourceNode], sourceTransaction, targetTransaction);
            }

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodesExisting);

            // The step title begins with the count, for example three missing nodes yield "3 "
            // followed by the localized text.
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, missingNodesBySource.Count + " " + Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodesMissingSource);
            foreach (Node targetNode in missingNodesBySource)
            {
                // Target nodes are printed with the target transaction because they belong to the
                // target node set.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerNodeNotExistInSourceNodeSet, targetNode.ToString(targetTransaction)));
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, missingNodesBySource.Count + " " + Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodesMissingSource);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, missingNodesByTarget.Count + " " + Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodesMissingTarget);
            foreach (Node sourceNode in missingNodesByTarget)
            {
                // Source nodes are printed with the source transaction.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerNodeNotExistInTargetNodeSet, sourceNode.ToString(sourceTransaction)));
            }
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, missingNodesByTarget.Count + " " + Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodesMissingTarget);

            sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep, Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerComparingNodes);
        }

        #endregion

        #region Méthodes privées

        #region Comparaison

        private void compareNodeSets(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Only the names are compared here; a mismatch is reported as an error and the
            // comparison continues.
            if (sourceNodeSet.GetName(sourceTransaction) != targetNodeSet.GetName(targetTransaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerNodeSetsNamesDifferents, sourceNodeSet.GetName(sourceTransaction), targetNodeSet.GetName(targetTransaction)));
            }
        }
        
        /// <summary>
        /// Compares one source kind with its same-coded target kind: runtime type, parent kinds for
        /// base kinds, core kinds, constraints, and then own fields, states and triggers in both
        /// directions, reporting each difference separately.
        /// </summary>
        private void compareKinds(Kind sourceKind, Kind targetKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {            
            // Comparing types
            if (sourceKind.GetType() != targetKind.GetType())
            {
                // The comparison is on the runtime classes of the two Kind objects, so two kinds
                // with the same code but different Kind subclasses are reported.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindsTypesDifferents, sourceKind.ToString(sourceTransaction), sourceKind.GetType(), targetKind.GetType()));
            }
            
            // Comparing parenthood
            if (sourceKind.IsBaseKind)
            {
                // Parent kinds are compared only when the source kind is a base kind; the target's
                // IsBaseKind flag is not consulted.
                IEnumerable<Kind> sourceParenthood = parentKinds(sourceKind, sourceTransaction);
                IEnumerable<Kind> targetParenthood = parentKinds(targetKind, targetTransaction);

                if (!sameKindsList(sourceParenthood, targetParenthood, sourceTransaction, targetTransaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindsParenthoodsDifferents, sourceKind.ToString(sourceTransaction), toString(sourceParenthood, sourceTransaction), toString(targetParenthood, targetTransaction)));
                }
            }
            
            // Comparing cores
            IEnumerable<Kind> sourceCores = sourceKind.GetCoreKinds(sourceTransaction);
            // Core kinds are compared for every kind, base or not, and the message lists both
            // sides through toString.
            IEnumerable<Kind> targetCores = targetKind.GetCoreKinds(targetTransaction);
            
            if (!sameKindsList(sourceCores, targetCores, sourceTransaction, targetTransaction))
            {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindsCoresDifferents, sourceKind.ToString(sourceTransaction), toString(sourceCores, sourceTransaction), toString(targetCores, targetTransaction)));
            }

            // Comparing constraints
            compareConstraints(sourceKind, targetKind, sourceTransaction, targetTransaction);

            // Comparing fields            
            foreach (Field sourceField in sourceKind.GetOwnFields(sourceTransaction))
            {
                try
                {
                    // A field absent from the target makes the indexer throw ArgumentException,
                    // which the catch reports as missing; the type test compares the runtime
                    // classes of the two Field objects.
                    if (targetKind.Fields[sourceField.GetCode(sourceTransaction), targetTransaction].GetType() != sourceField.GetType())
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerFieldTypesDifferents, sourceField.ToString(sourceTransaction), sourceField.GetType(), targetKind.Fields[sourceField.GetCode(sourceTransaction), targetTransaction].GetType()));
                    }
                }
                catch (ArgumentException)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerFieldNotExistInTargetNodeSet, sourceField.ToString(sourceTransaction)));
                }
            }

            // Target checking
            foreach (Field targetField in targetKind.GetOwnFields(targetTransaction))
            {
                // Contains is used here instead of catching an exception; the field is looked up
                // by its code in the source kind.
                if (!sourceKind.Fields.Contains(targetField.GetCode(targetTransaction), sourceTransaction))
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerFieldNotExistInSourceNodeSet, targetField.ToString(targetTransaction)));
                }
            }

            // Comparing states
            foreach (State sourceState in sourceKind.GetOwnStates(sourceTransaction))
            {
                try
                {
                    // A state is identified by its state kind, resolved by code in the target node
                    // set, together with its version; the lookup result is unused and serves only
                    // to trigger ArgumentException when absent.
                    State targetState = targetKind.States[targetKind.NodeSet.FindKind(sourceState.GetStateKind(sourceTransaction).GetCode(sourceTransaction), targetTransaction), sourceState.GetVersion(sourceTransaction), targetTransaction];
                }
                catch (ArgumentException)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerStateNotExistInTargetNodeSet, sourceState.ToString(sourceTransaction)));
                }
            }

            // Target checking
            foreach (State targetState in targetKind.GetOwnStates(targetTransaction))
            {
                try
                {
                    // Mirror of the source pass, resolving the state kind by code in the source
                    // node set with the same version.
                    State sourceState = sourceKind.States[sourceKind.NodeSet.FindKind(targetState.GetStateKind(targetTransaction).GetCode(targetTransaction), sourceTransaction), targetState.GetVersion(targetTransaction), sourceTransaction];
                }
                catch (ArgumentException)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerStateNotExistInSourceNodeSet, targetState.ToString(targetTransaction)));
                }
            }

            // Comparing triggers
            foreach (Trigger sourceTrigger in sourceKind.GetOwnTriggers(sourceTransaction))
            {
                try
                {
                    // Triggers are matched by code alone; as with states, only the
                    // ArgumentException from the indexer is used.
                    Trigger targetTrigger = targetKind.Triggers[sourceTrigger.GetCode(sourceTransaction), targetTransaction];
                }
                catch (ArgumentException)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerTriggerNotExistInTargetNodeSet, sourceTrigger.ToString(sourceTransaction)));
                }
            }

            // Target checking
            foreach (Trigger targetTrigger in targetKind.GetOwnTriggers(targetTransaction))
            {
                try
                {
                    Trigger sourceTrigger = sourceKind.Triggers[targetTrigger.GetCode(targetTransaction), sourceTransaction];
                }
                catch (ArgumentException)
                {
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerTriggerNotExistInSourceNodeSet, targetTrigger.ToString(targetTransaction)));
                }
            }
        }
        #endregion

        /// <summary>
        /// Joins the kind codes with commas for error messages, for example kinds with codes A and
        /// B give "A,B", and no kinds give an empty string.
        /// </summary>
        private string toString(IEnumerable<Kind> kinds, BaseTransaction transaction)
        {
            string result = "";

            foreach (Kind kind in kinds)
            {
                // The comma is added before every code except the first, so the result has no
                // leading or trailing separator.
                if (result != "")
                {
                    result += ",";
                }

                result += kind.GetCode(transaction);
            }

            return result;
        }
        #endregion
    }
}
