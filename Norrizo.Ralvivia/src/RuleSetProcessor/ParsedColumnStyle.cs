/*
 * Pairs a style with an optional parsed condition and tells, for a node and its role node, whether
 * the style applies.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public class ParsedColumnStyle
    {
        private readonly Style columnStyle;
        public Style ColumnStyle { get { return columnStyle; } }
        private readonly BoolRoleSourceExpression parsedCondition;
        public ParsedColumnStyle(Style columnStyle)
            : this(columnStyle, null)
        {
        }
        public ParsedColumnStyle(Style columnStyle, BoolRoleSourceExpression parsedCondition)
        {
            this.columnStyle = columnStyle;
            this.parsedCondition = parsedCondition;
        }
        public bool IsTrue(Node node, HeapNode roleNode, BaseTransaction transaction)
        {
            // Built without a condition, the style applies to every node.
            if (parsedCondition == null)
                return true;
            bool? evaluate = parsedCondition.Evaluate(roleNode, node, transaction);
            // A condition that evaluates to no value is an error rather than false, and it is
            // reported with the expression.
            if (evaluate.HasValue == false)
            {
                throw new SemanticParsingException("BusinessLogicConditionExpressionIsNull", parsedCondition.Expression);
            }
            return evaluate.Value;
        }

    }
}
