/*
 * Produces display labels and names for nodes. It first tries label and name formulas declared on
 * rule-set kinds, then falls back to heuristics and finally to the node's string identifier. Init
 * parses every formula of the relevant base kinds and their implemented mode kinds into two
 * dictionaries keyed by writable kind. The lookup methods then walk a node's core kinds and
 * evaluate the first matching formula. Init must run before labels or names reflect any formula,
 * and calling it again rebuilds both dictionaries from scratch. The Data overloads convert their
 * nodes into the writable node set and delegate to the writable versions.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor.Properties;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public class NodeLabelBaptizer : IWritableNodeBaptizer, Data.IDataNodeBaptizer, IDisposable
    {
        private readonly TypedRuleSet.TypedRuleSet ruleSet;
        private WritableNodeSet.WritableNodeSet writableNodeSet { get { return ruleSet.WritableNodeSet; } }
        private Data.NodeSet nodeSet { get { return writableNodeSet.NodeSet; } }
        /// <summary>
        /// Label formulas are evaluated with a role node and a source node, while name formulas
        /// below take only the source node.
        /// </summary>
        private readonly Dictionary<WritableNodeSet.Kind, StringRoleSourceExpression> nodeLabelBaptizer = new Dictionary<WritableNodeSet.Kind, StringRoleSourceExpression>();
        private readonly Dictionary<WritableNodeSet.Kind, StringSourceExpression> nodeNameBaptizer = new Dictionary<WritableNodeSet.Kind, StringSourceExpression>();

        public NodeLabelBaptizer(TypedRuleSet.TypedRuleSet ruleSet)
        {
            this.ruleSet = ruleSet;
        }

        /// <summary>
        /// Collects the base kinds of every config, so all configurations of the rule set get their
        /// formulas parsed.
        /// </summary>
        public void Init(ErrorBehavior errorBehavior)
        {
            List<BaseKind> baseKinds = new List<BaseKind>();
            foreach (Config config in ruleSet.GetAllConfigs())
                baseKinds.AddRange(config.BaseKinds);
            Init(baseKinds, errorBehavior);
        }

        public void Init(IEnumerable<BaseKind> relatedRsBaseKinds, ErrorBehavior errorBehavior)
        {
            nodeLabelBaptizer.Clear();
            nodeNameBaptizer.Clear();
            // Kinds taken from the class filter's contributors are added to the caller's kinds, so
            // their formulas are parsed even when the caller did not list them.
            IndexedCollection<BaseKind> rsBaseKinds = new IndexedCollection<BaseKind>(relatedRsBaseKinds);
            foreach (TypedRuleSet.Kind rsKind in ruleSet.Global.DsetaClassFilter.RuleSet.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (rsKind is BaseKind) { rsBaseKinds.Add((BaseKind)rsKind); }
            }

            WritableNodeSet.Kind roleKind = writableNodeSet.FindKind("Role");
            foreach (BaseKind baseKind in rsBaseKinds)
            {
                foreach (TypedRuleSet.Kind rsBaseSpecialisationKind in RuleSetTools.GetAllModeKinds(baseKind))
                {
                    // Entries that are BaseKind are always used; mode kinds are used only when
                    // Implemented.
                    if (rsBaseSpecialisationKind is BaseKind || ((ModeKind)rsBaseSpecialisationKind).Implemented)
                    {
                        WritableNodeSet.Kind sourceKind = writableNodeSet.FindKind(rsBaseSpecialisationKind.Code);
                        if (rsBaseSpecialisationKind.NodeLabelFormula != null)
                        {
                            try
                            {
                                StringRoleSourceExpression expression = new StringRoleSourceExpression(ruleSet.ExpressionParser,
                                    rsBaseSpecialisationKind.NodeLabelFormula, roleKind, sourceKind);
                                // Dictionary.Add throws if the same source kind is registered
                                // twice during one Init.
                                nodeLabelBaptizer.Add(sourceKind, expression);
                            }
                            catch (ParsingException e)
                            {

                                // With JustPrint, a bad label formula is logged and that kind
                                // simply gets no label expression. Otherwise the exception is
                                // prefixed with the node and field and rethrown, which stops Init
                                // part way.
                                if (errorBehavior == ErrorBehavior.JustPrint)
                                {
                                    Log.DsetaError(
                                        string.Format(Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, rsBaseSpecialisationKind.Node.Node_.LogLink, "NodeLabel"),
                                        e.Message);
                                }
                                else
                                {
                                    e.Prefix("NodeExpressionParsingFailedMessage", rsBaseSpecialisationKind.Node.Node_, "NodeLabel");
                                    throw;
                                }
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        // Name formulas are handled independently of label formulas, so a kind may
                        // end up with either one, both or neither.
                        if (rsBaseSpecialisationKind.NodeNameFormula != null)
                        {
                            try
                            {
                                StringSourceExpression expression = new StringSourceExpression(ruleSet.ExpressionParser,
                                    rsBaseSpecialisationKind.NodeNameFormula, sourceKind);
                                nodeNameBaptizer.Add(sourceKind, expression);
                            }
                            catch (ParsingException e)
                            {
                                // Same error rule as for labels, but tagged "NodeName".
                                if (errorBehavior == ErrorBehavior.JustPrint)
                                {
                                    Log.DsetaError(
                                        string.Format(Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, rsBaseSpecialisationKind.Node.Node_.LogLink, "NodeName"),
                                        e.Message);
                                }
                                else
                                {
                                    e.Prefix("NodeExpressionParsingFailedMessage", rsBaseSpecialisationKind.Node.Node_, "NodeName");
                                    throw;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A detached node gets "New " plus the config's kind name, or plus the raw kind code when
        /// the root config has no kind with that code. Its formulas are not evaluated.
        /// </summary>
        public string GetNodeLabelByRuleSet(WritableNodeSet.HeapNode roleNode, WritableNodeSet.Node sourceNode, BaseTransaction transaction)
        {
            if (sourceNode.IsDetached)
            {
                if (this.ruleSet.Root.Config.Kind(sourceNode.Kind.Code) != null)
                {
                    return "New " + this.ruleSet.Root.Config.Kind(sourceNode.Kind.Code).Name;
                }
                else
                {
                    return "New " + sourceNode.Kind.Code;
                }
            }
            else
                return getNodeLabelByRuleSet(roleNode, sourceNode, transaction);
        }

        /// <summary>
        /// Fallback chain: rule-set formula, then heuristic, then the node's string identifier.
        /// fromNode only affects the heuristic, where it shapes tree keys and link labels.
        /// </summary>
        public string GetNodeLabel(WritableNodeSet.HeapNode roleNode, WritableNodeSet.Node sourceNode, Data.Node fromNode, BaseTransaction transaction)
        {
            string label = GetNodeLabelByRuleSet(roleNode, sourceNode, transaction);
            if (label != null) { return label; }

            label = getNodeLabelHeuristic(roleNode, sourceNode, fromNode, transaction);
            if (label != null)
            {
                return label;
            }

            return sourceNode.Node_.GetStringIdentifier(null, transaction);
        }

        public string GetNodeName(WritableNodeSet.Node sourceNode, BaseTransaction transaction)
        {
            string label = getNodeNameByRuleSet(sourceNode, transaction);
            if (label != null) { return label; }
            return sourceNode.Node_.GetStringIdentifier(null, transaction);
        }

        /// <summary>
        /// Converts both nodes into the writable node set and passes a null fromNode, so the
        /// heuristic treats the tree root as the reference parent.
        /// </summary>
        public string GetNodeLabel(Data.HeapNode roleNode, Data.Node sourceNode, BaseTransaction transaction)
        {
            WritableNodeSet.HeapNode writableRoleNode = (WritableNodeSet.HeapNode)writableNodeSet.Convert((Data.Node)roleNode);
            WritableNodeSet.Node writableSourceNode = writableNodeSet.Convert(sourceNode);
            return GetNodeLabel(writableRoleNode, writableSourceNode, null, transaction);
        }

        public string GetNodeName(Data.Node sourceNode, BaseTransaction transaction)
        {
            WritableNodeSet.Node writableSourceNode = writableNodeSet.Convert(sourceNode);
            return GetNodeName(writableSourceNode, transaction);
        }

        /// <summary>
        /// The first core kind, in GetAllCoreKindsTopologicReverse order, that has a formula
        /// returning non-null supplies the label. A formula returning null lets later kinds try,
        /// and null is returned if none succeed.
        /// </summary>
        private string getNodeLabelByRuleSet(WritableNodeSet.HeapNode roleNode, WritableNodeSet.Node sourceNode, BaseTransaction transaction)
        {
            foreach (Data.Kind kind in sourceNode.Kind.Kind_.GetAllCoreKindsTopologicReverse(transaction))
            {
                WritableNodeSet.Kind sourceKind = writableNodeSet.Convert(kind);
                StringRoleSourceExpression sourceExpression;
                if (nodeLabelBaptizer.TryGetValue(sourceKind, out sourceExpression))
                {
                    string label = sourceExpression.Evaluate(roleNode, sourceNode, transaction);
                    if (label != null) { return label; }
                }
            }
            return null;
        }

        private string getNodeNameByRuleSet(WritableNodeSet.Node sourceNode, BaseTransaction transaction)
        {
            foreach (Data.Kind kind in sourceNode.Kind.Kind_.GetAllCoreKindsTopologicReverse(transaction))
            {
                WritableNodeSet.Kind sourceKind = writableNodeSet.Convert(kind);
                StringSourceExpression sourceExpression;
                if (nodeNameBaptizer.TryGetValue(sourceKind, out sourceExpression))
                {
                    string label = sourceExpression.Evaluate(sourceNode, transaction);
                    if (label != null) { return label; }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no case applies, for example a tree node whose parent chain does not
        /// reach the reference parent, which makes GetNodeLabel fall back to the identifier.
        /// </summary>
        private string getNodeLabelHeuristic(WritableNodeSet.HeapNode roleNode, WritableNodeSet.Node sourceNode, Data.Node fromNode, BaseTransaction transaction)
        {
            // A non-null "Name" field wins over every kind-specific rule below, whatever the node
            // type.
            if (sourceNode.Kind.Kind_.Fields.Contains("Name", transaction))
            {
                object objName = sourceNode[sourceNode.Kind.Field("Name")];
                if (objName != null)
                {
                    return objName.ToString();
                }
            }
            if (sourceNode is WritableNodeSet.TreeNode)
            {
                WritableNodeSet.TreeNode treeNode = (WritableNodeSet.TreeNode)sourceNode;
                Data.Node fromParentNode = fromNode;
                // Without a fromNode, the tree's key is shown only when the node's parent chain
                // reaches the node set's root.
                if (fromNode == null)
                {
                    fromParentNode = sourceNode.WritableNodeSet.NodeSet.Root;
                }
                if (isParentEqualsGivenParent(fromParentNode, treeNode.Parent))
                {
                    return (treeNode.Key ?? "<null>").ToString();
                }
            }
            else if (sourceNode is WritableNodeSet.HeapNode)
            {
                // A heap node takes the full label of its contributor, so formulas on the
                // contributor's kind apply too.
                return GetNodeLabel(roleNode, ((WritableNodeSet.HeapNode)sourceNode).Contributor, fromNode, transaction);
            }
            else if (sourceNode is WritableNodeSet.OnlyNode)
            {
                // The root kind shows its code. Any other only node shows its own text when its
                // parent is the root, and otherwise recurses to the parent's label.
                if (sourceNode.Kind.Kind_ == BaseRuleSetStructure.Get_iRootKind(sourceNode.WritableNodeSet.NodeSet, transaction))
                {
                    return sourceNode.Kind.Code;
                }
                else
                {
                    WritableNodeSet.OnlyNode onlyNode = (WritableNodeSet.OnlyNode)sourceNode;
                    if (onlyNode.Parent.Node_.IsRoot)
                    {
                        return sourceNode.ToString(transaction);
                    }
                    else
                    {
                        return GetNodeLabel(roleNode, onlyNode.Parent, fromNode, transaction);
                    }
                }
            }
            else if (sourceNode is WritableNodeSet.LinkNode)
            {
                WritableNodeSet.LinkNode linkNode = (WritableNodeSet.LinkNode)sourceNode;
                string nodeLabel = "";
                // Labels a link by its relevant parent nodes. Nodes that are also relevant for
                // fromNode are dropped, so the side the user came from is not repeated.
                System.Collections.Generic.List<Data.Node> relevantRoleNodes = LinkRelevantParents.GetRelevantParentNodes(roleNode.HeapNode_, sourceNode.Node_, transaction);
                System.Collections.Generic.List<Data.Node> excludingNodes = new System.Collections.Generic.List<Data.Node>();
                if (fromNode != null)
                {
                    excludingNodes = LinkRelevantParents.GetRelevantParentNodes(roleNode.HeapNode_, fromNode, transaction) ?? new System.Collections.Generic.List<Data.Node>();
                }
                // When no relevant parents are found, the link's key nodes are used instead, still
                // excluding fromNode. The casts send nested labels through the Data overload, so
                // fromNode is not passed on.
                if (relevantRoleNodes != null) {
                    foreach (Data.Node keyNode in relevantRoleNodes)
                    {
                        if (!excludingNodes.Contains(keyNode))
                        {
                        if (nodeLabel != "") { nodeLabel += ", "; }
                        Data.Node node = keyNode;
                        nodeLabel += GetNodeLabel((Data.HeapNode)roleNode, node, transaction);
                        }
                    }
                }
                else
                {
                    foreach (Data.KeyKind keyKind in linkNode.LinkKind.LinkKind_.KeyKinds[transaction])
                    {
                        Data.Node node = ((Data.LinkNode)linkNode.Node_).GetNode(keyKind, transaction);
                        if (!excludingNodes.Contains(node))
                        {
                        if (nodeLabel != "") { nodeLabel += ", "; }
                        nodeLabel += GetNodeLabel((Data.HeapNode)roleNode, node, transaction);
                    }
                }
                }
                // If exclusion removed everything, all key nodes are listed without exclusion, so
                // a link label is not left empty just because of fromNode.
                if (string.IsNullOrEmpty(nodeLabel))
                {
                    foreach (Data.KeyKind keyKind in linkNode.LinkKind.LinkKind_.KeyKinds[transaction])
                    {
                        Data.Node node = ((Data.LinkNode)linkNode.Node_).GetNode(keyKind, transaction);
                        if (nodeLabel != "") { nodeLabel += ", "; }
                        nodeLabel += GetNodeLabel((Data.HeapNode)roleNode, node, transaction);
                    }
                }
                // Any comma triggers parentheses, so key labels "A" and "B" give "(A, B)". A
                // single label that itself contains a comma is wrapped as well.
                if (nodeLabel.Contains(","))
                {
                    return "(" + nodeLabel + ")";
                }
                else
                {
                    return nodeLabel;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks up from childNode, through a heap node's contributor or an only node's parent,
        /// comparing Guids with parentNode at each step. Any other node type, or a null parentNode,
        /// ends the walk with false.
        /// </summary>
        private bool isParentEqualsGivenParent(Data.Node parentNode, WritableNodeSet.Node childNode)
        {
            if (parentNode == null)
            {
                return false;
            }
            else if (parentNode.Guid == childNode.Guid)
            {
                return true;
            }
            else if (childNode is WritableNodeSet.HeapNode)
            {
                return isParentEqualsGivenParent(parentNode, ((WritableNodeSet.HeapNode)childNode).Contributor);
            }
            else if (childNode is WritableNodeSet.OnlyNode)
            {
                return isParentEqualsGivenParent(parentNode, ((WritableNodeSet.OnlyNode)childNode).Parent);
            }
            else return false;
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only empties the two formula dictionaries; a later Init call fills them again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                nodeLabelBaptizer.Clear();
                nodeNameBaptizer.Clear();
            }
        }
        #endregion Members
    }
}
