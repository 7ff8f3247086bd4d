/*
 * Typed list of heap nodes that also projects each element's contributor node. Elements enter
 * through the constructors or internal add methods and leave through the casting indexer. Each
 * typed Contributor property walks the list in order and builds a fresh list on every read. It
 * requires every contributor to be of its type and throws otherwise, while Contributors returns
 * them untyped with no check.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class HeapNodeList : NodeList
    {

        /// <summary>
        /// Copies the elements of any heap-node sequence in order; an empty sequence gives an empty
        /// list.
        /// </summary>
        public HeapNodeList(IEnumerable<HeapNode> nodeList) { addRange(nodeList); }
        public HeapNodeList() { }

        internal void add(HeapNode node) { nodeList.Add(node); }

        internal void addRange(IEnumerable<HeapNode> nodeList)
        {
            foreach (HeapNode heapNode in nodeList)
                this.nodeList.Add(heapNode);
        }

        internal void addRange(HeapNodeList heapNodeList)
        {
            foreach (HeapNode heapNode in heapNodeList.nodeList)
                nodeList.Add(heapNode);
        }

        /// <summary>
        /// Hides the base indexer; the cast to HeapNode holds for entries added through this
        /// class's typed methods.
        /// </summary>
        public new HeapNode this[int index] { get { return (HeapNode)nodeList[index]; } }

        /// <summary>
        /// Builds a new TreeNodeList from each element's contributor, in list order. The first
        /// contributor that is not a TreeNode aborts the whole read with WritableNodeSetException,
        /// so no partial list is returned. The message names that node's category through
        /// Kind.getCategory, which points the caller to the matching Contributor property. An empty
        /// list yields an empty result.
        /// </summary>
        public TreeNodeList ContributorTreeNodes
        {
            get
            {
                TreeNodeList treeNodeList = new TreeNodeList();

                foreach (HeapNode heapNode in nodeList)
                {
                    Node node = heapNode.Contributor;
                    // Contributor is read for the type test, and ContributorTreeNode is then read
                    // for the typed value that is added.
                    if (node is TreeNode)
                    {
                        treeNodeList.add(heapNode.ContributorTreeNode);
                    }
                    else
                        throw new WritableNodeSetException("The Contributor Node of the current HeapNodeList element is not a TreeNode: use the 'Contributor" + Kind.getCategory(node.Kind.Kind_) + "s' Property to retrieve it.");
                }
                return treeNodeList;
            }
        }

        /// <summary>
        /// Same ordered walk and all-or-nothing failure rule as ContributorTreeNodes, here
        /// requiring every contributor to be an OnlyNode.
        /// </summary>
        public OnlyNodeList ContributorOnlyNodes
        {
            get
            {
                OnlyNodeList onlyNodeList = new OnlyNodeList();

                foreach (HeapNode heapNode in nodeList)
                {
                    Node node = heapNode.Contributor;
                    if (node is OnlyNode)
                    {
                        onlyNodeList.add(heapNode.ContributorOnlyNode);
                    }
                    else
                        throw new WritableNodeSetException("The Contributor Node of the current HeapNodeList element is not a OnlyNode: use the 'Contributor" + Kind.getCategory(node.Kind.Kind_) + "s' Property to retrieve it.");
                }
                return onlyNodeList;
            }
        }

        /// <summary>
        /// Same ordered walk and all-or-nothing failure rule, here requiring every contributor to
        /// be a LinkNode.
        /// </summary>
        public LinkNodeList ContributorLinkNodes
        {
            get
            {
                LinkNodeList linkNodeList = new LinkNodeList();

                foreach (HeapNode heapNode in nodeList)
                {
                    Node node = heapNode.Contributor;
                    if (node is LinkNode)
                    {
                        linkNodeList.add(heapNode.ContributorLinkNode);
                    }
                    else
                        throw new WritableNodeSetException("The Contributor Node of the current HeapNodeList element is not a LinkNode: use the 'Contributor" + Kind.getCategory(node.Kind.Kind_) + "s' Property to retrieve it.");
                }
                return linkNodeList;
            }
        }

        /// <summary>
        /// Same ordered walk and all-or-nothing failure rule, here requiring every contributor to
        /// be a HeapNode; the result is itself a HeapNodeList.
        /// </summary>
        public HeapNodeList ContributorHeapNodes
        {
            get
            {
                HeapNodeList heapNodeList = new HeapNodeList();

                foreach (HeapNode heapNode in nodeList)
                {
                    Node node = heapNode.Contributor;
                    if (node is HeapNode)
                    {
                        heapNodeList.add(heapNode.ContributorHeapNode);
                    }
                    else
                        throw new WritableNodeSetException("The Contributor Node of the current HeapNodeList element is not a HeapNode: use the 'Contributor" + Kind.getCategory(node.Kind.Kind_) + "s' Property to retrieve it.");
                }
                return heapNodeList;
            }
        }

        /// <summary>
        /// Untyped counterpart that returns the contributors in list order with mixed types
        /// allowed, so it never throws over a contributor's type.
        /// </summary>
        public List<Node> Contributors
        {
            get
            {
                List<Node> contributors = new List<Node>();

                foreach (HeapNode heapNode in nodeList)
                {
                    contributors.Add(heapNode.Contributor);
                }
                return contributors;
            }
        }

    }
}
