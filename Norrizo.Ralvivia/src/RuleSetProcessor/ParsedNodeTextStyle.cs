using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// Represent any way for styling nodes in dynamics trees.
    /// Exist like this for allowing nodes always owns a style.
    /// </summary>
    public class ParsedNodeTextStyle
    {
        /// <summary>
        /// If the path of the vertex is null, the style is applyed for any path.
        /// </summary>
        readonly string vertexPath;
        public string VertexPath { get { return vertexPath; } }

        /// <summary>
        /// If the nodeTextStyle is null, the initial style is applyed.
        /// </summary>
        readonly Style nodeTextStyle;
        public Style NodeTextStyle { get { return nodeTextStyle; } }

        /// <summary>
        /// If the parsedCondition is null, the style is always valide.
        /// parsedCondition must result in a boolean.
        /// </summary>
        readonly BoolRoleSourceExpression parsedCondition;

        /// <summary>
        /// No condition and no path: this style matches every node.
        /// </summary>
        public ParsedNodeTextStyle(Style nodeTextStyle)
            : this(nodeTextStyle, null, null)
        {
        }
        public ParsedNodeTextStyle(Style nodeTextStyle, BoolRoleSourceExpression parsedCondition)
            : this(nodeTextStyle, parsedCondition, null)
        {
        }
        public ParsedNodeTextStyle(Style nodeTextStyle, string vertexPath)
            : this(nodeTextStyle, null, vertexPath)
        {
        }
        public ParsedNodeTextStyle(Style nodeTextStyle, BoolRoleSourceExpression parsedCondition, string vertexPath)
        {
            this.nodeTextStyle = nodeTextStyle;
            this.parsedCondition = parsedCondition;
            this.vertexPath = vertexPath;
        }

        /// <summary>
        /// A path mismatch rejects the style before the condition is evaluated, so conditions only
        /// run for matching paths.
        /// </summary>
        public bool IsTrue(HeapNode roleNode, Node sourceNode, string vertexPath, BaseTransaction transaction)
        {
            if (this.vertexPath != null && this.vertexPath != vertexPath)
                return false;
            else if (this.parsedCondition == null)
                return true;
            else
            {
                // A null result is an error rather than false, so a condition that depends on
                // missing values surfaces as a parsing exception.
                bool? res = this.parsedCondition.Evaluate(roleNode, sourceNode, transaction);
                if (res != null)
                    return (bool)res;
                else
                    throw new SemanticParsingException("BusinessLogicConditionExpressionIsNull", this.parsedCondition.Expression);
            }
        }
    }
}
