/*
 * Prepares and runs an updating node action. The constructor parses the UpdatedNodes list
 * expression, then Init turns every property evaluator and every one-to-one evaluator of the
 * outgoing action into its parsed form. ProtectedExecute evaluates the updated-node list for the
 * given role and source nodes. For each node in that list, it applies the parsed field, state and
 * trigger evaluators in their stored order. It then writes the one-to-one attributes onto a child
 * node found by a depth-first search below that node. Parsing happens once per instance, and the
 * parsed lists held by the base class are reused on every execution.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization;
using rs = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public abstract class ParsedUpdatingNodeAction : ParsedTypedNodeAction
    {
        #region fields
        /// <summary>
        /// The typed rule-set action this object was built from; OutgoingAction and ToString read
        /// it.
        /// </summary>
        private rs.UpdatingNodeAction updatingNodeAction;
        /// <summary>
        /// Parsed once in the constructor and evaluated once per execution to produce the nodes to
        /// update.
        /// </summary>
        protected NodeListRoleSourceExpression parsedUpdatedNodes;
        #endregion fields

        #region properties
        protected override rs.OutgoingAction OutgoingAction
        {
            get { return updatingNodeAction.InsertingUpdatingOutgoingNodeAction; }
        }
        #endregion properties

        public ParsedUpdatingNodeAction(rs.UpdatingNodeAction updatingNodeAction, ErrorBehavior errorBehavior, BaseTransaction transaction)
            : base(updatingNodeAction)
        {
            this.updatingNodeAction = updatingNodeAction;

            try
            {
                // The cast assumes the outgoing action is an updating one. The expression is
                // evaluated from a Role node and a source node, and it yields nodes of the kind
                // that FindReturnedKind reports for this action.
                parsedUpdatedNodes = new NodeListRoleSourceExpression(parser, ((rs.UpdatingOutgoingNodeAction)updatingNodeAction.InsertingUpdatingOutgoingNodeAction).UpdatedNodes,
                    writableNodeSet.Structure.Kind("Role"),
                    ParsedOutgoingAction.FindSourceKind(writableNodeSet, updatingNodeAction.InsertingUpdatingOutgoingNodeAction),
                    ParsedOutgoingAction.FindReturnedKind(writableNodeSet, updatingNodeAction.InsertingUpdatingOutgoingNodeAction));
            }
            catch (ParsingException e)
            {
                // In JustPrint mode the failure is also logged. In every mode the exception is
                // prefixed with the action's node and "UpdatedNodes" and rethrown, so Init is
                // never reached after a parse failure.
                if (errorBehavior == ErrorBehavior.JustPrint)
                    Log.RalviviaError(string.Format(Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, this.updatingNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_.LogLink, "UpdatedNodes"), e.Message);

                e.Prefix("NodeExpressionParsingFailedMessage", this.updatingNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_, "UpdatedNodes");
                throw;
            }

            Init(errorBehavior, transaction);
        }

        protected void Init(ErrorBehavior errorBehavior, BaseTransaction transaction)
        {
            // Only an UpdatingOutgoingNodeAction is accepted; any other action type raises
            // ArgumentException naming its node. Init only appends to the parsed lists and never
            // clears them, so each instance should call it exactly once.
            if (typedNodeAction.InsertingUpdatingOutgoingNodeAction is rs.UpdatingOutgoingNodeAction)
            {
                // PropertyEvaluator
                foreach (rs.PropertyEvaluator propertyOutgoingNodeAction in typedNodeAction.InsertingUpdatingOutgoingNodeAction.PropertyEvaluators)
                {
                    // Each evaluator is dispatched by its runtime type: a state becomes
                    // ParsedUpdateStateEvaluator, a field becomes ParsedUpdateFieldEvaluator, and
                    // a trigger becomes ParsedTriggerEvaluator, which also receives the outgoing
                    // action. Any other subtype aborts Init. The declaration order is kept, and it
                    // becomes the order of writes at execution.
                    if (propertyOutgoingNodeAction is rs.StateEvaluator)
                        parsedPropertyOutgoingNodeActions.Add(new ParsedUpdateStateEvaluator((rs.StateEvaluator)propertyOutgoingNodeAction,
                            errorBehavior, transaction));
                    else if (propertyOutgoingNodeAction is rs.FieldEvaluator)
                        parsedPropertyOutgoingNodeActions.Add(new ParsedUpdateFieldEvaluator((rs.FieldEvaluator)propertyOutgoingNodeAction,
                            errorBehavior, transaction));
                    else if (propertyOutgoingNodeAction is rs.TriggerEvaluator)
                        parsedPropertyOutgoingNodeActions.Add(new ParsedTriggerEvaluator((rs.TriggerEvaluator)propertyOutgoingNodeAction,
                            typedNodeAction.InsertingUpdatingOutgoingNodeAction,
                            errorBehavior, transaction));
                    else throw new System.ArgumentException("While parsing a PropertyOutgoingNodeAction, encounter an unknown type of property");
                }

                // OneToOne
                foreach (rs.OneToOneEvaluator oneToOneEvaluator in typedNodeAction.InsertingUpdatingOutgoingNodeAction.OneToOneEvaluators)
                {
                    // Each one-to-one evaluator gets its own list of parsed attribute evaluators.
                    // Only states and fields are allowed here; there is no trigger branch.
                    List<ParsedPropertyEvaluator> oneToOneNodeParsedPropertyEvaluators = new List<ParsedPropertyEvaluator>();

                    foreach (rs.OneToOneAttributeEvaluator oneToOneAttributeEvaluator in oneToOneEvaluator.OneToOneAttributeEvaluators)
                    {
                        if (oneToOneAttributeEvaluator is rs.OneToOneStateEvaluator)
                            oneToOneNodeParsedPropertyEvaluators.Add(new ParsedUpdateStateEvaluator((rs.OneToOneStateEvaluator)oneToOneAttributeEvaluator, errorBehavior, transaction));
                        else if (oneToOneAttributeEvaluator is rs.OneToOneFieldEvaluator)
                            oneToOneNodeParsedPropertyEvaluators.Add(new ParsedUpdateFieldEvaluator((rs.OneToOneFieldEvaluator)oneToOneAttributeEvaluator, errorBehavior, transaction));
                        else throw new NotImplementedException("Unexpected OneToOneAttributeEvaluator '" + oneToOneAttributeEvaluator + "'");
                    }

                    // Pairs are kept in a list rather than a dictionary, so declaration order is
                    // preserved and the same evaluator may appear twice.
                    parsedOneToOneEvaluators.Add(new KeyValuePair<rs.OneToOneEvaluator, List<ParsedPropertyEvaluator>>(oneToOneEvaluator, oneToOneNodeParsedPropertyEvaluators));
                }
            }
            else throw new ArgumentException("Unexpected TypedNodeAction '" + typedNodeAction.Node.Node_ + "'");
        }

        /// <summary>
        /// For each node in the evaluated list, property evaluators run first and one-to-one
        /// evaluators second. Within each group the order of Init is followed, so a later write to
        /// the same field overrides an earlier one.
        /// </summary>
        public override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            // Records the evaluation trace so the debug log can show both the result and how it
            // was reached.
            ExecutionTree evaluatedPath=new ExecutionTree();
            UniqueLinkedList<Node> updatedNodes = parsedUpdatedNodes.Evaluate(roleNode, sourceNode, evaluatedPath, transaction);
            Log.RalviviaDebug("UpdatedNodes = " + evaluatedPath.ToStringResult(), evaluatedPath.ToString());
            // A null result ends the action without writing anything. An empty list has the same
            // effect, because the loop body never runs.
            if (updatedNodes == null) return; // this can happen in some spaghetti-variation cases when the execution should stop at this point

            // For every updated keys
            foreach (Node updatedNode in updatedNodes)
            {
                // Indents the debug output for this node's updates; disposing the indentor at the
                // end of the block restores the previous level.
                using (Log.RalviviaDebugIndentor("UpdatedNode = '" + updatedNode + "'"))
                {
                    // PropertyEvaluator
                    foreach (ParsedPropertyEvaluator parsedPropertyOutgoingNodeAction in parsedPropertyOutgoingNodeActions)
                    {
                        if (parsedPropertyOutgoingNodeAction is ParsedUpdateFieldEvaluator)
                        {
                            ParsedUpdateFieldEvaluator parsedUpdateFieldOutgoingNodeAction =
                                parsedPropertyOutgoingNodeAction as ParsedUpdateFieldEvaluator;

                            // The value is computed with the updated node as the third argument,
                            // so the expression can refer to the node being changed. Value unwraps
                            // the evaluation result.
                            object fieldValue = parsedUpdateFieldOutgoingNodeAction.FieldValue(roleNode, sourceNode, updatedNode, transaction).Value;
                            // When SetOnlyOncePerTransaction is set, the write goes through the
                            // indexer that takes LockStatusType.Locking. Otherwise the plain
                            // indexer is used.
                            if (parsedPropertyOutgoingNodeAction.SetOnlyOncePerTransaction)
                                updatedNode[parsedUpdateFieldOutgoingNodeAction.Field, Node.LockStatusType.Locking] = fieldValue;
                            else
                                updatedNode[parsedUpdateFieldOutgoingNodeAction.Field] = fieldValue;
                        }
                        else if (parsedPropertyOutgoingNodeAction is ParsedUpdateStateEvaluator)
                        {
                            ParsedUpdateStateEvaluator parsedUpdateStateOutgoingNodeAction =
                                parsedPropertyOutgoingNodeAction as ParsedUpdateStateEvaluator;

                            Node stateNode = parsedUpdateStateOutgoingNodeAction.StateNode(roleNode, sourceNode, updatedNode, transaction).Node;
                            if (parsedPropertyOutgoingNodeAction.SetOnlyOncePerTransaction)
                                updatedNode[parsedUpdateStateOutgoingNodeAction.State, Node.LockStatusType.Locking] = stateNode;
                            else
                                updatedNode[parsedUpdateStateOutgoingNodeAction.State] = stateNode;
                        }

                        else if (parsedPropertyOutgoingNodeAction is ParsedTriggerEvaluator)
                        {
                            ParsedTriggerEvaluator parsedTriggerOutgoingNodeAction =
                                parsedPropertyOutgoingNodeAction as ParsedTriggerEvaluator;

                            // A trigger writes no property; it clicks the trigger on the updated
                            // node, with the role node passed as the second argument.
                            updatedNode.Click(parsedTriggerOutgoingNodeAction.Trigger, roleNode);
                        }
                        else throw new System.ArgumentException("Unknown type of property while evaluating");
                    }

                    // OneToOne
                    foreach (KeyValuePair<rs.OneToOneEvaluator, List<ParsedPropertyEvaluator>> parsedOutgoingOneToOneNodeAction in parsedOneToOneEvaluators)
                    {
                        rs.OneToOneEvaluator oneToOneEvaluator = parsedOutgoingOneToOneNodeAction.Key;
                        // The kind is looked up again by its code for every updated node, not
                        // cached at parse time.
                        WritableNodeSet.Kind oneToOneKind = writableNodeSet.FindKind(oneToOneEvaluator.Kind.Code);
                        List<ParsedPropertyEvaluator> parsedOneToOneAttributeEvaluators = parsedOutgoingOneToOneNodeAction.Value;

                        // If no matching child is found, an exception is thrown. That stops this
                        // node and every node still left in the list.
                        Node oneToOneChildNode = getChildOneToOneNode(oneToOneEvaluator, updatedNode, oneToOneKind, transaction);
                        foreach (ParsedPropertyEvaluator parsedOneToOneAttributeEvaluator in parsedOneToOneAttributeEvaluators)
                        {
                            if (parsedOneToOneAttributeEvaluator is ParsedUpdateFieldEvaluator)
                            {
                                ParsedUpdateFieldEvaluator parsedOneToOneFieldEvaluator =
                                    (ParsedUpdateFieldEvaluator)parsedOneToOneAttributeEvaluator;

                                Field field = parsedOneToOneFieldEvaluator.Field;
                                // One-to-one values are evaluated with the updated node as
                                // context, not the child node, and the result is written onto the
                                // child.
                                object fieldValue = parsedOneToOneFieldEvaluator.ParsedUpdateFieldValue.Evaluate(roleNode, sourceNode, updatedNode, transaction);

                                if (parsedOneToOneFieldEvaluator.SetOnlyOncePerTransaction)
                                    oneToOneChildNode[field, Node.LockStatusType.Locking] = fieldValue;
                                else
                                    oneToOneChildNode[field] = fieldValue;
                            }
                            else if (parsedOneToOneAttributeEvaluator is ParsedUpdateStateEvaluator)
                            {
                                ParsedUpdateStateEvaluator parsedOneToOneStateEvaluator =
                                    (ParsedUpdateStateEvaluator)parsedOneToOneAttributeEvaluator;

                                State state = parsedOneToOneStateEvaluator.State;
                                // As with fields, the state's parent node is evaluated against the
                                // updated node and then assigned to the child.
                                Node stateNode = parsedOneToOneStateEvaluator.ParsedUpdateStateParentNode.Evaluate(roleNode, sourceNode, updatedNode, transaction);

                                if (parsedOneToOneStateEvaluator.SetOnlyOncePerTransaction)
                                    oneToOneChildNode[state, Node.LockStatusType.Locking] = stateNode;
                                else
                                    oneToOneChildNode[state] = stateNode;
                            }
                            else throw new ArgumentException("Unexpected ParsedPropertyEvaluator '" + parsedOutgoingOneToOneNodeAction + "'");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first matching descendant. If none exists, it throws
        /// BusinessLogicMissingOneToOneEvaluatorNode, naming the action's node, the kind and the
        /// evaluator's node.
        /// </summary>
        private Node getChildOneToOneNode(rs.OneToOneEvaluator oneToOneEvaluator, Node updatedNode, WritableNodeSet.Kind oneToOneKind, BaseTransaction transaction)
        {
            Node oneToOneChildNode = findChildOneToOneNode(updatedNode, oneToOneKind, transaction);
            if (oneToOneChildNode != null) return oneToOneChildNode;

            // This is a runtime error: the runetime MSD should have insured that this could not exists (by calling the MinorStructureDefinition.CheckOnlyNodeDependency function)
            throw new RuleSetProcessorException("BusinessLogicMissingOneToOneEvaluatorNode",
                typedNodeAction.Node.Node_.LogLink,
                oneToOneKind.Kind_.ToString(transaction),
                oneToOneEvaluator.Node.Node_.LogLink);
        }

        /// <summary>
        /// Searches depth-first. For each child heap kind, a direct match is returned at once;
        /// otherwise that child's subtree is searched before the next kind. Only after all heap
        /// kinds are the only kinds tried. Example: if node A has a heap child B with a match deep
        /// below it, and an only child C that matches directly, the match under B is returned.
        /// </summary>
        private Node findChildOneToOneNode(Node updatedNode, WritableNodeSet.Kind oneToOneKind, BaseTransaction transaction)
        {
            // see if a node of a good type is already there somewhere behind.
            // must go deep (down) in the code otherwise we won't be able to find Addresses connected to grand-parents of the dependent UNE

            foreach (HeapKind childKind in updatedNode.Kind.ChildHeapKinds(transaction))
            {
                if (oneToOneKind.Is(childKind)) return updatedNode.Child(childKind);
                // Deep search
                Node oneToOneChildNode = findChildOneToOneNode(updatedNode.Child(childKind), oneToOneKind, transaction);
                if (oneToOneChildNode != null) return oneToOneChildNode;
            }

            foreach (OnlyKind childOnlyKind in updatedNode.Kind.ChildOnlyKinds(transaction))
            {
                if (oneToOneKind.Is(childOnlyKind)) return updatedNode.Child(childOnlyKind);
                // Deep search
                Node oneToOneChildNode = findChildOneToOneNode(updatedNode.Child(childOnlyKind), oneToOneKind, transaction);
                if (oneToOneChildNode != null) return oneToOneChildNode;
            }

            // Returns null when no descendant matches, including when the node has no child kinds
            // at all.
            return null;
        }

        public override string ToString(BaseTransaction transaction)
        {
            string properties = "";
            // Property codes are joined with no separator, so codes "A" and "B" give "AB".
            foreach (ParsedPropertyEvaluator parsedPropertyOutgoingNodeAction in parsedPropertyOutgoingNodeActions)
                properties += parsedPropertyOutgoingNodeAction.Property.Code(transaction);

            return "UpdatingOutgoingNodeAction(Kind=" + updatingNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code + ";EvaluationOrder=" + updatingNodeAction.InsertingUpdatingOutgoingNodeAction.EvaluationOrder + ";UpdatedNodes=" + ((rs.UpdatingOutgoingNodeAction)updatingNodeAction.InsertingUpdatingOutgoingNodeAction).UpdatedNodes + ";Properties=" + properties + ")";
        }
    }
}
