/*
 * Computes which nodes a GUI column may offer as parent or key values for a detached child node.
 * The constructor fixes the target kind from the column category and parses two optional
 * expressions once. Select then runs a fixed pipeline: it gathers candidates from the
 * selectable-nodes expression, the column's way vertices, or every node of the target kind; it
 * keeps those allowed by the child's inheritance constraints; it applies the filtering condition;
 * and finally it drops values already taken under the state or key uniqueness rules. An expression
 * that fails while being evaluated is logged, and that stage falls back to its unfiltered input.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Norrizo.Ralvivia.Data;
    using Norrizo.Ralvivia.Expression;
    using Norrizo.Ralvivia.Expression.Parsing;
    using Norrizo.Ralvivia.Internationalization.Properties;
    using Norrizo.Ralvivia.Multithreading;
    using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
    using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
    using NodeList = Norrizo.Ralvivia.WritableNodeSet.NodeList;
    using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
    using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
    using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;
    using Attribute = Norrizo.Ralvivia.Data.Attribute;
    using Norrizo.Tools.Common;

    internal class GuiWayNodeSelector : INodeSelector
    {
        /// <summary>
        /// Relation the column edits, cast from the column's KindFeature. The candidate and
        /// inheritance stages treat null as "no kind restriction".
        /// </summary>
        private IKindRelation kindRelation;
        /// <summary>
        /// Set only for ChildLinkNodes columns, where the value chosen is the second key of a link
        /// reached through kindRelation. Otherwise it is null.
        /// </summary>
        private KeyKind secondKeyKind;
        private Data.Kind targetKind; 
        private bool followsTheSecondRelation; 

        /// <summary>
        /// Vertices of the column's wrapping way. When the list is empty, candidates fall back to
        /// every node of targetKind.
        /// </summary>
        private List<GuiVertex> candidatesVertices; 
        private WritableNodeSet.WritableNodeSet writable;
        private ExpressionParser parser;
        private Data.Node expressionsNodes;

        private string filteringConditionExpr;
        /// <summary>
        /// Stays null when there is no expression or no parser, or when parsing failed in JustPrint
        /// mode. The filtering stage is then skipped.
        /// </summary>
        private BoolRoleSourceCandidateExpression parsedFilteringCondition;
        private string selectableNodesExpr;
        /// <summary>
        /// Null under the same conditions as parsedFilteringCondition. In that case candidates come
        /// from the way or from the structure.
        /// </summary>
        private NodeListRoleSourceExpression parsedSelectableNodes;

        public GuiWayNodeSelector(ConfigColumn configColumn, string filteringConditionExpr, string selectableNodesExpr, Data.Node expressionsNodes, WritableNodeSet.Kind sourceKind, ErrorBehavior errorBehavior, BaseTransaction transaction)
        {
            kindRelation = (IKindRelation)configColumn.KindFeature;

            // For child link columns the offered values belong to the second key kind's parenthood
            // kind, not to the parent kind of the relation.
            if (configColumn.Category == ColumnCategory.ChildLinkNodes)
            {
                targetKind = configColumn.SecondKeyKind.ParenthoodKind.Kind_;
                secondKeyKind = configColumn.SecondKeyKind.KeyKind_;
                followsTheSecondRelation = true;
            }
            else
            {
                targetKind = kindRelation.GetParentKind(transaction);
                secondKeyKind = null;
                followsTheSecondRelation = false;
            }

            writable = sourceKind.WritableNodeSet;
            parser = configColumn.Parser;
            this.filteringConditionExpr = filteringConditionExpr;
            this.selectableNodesExpr = selectableNodesExpr;
            candidatesVertices = configColumn.WrappingWayVertices;
            this.expressionsNodes = expressionsNodes;

            // Parsing happens only when both the expression text and a parser exist. Otherwise the
            // parsed field keeps its null default.
            if (this.filteringConditionExpr != null && parser != null)
            {
                try
                {
                    parsedFilteringCondition = new BoolRoleSourceCandidateExpression(parser, this.filteringConditionExpr, writable.FindKind("Role"), sourceKind, writable.Convert(targetKind));
                }
                catch (ParsingException e)
                {
                    // In JustPrint mode the error is logged and construction continues without a
                    // filter. In any other mode the exception is prefixed with its location and
                    // rethrown, so no selector is built.
                    if (errorBehavior == ErrorBehavior.JustPrint)
                    {
                        Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, this.expressionsNodes != null ? this.expressionsNodes.LogLink : "", "FilteringCondition"), e.Message);
                    }
                    else
                    {
                        e.Prefix("NodeExpressionParsingFailedMessage", this.expressionsNodes != null ? this.expressionsNodes.LogLink : "", "FilteringCondition");
                        throw;
                    }
                }
            }

            if (this.selectableNodesExpr != null && parser != null)
            {
                try
                {
                    // Result kind the selectable-nodes expression must yield. This mirrors the
                    // targetKind choice above: the second key's parenthood kind for link children,
                    // otherwise the relation's parent kind.
                    Kind nodeSelectedNodeKind;
                    if (secondKeyKind != null)
                    {
                        nodeSelectedNodeKind = writable.Convert(secondKeyKind.ParenthoodKind);
                    }
                    else
                    {
                        nodeSelectedNodeKind = writable.Convert(kindRelation.GetParentKind(transaction));
                    }
                    parsedSelectableNodes = new NodeListRoleSourceExpression(parser, this.selectableNodesExpr, writable.FindKind("Role"), sourceKind, nodeSelectedNodeKind);
                }
                catch (ParsingException e)
                {
                    // Same error policy as for the filtering condition, tagged "SelectableNodes".
                    if (errorBehavior == ErrorBehavior.JustPrint)
                    {
                        Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, this.expressionsNodes != null ? this.expressionsNodes.LogLink : "", "SelectableNodes"), e.Message);
                    }
                    else
                    {
                        e.Prefix("NodeExpressionParsingFailedMessage", this.expressionsNodes != null ? this.expressionsNodes.LogLink : "", "SelectableNodes");
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// True when a filtering condition was parsed or a selectable-nodes string was given. The
        /// string alone counts, even if parsing it failed.
        /// </summary>
        public bool HasFilter
        {
            get
            {
                return parsedFilteringCondition != null || selectableNodesExpr != null;
            }
        }

        /// <summary>
        /// Each stage narrows the previous stage's list, and the order matters. Sibling removal
        /// runs last because the key-based check counts sibling links under each remaining
        /// candidate. The returned array keeps UniqueList order with no duplicates.
        /// </summary>
        public Node[] Select(Node detachedChildNode, HeapNode wRole, BaseTransaction transaction)
        {
            UniqueList<Node> candidateParentNodes;

            if (parsedSelectableNodes == null)
            {
                candidateParentNodes = getNodesByWayOrByStructure(detachedChildNode, wRole, transaction);
            }
            else
            {
                try
                {
                    candidateParentNodes = getSelectableNodes(detachedChildNode, wRole, transaction);
                }
                catch (ParsingException e)
                {
                    Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, expressionsNodes != null ? expressionsNodes.LogLink : "", "SelectableNodes"), e.Message);
                    candidateParentNodes = getNodesByWayOrByStructure(detachedChildNode, wRole, transaction);
                }
            }

            UniqueList<Node> inheritanceCompatibleNodes = getInheritanceCompatibleNodes(detachedChildNode, candidateParentNodes, transaction);

            // If the condition fails to evaluate, the inheritance-compatible list is used
            // unchanged rather than an empty one.
            UniqueList<Node> expressionCompatibleNodes = null;
            try
            {
                expressionCompatibleNodes = getExpressionCompatibleNodes(detachedChildNode, inheritanceCompatibleNodes, wRole, transaction);
            }
            catch (ParsingException e)
            {
                Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, expressionsNodes != null ? expressionsNodes.LogLink : "", "FilteringCondition"), e.Message);
                expressionCompatibleNodes = inheritanceCompatibleNodes;
            }

            UniqueList<Node> nodesWithoutSibling = removeSiblingValues(detachedChildNode, expressionCompatibleNodes, transaction);

            return nodesWithoutSibling.ToArray();
        }

        /// <returns>Only node with the targetKind</returns>
        private UniqueList<Node> getNodesByWayOrByStructure(Node detachedChildNode, HeapNode wRole, BaseTransaction transaction)
        {
            // With no way vertices, every node of targetKind is a candidate, converted into the
            // writable set.
            if (candidatesVertices.Count == 0)
            {
                return new UniqueList<Node>(writable.Convert(targetKind.GetAllNodes(transaction), transaction));
            }
            else
            {
                UniqueList<Node> result = new UniqueList<Node>();

                // Nodes reachable through several vertices are added only once because UniqueList
                // drops repeats. The kind check is skipped when there is no relation.
                foreach (GuiVertex wayVertex in candidatesVertices)
                {
                    foreach (Norrizo.Ralvivia.Data.Node rNode in wayVertex.GetAccessibleNode(wRole, transaction))
                    {
                        if (kindRelation == null || rNode.Is(targetKind, transaction))
                        {
                            result.Add(writable.Convert(rNode));
                        }
                    }
                }

                return result;
            }
        }

        #region inheritance filtering

        /// <returns>
        /// Next search in the returned parent kinds
        /// </returns>
        private List<Data.Kind> getConstrainedParentKinds(Kind childKind, IKindRelation relation, BaseTransaction transaction) 
        {
            // The relation type is tested in this order and each branch casts childKind.Kind_ to
            // the matching kind class. A KeyKind relation yields exactly the one constraint kind
            // registered for that key.
            List<Data.Kind> result = new List<Data.Kind>();

            if (relation is KeyKind)
            {
                result.Add(((LinkKind)childKind.Kind_).LinkParentConstraints.KeyKindConstraints[(KeyKind)relation, transaction]);
            }
            else if (relation is State)
            {
                result = childKind.Kind_.ParentConstraints.GetStateParentKinds((State)relation, transaction);
            }
            else if (relation is TreeParentRelation)
            {
                result = ((TreeKind)childKind.Kind_).TreeParentConstraints.GetParentKinds(transaction);
            }
            else if (relation is OnlyParentRelation)
            {
                result = ((OnlyKind)childKind.Kind_).OnlyParentConstraints.GetParentKinds(transaction);
            }

            // Fallback: by relation parent kind
            if (result.Count == 0)
            {
                result.Add(relation.GetParentKind(transaction));
            }

            return result;
        }

        /// <returns>
        /// The kinds of the 'candidateNodes' which can be parent nodes according the inheriance constraints.
        /// </returns>
        private UniqueList<Node> getInheritanceCompatibleNodes(Node detachedChildNode, UniqueList<Node> candidateNodes, BaseTransaction transaction)
        {
            // With no relation there are no inheritance constraints, so the candidate list is
            // returned as is.
            if (kindRelation == null)
            {
                return candidateNodes;
            }

            List<Data.Kind> parentKinds;

            // For a second-relation column, each link kind that can hang under the child's kind
            // through the first key contributes its constraint kind for the second key. The union
            // of these is what a value may be.
            if (followsTheSecondRelation)
            {
                parentKinds = new List<Data.Kind>();
                foreach (LinkKind linkChild in detachedChildNode.Kind.Kind_.ChildConstraints.GetLinkChildren((KeyKind)kindRelation, transaction))
                {
                    parentKinds.Add(linkChild.LinkParentConstraints.KeyKindConstraints[secondKeyKind, transaction]);
                }
            }
            else
            {
                parentKinds = getConstrainedParentKinds(detachedChildNode.Kind, kindRelation, transaction);
            }

            UniqueList<Node> result = new UniqueList<Node>();
            // A candidate is kept if its kind Is any allowed kind. The break keeps it from being
            // added once per matching kind. Example: allowed kinds [A, B] and a candidate whose
            // kind derives from B gives one add on the second check.
            foreach (Node candidateNode in candidateNodes)
            {
                foreach (Data.Kind parentKind in parentKinds)
                {
                    if (candidateNode.Kind.Kind_.Is(parentKind, transaction))
                    {
                        result.Add(candidateNode);
                        break;
                    }
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Evaluate each NodeSelector and concat the result.
        /// </summary>
        private UniqueList<Node> getSelectableNodes(Node source, HeapNode roleNode, BaseTransaction transaction)
        {
            // Run the list Expressions by ordering and concat the results
            UniqueLinkedList<Node> selectedNodes = parsedSelectableNodes.Evaluate(roleNode, source, transaction);

            // The expression may yield null; that is turned into an empty list, so later stages
            // and Select return no nodes rather than failing.
            if (selectedNodes != null)
            {
                // Make a unique list
                return new UniqueList<Node>(selectedNodes);
            }
            else
            {
                return new UniqueList<Node>(); // Convert a null list to a empty list
            }
        }

        private UniqueList<Node> getExpressionCompatibleNodes(Node source, UniqueList<Node> availableNodes, HeapNode roleNode, BaseTransaction transaction)
        {
            // Without a parsed condition the available nodes pass through unchanged.
            if (parsedFilteringCondition == null)
            {
                return availableNodes;
            }

            UniqueList<Node> result = new UniqueList<Node>();

            foreach (Node candidate in availableNodes)
            {
                // The condition is evaluated per candidate with the role, the source node and the
                // candidate bound. Only true keeps the candidate; false drops it; null throws and
                // ends the loop.
                bool? conditionResult = parsedFilteringCondition.Evaluate(roleNode, source, candidate, transaction);
                if (conditionResult != null)
                {
                    if ((bool)conditionResult)
                    {
                        result.Add(candidate);
                    }
                }
                else
                {
                    // Baisse l'état, ne doit en aucun cas arriver
                    throw new SemanticParsingException("ConditionTrueOrFalseExpected");
                }
            }

            return result;
        }

        #region Siblings filtering

        /// <summary>
        /// Forbidden values are data nodes, so each candidate is matched through its Node_.
        /// </summary>
        private UniqueList<Node> removeSiblingValues(Node detachedChildNode, UniqueList<Node> candidateNodes, BaseTransaction transaction)
        {
            UniqueList<Data.Node> forbidenParentNodes = getForbidenParentNodes(detachedChildNode, candidateNodes, transaction);

            UniqueList<Node> result = new UniqueList<Node>();
            foreach (Node candidateNode in candidateNodes)
            {
                if (!forbidenParentNodes.Contains(candidateNode.Node_))
                {
                    result.Add(candidateNode);
                }
            }

            return result;
        }

        private UniqueList<Data.Node> getForbidenParentNodes(Node detachedChildNode, UniqueList<Node> candidateNodes, BaseTransaction transaction)
        {
            UniqueList<Data.Node> result = new UniqueList<Data.Node>();

            // Key-based sibling checks apply only when the column edits a link key directly, not
            // when it follows the second relation.
            if (kindRelation is KeyKind && !followsTheSecondRelation)
            {
                KeyKind comboKeyKind = (KeyKind)kindRelation;
                addKeyParentOfSiblingNodes(result, detachedChildNode, comboKeyKind, candidateNodes, transaction);
            }

            // Uniqueness in the kind is checked before uniqueness in the parent, so a state
            // flagged with both uses only the stricter kind-wide rule.
            if (kindRelation is State)
            {
                State comboState = (State)kindRelation;
                if (comboState.GetUniqueInKind(transaction)) // Other Nodes can not have the same value
                {
                    // Kind-wide uniqueness: a non-detached candidate that already has children
                    // through this state is forbidden. The exception is when its only such child
                    // is the detached node itself, so the current value stays selectable.
                    foreach (Node candidate in candidateNodes)
                    {
                        // Exclude child nodes past by wrapping way or col children
                        if (!candidate.IsDetached && (candidate.Node_.Children(comboState, transaction).Count != 0) && !(candidate.Node_.Children(comboState, transaction).Count == 1 && candidate.Node_.Children(comboState, transaction)[0].Guid == detachedChildNode.Guid))
                        {
                            result.Add(candidate.Node_);
                        }
                    }
                }
                else if (comboState.GetUniqueInParent(transaction)) // Sibling can not have the same value
                {
                    addParentOfSiblingNodes(result, detachedChildNode, comboState, transaction);
                }
            }

            return result;
        }

        private static void addKeyParentOfSiblingNodes(UniqueList<Data.Node> forbidenParentNodes, Node detachedChildNode, KeyKind comboKeyKind, UniqueList<Node> candidateParentNodes, BaseTransaction transaction)
        {
            // The cast assumes a key relation always comes with a link child.
            LinkNode detachedLinkNode = (LinkNode)detachedChildNode;
            // Key kind used to list candidates' link children in the branch for more than two
            // keys.
            WritableNodeSet.KeyKind foundSiblingKindKey = detachedLinkNode.LinkKind.KeyKind(comboKeyKind.ParenthoodKind, comboKeyKind.GetVersion(transaction));

            WritableNodeSet.KeyKind detachedNodeGroupUnknownStateKey = null;
            Node knowedNodeGroup = null;
            Dictionary<KeyKind, Node> detachedNodeKeys = new Dictionary<KeyKind, Node>();

            // De composite Key, only two KeyKind available
            if (detachedLinkNode.LinkKind.KeyKinds.Count == 2)
            {
                KeyKind keyKind = null;
                foreach (KeyKind sCorrespondingKeyKind in comboKeyKind.LinkKind.KeyKinds[transaction])
                {
                    if (sCorrespondingKeyKind != comboKeyKind)
                    {
                        keyKind = sCorrespondingKeyKind;
                        break;
                    }
                }

                // The other key may not be set on the detached link yet. In that case no sibling
                // values are removed.
                Node existingKeyNode = detachedLinkNode.KeyNode(keyKind);
                // If the other key is not set yet, nothing is forbidden, because any value of
                // comboKeyKind might still form a new pair.
                if (existingKeyNode != null)
                {
                    foreach (Data.LinkNode linkNode in existingKeyNode.Node_.Children(keyKind, transaction))
                    {
                        forbidenParentNodes.Add(linkNode.GetNode(comboKeyKind, transaction));
                    }
                }
            }
            else // More than two KeyKinds
            {
                // Number of link combinations still open for one candidate: the product of the
                // node counts of every unset other key. It stays 1 when all other keys are known.
                int result = 1;

                // find the known state and store all known key node, count the number of unknown link composition and reset it if two unknonw key kind
                foreach (KeyKind sCorrespondingKeyKind in comboKeyKind.LinkKind.KeyKinds[transaction])
                {
                    if (sCorrespondingKeyKind != comboKeyKind)
                    {
                        Node existingKeyNode = detachedLinkNode.KeyNode(sCorrespondingKeyKind);
                        if (existingKeyNode == null)
                        {
                            result *= sCorrespondingKeyKind.ParenthoodKind.GetAllNodes(transaction).Count;
                        }
                        else
                        {
                            if (knowedNodeGroup == null)
                            {
                                knowedNodeGroup = existingKeyNode;
                                detachedNodeGroupUnknownStateKey = detachedLinkNode.LinkKind.KeyKind(sCorrespondingKeyKind.ParenthoodKind, sCorrespondingKeyKind.GetVersion(transaction));
                            }

                            // Known key values that a link must share to count as a sibling of the
                            // detached link.
                            detachedNodeKeys.Add(sCorrespondingKeyKind, existingKeyNode);
                        }
                    }
                }

                // Find the sibling that has a unknown state 
                foreach (Node candidateParentNode in candidateParentNodes)
                {
                    int foundNbSibling = 0;
                    foreach (LinkNode candidateSiblingNode in candidateParentNode.Children(foundSiblingKindKey))
                    {
                        // The detached link itself is never counted, so it does not use up one of
                        // its own combinations.
                        if (!detachedLinkNode.Equals(candidateSiblingNode) && areSiblingLinkNodes(detachedNodeKeys, candidateSiblingNode))
                        {
                            foundNbSibling++;
                        }
                    }

                    if (foundNbSibling == result)
                    {
                        forbidenParentNodes.Add(candidateParentNode.Node_);
                    }
                }
            }
        }

        /// <summary>
        /// True when the candidate link has the same key node as the detached link for every known
        /// key. An empty dictionary matches every link.
        /// </summary>
        private static bool areSiblingLinkNodes(Dictionary<KeyKind, Node> detachedNodeKeys, LinkNode candidateSiblingNode)
        {
            foreach (KeyKind sKindKind in detachedNodeKeys.Keys)
            {
                if (!object.Equals(candidateSiblingNode.KeyNode(sKindKind), detachedNodeKeys[sKindKind]))
                {
                    return false;
                }
            }

            return true;
        }

        private static void addParentOfSiblingNodes(UniqueList<Data.Node> forbidenParentNodes, Node detachedChildNode, State comboState, BaseTransaction transaction)
        {
            // Tree child: siblings are the other children of the same parent within the state's
            // tree kind. Any state value they hold is forbidden. A child with no parent has no
            // siblings.
            if (detachedChildNode is TreeNode)
            {
                Node detachedNodeParent = ((TreeNode)detachedChildNode).Parent;
                if (detachedNodeParent != null && detachedNodeParent.Node_ != null)
                {
                    foreach (Data.TreeNode node in detachedNodeParent.Node_.ChildrenFiltered((TreeKind)comboState.Kind, transaction))
                    {
                        if (node != detachedChildNode.Node_) // Do not take the node
                        {
                            Data.Node foundSiblingStateNode = node.GetNode(comboState, transaction);
                            if (foundSiblingStateNode != null)
                            {
                                forbidenParentNodes.Add(foundSiblingStateNode);
                            }
                        }
                    }
                }
            }

            // Link child: siblings are the other links of the state's link kind that share the
            // detached link's key node for the first key kind.
            if (detachedChildNode is LinkNode)
            {
                // Only the key at index 0 groups the siblings, even when the link kind has several
                // keys.
                KeyKind linkKindKeyKind = ((LinkNode)detachedChildNode).LinkKind_.KeyKinds[0/*if many key kind*/, transaction];
                Node detachedNodeLinkKind = ((LinkNode)detachedChildNode).KeyNode(linkKindKeyKind);
                if (detachedNodeLinkKind != null && detachedNodeLinkKind.Node_ != null)
                {
                    foreach (Data.LinkNode node in detachedNodeLinkKind.Node_.ChildrenFiltered(linkKindKeyKind, (Data.LinkKind)comboState.Kind, transaction))
                    {
                        // The detached node is skipped so its own current value stays selectable.
                        if (node != detachedChildNode.Node_) // Do not take the node
                        {
                            Data.Node foundSiblingStateNode = node.GetNode(comboState, transaction);
                            if (foundSiblingStateNode != null)
                            {
                                forbidenParentNodes.Add(foundSiblingStateNode);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
