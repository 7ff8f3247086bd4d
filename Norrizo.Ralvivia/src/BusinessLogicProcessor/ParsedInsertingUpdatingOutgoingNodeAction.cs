/*
 * Checks at construction time that an inserting/updating outgoing node action carries a typed node
 * action whose family matches its target kind. After that it forwards execution and text rendering
 * to a parsed typed node action held in a protected field. The constructor is the only place the
 * pairing is checked, and it checks four families. Once an instance exists, that pairing is
 * consistent. Both ProtectedExecute and ToString read parsedTypeNodeAction, so it has to hold a
 * value before either runs.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization;

using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public abstract class ParsedInsertingUpdatingOutgoingNodeAction : ParsedOutgoingAction
    {
        /// <summary>
        /// This class never assigns this field, so a subclass has to set it before ProtectedExecute
        /// or ToString is called; until then both calls dereference null.
        /// </summary>
        protected ParsedTypedNodeAction parsedTypeNodeAction;

        /// <summary>
        /// Throws ApplicationErrorException on the first failed check, so at most one error comes
        /// out of a construction. The error behavior only decides whether a localized message is
        /// logged first: JustPrint logs and then throws, and any other value throws without
        /// logging.
        /// </summary>
        public ParsedInsertingUpdatingOutgoingNodeAction(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, ErrorBehavior errorBehavior)
            : base(insertingUpdatingOutgoingNodeAction, errorBehavior)
        {
            // An absent typed node action is reported against the outgoing action's own node,
            // since there is no typed action node to point at.
            if (insertingUpdatingOutgoingNodeAction.TypedNodeAction == null)
            {
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Norrizo.Tools.Common.Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BusinessLogicMissingTypedNodeActionException, insertingUpdatingOutgoingNodeAction.Node.Node_.LogLink));
                }
                throw new Norrizo.Ralvivia.Data.ApplicationErrorException("BusinessLogicMissingTypedNodeActionException", insertingUpdatingOutgoingNodeAction.Node.Node_);
            }
            // The four checks each pair an action family with a kind family: TreeNodeAction needs
            // a TreeKind target, LinkNodeAction a LinkKind, OnlyNodeAction an OnlyKind and
            // HeapNodeAction a HeapKind. Each error carries the typed action node, the expected
            // family name as a literal and the target kind node. An action that is none of these
            // four types passes every check.
            if (insertingUpdatingOutgoingNodeAction.TypedNodeAction is Norrizo.Ralvivia.TypedRuleSet.TreeNodeAction
                && !(insertingUpdatingOutgoingNodeAction.TargetKind is Norrizo.Ralvivia.TypedRuleSet.TreeKind))
            {
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Norrizo.Tools.Common.Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BusinessLogicKindTypeMismatchException, insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_.LogLink, "Tree", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_.LogLink));
                }
                throw new Norrizo.Ralvivia.Data.ApplicationErrorException("BusinessLogicKindTypeMismatchException", insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_, "Tree", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_);
            }
            if (insertingUpdatingOutgoingNodeAction.TypedNodeAction is Norrizo.Ralvivia.TypedRuleSet.LinkNodeAction
                && !(insertingUpdatingOutgoingNodeAction.TargetKind is Norrizo.Ralvivia.TypedRuleSet.LinkKind))
            {
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Norrizo.Tools.Common.Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BusinessLogicKindTypeMismatchException, insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_.LogLink, "Link", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_.LogLink));
                }
                throw new Norrizo.Ralvivia.Data.ApplicationErrorException("BusinessLogicKindTypeMismatchException", insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_, "Link", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_);
            }
            if (insertingUpdatingOutgoingNodeAction.TypedNodeAction is Norrizo.Ralvivia.TypedRuleSet.OnlyNodeAction
                && !(insertingUpdatingOutgoingNodeAction.TargetKind is Norrizo.Ralvivia.TypedRuleSet.OnlyKind))
            {
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Norrizo.Tools.Common.Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BusinessLogicKindTypeMismatchException, insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_.LogLink, "Only", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_.LogLink));
                }
                throw new Norrizo.Ralvivia.Data.ApplicationErrorException("BusinessLogicKindTypeMismatchException", insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_, "Only", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_);
            }
            if (insertingUpdatingOutgoingNodeAction.TypedNodeAction is Norrizo.Ralvivia.TypedRuleSet.HeapNodeAction
                && !(insertingUpdatingOutgoingNodeAction.TargetKind is Norrizo.Ralvivia.TypedRuleSet.HeapKind))
            {
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Norrizo.Tools.Common.Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BusinessLogicKindTypeMismatchException, insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_.LogLink, "Heap", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_.LogLink));
                }
                throw new Norrizo.Ralvivia.Data.ApplicationErrorException("BusinessLogicKindTypeMismatchException", insertingUpdatingOutgoingNodeAction.TypedNodeAction.Node.Node_, "Heap", insertingUpdatingOutgoingNodeAction.TargetKind.Node.Node_);
            }
        }

        /// <summary>
        /// Runs the parsed typed node action with the same user flag, role, source node and
        /// transaction; nothing is added or checked here at run time.
        /// </summary>
        protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            this.parsedTypeNodeAction.ProtectedExecute(isUserAction, roleNode, sourceNode, transaction);
        }

        /// <summary>
        /// The text comes wholly from the parsed typed node action, so two outgoing actions
        /// wrapping typed actions that print alike also print alike.
        /// </summary>
        public override string ToString(BaseTransaction transaction)
        {
            return this.parsedTypeNodeAction.ToString(transaction);
        }
    }
}
