/*
 * Wraps a list of TreeGuiVertex items bound to one TypedRuleSet and exposes per-property views and
 * bulk edits over them. Each read property walks the items in enumeration order. Scalar values
 * such as Path or the boolean flags go into a plain List with one entry per vertex, while linked
 * objects go into a UniqueLinkedList wrapped as a typed collection over the same typedRuleSet.
 * Each Set...AcrossList method assigns one value to every vertex inside a TypedRuleSetBuffer and
 * calls Send once after the loop. GuiWayBuilders reads the node tree directly and builds wrappers
 * only for vertices that have a matching child node.
 */
using System.IO;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class TreeGuiVertices : __TypedRuleSetObjectList<TreeGuiVertex>
    {
        internal TreeGuiVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<TreeGuiVertex> enumerator)
            : base(typedRuleSet, enumerator) { }
        internal TreeGuiVertices(TypedRuleSet typedRuleSet, List<TreeGuiVertex> enumerator)
            : base(typedRuleSet, enumerator) { }

        public Kinds Kinds
        {
            get
            {
                UniqueLinkedList<Kind> uniqueLinkedList = new UniqueLinkedList<Kind>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    uniqueLinkedList.Add(treeGuiVertex.Kind);
                }
                return new Kinds(typedRuleSet, uniqueLinkedList);
            }
        }

        public List<string> Paths
        {
            get
            {
                // Index i of the result belongs to the i-th vertex, so it can be paired with the
                // list itself; a new list is built on each get, and changing it does not change
                // any vertex.
                List<string> list = new List<string>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    list.Add(treeGuiVertex.Path);
                }
                return list;
            }
        }

        public TreeGuiVertices SortByPath()
        {
            return (TreeGuiVertices)Sort(delegate(TreeGuiVertex treeGuiVertex1, TreeGuiVertex treeGuiVertex2)
            {
                // Vertices with a null Path sort first, because string.Compare ranks null below
                // any string; non-null paths compare using the current culture.
                return string.Compare(treeGuiVertex1.Path, treeGuiVertex2.Path);
            });
        }

        public List<bool> FollowNextReferenceEdgeses
        {
            get
            {
                List<bool> list = new List<bool>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    list.Add(treeGuiVertex.FollowNextReferenceEdges);
                }
                return list;
            }
        }

        public void SetFollowNextReferenceEdgesAcrossList(bool value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    treeGuiVertex.FollowNextReferenceEdges = value;
                }
                // The buffer groups the per-vertex assignments so that Send ships them together; a
                // throw inside the loop skips Send, while the buffer is still disposed.
                typedRuleSetBuffer.Send();
            }
        }

        public List<bool?> VertexIsReadonlies
        {
            get
            {
                // The flag is nullable and null entries are kept, so three vertices can give
                // [true, null, false].
                List<bool?> list = new List<bool?>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    list.Add(treeGuiVertex.VertexIsReadonly);
                }
                return list;
            }
        }

        public void SetVertexIsReadonlyAcrossList(bool? value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    // Passing null assigns null to every vertex rather than leaving the vertices
                    // unchanged.
                    treeGuiVertex.VertexIsReadonly = value;
                }
                typedRuleSetBuffer.Send();
            }
        }

        public List<bool> UseLabelInTreeViews
        {
            get
            {
                List<bool> list = new List<bool>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    list.Add(treeGuiVertex.UseLabelInTreeView);
                }
                return list;
            }
        }

        public void SetUseLabelInTreeViewAcrossList(bool value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    treeGuiVertex.UseLabelInTreeView = value;
                }
                typedRuleSetBuffer.Send();
            }
        }

        public List<bool> UseIconInTreeViews
        {
            get
            {
                List<bool> list = new List<bool>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    list.Add(treeGuiVertex.UseIconInTreeView);
                }
                return list;
            }
        }

        public void SetUseIconInTreeViewAcrossList(bool value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    treeGuiVertex.UseIconInTreeView = value;
                }
                typedRuleSetBuffer.Send();
            }
        }

        public WayVertices ReferencedWayVertices
        {
            get
            {
                UniqueLinkedList<WayVertex> uniqueLinkedList = new UniqueLinkedList<WayVertex>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    // The reference is added as returned, with no null check, unlike the child
                    // lookup in GuiWayBuilders.
                    WayVertex wayVertex = treeGuiVertex.ReferencedWayVertex;
                    uniqueLinkedList.Add(wayVertex);
                }
                return new WayVertices(typedRuleSet, uniqueLinkedList);
            }
        }

        public GuiWayBuilders GuiWayBuilders
        {
            get
            {
                UniqueLinkedList<GuiWayBuilder> uniqueLinkedList = new UniqueLinkedList<GuiWayBuilder>();
                foreach (TreeGuiVertex treeGuiVertex in this)
                {
                    // Child looks for the node below this vertex using the GuiWayBuilder entry of
                    // the rule set's Structure; a vertex without one yields null and is skipped,
                    // so three vertices with only one such child give a one-item result.
                    OnlyNode onlyNode = treeGuiVertex.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
                    if (onlyNode != null)
                    {
                        // GuiWayBuilder.New wraps the found child node together with the same
                        // typedRuleSet that this list carries.
                        uniqueLinkedList.Add(GuiWayBuilder.New(typedRuleSet, onlyNode));
                    }
                }
                return new GuiWayBuilders(typedRuleSet, uniqueLinkedList);
            }
        }
    }
}
