/*
 * Wraps a rule-set vertex as a GUI vertex: it resolves the vertex's kind in the node set, parses
 * node tooltip expressions from its way vertex, and exposes view-based names, headers,
 * descriptions and button labels. The rule-set vertex is either a way vertex itself or a GUI
 * vertex pointing at a referenced way vertex. In the second case, tooltips, views and effective
 * next edges come from that referenced way vertex. The constructor fills every field before
 * calling register, and alternative descriptions are cached per source kind once computed. Keys
 * from GetKey encode the kind code and node guid, and getKindCodeFromKey reads the code back out.
 */
using System;
using generic = System.Collections.Generic;
using Kind = Norrizo.Ralvivia.Data.Kind;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{

    public class RuleSetGuiVertex: GuiVertex
    {
        #region field
        /// <summary>
        /// Prefix of every key built by GetKey; getKindCodeFromKey relies on its length to find
        /// where the kind code starts.
        /// </summary>
        internal const string keyPrefix = "RuleSetGuiVertex(";

        Vertex rsVertex;

        bool isStartVertex;

        string insertButtonLabel;
        string deleteButtonLabel;
        #endregion

        #region vertex properties
        public Vertex RsVertex
        {
            get { return this.rsVertex; }
        }

        public override string VertexPath { get { return rsVertex.Path; } }

        public override string Key { get { return GetKey(rsVertex); } }

        public override string VertexId { get { return Key; } }
        #endregion

        #region view properties
        public override string GetAlternativeName(Kind sourceKind, BaseTransaction transaction)
        {
            // Views apply only when the source kind shares this vertex's base kind. Otherwise, and
            // when no view is found, the result is null.
            if (sourceKind.GetBaseKind(transaction) != this.Kind.GetBaseKind(transaction))
            {
                return null;
            }
            else
            {
                GuiView gv = GetGuiView(sourceKind, transaction);
                if (gv != null && ((RuleSetGuiView)gv).View != null)
                {
                    return ((RuleSetGuiView)gv).View.AlternativeName;
                }
                return null;
            }
        }

        public override string GetAlternativeHeader(Kind sourceKind, BaseTransaction transaction)
        {
            // Same base-kind check and null fallbacks as GetAlternativeName, reading the header
            // instead.
            if (sourceKind.GetBaseKind(transaction) != this.Kind.GetBaseKind(transaction))
            {
                return null;
            }
            else
            {
                GuiView gv = GetGuiView(sourceKind, transaction);
                if (gv != null && ((RuleSetGuiView)gv).View != null)
                {
                    return ((RuleSetGuiView)gv).View.AlternativeHeader;
                }
                return null;
            }
        }
        #endregion

        #region startVertex properties
        public override bool IsStartVertex { get { return isStartVertex; } }
        #endregion

        #region insertButton properties
        /// <summary>
        /// If not <code>null</code>, an insert button is visible. The label of this button
        /// will have this value.
        /// </summary>
        public override string InsertButtonLabel { get { return insertButtonLabel; } }
        #endregion

        #region deleteButton properties
        /// <summary>
        /// If not <code>null</code>, a delete button is visible. The label of this button
        /// will have this value.
        /// </summary>
        public override string DeleteButtonLabel { get { return deleteButtonLabel; } }
        #endregion

        #region control properties
        public override bool UseLabelInTreeView { get { return rsVertex.UseLabelInTreeView; } }

        public override bool UseIconInTreeView { get { return rsVertex.UseIconInTreeView; } }
        #endregion

        #region helpers
        /// <summary>
        /// Cache for GetViewAlternativeDescription keyed by source kind. Null results are stored
        /// too, so each kind is searched only once.
        /// </summary>
        generic.Dictionary<Kind, string> viewAlternativeDescriptions = new generic.Dictionary<Kind, string>();
        #endregion

        #region constructor
        /// <summary>
        /// The kind is looked up by code in the node set that owns the rule-set vertex, while its
        /// guid is taken from the rule-set kind's own node.
        /// </summary>
        public RuleSetGuiVertex(GuiWayExplorer explorer, Vertex rsVertex, ErrorBehavior errorBehavior, BaseTransaction transaction)
            : base(explorer)
        {
            this.rsVertex = rsVertex;

            this.dKind = this.rsVertex.Node.WritableNodeSet.NodeSet.FindKind(rsVertex.Kind.Code, transaction);
            this.dKindNodeGuid = this.rsVertex.Kind.Node.NodeGuid;

            this.isStartVertex = WayProcessor.IsStartVertex(rsVertex);

            // A way vertex supplies its own tooltips, while a GUI vertex borrows them from its
            // referenced way vertex, but only when WayProcessor finds the two compatible.
            // Otherwise JustPrint logs the mismatch and continues with no tooltips, and any other
            // behaviour throws.
            if (rsVertex is WayVertex)
            {
                parseNodeToolTips((WayVertex)rsVertex, errorBehavior);
            }
            else
            {
                WayVertex rsWayVertex = ((TypedRuleSet.GuiVertex)rsVertex).ReferencedWayVertex;
                if (WayProcessor.AreCompatible(rsWayVertex, rsVertex))
                {
                    parseNodeToolTips(rsWayVertex, errorBehavior);
                }
                else if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ReferencedWayVertexDifferentStartingPoint, rsWayVertex.Node.Node_.LogLink, rsVertex.Node.Node_.LogLink));
                }
                else
                {
                    throw new ApplicationErrorException("ReferencedWayVertexDifferentStartingPoint", rsWayVertex.Node.Node_, rsVertex.Node.Node_);
                }
            }

            // Only optional kinds get insert and delete labels; for other kinds both stay null,
            // which hides both buttons.
            if (rsVertex.Kind is OptionalOnlyKind)
            {
                this.insertButtonLabel = ((OptionalOnlyKind)rsVertex.Kind).NodeInsertingDescription;
                this.deleteButtonLabel = ((OptionalOnlyKind)rsVertex.Kind).NodeDeletingDescription;
            }

            // register runs last so that every field above is already set when the vertex is
            // registered.
            this.register();
        }

        /// <summary>
        /// Builds one new RuleSetGuiEdge from this vertex for each RuleSetGuiEdge leaving the
        /// reference vertex; edges of other types are skipped.
        /// </summary>
        internal void followNextReferenceEdges(GuiVertex referenceWayVertex)
        {
            foreach (GuiEdge guiEdge in referenceWayVertex.NextEdges)
            {
                RuleSetGuiEdge rsGuiEdge = guiEdge as RuleSetGuiEdge;
                if (rsGuiEdge != null)
                {
                    RuleSetGuiEdge newGuiEdge = new RuleSetGuiEdge(this, rsGuiEdge);
                }
            }
        }

        /// <summary>
        /// Tooltips are gathered in two passes. First, the core kinds and implemented mode kinds of
        /// every view that carry a NodeTooltip are collected by code, so a kind reached through
        /// several views is parsed once, with the last one seen winning. Then each view's
        /// AlternativeNodeTooltip is parsed, overwriting the kind-level entry for the same writable
        /// kind.
        /// </summary>
        private void parseNodeToolTips(WayVertex rsWayVertex, ErrorBehavior errorBehavior)
        {
            WritableNodeSet.WritableNodeSet wNodeSet = explorer.WritableNodeSet;
            WritableNodeSet.Kind roleKind = wNodeSet.FindKind("Role");

            Views rsViews = rsWayVertex.Views;
            generic.Dictionary<string, TypedRuleSet.Kind> rsKinds = new generic.Dictionary<string, TypedRuleSet.Kind>();

            foreach (TypedRuleSet.View rsView in rsWayVertex.Views)
            {
                foreach (TypedRuleSet.Kind rsKind in RuleSetTools.GetAllCoreKinds(rsView.Kind))
                {
                    if (rsKind.NodeTooltip == null) continue;
                    rsKinds[rsKind.Code] = rsKind;
                }
                foreach (TypedRuleSet.Kind rsKind in RuleSetTools.GetAllModeKinds(rsView.Kind))
                {
                    if (rsKind.NodeTooltip == null) continue;
                    // Mode kinds without an implementation are skipped even when they carry a
                    // tooltip.
                    if (!RuleSetTools.IsImplementedKind(rsKind))
                    {
                        continue;
                    }
                    rsKinds[rsKind.Code] = rsKind;
                }
            }
            foreach (TypedRuleSet.Kind rsKind in rsKinds.Values)
            {
                WritableNodeSet.Kind wKind = wNodeSet.FindKind(rsKind.Code);
                try
                {
                    // Parsing happens here, against the Role kind. Under JustPrint a
                    // ParsingException is logged and that kind is skipped; otherwise it is
                    // prefixed with the failing node and property name and rethrown. Any other
                    // exception is logged as a code error and that kind gets no tooltip.
                    nodeToolTipByKind[wKind] = new StringRoleSourceExpression(explorer.Parser, rsKind.NodeTooltip, roleKind, wKind);
                }
                catch (ParsingException parsingException)
                {
                    if (errorBehavior == ErrorBehavior.JustPrint)
                    {
                        Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, rsKind.Node.Node_.LogLink, "NodeTooltip"), parsingException.Message);
                    }
                    else
                    {
                        parsingException.Prefix("NodeExpressionParsingFailedMessage", rsKind.Node.Node_, "NodeTooltip");
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    Log.CodeError(ex);
                }
            }
            foreach (TypedRuleSet.View rsView in rsWayVertex.Views)
            {
                // Only views with an AlternativeNodeTooltip contribute; the view's own kind is the
                // target, with the same error handling as the kind-level pass.
                if (rsView.AlternativeNodeTooltip != null)
                {
                    WritableNodeSet.Kind wKind = wNodeSet.FindKind(rsView.Kind.Code);
                    try
                    {
                        nodeToolTipByKind[wKind] = new StringRoleSourceExpression(explorer.Parser, rsView.AlternativeNodeTooltip, roleKind, wKind);
                    }
                    catch (ParsingException parsingException)
                    {
                        if (errorBehavior == ErrorBehavior.JustPrint)
                        {
                            Log.RalviviaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, rsView.Node.Node_.LogLink, "AlternativeNodeTooltip"), parsingException.Message);
                        }
                        else
                        {
                            parsingException.Prefix("NodeExpressionParsingFailedMessage", rsView.Node.Node_, "AlternativeNodeTooltip");
                            throw;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CodeError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the source kind's core kinds in reverse topological order and returns the first
        /// non-empty AlternativeDescription among this vertex's GUI views. For example, if the
        /// first kind visited has an empty description and the second has one, the second is
        /// returned and cached.
        /// </summary>
        public override string GetViewAlternativeDescription(Kind sourceNodeKind, BaseTransaction transaction)
        {
            if (viewAlternativeDescriptions.ContainsKey(sourceNodeKind))
            {
                return viewAlternativeDescriptions[sourceNodeKind];
            }
            else
            {
                string result = null;
                foreach (Kind kind in sourceNodeKind.GetAllCoreKindsTopologicReverse(transaction))
                {
                    if (guiViewsByKind.ContainsKey(kind))
                    {
                        TypedRuleSet.View rsView = ((RuleSetGuiView)guiViewsByKind[kind]).View;
                        if (rsView != null && !string.IsNullOrEmpty(rsView.AlternativeDescription))
                        {
                            result = rsView.AlternativeDescription;
                            break;
                        }
                    }
                }
                viewAlternativeDescriptions.Add(sourceNodeKind, result);
                return result;
            }
        }
        #endregion

        #region GetViews
        /// <summary>
        /// Collects, in reverse topological order of the source node's core kinds, each view that
        /// the way vertex defines for the matching rule-set kind. That is this vertex's own way
        /// vertex, or the referenced one for a GUI vertex. Kinds without a view add nothing, so the
        /// list may be empty.
        /// </summary>
        public generic.List<TypedRuleSet.View> GetViews(WritableNodeSet.Node sourceNode, BaseTransaction transaction)
        {
            generic.List<TypedRuleSet.View> result = new generic.List<TypedRuleSet.View>();
            generic.List<Kind> treeKinds = sourceNode.Kind.Kind_.GetAllCoreKindsTopologicReverse(transaction);
            foreach (Kind treeKind in treeKinds)
            {
                TypedRuleSet.Kind rsKind = explorer.RuleSet.Kind(explorer.WritableNodeSet.Convert(RuleSetTools.GetTreeNodeOfKind(treeKind, transaction)));
                WayVertex rsWayVertex = rsVertex is WayVertex ? (WayVertex)rsVertex : ((TypedRuleSet.GuiVertex)rsVertex).ReferencedWayVertex;
                if (rsWayVertex.View(rsKind) != null)
                {
                    result.Add(rsWayVertex.View(rsKind));
                }
            }
            return result;
        }
        #endregion

        #region Equals
        /// <summary>
        /// Two vertices are equal when they share the same explorer and the same rule-set vertex.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is RuleSetGuiVertex)
            {
                return object.Equals(this.explorer, ((RuleSetGuiVertex)obj).explorer)
                    && object.Equals(this.rsVertex, ((RuleSetGuiVertex)obj).rsVertex);
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region class methods
        /// <summary>
        /// Reads the kind code between the prefix and the first comma. For example, with the
        /// 17-character prefix, "RuleSetGuiVertex(Abc, 1)" has its comma at index 20, giving
        /// Substring(17, 3) = "Abc". A key with no comma returns null, and a code containing a
        /// comma is cut at that comma.
        /// </summary>
        internal static string getKindCodeFromKey(string vertexKey)
        {
            int startIndex = keyPrefix.Length;
            int endIndex = vertexKey.IndexOf(",");
            if (endIndex == -1)
            {
                return null;
            }
            return vertexKey.Substring(startIndex, endIndex - startIndex);
        }

        /// <summary>
        /// Builds the prefix, kind code, ", ", node guid and a closing parenthesis, so two vertices
        /// with the same kind and node get the same key.
        /// </summary>
        public static string GetKey(Vertex vertex)
        {
            return keyPrefix + vertex.Kind.Code + ", " + vertex.Node.Guid.ToString() + ")";
        }

        /// <summary>
        /// For a GUI vertex with FollowNextReferenceEdges set, returns its own next edges followed
        /// by those of its referenced way vertex in one IndexedCollection; every other vertex
        /// returns its own NextEdges.
        /// </summary>
        public static generic.IEnumerable<Edge> GetEffectiveNextEdges(Vertex rsVertex)
        {
            if (rsVertex is TypedRuleSet.GuiVertex && ((TypedRuleSet.GuiVertex)rsVertex).FollowNextReferenceEdges)
            {
                IndexedCollection<Edge> result = new IndexedCollection<Edge>(rsVertex.NextEdges);
                if (rsVertex is TypedRuleSet.GuiVertex && ((TypedRuleSet.GuiVertex)rsVertex).FollowNextReferenceEdges)
                {
                    result.AddRange(((TypedRuleSet.GuiVertex)rsVertex).ReferencedWayVertex.NextEdges);
                }
                return result;
            }
            else
            {
                return rsVertex.NextEdges;
            }
        }
        #endregion

    }
}
