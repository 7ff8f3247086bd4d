/*
 * Wraps a DsetaClassFilter node of the typed rule set, giving its code, description, owning Config
 * and the DsetaClassFiltering links that join it to DsetaClass nodes. The node's key serves as its
 * code. Four Is properties compare the text built from its keys against fixed names. Filterings
 * are found, listed and created as child link nodes under the
 * DsetaClassFiltering__DsetaClassFilter property, each tied to a DsetaClass node. Outside callers
 * get instances from New, which type-checks the node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class DsetaClassFilter : __TypedRuleSetObject
    {
        /// <summary>
        /// Exposes Node typed as TreeNode. The cast holds for instances from New, because New
        /// constructs only from nodes that passed the DsetaClassFilter type check.
        /// </summary>
        public TreeNode TreeNode
        {
            get { return (TreeNode)Node; }
        }

        protected DsetaClassFilter(TypedRuleSet typedRuleSet, TreeNode dsetaClassFilterTreeNode) : base(typedRuleSet, dsetaClassFilterTreeNode)
        {
        }

        /// <summary>
        /// Returns null for a null node and throws ArgumentException for a node of any other
        /// structure type.
        /// </summary>
        internal static DsetaClassFilter New(TypedRuleSet typedRuleSet, TreeNode dsetaClassFilterTreeNode)
        {
            if (dsetaClassFilterTreeNode == null)
            {
                return null;
            }
            if (dsetaClassFilterTreeNode.Is(typedRuleSet.Structure.DsetaClassFilter))
            {
                return new DsetaClassFilter(typedRuleSet, dsetaClassFilterTreeNode);
            }
            throw new ArgumentException("Unexpected type of TreeNode.");
        }

        /// <summary>
        /// Each call opens its own ReadableUsableTransaction on the underlying NodeSet, disposed by
        /// the using block, and compares the key text with a literal. For example, a filter whose
        /// key text is "Dual" gives true only from IsDual among the four.
        /// </summary>
        public System.Boolean IsRuleSet
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "RuleSet";
                }
            }
        }

        public System.Boolean IsAccessing
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Accessing";
                }
            }
        }

        public System.Boolean IsDual
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Dual";
                }
            }
        }

        public System.Boolean IsApplication
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Application";
                }
            }
        }

        /// <summary>
        /// The code is the node's key itself, so setting it goes through UpdateKey rather than a
        /// property write.
        /// </summary>
        public System.String Code
        {
            get
            {
                return (System.String)TreeNode.Key;
            }
            set
            {
                TreeNode.UpdateKey(value);
            }
        }

        /// <summary>
        /// The owning Config is the parent heap node, wrapped anew on each read.
        /// </summary>
        public Config Config
        {
            get
            {
                HeapNode hN = this.TreeNode.ParentHeapNode;
                Config q = Config.New(typedRuleSet, hN);
                return q;
            }
        }

        public System.String Description
        {
            get
            {
                return TreeNode[typedRuleSet.Structure.DsetaClassFilter__Description];
            }
            set
            {
                TreeNode[typedRuleSet.Structure.DsetaClassFilter__Description, typedRuleSet.RoleNode] = value;
            }
        }

        /// <summary>
        /// Looks up the child link that joins this filter to the given class's node. The argument
        /// must not be null, because dsetaClass.Node is read directly.
        /// </summary>
        public DsetaClassFiltering DsetaClassFiltering(DsetaClass dsetaClass)
        {
            LinkNode lN = Node.Child(typedRuleSet.Structure.DsetaClassFiltering__DsetaClassFilter, dsetaClass.Node);
            DsetaClassFiltering q = Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(typedRuleSet, lN);
            return q;
        }

        /// <summary>
        /// Rebuilt on every read by walking the child links under the filtering property, so each
        /// access allocates a new list and new wrappers.
        /// </summary>
        public DsetaClassFilterings DsetaClassFilterings
        {
            get
            {
                List<DsetaClassFiltering> q = new List<DsetaClassFiltering>();
                foreach (LinkNode lN in Node.Children(typedRuleSet.Structure.DsetaClassFiltering__DsetaClassFilter))
                {
                    q.Add(Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(typedRuleSet, lN));
                }
                return new DsetaClassFilterings(typedRuleSet, q);
            }
        }
        /// <summary>
        /// Creates a child of the DsetaClassFiltering structure type, linked to dsetaClass's node,
        /// and wraps it. The lookup method above finds such links by the same class node.
        /// </summary>
        public DsetaClassFiltering InsertDsetaClassFiltering(DsetaClass dsetaClass)
        {
            LinkNode lN = Node.InsertChild(typedRuleSet.Structure.DsetaClassFiltering, typedRuleSet.Structure.DsetaClassFiltering__DsetaClassFilter, dsetaClass.Node);
            return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(typedRuleSet, lN);
        }
    }
}
