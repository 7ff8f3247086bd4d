/*
 * Base for business-logic actions that a rule set fires in response to an incoming event. Each
 * subclass supplies its typed action and its mutation in ProtectedExecute, while this class parses
 * the shared Condition expression and drives execution. Execute evaluates the condition into an
 * ExecutionTree and logs the result with a marker for matched, matched-and-breaking or not
 * matched. It runs ProtectedExecute only on a match and reports whether it ran. Static helpers
 * resolve kinds from the typed rule set into the writable node set's structure, so subclasses can
 * parse their own expressions with the right role, source and returned kinds.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using NodeSetEventArgs = Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public abstract class ParsedOutgoingAction
    {
        /// <summary>
        /// Parsed once in the constructor; Match evaluates it on every firing.
        /// </summary>
        private BoolRoleSourceExpression parsedCondition;

        /// <summary>
        /// Set from the action's typed rule set before any parsing; subclass constructors rely on
        /// these being ready when their own bodies run.
        /// </summary>
        protected TypedRuleSet.TypedRuleSet ruleSet;
        protected WritableNodeSet.WritableNodeSet writableNodeSet;
        protected ExpressionParser parser;

        /// <summary>
        /// Supplied by the subclass; Match, Break, Execute and getIcon read the action through it.
        /// </summary>
        protected abstract OutgoingAction OutgoingAction { get;}
                
        public ParsedOutgoingAction(OutgoingAction outgoingAction, RuleSetProcessor.ErrorBehavior errorBehavior)
        {
            // The constructor uses its parameter rather than the OutgoingAction property. A
            // subclass property such as the one in ParsedDeletingOutgoingNodeAction reads a field
            // that the subclass constructor assigns only after this base constructor returns.
            ruleSet = outgoingAction.TypedRuleSet;
            writableNodeSet = ruleSet.WritableNodeSet;
            parser = ruleSet.ExpressionParser;
            try
            {
                // The condition is typed with the structure's Role kind and the source kind
                // derived from the incoming event, so what the condition may reference depends on
                // what triggered the action.
                parsedCondition = new BoolRoleSourceExpression(parser, outgoingAction.Condition
                    , writableNodeSet.Structure.Kind("Role"), FindSourceKind(writableNodeSet, outgoingAction));
            }
            catch (ParsingException e)
            {
                if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
                {
                    Log.DsetaError(String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, outgoingAction.Node.Node_.LogLink, "Condition"), e.Message);
                }
                e.Prefix("NodeExpressionParsingFailedMessage", outgoingAction.Node.Node_, "Condition");
                // Rethrown after prefixing, so a subclass never builds on an unparsed condition.
                throw;
            }
        }

        protected abstract void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction);

        #region Execution

        public bool Match(HeapNode roleNode, Node sourceNode, ExecutionNode executionNode, BaseTransaction transaction)
        {
            // Evaluate yields a nullable bool. Null is treated as a rule-set error rather than as
            // false, so a condition with no value stops execution instead of skipping the action.
            bool? match = parsedCondition.Evaluate(roleNode, sourceNode, executionNode, transaction);
            if (match == null)
            {
                throw new SemanticParsingException("BusinessLogicConditionExpressionIsNull", OutgoingAction.Node.Node_);
            }
            return (bool)match;
        }

        /// <summary>
        /// Exposes the action's BreaksIfConditionIsTrue flag; within this class it only picks the
        /// log marker in Execute.
        /// </summary>
        public bool Break()
        {
            return OutgoingAction.BreaksIfConditionIsTrue;
        }
        public abstract string ToString(BaseTransaction transaction);

        #region parsing helpers
        /// <summary>
        /// Maps the contributor of the action's incoming event to a kind in the writable structure.
        /// Insert, delete and update events give their own kind, a property gives its property
        /// group's kind, a key update gives its tree kind, and time-based and system events give
        /// the root kind.
        /// </summary>
        public static Kind FindSourceKind(WritableNodeSet.WritableNodeSet writableNodeSet, OutgoingAction outgoingAction)
        {
            if (outgoingAction.IncomingEvent.Contributor is DeletingIncomingEvent)
            {
                DeletingIncomingEvent deletingIncomingEvent = (DeletingIncomingEvent)outgoingAction.IncomingEvent.Contributor;
                return writableNodeSet.Structure.Kind(deletingIncomingEvent.Kind.Code);
            }
            else if (outgoingAction.IncomingEvent.Contributor is InsertingIncomingEvent)
            {
                InsertingIncomingEvent insertingIncomingEvent = (InsertingIncomingEvent)outgoingAction.IncomingEvent.Contributor;
                return writableNodeSet.Structure.Kind(insertingIncomingEvent.Kind.Code);
            }
            else if (outgoingAction.IncomingEvent.Contributor is Property)
            {
                Property property = (Property)outgoingAction.IncomingEvent.Contributor;
                return writableNodeSet.Structure.Kind(property.PropertyGroup.Kind.Code);
            }
            else if (outgoingAction.IncomingEvent.Contributor is KeyUpdatingIncomingEvent)
            {
                // KeyUpdatingIncomingEvent is tested before UpdatingIncomingEvent, so a
                // contributor matching both takes this TreeKind branch.
                KeyUpdatingIncomingEvent keyUpdatingIncomingEvent = (KeyUpdatingIncomingEvent)outgoingAction.IncomingEvent.Contributor;
                return writableNodeSet.Structure.Kind(keyUpdatingIncomingEvent.TreeKind.Code);
            }
            else if (outgoingAction.IncomingEvent.Contributor is UpdatingIncomingEvent)
            {
                UpdatingIncomingEvent updatingIncomingEvent = (UpdatingIncomingEvent)outgoingAction.IncomingEvent.Contributor;
                return writableNodeSet.Structure.Kind(updatingIncomingEvent.Kind.Code);
            }
            else if (outgoingAction.IncomingEvent.Contributor is TimeBasedIncomingEvent)
            {
                return writableNodeSet.Structure.RootKind;
            }
            else if (outgoingAction.IncomingEvent.Contributor is SystemIncomingEvent)
            {
                return writableNodeSet.Structure.RootKind;
            }
            else
            {
                // Any other contributor type ends here, including a null contributor, since a type
                // test on null is false.
                throw new ArgumentException("Unknown type of IncomingEvent provided");
            }
        }

        /// <summary>
        /// Returns the node touched by the processing action that raised the event (deleted,
        /// impacted by an insert, or updated), read through the event's transaction and converted
        /// to the writable node set's Node type.
        /// </summary>
        public static Node FindSourceNode(NodeSetEventArgs args)
        {
            BaseTransaction t = args.NodeSetEventArgs_.Transaction;
            if (args.ProcessingAction.Action is DeleteNodeAction)
            {
                return args.WritableNodeSet.Convert(((DeleteNodeAction)args.ProcessingAction.Action).GetDeletedNode(t));
            }
            else if (args.ProcessingAction.Action is InsertNodeAction)
            {
                return args.WritableNodeSet.Convert(((InsertNodeAction)args.ProcessingAction.Action).GetImpactedNode(t));
            }
            else if (args.ProcessingAction.Action is UpdateNodeAction)
            {
                return args.WritableNodeSet.Convert(((UpdateNodeAction)args.ProcessingAction.Action).GetUpdatedNode(t));
            }
            else
            {
                throw new ArgumentException("Unknown type of NodeAction provided");
            }
        }

        public static Kind FindTargetKind(WritableNodeSet.WritableNodeSet writableNodeSet, OutgoingNodeAction outgoingNodeAction)
        {
            // An unknown TargetKind code gives a null kind, which is turned into an error naming
            // TargetKind, the incoming event's node and the evaluation order.
            Kind k = writableNodeSet.Structure.Kind(outgoingNodeAction.TargetKind.Code);
            if (k == null) { throw new ApplicationErrorException("BusinessLogicOutgoingActionParamisNullException", "TargetKind", outgoingNodeAction.IncomingEvent.Node.Node_, outgoingNodeAction.EvaluationOrder); }
            return k;
        }

        /// <summary>
        /// Same lookup as FindTargetKind on TargetKind; only the parameter name in the error
        /// differs, so a subclass's returned kind is its target kind.
        /// </summary>
        public static Kind FindReturnedKind(WritableNodeSet.WritableNodeSet writableNodeSet, OutgoingNodeAction outgoingNodeAction)
        {
            Kind k = writableNodeSet.Structure.Kind(outgoingNodeAction.TargetKind.Code);
            if (k == null) { throw new ApplicationErrorException("BusinessLogicOutgoingActionParamisNullException", "ReturnedKind", outgoingNodeAction.IncomingEvent.Node.Node_, outgoingNodeAction.EvaluationOrder); }
            return k;
        }

        /// <summary>
        /// Only an inserting action with a ReferenceNodes expression yields a kind: the expression
        /// is parsed with the given role and source kinds, and its ReturnedKind is returned. An
        /// updating action, an absent expression or any exception during parsing all give null,
        /// with the exception logged at debug level, so null covers both "none" and "failed".
        /// </summary>
        public static Kind FindReferenceKind(Kind wRoleKind, Kind wSourceKind, InsertingUpdatingOutgoingNodeAction insertinUpdatingNA)
        {
            if (insertinUpdatingNA is InsertingOutgoingNodeAction)
            {
                try
                {
                    String roefExpr = ((InsertingOutgoingNodeAction)insertinUpdatingNA).ReferenceNodes;
                    if (roefExpr != null)
                    {
                        // Create the RuleSetExpressionParsed and get the return-kind
                        AnyNodeListRoleSourceExpression parsedReferenceNodes = new AnyNodeListRoleSourceExpression(insertinUpdatingNA.TypedRuleSet.ExpressionParser, roefExpr, wRoleKind, wSourceKind);
                        return parsedReferenceNodes.ReturnedKind;
                    }
                    return null;
                }
                catch (Exception e)
                {
                    Log.CodeDebug("Error occured when trying to find referenceKind", e);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        #endregion

        public bool Execute(IncomingEvent incomingEvent, bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {

            // A new trace tree per call keeps each log entry limited to this evaluation of the
            // condition.
            ExecutionTree treeRootNode = new ExecutionTree();

            // Match runs before the log scope opens because the scope's title needs its result; a
            // null condition throws here, before anything is logged.
            bool matchBL = Match(roleNode, sourceNode, treeRootNode, transaction);
            // Marker example: a match with BreaksIfConditionIsTrue set logs "[-]", a match without
            // it logs "[+]", and no match logs "[ ]". This is followed by the evaluation order in
            // brackets and the action node's link; Break is consulted only on a match.
            using (Log.DsetaDebugIndentor((matchBL ? (Break() ? "[-]" : "[+]") : "[ ]") + "[" + OutgoingAction.EvaluationOrder + "] " + OutgoingAction.Node.Node_.LogLink, "BusinessLogic", ToString(transaction), getIcon()))
            {
                Log.DsetaDebug("Condition = " + treeRootNode.ToStringResult(), treeRootNode.ToString());

                #region Execution
                if (matchBL)
                {
                    // The mutation runs inside the indentor scope so its own log lines nest under
                    // this action's entry; returning from inside the using still disposes the
                    // indentor.
                    ProtectedExecute(isUserAction, roleNode, sourceNode, transaction);
                    return true;
                }
                #endregion
            }

            // Reached only when the condition evaluated to false.
            return false;
        }

        /// <summary>
        /// Picks the log icon from the action's runtime type. For inserting or updating actions,
        /// the nested TypedNodeAction chooses between the tree, link, only and heap variants, and
        /// any unmatched type falls back to Default.
        /// </summary>
        private LogTools.LogIcon getIcon()
        {
            if (OutgoingAction is DeletingOutgoingNodeAction)
            {
                return LogTools.LogIcon.DeletingOutgoingNodeAction;
            }
            else if (OutgoingAction is InfoMessage)
            {
                return LogTools.LogIcon.InfoMessage;
            }
            else if (OutgoingAction is ErrorMessage)
            {
                return LogTools.LogIcon.ErrorMessage;
            }
            else if (OutgoingAction is WarningMessage)
            {
                return LogTools.LogIcon.WarningMessage;
            }
            else if (OutgoingAction is InsertingUpdatingOutgoingNodeAction)
            {
                TypedNodeAction tna = ((InsertingUpdatingOutgoingNodeAction)OutgoingAction).TypedNodeAction;
                if (tna is InsertingTreeNodeAction)
                {
                    return LogTools.LogIcon.InsertingTreeOutgoingNodeAction;
                }
                else if (tna is InsertingLinkNodeAction)
                {
                    return LogTools.LogIcon.InsertingLinkOutgoingNodeAction;
                }
                else if (tna is InsertingOnlyNodeAction)
                {
                    return LogTools.LogIcon.InsertingOnlyOutgoingNodeAction;
                }
                else if (tna is InsertingHeapNodeAction)
                {
                    return LogTools.LogIcon.InsertingHeapOutgoingNodeAction;
                }
                else if (tna is UpdatingTreeNodeAction)
                {
                    return LogTools.LogIcon.UpdatingTreeOutgoingNodeAction;
                }
                else if (tna is UpdatingLinkNodeAction)
                {
                    return LogTools.LogIcon.UpdatingLinkOutgoingNodeAction;
                }
                else if (tna is UpdatingOnlyNodeAction)
                {
                    return LogTools.LogIcon.UpdatingOnlyOutgoingNodeAction;
                }
                else if (tna is UpdatingHeapNodeAction)
                {
                    return LogTools.LogIcon.UpdatingHeapOutgoingNodeAction;
                }
                else
                {
                    return LogTools.LogIcon.Default;
                }
            }
            else
            {
                return LogTools.LogIcon.Default;
            }
        }
        #endregion
    }
}
