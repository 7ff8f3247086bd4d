/*
 * Builds the shared part of rule-set actions that insert a node: the constructor checks the target
 * kind, parses the reference-node expression and turns the rule's property and one-to-one
 * evaluators into parsed evaluators. Subclasses then call these helpers while processing a
 * transaction. SetAttributes writes fields and states on a new node, and ClickTriggers fires its
 * triggers after that. UpdateNode writes and fires everything on an existing node in one pass.
 * insertOneToOneNodes creates or updates the related one-to-one child nodes. All helpers read the
 * two lists filled by Init, parsedPropertyOutgoingNodeActions and parsedOneToOneEvaluators, in the
 * order the rule declares its evaluators.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using tr = Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;
using HeapKind = Norrizo.Ralvivia.WritableNodeSet.HeapKind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using OnlyKind = Norrizo.Ralvivia.WritableNodeSet.OnlyKind;
using LogTools = Norrizo.Tools.Common.LogTools;
namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    /// <summary>
    /// Abstract base whose constructor must finish before any helper is used, because Init fills
    /// the evaluator lists that every helper walks.
    /// </summary>
    public abstract class ParsedInsertingNodeAction : ParsedTypedNodeAction
    {
        /// <summary>
        /// Parsed ReferenceNodes expression of the rule, typed with the "Role" kind. Its
        /// ReturnedKind is the reference kind given to every parsed field and state evaluator.
        /// </summary>
        protected AnyNodeListRoleSourceExpression parsedReferenceNodes;

        /// <summary>
        /// Throws ApplicationErrorException if an abstract target kind has a mode kind with an
        /// attribute lacking a default. A ParsingException from the ReferenceNodes expression is
        /// rethrown with context added. With ErrorBehavior.JustPrint the message is also logged
        /// before throwing.
        /// </summary>
        public ParsedInsertingNodeAction(tr.InsertingNodeAction insertingNodeAction, RuleSetProcessor.ErrorBehavior errorBehavior, BaseTransaction transaction)
            : base(insertingNodeAction)
        {
            // The target kind is looked up by code in the writable node set's structure, so the
            // code stored in the rule must exist there.
            Data.Kind targetKind = writableNodeSet.Structure.Kind(((tr.OutgoingNodeAction)insertingNodeAction.InsertingUpdatingOutgoingNodeAction).TargetKind.Code);
            // When the target is abstract, the node actually created may be any of its mode kinds.
            // Each of those kinds must be fillable without explicit values.
            if (targetKind.GetIsAbstract(transaction))
                foreach (Data.Kind modeKind in targetKind.GetAllModeKinds(transaction))
                {
                    // The abstract kind is in its own mode-kind list and is skipped; only the
                    // other mode kinds are checked.
                    if (modeKind == targetKind) continue;
                    foreach (Data.Attribute attribute in modeKind.GetAttributes(transaction))
                    {
                        // Only attributes declared on the mode kind itself (attribute.Kind ==
                        // modeKind) are checked. An attribute whose default value is null would
                        // have no value when the rule inserts that mode kind.
                        if (attribute.GetDefaultValue(transaction) == null && attribute.Kind == modeKind)
                        {
                            // JustPrint only adds a log entry; the exception below is thrown in
                            // either error behavior, so construction always fails on the first
                            // such attribute.
                            if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
                            {
                                Log.RalviviaError(string.Format(Internationalization.Properties.Resources.BusinessLogicInsertingOugoingActionInsertionFailedMissingAttributeDefaultValueException,
                                    insertingNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_.LogLink,
                                    insertingNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_.LogLink,
                                    attribute.ToString(transaction),
                                    modeKind.GetCode(transaction)));
                            }
                            throw new ApplicationErrorException("BusinessLogicInsertingOugoingActionInsertionFailedMissingAttributeDefaultValueException",
                                insertingNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_,
                                insertingNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_,
                                attribute.ToString(transaction),
                                modeKind.GetCode(transaction));
                        }
                    }
                }
            // The source kind for the expression comes from ParsedOutgoingAction.FindSourceKind,
            // and the role kind is the structure's "Role" kind. The cast assumes the outgoing
            // action is an InsertingOutgoingNodeAction, which Init checks again afterwards.
            try { this.parsedReferenceNodes = new AnyNodeListRoleSourceExpression(this.parser, ((tr.InsertingOutgoingNodeAction)insertingNodeAction.InsertingUpdatingOutgoingNodeAction).ReferenceNodes, this.writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(this.writableNodeSet, insertingNodeAction.InsertingUpdatingOutgoingNodeAction)); }
            catch (ParsingException pe)
            {
                if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
                {
                    Log.RalviviaError(string.Format(Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage,
                        insertingNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_.LogLink,
                        "ReferenceNodes"), pe.Message);
                }
                // Prefix adds the failing node and the "ReferenceNodes" property name to the
                // exception. The bare throw then rethrows the same exception object with its stack
                // trace.
                pe.Prefix("NodeExpressionParsingFailedMessage", insertingNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_, "ReferenceNodes");
                throw;
            }
            // Init runs only after parsing succeeded, because the parsed expression's ReturnedKind
            // is the reference kind every evaluator is built against.
            this.Init(parsedReferenceNodes.ReturnedKind, errorBehavior, transaction);
        }
        /// <summary>
        /// Fills parsedPropertyOutgoingNodeActions and parsedOneToOneEvaluators in rule order.
        /// Repeated calls append to these lists again rather than replacing them.
        /// </summary>
        protected void Init(WritableNodeSet.Kind referenceKind, RuleSetProcessor.ErrorBehavior errorBehavior, BaseTransaction transaction)
        {
            // Only inserting outgoing actions are accepted; any other outgoing action type throws
            // ArgumentException.
            if (this.typedNodeAction.InsertingUpdatingOutgoingNodeAction is tr.InsertingOutgoingNodeAction)
            {
                // Each property evaluator becomes one parsed evaluator: a state, a field or a
                // trigger. A field or state evaluator is parsed against the reference kind, and a
                // trigger evaluator against the outgoing action itself. Any other evaluator type
                // throws.
                foreach (tr.PropertyEvaluator propertyEvaluator in this.typedNodeAction.InsertingUpdatingOutgoingNodeAction.PropertyEvaluators)
                {
                    if (propertyEvaluator is tr.StateEvaluator)
                    {
                        this.parsedPropertyOutgoingNodeActions.Add(new ParsedInsertStateEvaluator((tr.StateEvaluator)propertyEvaluator,
                            referenceKind, errorBehavior, transaction));
                    }
                    else if (propertyEvaluator is tr.FieldEvaluator)
                    {
                        this.parsedPropertyOutgoingNodeActions.Add(new ParsedInsertFieldEvaluator((tr.FieldEvaluator)propertyEvaluator,
                            referenceKind, errorBehavior, transaction));
                    }
                    else if (propertyEvaluator is tr.TriggerEvaluator)
                    {
                        this.parsedPropertyOutgoingNodeActions.Add(new ParsedTriggerEvaluator((tr.TriggerEvaluator)propertyEvaluator,
                            this.typedNodeAction.InsertingUpdatingOutgoingNodeAction, errorBehavior, transaction));
                    }
                    else
                    {
                        throw new ArgumentException("While parsing a PropertyOutgoingNodeAction, encounter an unknown type of property");
                    }
                }
                // Each one-to-one evaluator is stored as a pair: the rule evaluator, which names
                // the child kind, and its parsed attribute evaluators. Only state and field
                // attributes are allowed here; triggers are not.
                foreach (tr.OneToOneEvaluator oneToOneEvaluator in this.typedNodeAction.InsertingUpdatingOutgoingNodeAction.OneToOneEvaluators)
                {
                    List<ParsedPropertyEvaluator> attributeEvaluators = new List<ParsedPropertyEvaluator>();
                    foreach (tr.OneToOneAttributeEvaluator attributeEvaluator in oneToOneEvaluator.OneToOneAttributeEvaluators)
                    {
                        if (attributeEvaluator is tr.OneToOneStateEvaluator)
                        {
                            attributeEvaluators.Add(new ParsedInsertStateEvaluator((tr.OneToOneStateEvaluator)attributeEvaluator,
                                referenceKind, errorBehavior, transaction));
                        }
                        else if (attributeEvaluator is tr.OneToOneFieldEvaluator)
                        {
                            attributeEvaluators.Add(new ParsedInsertFieldEvaluator((tr.OneToOneFieldEvaluator)attributeEvaluator,
                               referenceKind, errorBehavior, transaction));
                        }
                        else
                        {
                            throw new NotImplementedException("Unexpected OneToOneAttributeEvaluator '" + attributeEvaluator + "'");
                        }
                    }
                    // Pairs keep the rule's order, which insertOneToOneNodes relies on to find the
                    // parent node of each child kind.
                    this.parsedOneToOneEvaluators.Add(new KeyValuePair<tr.OneToOneEvaluator, List<ParsedPropertyEvaluator>>(oneToOneEvaluator, attributeEvaluators));
                }
            }
            else
            {
                throw new ArgumentException("Unexpected TypedNodeAction '" + this.typedNodeAction.Node.Node_ + "'");
            }
        }
        /// <summary>
        /// Writes the evaluated field and state values onto target and skips triggers, which
        /// ClickTriggers fires separately once all attributes are set. Evaluators are applied in
        /// list order, so a later evaluator writing the same field or state overwrites an earlier
        /// one.
        /// </summary>
        protected void SetAttributes(WritableNodeSet.HeapNode role, WritableNodeSet.Node source, WritableNodeSet.Node reference, Node target, BaseTransaction transaction)
        {
            foreach (ParsedPropertyEvaluator propertyOutgoingNodeAction in this.parsedPropertyOutgoingNodeActions)
            {
                if (propertyOutgoingNodeAction is ParsedInsertFieldEvaluator)
                {
                    WritableNodeSet.FieldValue insertedFieldValue = ((ParsedInsertFieldEvaluator)propertyOutgoingNodeAction).FieldValue(role, source, reference, target, transaction);
                    // Evaluators flagged SetOnlyOncePerTransaction write through the indexer with
                    // LockStatusType.Locking; the others use the plain indexer.
                    if (propertyOutgoingNodeAction.SetOnlyOncePerTransaction)
                    {
                        target[insertedFieldValue.Field, WritableNodeSet.Node.LockStatusType.Locking] = insertedFieldValue.Value;
                    }
                    else
                    {
                        target[insertedFieldValue.Field] = insertedFieldValue.Value;
                    }
                }
                else if (propertyOutgoingNodeAction is ParsedInsertStateEvaluator)
                {
                    WritableNodeSet.StateNode insertedStateNode = ((ParsedInsertStateEvaluator)propertyOutgoingNodeAction).StateNode(role, source, reference, target, transaction);
                    if (propertyOutgoingNodeAction.SetOnlyOncePerTransaction)
                    {
                        target[insertedStateNode.State, WritableNodeSet.Node.LockStatusType.Locking] = insertedStateNode.Node;
                    }
                    else
                    {
                        target[insertedStateNode.State] = insertedStateNode.Node;
                    }
                }
                else if (propertyOutgoingNodeAction is ParsedTriggerEvaluator)
                {
                    //Do nothing
                }
                else
                {
                    // Reachable only if Init produced a parsed evaluator type this method does not
                    // handle.
                    throw new ArgumentException("Unhandled type of attribute");
                }
            }
        }
        /// <summary>
        /// Second step after SetAttributes: clicks every trigger evaluator's trigger on the
        /// inserted node with the given role, in rule order. Fields and states are not written
        /// here.
        /// </summary>
        protected void ClickTriggers(WritableNodeSet.HeapNode role, WritableNodeSet.Node inserted)
        {
            foreach (ParsedPropertyEvaluator propertyOutgoingNodeAction in this.parsedPropertyOutgoingNodeActions)
            {
                if (propertyOutgoingNodeAction is ParsedTriggerEvaluator)
                {
                    inserted.Click(((ParsedTriggerEvaluator)propertyOutgoingNodeAction).Trigger, role);
                }
                else
                {
                    //All attributes but the triggers are already inserted
                }
            }
        }
        /// <summary>
        /// Applies all property evaluators to an existing node in one pass, clicking triggers
        /// inline at their position in the list. A trigger listed before a field therefore fires
        /// before that field changes. Unlike SetAttributes, it never uses the locking indexer.
        /// </summary>
        protected void UpdateNode(WritableNodeSet.HeapNode role, WritableNodeSet.Node source, WritableNodeSet.Node reference, Node target, BaseTransaction transaction)
        {
            foreach (ParsedPropertyEvaluator propertyOutgoingNodeAction in this.parsedPropertyOutgoingNodeActions)
            {
                if (propertyOutgoingNodeAction is ParsedInsertStateEvaluator)
                {
                    WritableNodeSet.StateNode insertedStateNode = ((ParsedInsertStateEvaluator)propertyOutgoingNodeAction).StateNode(role, source, reference, target, transaction);
                    target[insertedStateNode.State] = insertedStateNode.Node;
                }
                else if (propertyOutgoingNodeAction is ParsedInsertFieldEvaluator)
                {
                    // The value is computed before the rank check, so the field expression is
                    // evaluated even when its result is then discarded.
                    WritableNodeSet.FieldValue insertedFieldValue = ((ParsedInsertFieldEvaluator)propertyOutgoingNodeAction).FieldValue(role, source, reference, target, transaction);
                    //If the sent Rank field is null, the rank is not updated
                    if (insertedFieldValue.Field is WritableNodeSet.RankField && insertedFieldValue.Value == null)
                        continue;
                    target[insertedFieldValue.Field] = insertedFieldValue.Value;
                }
                else if (propertyOutgoingNodeAction is ParsedTriggerEvaluator)
                {
                    // The trigger is clicked on target itself, the node being updated.
                    target.Click(((ParsedTriggerEvaluator)propertyOutgoingNodeAction).Trigger, role);
                }
                else
                {
                    throw new ArgumentException("Unhandled type of attribute");
                }
            }

        }
        /// <summary>
        /// Same as the full overload with convertsToUpdatingIfNodeAlreadyExists false, so an
        /// existing optional only-kind child makes the insert fail.
        /// </summary>
        protected void insertOneToOneNodes(WritableNodeSet.HeapNode role, WritableNodeSet.Node source, WritableNodeSet.Node reference, Node target, BaseTransaction transaction)
        {
            this.insertOneToOneNodes(role, source, reference, target, false, transaction);
        }
        /// <summary>
        /// Walks the one-to-one evaluators in order and, for each, finds the child of its kind
        /// under target or under a child handled earlier in this call. An existing child gets the
        /// evaluated values written onto it. A missing child is inserted with them. The
        /// convertsToUpdatingIfNodeAlreadyExists flag decides whether an existing non-mandatory
        /// only-kind child is updated (true) or rejected with an exception (false).
        /// </summary>
        protected void insertOneToOneNodes(WritableNodeSet.HeapNode role, WritableNodeSet.Node source, WritableNodeSet.Node reference, Node target, bool convertsToUpdatingIfNodeAlreadyExists, BaseTransaction transaction)
        {
            // Nodes found or inserted during this call, keyed by kind. Lets a later evaluator use
            // an earlier child as its parent; it is not kept between calls.
            Dictionary<WritableNodeSet.Kind, WritableNodeSet.Node> insertedOneToOneNodes = new Dictionary<WritableNodeSet.Kind, WritableNodeSet.Node>();
            using (Log.RalviviaDebugIndentor("", "BusinessLogic", Internationalization.Properties.Resources.BusinessLogicOneToOneEvaluatorsTitle, LogTools.LogIcon.Default))
            {
                foreach (KeyValuePair<tr.OneToOneEvaluator, List<ParsedPropertyEvaluator>> parsedOneToOneEvaluator in this.parsedOneToOneEvaluators)
                {
                    tr.OneToOneEvaluator oneToOneEvaluator = parsedOneToOneEvaluator.Key;
                    WritableNodeSet.Kind oneToOneKind = this.writableNodeSet.FindKind(oneToOneEvaluator.Kind.Code);
                    List<ParsedPropertyEvaluator> attributeEvaluators = parsedOneToOneEvaluator.Value;
                    // Looked up before the current kind is stored. If the same kind appeared
                    // earlier in the list, its earlier node can be the parent.
                    Node parentNode = this.getParentNode(oneToOneEvaluator, oneToOneKind, target, insertedOneToOneNodes);
                    // An only kind has at most one child, fetched through the OnlyKind overload;
                    // other kinds use the HeapKind overload. A null result is stored here and
                    // replaced by the inserted node below.
                    insertedOneToOneNodes[oneToOneKind] = oneToOneKind is OnlyKind ? parentNode.Child((OnlyKind)oneToOneKind) : parentNode.Child((HeapKind)oneToOneKind);
                    // A non-null child means the node already exists, so its attributes are
                    // overwritten instead of inserting a second child.
                    if (insertedOneToOneNodes[oneToOneKind] != null)
                    {
                        Log.RalviviaDebug("", "BusinessLogic", string.Format(Internationalization.Properties.Resources.BusinessLogicOneToOneEvaluatorsUpdating, oneToOneEvaluator.Kind.Node.Node_.LogLink, oneToOneEvaluator.Node.Node_.LogLink), LogTools.LogIcon.InfoMessage);
                        // Mandatory only-kind children are always updated. A non-mandatory one
                        // that already exists is treated as a duplicate insert unless the caller
                        // allowed converting to an update.
                        if (oneToOneKind is OnlyKind && !((OnlyKind)oneToOneKind).IsMandatory && !convertsToUpdatingIfNodeAlreadyExists) throw new RuleSetProcessor.RuleSetProcessorException("BusinessLogicInsertingAlreadyExistingNodeException",
                            insertedOneToOneNodes[oneToOneKind].ToString(transaction), this.typedNodeAction.Node.Node_.LogLink);
                        // Values are assigned one by one on the existing node, each through the
                        // plain indexer without a lock status.
                        foreach (ParsedPropertyEvaluator attributeEvaluator in attributeEvaluators)
                        {
                            if (attributeEvaluator is ParsedInsertFieldEvaluator)
                            {
                                ParsedInsertFieldEvaluator fieldEvaluator = (ParsedInsertFieldEvaluator)attributeEvaluator;
                                WritableNodeSet.Field field = fieldEvaluator.Field;
                                ExecutionTree executionTree = new ExecutionTree();
                                // Every field expression gets the same role, source, reference and
                                // target as the main action, not the child node, so it is
                                // evaluated in the main node's context.
                                Object value = fieldEvaluator.ParsedInsertFieldValue.Evaluate(role, source, reference, target, executionTree, transaction);
                                Log.RalviviaDebug(attributeEvaluator.RsProperty.Code + " = " + executionTree.ToStringResult(), "BusinessLogic", executionTree.ToString(), LogTools.LogIcon.InfoMessage);
                                insertedOneToOneNodes[oneToOneKind][field] = value;
                            }
                            else if (attributeEvaluator is ParsedInsertStateEvaluator)
                            {
                                ParsedInsertStateEvaluator stateEvaluator = (ParsedInsertStateEvaluator)attributeEvaluator;
                                WritableNodeSet.State state = stateEvaluator.State;
                                ExecutionTree executionTree = new ExecutionTree();
                                WritableNodeSet.Node parentSateNode = stateEvaluator.ParsedInsertStateParentNode.Evaluate(role, source, reference, target, transaction);
                                Log.RalviviaDebug(attributeEvaluator.RsProperty.Code + " = " + executionTree.ToStringResult(), "BusinessLogic", executionTree.ToString(), LogTools.LogIcon.InfoMessage);
                                // The state is set to the node produced by the state's parent-node
                                // expression.
                                insertedOneToOneNodes[oneToOneKind][state] = parentSateNode;
                            }
                            else
                            {
                                throw new ArgumentException("Unexpected ParsedPropertyEvaluator '" + parsedOneToOneEvaluator + "'");
                            }
                        }
                    }
                    else
                    {
                        // No existing child: all attribute values are computed first and passed to
                        // InsertChild together, so the node is created already populated.
                        Log.RalviviaDebug("", "BusinessLogic", string.Format(Internationalization.Properties.Resources.BusinessLogicOneToOneEvaluatorsInserting, oneToOneEvaluator.Kind.Node.Node_.LogLink, oneToOneEvaluator.Node.Node_.LogLink), LogTools.LogIcon.Default);
                        List<PropertyObject> attributes = getPropertyObjects(attributeEvaluators, role, source,  reference, target, transaction);
                        // Storing the new node lets later evaluators whose parent kind it
                        // satisfies insert beneath it. For example, with evaluators for kinds A
                        // then B, where B's parent kind is A, B is inserted under the A node
                        // created here.
                        insertedOneToOneNodes[oneToOneKind] = oneToOneKind is OnlyKind ? parentNode.InsertChild((OnlyKind)oneToOneKind, attributes.ToArray()) : parentNode.InsertChild((HeapKind)oneToOneKind, attributes.ToArray());
                    }
                }
            }
        }
        /// <summary>
        /// Evaluates each field and state evaluator into a FieldValue or StateNode for InsertChild,
        /// keeping their order. Evaluators of any other type are skipped without error, so the
        /// result can be shorter than the input.
        /// </summary>
        private static List<PropertyObject> getPropertyObjects(List<ParsedPropertyEvaluator> attributeEvaluators, WritableNodeSet.HeapNode role, WritableNodeSet.Node source, WritableNodeSet.Node reference, Node target, BaseTransaction transaction)
        {
            List<PropertyObject> attributes = new List<PropertyObject>();
            foreach (ParsedPropertyEvaluator attributeEvaluator in attributeEvaluators)
            {
                if (attributeEvaluator is ParsedInsertFieldEvaluator)
                {
                    ParsedInsertFieldEvaluator fieldEvaluator = (ParsedInsertFieldEvaluator)attributeEvaluator;
                    ExecutionTree executionTree = new ExecutionTree();
                    WritableNodeSet.Field field = fieldEvaluator.Field;
                    Object value = fieldEvaluator.ParsedInsertFieldValue.Evaluate(role, source, reference, target, transaction);
                    Log.RalviviaDebug(attributeEvaluator.RsProperty.Code + " = " + executionTree.ToStringResult(), "BusinessLogic", executionTree.ToString(), LogTools.LogIcon.InfoMessage);
                    attributes.Add(new WritableNodeSet.FieldValue(field, value));
                }
                else if (attributeEvaluator is ParsedInsertStateEvaluator)
                {
                    ParsedInsertStateEvaluator stateEvaluator = (ParsedInsertStateEvaluator)attributeEvaluator;
                    ExecutionTree executionTree = new ExecutionTree();
                    WritableNodeSet.State state = stateEvaluator.State;
                    WritableNodeSet.Node parentSateNode = stateEvaluator.ParsedInsertStateParentNode.Evaluate(role, source, reference, target, transaction);
                    Log.RalviviaDebug(attributeEvaluator.RsProperty.Code + " = " + executionTree.ToStringResult(), "BusinessLogic", executionTree.ToString(), LogTools.LogIcon.InfoMessage);
                    attributes.Add(new WritableNodeSet.StateNode(state, parentSateNode));
                }
            }
            return attributes;
        }
        /// <summary>
        /// Finds where a one-to-one child of oneToOneKind belongs. The candidate parent kinds are
        /// the OnlyKind's single ParentKind, or all ContributorKinds of a HeapKind. For each
        /// candidate in turn, target wins if its kind Is that candidate; otherwise any node already
        /// recorded in insertedOneToOneNodes whose kind Is it is returned.
        /// </summary>
        private WritableNodeSet.Node getParentNode(tr.OneToOneEvaluator oneToOneEvaluator, WritableNodeSet.Kind oneToOneKind, WritableNodeSet.Node target, Dictionary<WritableNodeSet.Kind, WritableNodeSet.Node> insertedOneToOneNodes)
        {
            IEnumerable<WritableNodeSet.Kind> parentKinds = oneToOneKind is OnlyKind ? new WritableNodeSet.Kind[] { ((OnlyKind)oneToOneKind).ParentKind } : ((HeapKind)oneToOneKind).ContributorKinds;
            foreach (WritableNodeSet.Kind parentKind in parentKinds)
            {
                // Target is tested before earlier one-to-one children for each candidate kind.
                // When both qualify for the same parent kind, the child is placed under target.
                if (target.Kind.Is(parentKind)) return target;
                // Only children handled earlier in the same call are searched. An evaluator listed
                // before the evaluator of its parent kind finds no parent and reaches the
                // exception below.
                foreach (WritableNodeSet.Kind insertedOneToOneKind in insertedOneToOneNodes.Keys)
                    if (insertedOneToOneKind.Is(parentKind)) return insertedOneToOneNodes[insertedOneToOneKind];
            }
            // No candidate parent kind matched target or any earlier child, so the child has
            // nowhere to go; the exception names the action and the one-to-one evaluator.
            throw new RuleSetProcessor.RuleSetProcessorException("BusinessLogicMissingOneToOneEvaluatorParentNode",
                this.typedNodeAction.Node.Node_.LogLink, oneToOneEvaluator.Node.Node_.LogLink);
        }
    }
}
