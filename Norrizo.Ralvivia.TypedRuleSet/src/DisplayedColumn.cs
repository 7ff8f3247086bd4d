/*
 * Wraps a displayed-column tree node in a typed object whose New factory inspects the node's kind
 * and hands construction to the BasicColumn or ModifyingColumn factory. Each link property reads
 * its target node through the node indexer keyed by a Structure field and wraps the result with
 * that target type's New. Setters write through the same indexer together with the rule set's role
 * node. The collection properties run the opposite way: they gather the nodes that link to this
 * one under a given kind and convert each into a typed wrapper.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{    public abstract class DisplayedColumn : ConfiguredColumn
    {

        /// <summary>
        /// Protected, so instances come only through the factories, which check the node kind
        /// first.
        /// </summary>
        protected DisplayedColumn(TypedRuleSet typedRuleSet, TreeNode displayedColumnTreeNode)
            : base(typedRuleSet, displayedColumnTreeNode)
        {
        }

        /// <summary>
        /// Abstract middle layer: only basic and modifying columns can be created; any other node
        /// under this kind throws.
        /// </summary>
        internal static DisplayedColumn New(TypedRuleSet typedRuleSet, TreeNode displayedColumnTreeNode)
        {
            // A null node returns null, which lets the link getters below pass an unset link
            // straight through and report it as null.
            if (displayedColumnTreeNode == null)
            {
                return null;
            }
            else if (displayedColumnTreeNode.Is(typedRuleSet.Structure.BasicColumn))
            {
                // The subclass factory repeats its own Is check, so a basic-column node is tested
                // twice before a wrapper exists.
                return BasicColumn.New(typedRuleSet, displayedColumnTreeNode);
            }
            else if (displayedColumnTreeNode.Is(typedRuleSet.Structure.ModifyingColumn))
            {
                return ModifyingColumn.New(typedRuleSet, displayedColumnTreeNode);
            }
            else
            {
                throw new ArgumentException("Unexpected type of TreeNode.");
            }
        }

        /// <summary>
        /// Displayed columns form a chain through this link, where each one points at the column
        /// before it; NextDisplayedColumns walks the same link in reverse.
        /// </summary>
        public DisplayedColumn PreviousDisplayedColumn
        {
            get
            {
                // Reads take no role node; only writes pass one.
                TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn];
                return DisplayedColumn.New(this.typedRuleSet, treeNode);
            }
            set
            {
                // Null clears the link instead of storing a wrapper, because the store holds nodes
                // rather than typed objects.
                if (value == null)
                {
                    // The cast to Node selects the node-typed indexer overload, because the
                    // indexer also accepts strings and a bare null would not pick one of them.
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn, this.typedRuleSet.RoleNode] = (Node)null;
                }
                else
                {
                    // Only the underlying node is stored, so each read of the getter builds a new
                    // wrapper rather than returning this value.
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        public TextAlignment TextAlignment
        {
            get
            {
                TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__TextAlignment];
                // Fully qualified so the name resolves to the type and not to this property of the
                // same name.
                return Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(this.typedRuleSet, treeNode);
            }
            set
            {
                if (value == null)
                {
                    // Same clearing rule as the previous-column link: null removes the reference.
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__TextAlignment, this.typedRuleSet.RoleNode] = (Node)null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__TextAlignment, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }
        public TextStyle TextStyle
        {
            get
            {
                TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__TextStyle];
                // Qualified for the same reason as TextAlignment above, since the property shadows
                // its type's name.
                return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this.typedRuleSet, treeNode);
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__TextStyle, this.typedRuleSet.RoleNode] = (Node)null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__TextStyle, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }
        /// <summary>
        /// Alignment and style for the header and name are stored separately from the cell
        /// settings, so setting one pair leaves the other unchanged.
        /// </summary>
        public TextAlignment UsedForHeaderAndNameTextAlignment
        {
            get
            {
                // Read from its own Structure field, independent of
                // DisplayedColumn__TextAlignment.
                TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment];
                return Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(this.typedRuleSet, treeNode);
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment, this.typedRuleSet.RoleNode] = (Node)null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }
        public TextStyle UsedForHeaderAndNameTextStyle
        {
            get
            {
                TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle];
                return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this.typedRuleSet, treeNode);
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle, this.typedRuleSet.RoleNode] = (Node)null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        public DisplayedColumns NextDisplayedColumns
        {
            get
            {
                // Reverse lookup over the previous-column link: several columns may name this one
                // as their predecessor, so the result can hold more than one.
                return new DisplayedColumns(this.typedRuleSet, NextDisplayedColumns_Convert(this.Node.Children(this.typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn)));
            }
        }
        /// <summary>
        /// Turns the raw child nodes into typed columns and keeps the order in which Children
        /// yields them.
        /// </summary>
        private List<DisplayedColumn> NextDisplayedColumns_Convert(IEnumerable<Node> kindNodes)
        {
            List<DisplayedColumn> typedBaseClasses = new List<DisplayedColumn>();
            // The foreach converts each Node to TreeNode, so a child that is not a TreeNode throws
            // InvalidCastException here.
            foreach (TreeNode treeNode in kindNodes)
            {
                // Dispatching through DisplayedColumn.New means a linking node that is neither
                // basic nor modifying throws ArgumentException and aborts the whole list.
                typedBaseClasses.Add(DisplayedColumn.New(this.typedRuleSet, treeNode));
            }
            return typedBaseClasses;
        }

        /// <summary>
        /// The name says which link is followed: HidingColumn__HiddenDisplayedColumn, not any other
        /// link a hiding column may hold.
        /// </summary>
        public HidingColumns HidingColumns_By_Hidden
        {
            get
            {
                // Lists the hiding columns that target this column through their hidden-column
                // link.
                return new HidingColumns(this.typedRuleSet, HidingColumns_By_Hidden_Convert(this.Node.Children(this.typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn)));
            }
        }
        private List<HidingColumn> HidingColumns_By_Hidden_Convert(IEnumerable<Node> kindNodes)
        {
            List<HidingColumn> typedBaseClasses = new List<HidingColumn>();
            // Same implicit TreeNode conversion as in NextDisplayedColumns_Convert, with the same
            // InvalidCastException on a non-tree child.
            foreach (TreeNode treeNode in kindNodes)
            {
                typedBaseClasses.Add(HidingColumn.New(this.typedRuleSet, treeNode));
            }
            // If no hiding column targets this one, the list is empty rather than null, so the
            // HidingColumns wrapper is still created.
            return typedBaseClasses;
        }

    }
}
