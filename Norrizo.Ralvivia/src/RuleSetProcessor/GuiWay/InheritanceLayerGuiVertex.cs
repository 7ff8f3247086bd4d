/*
 * Shows an inheritance layer as a vertex in a GuiWay explorer's tree. Construction resolves the
 * data kind from the layer's code, adds one view, computes the path once and registers the vertex.
 * Outgoing edges are rebuilt on demand. Each GetNextEdges or GetCompatibleNextEdges call first
 * prunes edges whose target is gone or is no longer a child layer. It then adds vertices for
 * application child layers not yet shown, and finally defers to the base class. The name, header,
 * label and description overrides return null or false, so the vertex offers no insert or delete
 * buttons and no tree-view label or icon.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using rs = Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Expression.Parsing;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{

    public class InheritanceLayerGuiVertex : GuiVertex
    {
        /// <summary>
        /// Key is this prefix, the layer code and ")". VertexId returns the same string, so two
        /// vertices for the same layer share one identity.
        /// </summary>
        internal const string keyPrefix="InheritanceLayerGuiVertex(";

        // Fields
        private rs.InheritanceLayer inheritanceLayer;

        // used for quick access to GetPath(transaction) by the GuiIdentifier
        // should be evaluated at class instantiation
        private string vertexPath;
        public override string VertexPath
        {
            get { return vertexPath; }
        }

        public override string Key
        {
            get
            {
                return keyPrefix + inheritanceLayer.Code + ")";
            }
        }

        public override string VertexId
        {
            get { return Key;}
        }

        public override string GetAlternativeName(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return null;
        }
        public override string GetAlternativeHeader(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return null;
        }

        /// <summary>
        /// Always returns null for this vertex type; no kind code is taken from its key.
        /// </summary>
        internal static string getKindCodeFromKey(string vertexKey)
        {
            return null;
        }

        public override bool IsStartVertex
        {
            get { return false; }
        }
        public override string InsertButtonLabel
        {
            get { return null; }
        }
        public override string DeleteButtonLabel
        {
            get { return null; }
        }
        public override bool UseLabelInTreeView
        {
            get { return false; }
        }
        public override bool UseIconInTreeView
        {
            get { return false; }
        }



        public InheritanceLayerGuiVertex(GuiWayExplorer explorer, rs.InheritanceLayer inheritanceLayer, BaseTransaction transaction)
            :base(explorer)
        {
            // Store and define the main properties
            this.inheritanceLayer = inheritanceLayer;
            // The kind is found by the layer code in the node set, then converted to its
            // writable-node-set form and cast back to a data kind.
            dKind = (Norrizo.Ralvivia.Data.Kind)this.explorer.WritableNodeSet.Convert(this.explorer.NodeSet.FindKind(inheritanceLayer.Code, transaction));
            dKindNodeGuid = inheritanceLayer.Node.NodeGuid;

            // Add the first view
            AddGuiView(dKind, new InheritanceLayerGuiView(this.explorer, inheritanceLayer, dKind, transaction));

            // used for quick access to GetPath(transaction) by the GuiIdentifier
            // should be evaluated at class instantiation
            vertexPath = BuiltPath(transaction);

            // register this vertex in the explorer
            register();
        }

        /// <summary>
        /// Synchronises the next edges with the layer's current children. Stale edges are removed,
        /// and the targets of the edges that are kept are remembered. Each application child layer
        /// that is not already remembered gets a new vertex and edge.
        /// </summary>
        private void resetItokEdges(BaseTransaction transaction)
        {
            List<rs.InheritanceLayer> nextChildren=new List<rs.InheritanceLayer>();
            // Iterates over a copy so that edges can be deleted while the loop runs.
            foreach (SuperEdge currentEdge in new List<SuperEdge>(TreeViewNextEdges))
                if (itokIsDeleted(currentEdge, transaction))
                {
                    // An edge without a first GUI edge is only deleted; an empty edge always
                    // counts as deleted.
                    if (currentEdge.FirstGuiEdge != null)
                    {
                        currentEdge.FirstGuiEdge.Dispose();
                    }
                    currentEdge.Delete();
                }
                else // itok not deleted
                    // Very important not to go across the same kind twice (avoids infinite recursion)
                    nextChildren.Add(((InheritanceLayerGuiVertex)currentEdge.FirstGuiEdge.NextVertex).inheritanceLayer);

            // Children are matched with Contains on the layer objects. Layers that are not
            // application layers are skipped even when no edge exists for them.
            foreach (rs.InheritanceLayer child in inheritanceLayer.ChildrenInheritanceLayers)
            {
                    // only display the undeleted or application inheritance layer
                if (child.IsApplicationInheritanceLayer && ! nextChildren.Contains(child))
                {
                    // The new vertex registers itself in its constructor.
                    InheritanceLayerGuiVertex childVertex = new InheritanceLayerGuiVertex(explorer, child, transaction);

                    InheritanceLayerGuiEdge newGuiEdge = new InheritanceLayerGuiEdge(this, childVertex, child, transaction);
                    SuperEdge newEdge = new SuperEdge();
                    newEdge.AddAndRegisterAsNext(newGuiEdge);

                        // Called at the end to be sure that the new vertex knows all his next edges
                    childVertex.endInit(transaction);
                }
            }
        }

        /// <summary>
        /// An edge counts as deleted if it is empty, if its target kind is marked deleted, or if no
        /// current child layer has a code equal to the target kind's code. Example: once a layer
        /// disappears from ChildrenInheritanceLayers, its edge is reported as deleted and is
        /// removed.
        /// </summary>
        private bool itokIsDeleted(SuperEdge currentEdge, BaseTransaction transaction)
        {
            if (currentEdge.isEmpty) return true;
            if (currentEdge.FirstGuiEdge.NextVertex.Kind.GetIsDeleted(transaction)) return true;

            foreach (rs.InheritanceLayer child in inheritanceLayer.ChildrenInheritanceLayers)
            {
                    // string comparaison : we can not use IsEqual
                if (child.Code == currentEdge.FirstGuiEdge.NextVertex.Kind.GetCode(transaction))
                    return false;
            }
            return true;
        }

        public override List<SuperEdge> GetNextEdges(Norrizo.Ralvivia.Data.Node nodeOfNextKind, BaseTransaction transaction)
        {
            // Refreshes the edges before the base class reads them, so callers see the current
            // child layers.
            resetItokEdges(transaction);
            return base.GetNextEdges(nodeOfNextKind, transaction);
        }

        public override List<SuperEdge> GetCompatibleNextEdges(Norrizo.Ralvivia.Data.Node nodeOfThisVertex, BaseTransaction transaction)
        {
            resetItokEdges(transaction);
            return base.GetCompatibleNextEdges(nodeOfThisVertex, transaction);
        }

        public override string GetViewAlternativeDescription(Norrizo.Ralvivia.Data.Kind sourceNodeKind, BaseTransaction transaction)
        {
            return null;
        }
    }
}
