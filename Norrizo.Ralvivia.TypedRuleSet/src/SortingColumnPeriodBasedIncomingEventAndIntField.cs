/*
 * Wraps tree nodes of a typed rule set as typed objects for sorting columns, period-based incoming
 * events and integer fields. Each class is built through its static New factory, which checks the
 * node's structure type before wrapping it. Properties read values from the wrapped node through a
 * structure key. They write values back through the same key together with the rule set's
 * RoleNode, so a wrapper keeps no state of its own beyond its node.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {

  public class SortingColumn : __TypedRuleSetObject, IComparable {
    public TreeNode TreeNode { get { return (TreeNode)Node; } }

    protected SortingColumn(TypedRuleSet typedRuleSet, TreeNode sortingColumnTreeNode) : base(typedRuleSet, sortingColumnTreeNode) { }

    /// <summary>
    /// Returns null for a null node so optional references pass straight through; a node of any
    /// other structure type raises ArgumentException instead of being wrapped.
    /// </summary>
    internal static SortingColumn New(TypedRuleSet typedRuleSet, TreeNode sortingColumnTreeNode) {
      if (sortingColumnTreeNode == null) return null;
      if (sortingColumnTreeNode.Is(typedRuleSet.Structure.SortingColumn)) return new SortingColumn(typedRuleSet, sortingColumnTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }

    public Int32 Rank {
      get {
        // The node key serves as the rank. A key that is null or not an int yields -1, so such a
        // column sorts ahead of any column with rank 0 or more; a key of 2 yields rank 2.
        int? result = TreeNode.Key as int?;
        return result != null ? (int)result : -1;
      }
      // Writing the rank replaces the node key itself, which is the value the getter reads back.
      set { TreeNode.UpdateKey(value); }
    }

    /// <summary>
    /// Each access builds a new wrapper over the parent node, and NodeSorting.New decides how that
    /// parent is handled.
    /// </summary>
    public NodeSorting NodeSorting { get { var parent = TreeNode.ParentTreeNode; var result = NodeSorting.New(typedRuleSet, parent); return result; } }

    /// <summary>
    /// Setting null clears the link; otherwise the link stores the wrapped node of the given
    /// column, not the wrapper object.
    /// </summary>
    public ConfiguredColumn ConfiguredColumn { get { var configuredColumn = TreeNode[typedRuleSet.Structure.SortingColumn__ConfiguredColumn]; var result = ConfiguredColumn.New(typedRuleSet, configuredColumn); return result; } set { if (value == null) { TreeNode[typedRuleSet.Structure.SortingColumn__ConfiguredColumn, typedRuleSet.RoleNode] = null; } else { TreeNode[typedRuleSet.Structure.SortingColumn__ConfiguredColumn, typedRuleSet.RoleNode] = value.TreeNode; } } }

    public Boolean Ascending { get { return TreeNode[typedRuleSet.Structure.SortingColumn__Ascending]; } set { TreeNode[typedRuleSet.Structure.SortingColumn__Ascending, typedRuleSet.RoleNode] = value; } }

    #region IComparable Members
    /// <summary>
    /// Orders columns by Rank alone, so sorting a list of them follows their node keys; comparing
    /// with an object of any other type throws ArgumentException.
    /// </summary>
    public int CompareTo(object obj) {
      if (obj is SortingColumn) {
        return Rank.CompareTo(((SortingColumn)obj).Rank);
      }
      else {
        throw new ArgumentException("Cannot compare a SortingColumn with a " + obj.GetType().ToString());
      }
    }
    #endregion
  }

  public class PeriodBasedIncomingEvent : CyclicalIncomingEvent {

    protected PeriodBasedIncomingEvent(TypedRuleSet typedRuleSet, TreeNode periodBasedIncomingEventTreeNode) : base(typedRuleSet, periodBasedIncomingEventTreeNode) { }

    /// <summary>
    /// Applies the same null and type checks as SortingColumn.New, here against the
    /// PeriodBasedIncomingEvent structure type.
    /// </summary>
    internal static PeriodBasedIncomingEvent New(TypedRuleSet typedRuleSet, TreeNode periodBasedIncomingEventTreeNode) {
      if (periodBasedIncomingEventTreeNode == null) return null;
      if (periodBasedIncomingEventTreeNode.Is(typedRuleSet.Structure.PeriodBasedIncomingEvent)) return new PeriodBasedIncomingEvent(typedRuleSet, periodBasedIncomingEventTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }

    public Double Period { get { return TreeNode[typedRuleSet.Structure.PeriodBasedIncomingEvent__Period]; } set { TreeNode[typedRuleSet.Structure.PeriodBasedIncomingEvent__Period, typedRuleSet.RoleNode] = value; } }
  }

  public class IntField : Field {

    protected IntField(TypedRuleSet typedRuleSet, TreeNode intFieldTreeNode) : base(typedRuleSet, intFieldTreeNode) { }

    internal static IntField New(TypedRuleSet typedRuleSet, TreeNode intFieldTreeNode) {
      if (intFieldTreeNode == null) return null;
      if (intFieldTreeNode.Is(typedRuleSet.Structure.IntField)) return new IntField(typedRuleSet, intFieldTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }

    public IntFieldEditor NodeIntFieldEditor { get { var nodeEditor = TreeNode[typedRuleSet.Structure.Property__NodeEditor]; var result = IntFieldEditor.New(typedRuleSet, nodeEditor); return result; } set { if (value == null) { TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null; } else { TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.TreeNode; } } }

    /// <summary>
    /// The bound is nullable, so a field can leave it unset by storing null.
    /// </summary>
    public Int32? MinValue { get { return TreeNode[typedRuleSet.Structure.IntField__MinValue]; } set { TreeNode[typedRuleSet.Structure.IntField__MinValue, typedRuleSet.RoleNode] = value; } }

    public Int32? MaxValue { get { return TreeNode[typedRuleSet.Structure.IntField__MaxValue]; } set { TreeNode[typedRuleSet.Structure.IntField__MaxValue, typedRuleSet.RoleNode] = value; } }

    public String Format { get { return TreeNode[typedRuleSet.Structure.IntField__Format]; } set { TreeNode[typedRuleSet.Structure.IntField__Format, typedRuleSet.RoleNode] = value; } }

    /// <summary>
    /// Gathers the nodes that Children returns for the SqlFunctionNonQuery TargetIntField key and
    /// wraps them in a new SqlFunctionsNonQuery each time the property is read.
    /// </summary>
    public SqlFunctionsNonQuery SqlFunctionsNonQuery_By_Target { get { return new SqlFunctionsNonQuery(typedRuleSet, SqlFunctionsNonQuery_By_Target_Convert(Node.Children(typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField))); } }

    /// <summary>
    /// Casts each node to HeapNode before wrapping it, so a node of another kind throws
    /// InvalidCastException; the input order is kept in the list.
    /// </summary>
    private List<SqlFunctionNonQuery> SqlFunctionsNonQuery_By_Target_Convert(IEnumerable<Node> kindNodes) { var result = new List<SqlFunctionNonQuery>(); foreach (var kindNode in kindNodes) { result.Add(SqlFunctionNonQuery.New(typedRuleSet, (HeapNode)kindNode)); } return result; }
  }

}
