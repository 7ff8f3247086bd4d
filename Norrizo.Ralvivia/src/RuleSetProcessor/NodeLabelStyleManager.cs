/*
 * Chooses the text style for a node label from the rule set. Init parses each implemented kind's
 * conditional and plain label styles into lists keyed by kind code. GetStyle then walks a node's
 * core kinds and returns the first style whose condition holds. Init must run before any lookup,
 * because it fills the lists and stores the font family and size that every conversion uses.
 * Parsing failures are either logged with the style dropped, or prefixed and rethrown, depending
 * on the error behavior.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public class NodeLabelStyleManager : IStyleSelector, IDisposable
    {
        private readonly TypedRuleSet.TypedRuleSet ruleSet;
        private Expression.ExpressionParser expressionParser { get { return ruleSet.ExpressionParser; } }
        private WritableNodeSet.WritableNodeSet writableNodeSet { get { return ruleSet.WritableNodeSet; } }
        /// <summary>
        /// Set only by Init, so until then it is 0 and fontFamily is null.
        /// </summary>
        private float fontSize;
        private string fontFamily;

        /// <summary>
        /// Each list is in priority order, since GetStyle returns the first entry whose condition
        /// holds.
        /// </summary>
        private Dictionary<string, List<ParsedNodeTextStyle>> parsedNodeTextStyles = new Dictionary<string, List<ParsedNodeTextStyle>>();

        public NodeLabelStyleManager(TypedRuleSet.TypedRuleSet ruleSet)
        {
            this.ruleSet = ruleSet;
        }

        public void Init(IEnumerable<BaseKind> rsBaseKinds, string fontFamily, float fontSize, ErrorBehavior errorBehavior)
        {
            this.fontSize = fontSize;
            this.fontFamily = fontFamily;

            // The Role kind is the role side of every condition parsed below.
            WritableNodeSet.Kind wRoleKind = writableNodeSet.FindKind("Role");

            foreach (BaseKind baseKind in rsBaseKinds)
            {
                foreach (TypedRuleSet.Kind rsSourceKind in RuleSetTools.GetAllModeKinds(baseKind))
                {
                    if (!RuleSetTools.IsImplementedKind(rsSourceKind))
                    {
                        continue;
                    }

                    // The add helpers index the dictionary by wSourceKind.Code, so it must equal
                    // the rsSourceKind.Code used as the key here, or they throw
                    // KeyNotFoundException.
                    WritableNodeSet.Kind wSourceKind = writableNodeSet.FindKind(rsSourceKind.Code);

                    // Re-running Init empties an existing list instead of replacing it, so styles
                    // do not pile up across calls. Codes not reached this time keep their old
                    // lists.
                    if (!parsedNodeTextStyles.ContainsKey(rsSourceKind.Code))
                    {
                        parsedNodeTextStyles.Add(rsSourceKind.Code, new List<ParsedNodeTextStyle>());
                    }
                    
                    else
                    {
                        parsedNodeTextStyles[rsSourceKind.Code].Clear();
                    }

                    // Insertion order sets priority: view conditional styles first, then each
                    // view's alternative style, then the kind's own conditional styles, and last
                    // the kind's plain style, which is built without a condition.
                    foreach (View rsView in rsSourceKind.Views)
                    {
                        // The view's vertex path is stored with its styles and later handed to
                        // IsTrue together with the vertex path of the lookup.
                        string vertexPath = rsView.WayVertex.Path;

                        foreach (ViewConditionalNodeLabelStyle rsViewConditionalNodeLabelStyle in rsView.ViewConditionalNodeLabelStyles)
                        {
                            addViewConditionalLabelStyle(rsViewConditionalNodeLabelStyle, wSourceKind, wRoleKind, vertexPath, errorBehavior);
                        }

                        if (rsView.AlternativeNodeLabelTextStyle != null)
                        {
                            addSimpleNodeTextStyle(rsView.AlternativeNodeLabelTextStyle, wSourceKind, vertexPath);
                        }
                    }

                    foreach (ConditionalNodeLabelStyle rsConditionalNodeLabelStyle in rsSourceKind.ConditionalNodeLabelStyles)
                    {
                        addConditionalLabelStyle(rsConditionalNodeLabelStyle, wSourceKind, wRoleKind, errorBehavior);
                    }

                    if (rsSourceKind.NodeLabelTextStyle != null)
                    {
                        addSimpleNodeTextStyle(rsSourceKind.NodeLabelTextStyle, wSourceKind, null);
                    }
                }
            }
        }

        public Style GetStyle(WritableNodeSet.Node sourceNode, WritableNodeSet.HeapNode roleNode, BaseTransaction transaction)
        {
            return GetStyle(sourceNode, roleNode, null, transaction);
        }

        /// <summary>
        /// Walks the source node's core kinds in the order GetAllCoreKindsTopologicReverse returns
        /// them, skipping kinds with no list or an empty one. The first kind with styles decides
        /// alone: its first matching style is returned, or null if none match, and later kinds are
        /// never checked.
        /// </summary>
        public Style GetStyle(WritableNodeSet.Node sourceNode, WritableNodeSet.HeapNode roleNode, IGuiVertex guiVertex, BaseTransaction transaction)
        {
            string vertexPath = null;

            // Without a GUI vertex the path stays null, which is what the two-argument overload
            // passes on.
            if (guiVertex!=null)
            {
                vertexPath = guiVertex.VertexPath;
            }

            List<Data.Kind> kinds = sourceNode.Kind.Kind_.GetAllCoreKindsTopologicReverse(transaction);

            foreach (Data.Kind kind in kinds)
            {
                if (parsedNodeTextStyles.ContainsKey(kind.GetCode(transaction)))
                {
                    if (parsedNodeTextStyles[kind.GetCode(transaction)].Count==0)
                    {
                        continue;
                    }

                    foreach (ParsedNodeTextStyle parsedNodeTextStyle in parsedNodeTextStyles[kind.GetCode(transaction)])
                    {
                        if (parsedNodeTextStyle.IsTrue(roleNode, sourceNode, vertexPath, transaction))
                        {
                            return parsedNodeTextStyle.NodeTextStyle;
                        }
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Always throws NotImplementedException, since node labels have no header style.
        /// </summary>
        public Style GetHeaderStyle(WritableNodeSet.Node sourceNode, WritableNodeSet.HeapNode roleNode, BaseTransaction transaction)
        {
            throw new NotImplementedException("No header style for nodes.");
        }

        /// <summary>
        /// Kind-level lookup that bypasses the parsed lists and reads the grouping style directly
        /// from the rule set config. Returns the style of the first core kind that has one,
        /// converted with the fontSize stored by Init.
        /// </summary>
        public Style GetStyle(WritableNodeSet.Kind sourceKind, BaseTransaction transaction)
        {
            List<Data.Kind> kinds = sourceKind.Kind_.GetAllCoreKindsTopologicReverse(transaction);

            foreach (Data.Kind kind in kinds)
            {
                TypedRuleSet.Kind rsSourceKind = ruleSet.Root.Config.Kind(kind.GetCode(transaction));
                
                if (rsSourceKind!=null && rsSourceKind.GroupingNodeLabelTextStyle!=null)
                {
                    return RuleSetTools.Convert(rsSourceKind.GroupingNodeLabelTextStyle, fontSize);
                }
            }

            return null;
        }
    
        /// <summary>
        /// Parses the condition against the role and source kinds and appends the converted style
        /// to the source kind's list. With JustPrint, a parsing error is logged and the style left
        /// out. Any other behavior prefixes the exception with the message key and node, then
        /// rethrows it with its original stack.
        /// </summary>
        private void addConditionalLabelStyle(ConditionalNodeLabelStyle rsConditionalNodeLabelStyle, WritableNodeSet.Kind wSourceKind, WritableNodeSet.Kind wRoleKind, ErrorBehavior errorBehavior)
        {
            try
            {
                ParsedNodeTextStyle parsedNodeTextStyle = new ParsedNodeTextStyle(
                    RuleSetTools.Convert(rsConditionalNodeLabelStyle, fontFamily, fontSize),
                    new BoolRoleSourceExpression(expressionParser, rsConditionalNodeLabelStyle.Condition, wRoleKind, wSourceKind));

                parsedNodeTextStyles[wSourceKind.Code].Add(parsedNodeTextStyle);
            }   

            catch (Norrizo.Ralvivia.Expression.Parsing.ParsingException parsingException)
            {
                if (errorBehavior==ErrorBehavior.JustPrint)
                {
                    Log.DsetaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage,
                        rsConditionalNodeLabelStyle.Node.Node_.LogLink,
                        "Condition"), parsingException.Message);
                }

                else
                {
                    ((Data.ApplicationErrorException)parsingException).Prefix("NodeExpressionParsingFailedMessage", new object[]{rsConditionalNodeLabelStyle.Node.Node_, "Condition"});
                    throw;
                }
            }
        }

        /// <summary>
        /// Works like addConditionalLabelStyle but also stores the view's vertex path with the
        /// style.
        /// </summary>
        private void addViewConditionalLabelStyle(ViewConditionalNodeLabelStyle rsViewConditionalNodeLabelStyle, WritableNodeSet.Kind wSourceKind, WritableNodeSet.Kind wRoleKind, string vertexPath, ErrorBehavior errorBehavior)
        {
            try
            {
                ParsedNodeTextStyle parsedNodeTextStyle = new ParsedNodeTextStyle(
                    RuleSetTools.Convert(rsViewConditionalNodeLabelStyle, fontFamily, fontSize),
                        new BoolRoleSourceExpression(expressionParser, rsViewConditionalNodeLabelStyle.Condition, wRoleKind, wSourceKind),
                        vertexPath);

                parsedNodeTextStyles[wSourceKind.Code].Add(parsedNodeTextStyle);
            }

            catch (Norrizo.Ralvivia.Expression.Parsing.ParsingException parsingException)
            {
                if (errorBehavior==ErrorBehavior.JustPrint)
                {
                    Log.DsetaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage,
                        rsViewConditionalNodeLabelStyle.Node.Node_.LogLink,
                        "Condition"), parsingException.Message);
                }

                else
                {
                    ((Data.ApplicationErrorException)parsingException).Prefix("NodeExpressionParsingFailedMessage", new object[]{rsViewConditionalNodeLabelStyle.Node.Node_, "Condition"});
                    throw;
                }
            }
        }

        /// <summary>
        /// Plain styles are added without any condition and converted with the font size only, not
        /// the font family.
        /// </summary>
        private void addSimpleNodeTextStyle(TextStyle rsTextStyle, WritableNodeSet.Kind wSourceKind, string vertexPath)
        {
            ParsedNodeTextStyle parsedNodeTextStyle = new ParsedNodeTextStyle(
                RuleSetTools.Convert(rsTextStyle, fontSize),
                vertexPath);

            parsedNodeTextStyles[wSourceKind.Code].Add(parsedNodeTextStyle);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing only empties the style lists, after which GetStyle finds no styles until Init
        /// runs again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                parsedNodeTextStyles.Clear();
            }         
        }

        #endregion
    }
}
