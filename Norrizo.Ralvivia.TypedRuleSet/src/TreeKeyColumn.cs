/*
 * Wraps an only-node of the TreeKeyColumn kind. It exposes the tree view that owns the node
 * through its parent link, its AllowUpdate flag and formula, and the Column heap node attached
 * beneath it. Instances come from New, which returns null for a null node and throws for a node of
 * the wrong kind.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class TreeKeyColumn : __TypedRuleSetObject
    {
        public OnlyNode OnlyNode { get { return (OnlyNode)Node; } }
        protected TreeKeyColumn(TypedRuleSet typedRuleSet, OnlyNode treeKeyColumnOnlyNode) : base(typedRuleSet, treeKeyColumnOnlyNode) { }
        internal static TreeKeyColumn New(TypedRuleSet typedRuleSet, OnlyNode treeKeyColumnOnlyNode)
        {
            if (treeKeyColumnOnlyNode == null) return null;
            
            if (treeKeyColumnOnlyNode.Is(typedRuleSet.Structure.TreeKeyColumn))
                return new TreeKeyColumn(typedRuleSet, treeKeyColumnOnlyNode);

            throw new System.ArgumentException("Unexpected type of OnlyNode.");
        }
        public TreeView TreeView
        {
            get
            {
                // The owning view is found by walking up to the parent link node; TreeView.New
                // then checks that link's kind.
                LinkNode _this = OnlyNode.ParentLinkNode;
                var forTreeView = TreeView.New(typedRuleSet, _this);
                return forTreeView;
            }
        }
        public bool AllowUpdate
        {
            // Unboxing to bool requires the stored value to be a boolean.
            get { return (bool)OnlyNode[typedRuleSet.Structure.TreeKeyColumn__AllowUpdate]; }
            set { OnlyNode[typedRuleSet.Structure.TreeKeyColumn__AllowUpdate, typedRuleSet.RoleNode] = value; }
        }
        public string Formula
        {
            get { return (string)OnlyNode[typedRuleSet.Structure.TreeKeyColumn__Formula]; }
            set { OnlyNode[typedRuleSet.Structure.TreeKeyColumn__Formula, typedRuleSet.RoleNode] = value; }
        }
        public Column Column
        {
            get
            {
                // The column is the child heap node of the Column kind; Column.New returns null
                // when Child yields no node.
                HeapNode contributor = this.Node.Child((WritableNodeSet.HeapKind)typedRuleSet.Structure.Column);
                Column _this = Norrizo.Ralvivia.TypedRuleSet.Column.New(typedRuleSet, contributor);
                return _this;
            }
        }
    }
}
