/*
 * Records where a tree node sits as a list of path elements, one per level starting at the root,
 * so that the same node can be found and reselected after the tree is rebuilt. Vertex elements
 * match on data-node Guid plus vertex path, edge elements on the super edge's unique ID, ellipsis
 * elements on node type, and default elements on node text. RetrieveNode walks the tree level by
 * level inside a read transaction, loading and expanding intermediate nodes and following the
 * ellipsis nodes that stand in for hidden children. SaveSelectedNodes captures paths, and the
 * Restore methods replay them inside a TreeViewUpdateSurrounder, which collects the ellipsis nodes
 * touched during the walk.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Gui;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    /// <summary>
    /// A captured path is fixed at construction; Display text and keys reflect the node as it was
    /// at that moment.
    /// </summary>
    public class TreeViewNodePath : Norrizo.Ralvivia.RuleSetProcessor.ITreeViewNodePath
    {
        // La première entrée du chemin représente le noeud racine de l'arbre
        private readonly List<TreeViewNodePathElement> treePath;

        /// <summary>
        /// An empty path never matches anything, so SaveSelectedNodes drops it and RetrieveNode
        /// returns null for it.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return treePath.Count > 0;
            }
        }

        /// <summary>
        /// Construit le chemin pour retrouver le noeud TreeViewNode, sous sa forme sérialisable.
        /// </summary>
        public TreeViewNodePath(TreeViewNode nodeToRegister)
        {
            // Récupère les éléments du chemin
            treePath = nodeToRegister.GetTreePathElements();
        }

        /// <summary>
        /// The variable i counts matched elements. An exact match returns the last node, and a
        /// partial match returns the deepest matched ancestor only when allowBestGuess is set. For
        /// example, with three elements where only the first two match, i ends at 2 and the result
        /// is the second-level node with best guess, or null without it.
        /// </summary>
        public TreeNode RetrieveNode(ExtendedTreeView treeView, NodeSet nodeSet, bool allowBestGuess, bool loadChildren, IndexedCollection<EllipsisTreeViewNode> invalidatedEllipsisTreeViewNodes)
        {
            PerfWatcher pw = new PerfWatcher();

            if (!IsValid)
            {
                return null;
            }
            else
            {
                TreeNode lastFoundNode = null;
                // The search starts at the root level; each item at every visited level must be a
                // TreeViewNode, because the inner foreach casts it.
                System.Collections.IEnumerable children = treeView.Nodes;
                int i = 0;
                // Set while the last matched node is ellipsed; it holds that node's first child,
                // which stands for children not shown individually.
                EllipsisTreeViewNode currentEllipsisNode = null;
                // DX-7133 : Begin transaction
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
                {
                    foreach (TreeViewNodePathElement anElement in treePath)
                    {
                        bool nodeFound = false;
                        // An element that matches the pending ellipsis node counts as found
                        // without scanning, and children stays at the ellipsed parent's level for
                        // the next element.
                        if (currentEllipsisNode != null && anElement.Matches(currentEllipsisNode))
                        {
                            i++;
                            lastFoundNode = currentEllipsisNode;
                            nodeFound = true;
                        }
                        else
                        {
                            foreach (TreeViewNode aNode in children)
                            {
                                if (anElement.Matches(aNode))
                                {
                                    i++;
                                    lastFoundNode = aNode;
                                    // Si un EllipsisNode était défini
                                    if (currentEllipsisNode != null)
                                    {
                                        // Ajoute le noeud actuel trouvé
                                        currentEllipsisNode.AddTreeViewNode(aNode, transaction);
                                    }
                                    // Only intermediate nodes are loaded and expanded; the final
                                    // node of the path is left as it is.
                                    if (i < treePath.Count)
                                    {
                                        // Dans le cas où l'on est pas arrivé au bout du chemin
                                        // Charge tous les enfants
                                        if (loadChildren && !aNode.IsLoaded)
                                            aNode.LoadChildren(transaction);
                                        aNode.Expand();

                                        if (aNode.IsEllipsed)
                                        {
                                            // The ellipsis node is taken to be the node's first
                                            // child and is reported to the caller's invalidated
                                            // collection.
                                            currentEllipsisNode = ((EllipsisTreeViewNode)aNode.Nodes[0]);
                                            invalidatedEllipsisTreeViewNodes.Add(currentEllipsisNode);
                                        }
                                        else
                                            currentEllipsisNode = null;

                                        // S'enfonce récursivement
                                        children = aNode.Children;
                                    }
                                    nodeFound = true;
                                    break;
                                }
                            }
                        }
                        // The walk stops at the first unmatched element, leaving i below the path
                        // length.
                        if (!nodeFound)
                            break;
                        pw.TraceAndLog("TreeViewNodePath.RetrieveNode(One Path Element)");
                    }
                }

                if (i == treePath.Count)
                {
                    return lastFoundNode;
                }
                else if (allowBestGuess && lastFoundNode != null)
                {
                    return lastFoundNode;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns an empty list when nothing is selected; nodes that yield an empty path are
        /// skipped, so the list can be shorter than the selection.
        /// </summary>
        public static List<TreeViewNodePath> SaveSelectedNodes(ExtendedTreeView treeView)
        {
            List<TreeViewNodePath> result = new List<TreeViewNodePath>();
            if (treeView.SelectedNodes.Count > 0)
            {
                TreeViewNodePath tvnp;
                foreach (TreeViewNode tvn in treeView.SelectedNodes)
                {
                    // Sauve le TreeViewNodePath sélectionné
                    tvnp = new TreeViewNodePath(tvn);
                    if (tvnp.IsValid)
                        result.Add(tvnp);
                }
            }
            return result;
        }

        /// <summary>
        /// The read transaction and update surrounder cover the lookup, and the surrounder supplies
        /// the collection that RetrieveNode fills with ellipsis nodes.
        /// </summary>
        public static void RestoreSelectedNode(TreeViewNodePath selectedNodePath, ExtendedTreeView treeView, NodeSet nodeSet, bool allowBestGuess, bool loadChildren)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
            {
                using (TreeViewUpdateSurrounder updateSurrounder = new TreeViewUpdateSurrounder(treeView, transaction))
                {
                    TreeNode tn = selectedNodePath.RetrieveNode(treeView, nodeSet, allowBestGuess, loadChildren, updateSurrounder.InvalidatedEllipsisNodes);
                    // When the node is not found, the selection is cleared and stays null.
                    if (treeView.SelectedNode != tn)
                    {
                        // Pour forcer la Selection légère du noeud. Déclenche l'évènement treeView_AfterSelect()
                        treeView.SelectedNode = null;
                        if (tn != null)
                        {
                            // The node is scrolled into view before selection, and its ancestors
                            // were already expanded during the walk.
                            tn.EnsureVisible();
                            treeView.SelectedNode = tn;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty list does nothing, and a single path goes through RestoreSelectedNode without
        /// best guess.
        /// </summary>
        public static void RestoreSelectedNodes(List<TreeViewNodePath> selectedNodesPaths, ExtendedTreeView treeView, NodeSet nodeSet, bool loadChildren)
        {
            if (selectedNodesPaths.Count == 1)
            {
                RestoreSelectedNode(selectedNodesPaths[0], treeView, nodeSet, false, loadChildren);
            }
            else if(selectedNodesPaths.Count > 1)
            {
                List<TreeNode> listOfNodesToSelect = new List<TreeNode>();
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
                {
                    using (TreeViewUpdateSurrounder updateSurrounder = new TreeViewUpdateSurrounder(treeView, transaction))
                    {
                        foreach (TreeViewNodePath selectedNodePath in selectedNodesPaths)
                        {
                            // Paths that no longer resolve are dropped, so fewer nodes may be
                            // selected than were saved.
                            TreeNode tn = selectedNodePath.RetrieveNode(treeView, nodeSet, false, loadChildren, updateSurrounder.InvalidatedEllipsisNodes);
                            if (tn != null)
                            {
                                listOfNodesToSelect.Add(tn);
                            }
                        }
                    }
                }
                // Assigned after the surrounder and transaction are disposed, as one replacement
                // of the whole selection.
                treeView.SelectedNodes = listOfNodesToSelect;
            }
        }

        /// <summary>
        /// Joins the Display values with "/", adding a separator only once the name is non-empty;
        /// for example, elements showing "A" then "B" give "A/B".
        /// </summary>
        public string FullName
        {
            get
            {
                string fullName = "";
                foreach (TreeViewNodePathElement elt in treePath)
                {
                    if (!String.IsNullOrEmpty(fullName))
                    {
                        fullName += "/";
                    }
                    fullName += elt.Display;
                }
                return fullName;
            }
        }

        public string Name
        {
            get
            {
                // Requires a valid path, because an empty list throws here; the same holds for
                // Key.
                return treePath[treePath.Count - 1].Display;
            }
        }

        public string Key
        {
            get
            {
                return treePath[treePath.Count - 1].Key;
            }
        }
    }

    /// <summary>
    /// Each subclass decides which tree nodes count as the same position and what key identifies
    /// it.
    /// </summary>
    public abstract class TreeViewNodePathElement
    {
        /// <summary>
        /// Only the vertex and edge elements assign this, so it stays null for ellipsis and default
        /// elements.
        /// </summary>
        protected string display;

        public string Display { get { return display; } }

        protected TreeViewNodePathElement() { }

        public abstract bool Matches(TreeViewNode treeViewNode);

        public abstract string Key { get; }
    }

    /// <summary>
    /// Matching on both Guid and vertex path separates the same data node shown under different
    /// vertices.
    /// </summary>
    class VertexTreeViewNodePathElement : TreeViewNodePathElement
    {
        private Guid dataNodeGuid;
        private string vertexPath;

        public override string Key
        {
            get
            {
                return dataNodeGuid.ToString();
            }
        }

        public VertexTreeViewNodePathElement(VertexTreeViewNode treeViewNode, BaseTransaction transaction)
        {
            dataNodeGuid = treeViewNode.Node.Guid;
            vertexPath = treeViewNode.Vertex.VertexPath;
            // The display name is computed once at capture time, under the caller's transaction.
            display = treeViewNode.DisplayName(transaction);
        }

        public override bool Matches(TreeViewNode treeViewNode)
        {
            if (treeViewNode is VertexTreeViewNode)
            {
                VertexTreeViewNode vtvn = (VertexTreeViewNode)treeViewNode;
                return vtvn.Node.Guid == dataNodeGuid && vtvn.Vertex.VertexPath == vertexPath;
            }
            return false;
        }

        public override string ToString()
        {
            return vertexPath;
        }
    }

    /// <summary>
    /// Identifies the node solely by its super edge's unique ID, which also serves as the Key.
    /// </summary>
    class EdgeTreeViewNodePathElement : TreeViewNodePathElement
    {
        private string superEdgeId;

        public override string Key
        {
            get
            {
                return superEdgeId;
            }
        }

        public EdgeTreeViewNodePathElement(EdgeTreeViewNode treeViewNode, BaseTransaction transaction)
        {
            superEdgeId = treeViewNode.Edge.UniqueID;
            display = treeViewNode.DisplayName(transaction);
        }

        public override bool Matches(TreeViewNode treeViewNode)
        {
            if (treeViewNode is EdgeTreeViewNode)
            {
                SuperEdge aSuperEdge = ((EdgeTreeViewNode)treeViewNode).Edge;
                return aSuperEdge.UniqueID == superEdgeId;
            }
            return false;
        }

        public override string ToString()
        {
            return "-> " + superEdgeId;
        }
    }

    /// <summary>
    /// Matches whichever ellipsis node comes first among the searched siblings; it has no key.
    /// </summary>
    class EllipsisTreeViewNodePathElement : TreeViewNodePathElement
    {
        public override string Key
        {
            get
            {
                return null;
            }
        }

        public EllipsisTreeViewNodePathElement() { }

        public override bool Matches(TreeViewNode treeViewNode)
        {
            return treeViewNode is EllipsisTreeViewNode;
        }

        public override string ToString()
        {
            return "(...)";
        }
    }

    /// <summary>
    /// Text equality picks the first sibling with the same text, so siblings with duplicate text
    /// cannot be told apart.
    /// </summary>
    class DefaultTreeViewNodePathElement : TreeViewNodePathElement
    {
        private string text;

        public override string Key
        {
            get
            {
                return null;
            }
        }

        public DefaultTreeViewNodePathElement(TreeViewNode treeViewNode)
        {
            text = treeViewNode.Text;
        }

        public override bool Matches(TreeViewNode treeViewNode)
        {
            return text == treeViewNode.Text;
        }

        public override string ToString()
        {
            return "[Fake] " + text;
        }
    }
}
