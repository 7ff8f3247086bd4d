/*
 * Wraps a data-layer link kind for the writable node set, turning its key kinds, states and nodes
 * into writable-layer objects. Most queries open their own ReadableUsableTransaction on the set's
 * node set, read through the data link kind inside it, and wrap the results before that
 * transaction is disposed. The GetAll methods instead use a transaction supplied by the caller.
 * Node lookups unwrap writable nodes to their data nodes through Node_ before querying. An
 * optional InputBuffer is handed to the wrapped nodes and is also used to skip nodes it marks
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class LinkKind : Kind
    {

        #region Constructor and Explicit cast

        /// <summary>
        /// Set by the constructor to the same data object passed to the base, so link-specific
        /// members such as KeyKinds and LinkParentConstraints are reachable without casting Kind_.
        /// </summary>
        public Norrizo.Ralvivia.Data.LinkKind LinkKind_;

        protected internal LinkKind(Norrizo.Ralvivia.Data.LinkKind linkKind_, WritableNodeSet writableNodeSet)
            : base(linkKind_, writableNodeSet)
        {
            this.LinkKind_ = linkKind_;
        }

        /// <summary>
        /// The null test goes through the base Kind type before LinkKind_ is read, so a null
        /// wrapper converts to null instead of throwing.
        /// </summary>
        public static implicit operator Norrizo.Ralvivia.Data.LinkKind(LinkKind kind)
        {
            if ((Kind)kind == null)
            {
                return null;
            }
            else return kind.LinkKind_;
        }

        #endregion

        #region Get functions

        /// <summary>
        /// Builds a new list on every read, inside a fresh transaction, wrapping each data key kind
        /// through KeyKind.NewKeyKind in the order the data layer returns them; editing the
        /// returned list has no effect on the kind.
        /// </summary>
        public List<KeyKind> KeyKinds
        {
            get
            {
                List<KeyKind> keyKinds = new List<KeyKind>();

                using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                {

                    foreach (Norrizo.Ralvivia.Data.KeyKind dataKeyKind in LinkKind_.KeyKinds[rt])
                    {
                        keyKinds.Add(Norrizo.Ralvivia.WritableNodeSet.KeyKind.NewKeyKind(dataKeyKind, this.WritableNodeSet, rt));
                    }
                }

                return keyKinds;
            }
        }

        /// <summary>
        /// Which overload runs depends on the static type of the parenthood argument: this general
        /// one goes through KeyKind.NewKeyKind, while the tree, only, link and heap overloads below
        /// construct their specific key-kind wrapper directly.
        /// </summary>
        public KeyKind KeyKind(Norrizo.Ralvivia.Data.Kind parenthoodKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return Norrizo.Ralvivia.WritableNodeSet.KeyKind.NewKeyKind(LinkKind_.KeyKinds[parenthoodKind, version, rt], this.WritableNodeSet, rt);
            }
        }

        /// <summary>
        /// The key kind is looked up by parenthood kind and version; TreeKeyKind's constructor
        /// throws WritableNodeSetException if the returned key kind's parenthood is not a tree
        /// kind.
        /// </summary>
        public TreeKeyKind KeyKind(Norrizo.Ralvivia.Data.TreeKind parenthoodTreeKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet)) {

                return new TreeKeyKind(LinkKind_.KeyKinds[parenthoodTreeKind, version, rt], this.WritableNodeSet);
            }
        }

        public OnlyKeyKind KeyKind(Norrizo.Ralvivia.Data.OnlyKind parenthoodOnlyKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return new OnlyKeyKind(LinkKind_.KeyKinds[parenthoodOnlyKind, version, rt], this.WritableNodeSet);
            }
        }

        public LinkKeyKind KeyKind(Norrizo.Ralvivia.Data.LinkKind parenthoodLinkKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return new LinkKeyKind(LinkKind_.KeyKinds[parenthoodLinkKind, version, rt], this.WritableNodeSet);
            }
        }


        public HeapKeyKind KeyKind(Norrizo.Ralvivia.Data.HeapKind parenthoodHeapKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return new HeapKeyKind(LinkKind_.KeyKinds[parenthoodHeapKind, version, rt], this.WritableNodeSet);
            }
        }

        /// <summary>
        /// Looks up, in the link kind's parent constraints, the kind constrained for the given key
        /// kind's data object and wraps it with Kind.NewKind.
        /// </summary>
        public Kind ConstrainedKeyParentKind(KeyKind keyKind)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return Kind.NewKind(LinkKind_.LinkParentConstraints.KeyKindConstraints[keyKind.KeyKind_, rt], this.WritableNodeSet);
            }
        }
        #endregion

        #region State functions

        /// <summary>
        /// The state overloads read from the base Kind_.States, not LinkKind_, and pass the open
        /// transaction to the state constructor, which runs before that transaction is disposed.
        /// </summary>
        public LinkTreeState State(Norrizo.Ralvivia.Data.TreeKind parentStateTreeKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return new LinkTreeState(Kind_.States[parentStateTreeKind, version, rt], this.WritableNodeSet, rt);
            }
        }

        public LinkOnlyState State(Norrizo.Ralvivia.Data.OnlyKind parentStateOnlyKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return new LinkOnlyState(Kind_.States[parentStateOnlyKind, version, rt], this.WritableNodeSet, rt);
            }
        }

        public LinkLinkState State(Norrizo.Ralvivia.Data.LinkKind parentStateLinkKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return new LinkLinkState(Kind_.States[parentStateLinkKind, version, rt], this.WritableNodeSet, rt);
            }
        }

        public LinkHeapState State(Norrizo.Ralvivia.Data.HeapKind parentStateHeapKind, String version)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return new LinkHeapState(Kind_.States[parentStateHeapKind, version, rt], this.WritableNodeSet, rt);
            }
        }

        #endregion

        #region Node Get Set Functions

        /// <summary>
        /// Keys arrive in writable form and are unwrapped to data nodes in the same order before
        /// lookup; a null element throws when its Node_ is read. The input buffer is attached to
        /// the returned wrapper.
        /// </summary>
        public LinkNode Node(InputBuffer inputBuffer, params Node[] keyNodes)
        {
            Norrizo.Ralvivia.Data.Node[] dataKeyNodes = new Norrizo.Ralvivia.Data.Node[keyNodes.Length];
            for (int i = 0; i < keyNodes.Length; i++)
            {
                dataKeyNodes[i] = keyNodes[i].Node_;
            }

            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet)) 
            {
                return Norrizo.Ralvivia.WritableNodeSet.Node.NewLinkNode(LinkKind_.GetNode(rt, dataKeyNodes), WritableNodeSet, inputBuffer, rt);
            }
        }

        /// <summary>
        /// Lists the children of the parenthood node under the given key kind, wrapping each as a
        /// link node with no input buffer; with no children the list is empty.
        /// </summary>
        public LinkNodeList Nodes(KeyKind keyKind, Node parenthoodNode)
        {
            Norrizo.Ralvivia.Data.KeyKind dataKeyKind = keyKind.KeyKind_;
            Norrizo.Ralvivia.Data.Node dataParenthoodNode = parenthoodNode.Node_;

            LinkNodeList linkNodes = new LinkNodeList();
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                foreach (Norrizo.Ralvivia.Data.LinkNode dataLinkNode in dataParenthoodNode.Children(dataKeyKind, rt))
                {
                    linkNodes.add(Norrizo.Ralvivia.WritableNodeSet.Node.NewLinkNode(dataLinkNode, WritableNodeSet, null, rt));
                }
            }

            return linkNodes;

        }

        /// <summary>
        /// Primary key values are forwarded unchanged to FindNodeByPK on the data kind, and the
        /// result is cast to a data link node before wrapping, without an input buffer.
        /// </summary>
        public LinkNode FindLinkNodeByPK(params Object[] primaryKeyValues)
        {
            using (ReadableUsableTransaction rt = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
            {
                return Norrizo.Ralvivia.WritableNodeSet.Node.NewLinkNode((Norrizo.Ralvivia.Data.LinkNode)((Norrizo.Ralvivia.Data.Kind)LinkKind_).FindNodeByPK(rt, primaryKeyValues), WritableNodeSet, null, rt);
            }
        }

        /// <summary>
        /// Treats the first argument as the parent and the rest as key nodes: GetNode(a, b, c)
        /// calls a.Child(KeyKinds[0], [b, c]). A call with no arguments throws at RemoveAt(0).
        /// KeyKinds is rebuilt in its own transaction just to take its first entry.
        /// </summary>
        public LinkNode GetNode(params Node[] keyValues)
        {
            List<Node> nodesValues = new List<Node>(keyValues);
            nodesValues.RemoveAt(0);
            Node[] keyNodes = nodesValues.ToArray();

            return keyValues[0].Child(KeyKinds[0], keyNodes);
        }

        #endregion

        #region Dataset Get Set Functions

        /// <summary>
        /// Same as the buffered overload with a null buffer, so no node is filtered out.
        /// </summary>
        public LinkNodeList GetAllLinkNodes(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            return GetAllLinkNodes(null, transaction);
        }

        public LinkNodeList GetAllLinkNodes(InputBuffer inputBuffer, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {

            LinkNodeList linkNodes = new LinkNodeList();
            foreach (Norrizo.Ralvivia.Data.LinkNode dataLinkNode in Kind_.GetAllNodes(transaction))
            {

                // Nodes the buffer holds and marks deleted are skipped; nodes it does not hold are
                // kept, so with an empty buffer every node is returned.
                if (inputBuffer != null)
                {
                    if (inputBuffer.retrieveNode(dataLinkNode) != null && inputBuffer.retrieveNode(dataLinkNode).IsDeleted)
                    {
                        continue;
                    }
                }

                // Each kept node is wrapped with the caller's transaction and buffer, so the
                // wrappers see the same pending edits.
                LinkNode linkNode = Norrizo.Ralvivia.WritableNodeSet.Node.NewLinkNode(dataLinkNode, this.WritableNodeSet, inputBuffer, transaction);
                linkNodes.add(linkNode);
            }

            return linkNodes;
        }

        /// <summary>
        /// Same filtering and wrapping as GetAllLinkNodes, but over the data kind's
        /// GetAllLoadedNodes instead of GetAllNodes.
        /// </summary>
        public LinkNodeList GetAllLoadedLinkNodes(InputBuffer inputBuffer, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            LinkNodeList linkNodes = new LinkNodeList();
            foreach (Norrizo.Ralvivia.Data.LinkNode dataLinkNode in Kind_.GetAllLoadedNodes(transaction))
            {

                if (inputBuffer != null)
                {
                    if (inputBuffer.retrieveNode(dataLinkNode) != null && inputBuffer.retrieveNode(dataLinkNode).IsDeleted)
                    {
                        continue;
                    }
                }


                LinkNode linkNode = Norrizo.Ralvivia.WritableNodeSet.Node.NewLinkNode(dataLinkNode, this.WritableNodeSet, inputBuffer, transaction);
                linkNodes.add(linkNode);
            }

            return linkNodes;
        }

        /// <summary>
        /// Wraps each mode kind from the data layer as a new LinkKind sharing this node set; the
        /// foreach casts every element to a data link kind.
        /// </summary>
        public LinkKindList GetAllModeLinkKinds(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            LinkKindList linkedkinds = new LinkKindList();
            foreach (Norrizo.Ralvivia.Data.LinkKind dataLinkKind in Kind_.GetAllModeKinds(transaction))
            {

                LinkKind linkedkind = new LinkKind(dataLinkKind, this.WritableNodeSet);
                linkedkinds.add(linkedkind);
            }


            return linkedkinds;
        }

        /// <summary>
        /// Same as GetAllModeLinkKinds, but over the data kind's core kinds.
        /// </summary>
        public LinkKindList GetAllCoreLinkKinds(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction)
        {
            LinkKindList linkedkinds = new LinkKindList();
            foreach (Norrizo.Ralvivia.Data.LinkKind dataLinkKind in Kind_.GetAllCoreKinds(transaction))
            {

                LinkKind linkedkind = new LinkKind(dataLinkKind, this.WritableNodeSet);
                linkedkinds.add(linkedkind);
            }

            return linkedkinds;
        }

        #endregion
    }
}
