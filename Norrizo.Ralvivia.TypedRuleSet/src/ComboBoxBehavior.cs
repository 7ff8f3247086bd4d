/*
 * Wraps a ComboBoxBehavior tree node, exposing its key as Code, a Description entry, three flags
 * and four typed collections of column nodes. Each flag opens its own read transaction on the rule
 * set's node set and compares the string built from the node's keys with one fixed value, so at
 * most one of the three can be true for a given string. Each collection property takes the nodes
 * Children returns for one structure relation and converts them through that column type's New
 * factory. A new list and a new collection object are built on every read, so results are
 * snapshots rather than live views.
 */
using System;
using System.Collections.Generic;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{    public class ComboBoxBehavior : __TypedRuleSetObject
    {

        /// <summary>
        /// Casts the stored Node back to TreeNode, the type that New and the constructor take.
        /// </summary>
        public TreeNode TreeNode
        {
            get
            {
                return (TreeNode)Node;
            }
        }

        protected ComboBoxBehavior(TypedRuleSet typedRuleSet, TreeNode comboBoxBehaviorTreeNode)
            : base(typedRuleSet, comboBoxBehaviorTreeNode)
        {
        }

        /// <summary>
        /// Same factory rule as the other wrappers: null gives null, a node of the ComboBoxBehavior
        /// kind gives a wrapper, and any other node throws ArgumentException.
        /// </summary>
        internal static ComboBoxBehavior New(TypedRuleSet typedRuleSet, TreeNode comboBoxBehaviorTreeNode)
        {
            if (comboBoxBehaviorTreeNode == null)
            {
                return null;
            }
            else if (comboBoxBehaviorTreeNode.Is(typedRuleSet.Structure.ComboBoxBehavior))
            {
                return new ComboBoxBehavior(typedRuleSet, comboBoxBehaviorTreeNode);
            }
            else
            {
                throw new ArgumentException("Unexpected type of TreeNode.");
            }
        }

        public bool IsFillAfterSelect
        {
            get
            {
                // The transaction is disposed by the using block once the comparison returns, so
                // checking all three flags opens three separate transactions.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // String == is ordinal and case-sensitive, so a key string of
                    // "fillafterselect" makes this false.
                    return this.Node.GetStringFromKeys(transaction) == "FillAfterSelect";
                }
            }
        }
        public bool IsAlwaysFill
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return this.Node.GetStringFromKeys(transaction) == "AlwaysFill";
                }
            }
        }
        public bool IsReadOnlyOnSingleValue
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return this.Node.GetStringFromKeys(transaction) == "ReadOnlyOnSingleValue";
                }
            }
        }

        /// <summary>
        /// The key is cast straight to string: a null key gives null, and a key of any other type
        /// throws InvalidCastException.
        /// </summary>
        public string Code
        {
            get
            {
                return (string)TreeNode.Key;
            }
            set
            {
                TreeNode.UpdateKey(value);
            }
        }

        /// <summary>
        /// Comes from the rule set, not from this node, so every wrapper of the same rule set
        /// returns the same Root.
        /// </summary>
        public Root Root
        {
            get
            {
                return this.typedRuleSet.Root;
            }
        }
        public string Description
        {
            get
            {
                // The indexer result is returned as the description string, and the setter below
                // writes it back with RoleNode as the second index, like the other setters in
                // these wrappers.
                return this.TreeNode[this.typedRuleSet.Structure.ComboBoxBehavior__Description];
            }
            set
            {
                this.TreeNode[this.typedRuleSet.Structure.ComboBoxBehavior__Description, this.typedRuleSet.RoleNode] = value;
            }
        }

        public TreeParentNodeColumns TreeParentNodeColumns
        {
            get
            {
                // Every access builds a new TreeParentNodeColumns from a newly converted list.
                return new TreeParentNodeColumns(this.typedRuleSet, TreeParentNodeColumns_Convert(this.Node.Children(this.typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior)));
            }
        }
        private List<TreeParentNodeColumn> TreeParentNodeColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<TreeParentNodeColumn> typedBaseClasses = new List<TreeParentNodeColumn>();
            foreach (Node node in kindNodes)
            {
                // Each child is cast to OnlyNode before conversion; a child of any other node type
                // throws InvalidCastException.
                typedBaseClasses.Add(TreeParentNodeColumn.New(this.typedRuleSet, (OnlyNode)node));
            }
            return typedBaseClasses;
        }

        public OnlyParentNodeColumns OnlyParentNodeColumns
        {
            get
            {
                return new OnlyParentNodeColumns(this.typedRuleSet, OnlyParentNodeColumns_Convert(this.Node.Children(this.typedRuleSet.Structure.OnlyParentNodeColumn__ComboBoxBehavior)));
            }
        }
        private List<OnlyParentNodeColumn> OnlyParentNodeColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<OnlyParentNodeColumn> typedBaseClasses = new List<OnlyParentNodeColumn>();
            foreach (Node node in kindNodes)
            {
                // Same OnlyNode cast as above, for the OnlyParentNodeColumn relation.
                typedBaseClasses.Add(OnlyParentNodeColumn.New(this.typedRuleSet, (OnlyNode)node));
            }
            return typedBaseClasses;
        }

        public KeyParentNodeColumns KeyParentNodeColumns
        {
            get
            {
                return new KeyParentNodeColumns(this.typedRuleSet, KeyParentNodeColumns_Convert(this.Node.Children(this.typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior)));
            }
        }
        private List<KeyParentNodeColumn> KeyParentNodeColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyParentNodeColumn> typedBaseClasses = new List<KeyParentNodeColumn>();
            foreach (Node node in kindNodes)
            {
                // Key parent columns are stored as LinkNode children, so the cast here is to
                // LinkNode rather than OnlyNode.
                typedBaseClasses.Add(KeyParentNodeColumn.New(this.typedRuleSet, (LinkNode)node));
            }
            return typedBaseClasses;
        }

        public StateColumns StateColumns
        {
            get
            {
                return new StateColumns(this.typedRuleSet, StateColumns_Convert(this.Node.Children(this.typedRuleSet.Structure.StateColumn__ComboBoxBehavior)));
            }
        }
        private List<StateColumn> StateColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<StateColumn> typedBaseClasses = new List<StateColumn>();
            foreach (Node node in kindNodes)
            {
                // State columns are also cast to LinkNode; a child of another node type throws
                // InvalidCastException.
                typedBaseClasses.Add(StateColumn.New(this.typedRuleSet, (LinkNode)node));
            }
            return typedBaseClasses;
        }

    }
}
