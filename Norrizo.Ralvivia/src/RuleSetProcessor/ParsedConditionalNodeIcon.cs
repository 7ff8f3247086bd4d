/*
 * Pairs a conditional icon rule with its parsed condition and with the cell it refers to, which is
 * the icon node's guid and the Icon kind's Image field. IsTrue treats a missing condition as
 * always true and a condition that evaluates to no value as false.
 */
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    class ParsedConditionalNodeIcon
    {
        private ConditionalNodeIcon conditionalNodeIcon;
        private BoolRoleSourceExpression parsedCondition;
        private Cell cell;

        public Cell Cell
        {
            get { return cell; }
        }

        public ParsedConditionalNodeIcon(ConditionalNodeIcon conditionalNodeIcon, BoolRoleSourceExpression parsedCondition)
        {
            this.conditionalNodeIcon = conditionalNodeIcon;
            this.parsedCondition = parsedCondition;

            this.cell = new Cell(conditionalNodeIcon.Icon.Node.NodeGuid, conditionalNodeIcon.TypedRuleSet.WritableNodeSet.FindKind("Icon").Field("Image").Field_);
        }

        public bool IsTrue(HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            // A null condition means the icon applies unconditionally.
            if (parsedCondition == null)
            {
                return true;
            }
            bool? result = parsedCondition.Evaluate(roleNode, sourceNode, transaction);
            if (result.HasValue)
            {
                return result.Value;
            }
            // A condition that yields no value (null) counts as not met.
            return false;
        }
    }
}
