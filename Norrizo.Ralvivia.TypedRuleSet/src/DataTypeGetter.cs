/*
 * Wraps a tree node of the data-type-getter kind and exposes its stored values and its incoming
 * links as typed objects of the same rule set. Every member reads or writes through the wrapped
 * node on each call, so nothing is cached. Getters build fresh wrappers or lists each time, and
 * setters write straight to the node, passing the rule set's role node with each write. Related
 * columns and edges are found by walking the node's children along a specific link and wrapping
 * each child with that kind's factory.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class DataTypeGetter : GetterExpression
	{
        protected DataTypeGetter(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, TreeNode dataTypeGetterTreeNode)
            : base(typedRuleSet, dataTypeGetterTreeNode)
        { }

        /// <summary>
        /// Returns null for a null node, a new wrapper when the node is of the data-type-getter
        /// kind, and throws ArgumentException for any other kind. It hides the base New, so callers
        /// using this type get the narrower return type.
        /// </summary>
        internal new static DataTypeGetter New(TypedRuleSet typedRuleSet, TreeNode dataTypeGetterTreeNode)
        {
            if (dataTypeGetterTreeNode == null) { return null; }
            else if (dataTypeGetterTreeNode.Is(typedRuleSet.Structure.DataTypeGetter)) { return new DataTypeGetter(typedRuleSet, dataTypeGetterTreeNode); }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }



        public DataType ReturnedDataType
        {
            get
            {
                // Follows the returned-data-type link to its target node and hands that target to
                // DataType.New for wrapping.
                TreeNode target = TreeNode[typedRuleSet.Structure.DataTypeGetter__ReturnedDataType]; 
                return DataType.New(typedRuleSet, target);
            }
            set
            {
                // A null value clears the link; otherwise the value's wrapped node is stored,
                // together with the role node.
                if (value == null) { TreeNode[typedRuleSet.Structure.DataTypeGetter__ReturnedDataType, typedRuleSet.RoleNode] = null; }
                else { TreeNode[typedRuleSet.Structure.DataTypeGetter__ReturnedDataType, typedRuleSet.RoleNode] = value.Node; }
            }
        }





        public string Format
        {
            get { return TreeNode[typedRuleSet.Structure.DataTypeGetter__Format]; }
            set { TreeNode[typedRuleSet.Structure.DataTypeGetter__Format, typedRuleSet.RoleNode] = value; }
        }







        public DataTypeGetterExpressionColumn DataTypeGetterExpressionColumn(View view)
        {
            // Picks the single column child, reached through the property-column link, that
            // belongs to the given view, which is identified by the view's node.
            LinkNode linkNode = Node.Child(typedRuleSet.Structure.PropertyColumn__Property, view.Node);
            DataTypeGetterExpressionColumn one = Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New(typedRuleSet, linkNode);
            return one;
        }

        public DataTypeGetterExpressionColumns DataTypeGetterExpressionColumns
        {
            get
            {
                List<DataTypeGetterExpressionColumn> dataTypeGetterExpressionColumnList = new List<DataTypeGetterExpressionColumn>();
                // Children reached through this link can be columns of other kinds, so only those
                // of the expression-column kind are kept. With no matching children, an empty
                // collection is returned.
                foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyColumn__Property))
                {
                    if (linkNode.Is(typedRuleSet.Structure.DataTypeGetterExpressionColumn)) { dataTypeGetterExpressionColumnList.Add(Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New(typedRuleSet, linkNode)); }
                }
                return new DataTypeGetterExpressionColumns(typedRuleSet, dataTypeGetterExpressionColumnList);
            }
        }
















        /// <summary>
        /// Each of these sort-by properties walks the children along its own sort-by link to this
        /// getter and wraps them in a new list on every read.
        /// </summary>
        public TreeParentNodeColumns TreeParentNodeColumns_By_SortBy { get { return new TreeParentNodeColumns(typedRuleSet, TreeParentNodeColumns_By_SortBy_Convert(Node.Children(typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter))); } }
        private List<TreeParentNodeColumn> TreeParentNodeColumns_By_SortBy_Convert(IEnumerable<Node> kindNodes)
        {
            List<TreeParentNodeColumn> list = new List<TreeParentNodeColumn>();
            // The foreach converts each child to OnlyNode, so every child on this link must be an
            // only-node or the loop throws InvalidCastException. The edge list and the other
            // column lists below do the same with LinkNode.
            foreach (OnlyNode kindNode in kindNodes) { list.Add(TreeParentNodeColumn.New(typedRuleSet, kindNode)); }
            return list;
        }
        public OnlyParentNodeColumns OnlyParentNodeColumns_By_SortBy { get { return new OnlyParentNodeColumns(typedRuleSet, OnlyParentNodeColumns_By_SortBy_Convert(Node.Children(typedRuleSet.Structure.OnlyParentNodeColumn__SortByDataTypeGetter))); } }
        private List<OnlyParentNodeColumn> OnlyParentNodeColumns_By_SortBy_Convert(IEnumerable<Node> kindNodes)
        {
            List<OnlyParentNodeColumn> list = new List<OnlyParentNodeColumn>();
            foreach (OnlyNode kindNode in kindNodes) { list.Add(OnlyParentNodeColumn.New(typedRuleSet, kindNode)); }
            return list;
        }
        public Edges Edges_By_SortBy { get { return new Edges(typedRuleSet, Edges_By_SortBy_Convert(Node.Children(typedRuleSet.Structure.Edge__SortByDataTypeGetter))); } }
        private List<Edge> Edges_By_SortBy_Convert(IEnumerable<Node> kindNodes)
        {
            List<Edge> list = new List<Edge>();
            foreach (LinkNode kindNode in kindNodes) { list.Add(Edge.New(typedRuleSet, kindNode)); }
            return list;
        }
        public KeyParentNodeColumns KeyParentNodeColumns_By_SortBy { get { return new KeyParentNodeColumns(typedRuleSet, KeyParentNodeColumns_By_SortBy_Convert(Node.Children(typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter))); } }
        private List<KeyParentNodeColumn> KeyParentNodeColumns_By_SortBy_Convert(IEnumerable<Node> kindNodes)
        {
            List<KeyParentNodeColumn> list = new List<KeyParentNodeColumn>();
            foreach (LinkNode kindNode in kindNodes) { list.Add(KeyParentNodeColumn.New(typedRuleSet, kindNode)); }
            return list;
        }
        public ChildLinkNodesColumns ChildLinkNodesColumns_By_SortBy { get { return new ChildLinkNodesColumns(typedRuleSet, ChildLinkNodesColumns_By_SortBy_Convert(Node.Children(typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter))); } }
        private List<ChildLinkNodesColumn> ChildLinkNodesColumns_By_SortBy_Convert(IEnumerable<Node> kindNodes)
        {
            List<ChildLinkNodesColumn> list = new List<ChildLinkNodesColumn>();
            foreach (LinkNode kindNode in kindNodes) { list.Add(ChildLinkNodesColumn.New(typedRuleSet, kindNode)); }
            return list;
        }
        public StateColumns StateColumns_By_SortBy { get { return new StateColumns(typedRuleSet, StateColumns_By_SortBy_Convert(Node.Children(typedRuleSet.Structure.StateColumn__SortByDataTypeGetter))); } }
        private List<StateColumn> StateColumns_By_SortBy_Convert(IEnumerable<Node> kindNodes)
        {
            List<StateColumn> list = new List<StateColumn>();
            foreach (LinkNode kindNode in kindNodes) { list.Add(StateColumn.New(typedRuleSet, kindNode)); }
            return list;
        }
    }
}
