/*
 * Parses the expression that selects the updated nodes, then wraps the typed node action in the
 * parsed updating action that matches its kind. The expression is read as a list of role source
 * expressions, using the inherited parser and node set structure. On a parse error, the message is
 * logged only when the error behavior is JustPrint, but the exception is prefixed and rethrown in
 * every mode. ToString prints the target kind code, the evaluation order and the raw updated-nodes
 * text.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.BusinessLogicProcessor {
	/// <summary>
	/// Represents an action checked at the update of a node.
	/// </summary>
	public class ParsedUpdatingOutgoingNodeAction: ParsedInsertingUpdatingOutgoingNodeAction {
		/// <summary>
		/// Kept so that OutgoingAction and ToString can read the typed action after construction.
		/// </summary>
		private TypedRuleSet.UpdatingOutgoingNodeAction updatingOutgoingNodeAction;
		protected Expression.NodeListRoleSourceExpression parsedUpdatedNodes;

		// -------------------------------------------------------------------
		protected override TypedRuleSet.OutgoingAction OutgoingAction {
			get { return updatingOutgoingNodeAction; }
		}

  	// -------------------------------------------------------------------
		public ParsedUpdatingOutgoingNodeAction(
			TypedRuleSet.UpdatingOutgoingNodeAction updatingOutgoingNodeAction,
			RuleSetProcessor.ErrorBehavior errorBehavior, Multithreading.BaseTransaction transaction)
			: base(updatingOutgoingNodeAction, errorBehavior) {
			this.updatingOutgoingNodeAction = updatingOutgoingNodeAction;
			try {
				// Nodes
				parsedUpdatedNodes = new Expression.NodeListRoleSourceExpression(
					parser, updatingOutgoingNodeAction.UpdatedNodes,
					writableNodeSet.Structure.Kind("Role"),
					FindSourceKind(writableNodeSet, updatingOutgoingNodeAction),
					FindReturnedKind(writableNodeSet, updatingOutgoingNodeAction));
			} catch (Expression.Parsing.ParsingException ex) {
				if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint) {
					Log.RalviviaError(
						string.Format(
						Internationalization.Properties.Resources.
						NodeExpressionParsingFailedMessage,
						updatingOutgoingNodeAction.Node.Node_.LogLink,
						"UpdatedNodes"),
						ex.Message);
				}
				// The prefix adds the node and the field name to the error, and the bare throw
				// keeps the original stack trace.
				ex.Prefix("NodeExpressionParsingFailedMessage", updatingOutgoingNodeAction.Node.Node_, "UpdatedNodes");
				throw;
			}
			// Each branch tests the general action type but casts to its updating variant, so an
			// action of that type that is not the updating variant raises InvalidCastException.
			if (updatingOutgoingNodeAction.TypedNodeAction
				is TypedRuleSet.TreeNodeAction) {
				parsedTypeNodeAction = new ParsedUpdatingTreeNodeAction(
					(TypedRuleSet.UpdatingTreeNodeAction)
					updatingOutgoingNodeAction.TypedNodeAction,
					errorBehavior, transaction);
			} else if (updatingOutgoingNodeAction.TypedNodeAction
				is TypedRuleSet.OnlyNodeAction) {
				parsedTypeNodeAction = new ParsedUpdatingOnlyNodeAction(
					(TypedRuleSet.UpdatingOnlyNodeAction)
					updatingOutgoingNodeAction.TypedNodeAction,
					errorBehavior, transaction);
			} else if (updatingOutgoingNodeAction.TypedNodeAction
				is TypedRuleSet.LinkNodeAction) {
				parsedTypeNodeAction = new ParsedUpdatingLinkNodeAction(
					(TypedRuleSet.UpdatingLinkNodeAction)
					updatingOutgoingNodeAction.TypedNodeAction,
					errorBehavior, transaction);
			} else if (updatingOutgoingNodeAction.TypedNodeAction
				is TypedRuleSet.HeapNodeAction) {
				parsedTypeNodeAction = new ParsedUpdatingHeapNodeAction(
					(TypedRuleSet.UpdatingHeapNodeAction)
					updatingOutgoingNodeAction.TypedNodeAction,
					errorBehavior, transaction);
			} else {
				throw new System.NotImplementedException(
					"Not handled NodeAction '" +
					updatingOutgoingNodeAction + "'");
			}
		}

    // -------------------------------------------------------------------
    public override string ToString(Multithreading.BaseTransaction transaction) {
      // For example, kind code K, order 2 and nodes text x give
      // "UpdatingOutgoingNodeAction(Kind=K;EvaluationOrder=2;UpdatedNodes=x)".
      return "UpdatingOutgoingNodeAction(Kind=" +
        updatingOutgoingNodeAction.TargetKind.Code +
        ";EvaluationOrder=" + updatingOutgoingNodeAction.EvaluationOrder +
        ";UpdatedNodes=" + updatingOutgoingNodeAction.UpdatedNodes + ")";
    }
	}
}
