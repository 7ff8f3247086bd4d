/*
 * Abstract base for column settings within a configured view. New picks the DisplayedColumn or
 * HidingColumn wrapper for a node, and instances are ordered by an integer creation order kept as
 * the node's key. Other properties lead to the parent ConfiguredView through the node's parent
 * link, to the related Column through a global expression evaluated inside a read transaction, and
 * to the sorting and modifying columns attached to this node.
 */
using System;
using System.Collections.Generic;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{    public abstract class ConfiguredColumn : __TypedRuleSetObject, IComparable
    {

        public TreeNode TreeNode
        {
            get
            {
                return (TreeNode)Node;
            }
        }


        protected ConfiguredColumn(TypedRuleSet typedRuleSet, TreeNode configuredColumnTreeNode)
            : base(typedRuleSet, configuredColumnTreeNode)
        {
        }

        /// <summary>
        /// DisplayedColumn is tested first, so a node that Is both kinds becomes a DisplayedColumn.
        /// A null node gives null, and any other kind throws ArgumentException.
        /// </summary>
        internal static ConfiguredColumn New(TypedRuleSet typedRuleSet, TreeNode configuredColumnTreeNode)
        {
            if (configuredColumnTreeNode == null)
            {
                return null;
            }
            else if (configuredColumnTreeNode.Is(typedRuleSet.Structure.DisplayedColumn))
            {
                return DisplayedColumn.New(typedRuleSet, configuredColumnTreeNode);
            }
            else if (configuredColumnTreeNode.Is(typedRuleSet.Structure.HidingColumn))
            {
                return HidingColumn.New(typedRuleSet, configuredColumnTreeNode);
            }
            else
            {
                throw new ArgumentException("Unexpected type of TreeNode.");
            }
        }

        public int CreationOrder
        {
            get
            {
                // The as int? test gives null for any key that is not a boxed int, so a key of 3
                // yields 3, while a key of "3" or a null key yields -1.
                int? integer = this.TreeNode.Key as int?;
                return integer.HasValue ? integer.GetValueOrDefault() : -1;
            }
            set
            {
                this.TreeNode.UpdateKey(value);
            }
        }

        public ConfiguredView ConfiguredView
        {
            get
            {
                // The parent ConfiguredView is reached through the node's parent link and wrapped
                // by ConfiguredView.New.
                LinkNode linkNode = this.TreeNode.ParentLinkNode;
                ConfiguredView treeBaseClass = ConfiguredView.New(this.typedRuleSet, linkNode);
                return treeBaseClass;
            }
        }

        public Column RelatedColumn
        {
            get
            {
                HeapNode heapNode;
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The expression result is cast to HeapNode, which throws if it evaluates to
                    // another node type. The transaction is disposed before Column.New runs.
                    heapNode = (HeapNode)this.typedRuleSet.Global.ConfiguredColumn.RelatedColumnExpression.Evaluate(this.Node, transaction);
                }
                return Column.New(this.TypedRuleSet, heapNode);
            }
        }

        public int CompareTo(object obj)
        {
            if (obj is ConfiguredColumn)
            {
                // Columns without an int key compare as -1, so they sort ahead of any column with
                // an order of 0 or more. For example, keys 2 and 5 give a negative result.
                return this.CreationOrder.CompareTo((obj as ConfiguredColumn).CreationOrder);
            }
            else
            {
                // A null obj fails the type test and reaches obj.GetType(), which throws
                // NullReferenceException instead of ArgumentException.
                throw new ArgumentException("Cannot compare a ConfiguredColumn with a " + obj.GetType().ToString());
            }
        }

        public SortColumns SortColumns
        {
            get
            {
                return new SortColumns(this.typedRuleSet, SortColumns_Convert(this.Node.Children(this.typedRuleSet.Structure.SortingColumn__ConfiguredColumn)));
            }
        }
        private List<SortingColumn> SortColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<SortingColumn> typedBaseClasses = new List<SortingColumn>();
            // A TreeNode loop variable over IEnumerable<Node> casts each child, so a child that is
            // not a TreeNode throws InvalidCastException.
            foreach (TreeNode treeNode in kindNodes)
            {
                typedBaseClasses.Add(SortingColumn.New(this.typedRuleSet, treeNode));
            }
            return typedBaseClasses;
        }


        public ModifyingColumns ModifyingColumns_By_Modified
        {
            get
            {
                // Like SortColumns, this builds a new list on every read from the children of one
                // relation, here ModifyingColumn__ModifiedConfiguredColumn.
                return new ModifyingColumns(this.typedRuleSet, ModifyingColumns_By_Modified_Convert(this.Node.Children(this.typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn)));
            }
        }
        private List<ModifyingColumn> ModifyingColumns_By_Modified_Convert(IEnumerable<Node> kindNodes)
        {
            List<ModifyingColumn> typedBaseClasses = new List<ModifyingColumn>();
            foreach (TreeNode treeNode in kindNodes)
            {
                typedBaseClasses.Add(ModifyingColumn.New(this.typedRuleSet, treeNode));
            }
            return typedBaseClasses;
        }

    }
}
