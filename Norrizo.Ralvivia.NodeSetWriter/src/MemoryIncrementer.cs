/*
 * Hands out the next integer key for a node kind and the next integer field value among sibling
 * nodes, for link, tree and heap kinds. Keys are cached per base kind after one scan of the stored
 * nodes. Field values are recomputed by a fresh scan on every call. In each scan, values that are
 * not int are ignored and the running maximum starts at 0, so the first number handed out is 1.
 */
namespace Norrizo.Ralvivia.NodeSetWriter
{
    using Norrizo.Ralvivia.Data;
    using Norrizo.Ralvivia.Multithreading;
    using System;
    using System.Collections.Generic;

    /// <summary>Remembers
    ///  -the max key of the keys per node kind
    ///  and computes the next value of the fields per parent node
    ///</summary>
    public class MemoryIncrementer: IAutoIncrementer
    {
        /// <summary>
        /// Automatically incremented number per kind.
        /// </summary>
        public int NextKey(Kind aKind, BaseTransaction transaction)
        {
            // Keys are counted per base kind, so derived kinds share one counter.
            Kind kind = aKind.GetBaseKind(transaction);
            if (!maxKeys.ContainsKey(kind)) {
                // Only the first request for a kind scans storage; later requests use the cached
                // maximum, so keys stored by other means after that are not seen by this instance.
                int maxKeyOfNodeSet = FindBiggestKey(kind, transaction);
                maxKeys[kind] = maxKeyOfNodeSet;
            }
            // Example: stored keys 3, 7 and "x" give a cached 7; this call returns 8 and the next
            // returns 9.
            maxKeys[kind] = maxKeys[kind] + 1;
            return maxKeys[kind];
        }
        private int FindBiggestKey(Kind kind, BaseTransaction transaction)
        {
            // Starting at 0 means that when a kind has no int keys, or only negative ones, the
            // first key is 1.
            int maxKey = 0;
            foreach (TreeNode treeNode in kind.GetAllNodes(transaction)) {
                if (treeNode.GetKey(transaction) is int) {
                    int keyActual = (int)treeNode.GetKey(transaction);
                    maxKey = Math.Max(keyActual, maxKey);
                }
            }
            return maxKey;
        }

        /// <summary>
        /// Automatically incremented number per first parent node.
        /// </summary>
        public int NextValue(LinkKind linkKind, Field field, Node firstParentNode, BaseTransaction transaction)
        {
            // The field must belong to the given kind; otherwise an ApplicationErrorException
            // named "WrongFieldsKind" is thrown before any scan.
            if (!linkKind.Is(field.Kind, transaction))
            {
                throw new ApplicationErrorException("WrongFieldsKind", field.ToString(transaction));
            }
            // Example: siblings holding 2 and 5 in this field give 6; no int values give 1.
            return FindBiggestValue(linkKind, field, firstParentNode, transaction) + 1;
        }

        /// <summary>
        /// Automatically incremented number per parent node.
        /// </summary>
        public int NextValue(TreeKind treeKind, Field field, Node parentNode, BaseTransaction transaction)
        {
            if (!treeKind.Is(field.Kind, transaction))
            {
                throw new ApplicationErrorException("WrongFieldsKind", field.ToString(transaction));
            }
            return FindBiggestValue(treeKind, field, parentNode, transaction) + 1;
        }

        /// <summary>
        /// Automatically incremented number per state.
        /// </summary>
        public int NextValue(HeapKind heapKind, Field field, Node parentNode, BaseTransaction transaction)
        {
            if (!heapKind.Is(field.Kind, transaction))
            {
                throw new ApplicationErrorException("WrongFieldsKind", field.ToString(transaction));
            }
            return FindBiggestValue(heapKind, field, parentNode, transaction) + 1;
        }

        private int FindBiggestValue(LinkKind linkKind, Field field, Node firstParentNode, BaseTransaction transaction)
        {
            int maxValue = 0;
            Norrizo.Ralvivia.Data.Node node;
            // Siblings are the link nodes under the first parent, filtered by the first key kind
            // of the link's base kind together with the link kind itself.
            foreach (LinkNode item in firstParentNode.ChildrenFiltered(((LinkKind)linkKind.GetBaseKind(transaction)).KeyKinds[0, transaction], linkKind, transaction))
            {
                node = item;
                if (node.GetValue(field, transaction) is int)
                {
                    int valueActual = (int)node.GetValue(field, transaction);
                    maxValue = Math.Max(valueActual, maxValue);
                }
            }
            return maxValue;
        }

        private int FindBiggestValue(TreeKind treeKind, Field field, Node parentNode, BaseTransaction transaction)
        {
            int maxValue = 0;
            Norrizo.Ralvivia.Data.Node node;
            // Siblings are the children of the parent node that are of the tree kind.
            foreach (TreeNode item in parentNode.ChildrenFiltered(treeKind, transaction))
            {
                node = item;
                if (node.GetValue(field, transaction) is int)
                {
                    int valueActual = (int)node.GetValue(field, transaction);
                    maxValue = Math.Max(valueActual, maxValue);
                }
            }
            return maxValue;
        }

        private int FindBiggestValue(HeapKind heapKind, Field field, Node parentNode, BaseTransaction transaction)
        {
            int maxValue = 0;
            // The heap's first state serves as the parent reference; it stays null when the heap
            // has no states.
            State firstState = null;
            foreach (State item in heapKind.States[transaction])
            {
                firstState = item;
                break;
            }
            // A null parent means the value is counted among top-level heap nodes rather than
            // among the children of one node.
            if (parentNode == null)
            {
                foreach (Norrizo.Ralvivia.Data.Node nodeOnFirstState in heapKind.GetAllNodes(transaction))
                {
                    // A node counts as top-level when its first-state reference is null, or for
                    // every node when the heap has no states.
                    if (firstState == null || nodeOnFirstState.GetNode(firstState, transaction) == null)
                    {
                        if (nodeOnFirstState.GetValue(field, transaction) is int)
                        {
                            int valueActual = (int)nodeOnFirstState.GetValue(field, transaction);
                            maxValue = Math.Max(valueActual, maxValue);
                        }
                    }
                }
            }
            else
            {
                // Children are those linked to the parent through the first state.
                foreach (Norrizo.Ralvivia.Data.Node childNode in parentNode.ChildrenSorted(firstState, transaction))
                {
                    if (childNode.GetValue(field, transaction) is int)
                    {
                        int valueActual = (int)childNode.GetValue(field, transaction);
                        maxValue = Math.Max(valueActual, maxValue);
                    }
                }
            }
            return maxValue;
        }

        /// <summary>
        /// Highest key already handed out, per base kind; it belongs to this instance and lasts as
        /// long as the instance does.
        /// </summary>
        private Dictionary<Kind, int> maxKeys = new Dictionary<Kind, int>();
    }
}
