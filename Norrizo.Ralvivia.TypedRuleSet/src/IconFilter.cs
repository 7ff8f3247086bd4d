/*
 * Wraps a tree node of the rule set's icon-filter type, exposing its key, description and links to
 * icons through the owning typed rule set. New builds instances after checking the node's type
 * against the rule set's structure. Icon links are child link nodes reached through the
 * IconFiltering__IconFilter relation and wrapped as IconFiltering objects. Lookup, listing and
 * insertion of links all use that relation.
 */
using System;
using System.Collections.Generic;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public class IconFilter : __TypedRuleSetObject
    {
        public TreeNode TreeNode { get { return (TreeNode)Node; } }
        protected IconFilter(TypedRuleSet typedRuleSet, TreeNode iconFilterTreeNode)
            : base(typedRuleSet, iconFilterTreeNode)
        { }
        /// <summary>
        /// A null node yields null rather than an exception, so an absent node passes straight
        /// through. A node that is not of the IconFilter structure type throws ArgumentException.
        /// </summary>
        internal static IconFilter New(TypedRuleSet typedRuleSet, TreeNode iconFilterTreeNode)
        {
            if (iconFilterTreeNode == null) return null;

            else if (iconFilterTreeNode.Is(typedRuleSet.Structure.IconFilter)) return new IconFilter(typedRuleSet, iconFilterTreeNode);
            
            throw new ArgumentException("Unexpected type of TreeNode.");
        }
        /// <summary>
        /// Each of these three checks opens its own read transaction on the rule set's node set and
        /// compares the key string exactly and case-sensitively.
        /// </summary>
        public bool IsRuleSet { get { using (ReadableUsableTransaction uTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(uTransaction) == "RuleSet"; } }
        public bool IsApplication { get { using (ReadableUsableTransaction uTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(uTransaction) == "Application"; } }
        public bool IsDefault { get { using (ReadableUsableTransaction uTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(uTransaction) == "Default"; } }
        public string Code { get { return (string)TreeNode.Key; } set { TreeNode.UpdateKey(value); } }
        public Root Root { get { return typedRuleSet.Root; } }
        /// <summary>
        /// Writes pass the rule set's role node along with the property, while reads use the
        /// property alone.
        /// </summary>
        public string Description { get { return TreeNode[typedRuleSet.Structure.IconFilter__Description]; } set { TreeNode[typedRuleSet.Structure.IconFilter__Description, typedRuleSet.RoleNode] = value; } }
        /// <summary>
        /// Looks up the existing link under this filter whose key is the given icon's node, without
        /// creating one.
        /// </summary>
        public IconFiltering IconFiltering(Icon icon){LinkNode linkNode=Node.Child(typedRuleSet.Structure.IconFiltering__IconFilter,new Node[]{icon.Node});IconFiltering result=Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(typedRuleSet,linkNode);return result;}
        public IconFilterings IconFilterings { get { List<IconFiltering> result=new List<IconFiltering>();LinkNode linkNode;foreach(Node node in Node.Children(typedRuleSet.Structure.IconFiltering__IconFilter)){linkNode=(LinkNode)node;result.Add(Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(typedRuleSet,linkNode));}return new IconFilterings(typedRuleSet,result);}}
        /// <summary>
        /// Creates a new link keyed by the icon's node, with no property values set.
        /// </summary>
        public IconFiltering InsertIconFiltering(Icon icon){LinkNode linkNode=Node.InsertChild(typedRuleSet.Structure.IconFiltering,typedRuleSet.Structure.IconFiltering__IconFilter,new Node[]{icon.Node},new PropertyObject[0]);return Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(typedRuleSet,linkNode);}
    }
}
