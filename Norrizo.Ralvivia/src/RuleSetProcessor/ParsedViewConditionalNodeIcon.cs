/*
 * Pairs a view's conditional icon rule with its parsed boolean condition. At construction it
 * builds a Cell that addresses the Image field of the rule's Icon node, and IsTrue evaluates the
 * condition for a role node and a source node. A condition that evaluates to null is treated as an
 * error rather than as false.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal class ParsedViewConditionalNodeIcon
    {
        private ViewConditionalNodeIcon viewConditionalNodeIcon;
        private BoolRoleSourceExpression parsedCondition;
        private Cell cell;

        public Cell Cell
        {
            get { return cell; }
        }


        public ParsedViewConditionalNodeIcon(ViewConditionalNodeIcon viewConditionalNodeIcon, BoolRoleSourceExpression parsedCondition)
        {
            this.viewConditionalNodeIcon = viewConditionalNodeIcon;
            this.parsedCondition = parsedCondition;
            // The cell is fixed at construction from the icon node's guid and the "Icon" kind's
            // Image field, so later changes to the rule's icon are not reflected.
            this.cell = new Cell(this.viewConditionalNodeIcon.Icon.Node.NodeGuid, this.viewConditionalNodeIcon.TypedRuleSet.WritableNodeSet.FindKind("Icon").Field("Image").Field_);
        }

        public bool IsTrue(HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            // The condition is nullable, so null is separated from false before returning.
            bool? result = this.parsedCondition.Evaluate(roleNode, sourceNode, transaction);
            if (result != null)
            {
                return (bool)result;
            }
            else
            {
                // A null result throws a SemanticParsingException carrying the rule's node,
                // instead of silently hiding the icon.
                throw new SemanticParsingException("BusinessLogicConditionExpressionIsNull", this.viewConditionalNodeIcon.Node.Node_);
            }
        }
    }
}
