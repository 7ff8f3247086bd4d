/*
 * Holds two helpers for rule-set processing. FilteredRelation wraps a kind relation together with
 * a start kind, an end kind and a direction, and walks from a node to its matching neighbours in
 * either direction, keeping only nodes of the expected kinds. InheritanceMappingTable builds a
 * grid whose columns are the tree kinds of the inheritance layers and whose rows are the rule-set
 * kinds reachable from one base kind. Each cell holds the mode prefix key of that row's kind for
 * that layer. IsNearer compares rows by these cells column by column.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using System.Data.SqlClient;
using System.Data.OleDb;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
  #region FilteredRelation
  public class FilteredRelation
  {
    readonly Kind startKind;
    readonly Kind endKind;
    /// <summary>
    /// Set in the constructor. Forward: this is the relation's parent kind and endKindByRelation is
    /// relation.Kind. Backward: the two are swapped.
    /// </summary>
    readonly Kind startKindByRelation;
    readonly Kind endKindByRelation;
    readonly IKindRelation relation;
    readonly EdgeType edgeType;
    public Kind StartKind { get { return startKind; } }
    public Kind EndKind { get { return endKind; } }
    public Kind StartKindByRelation { get { return startKindByRelation; } }
    public Kind EndKindByRelation { get { return endKindByRelation; } }
    public IKindRelation Relation { get { return relation; } }
    public EdgeType EdgeType { get { return edgeType; } }
    /// <summary>
    /// The constructor tests IsBackward first, while CanApplyOn, GetStartNodes and GetEndNodes test
    /// IsForward first.
    /// </summary>
    public bool IsBackward { get { return (EdgeType&EdgeType.Backward)==EdgeType.Backward; } }
    public bool IsForward { get { return (EdgeType&EdgeType.Forward)==EdgeType.Forward; } }
    /// <summary>
    /// sorted selects GetChildrenSorted over GetChildren when children are listed. huge makes
    /// GetStartNodes and GetEndNodes return empty lists, and makes GetEndNodeGuids skip only the
    /// forward child listing.
    /// </summary>
    bool sorted;
    bool huge;
    /// <summary>
    /// Equality uses StartKind, EndKind and Relation only. Two instances that differ only in
    /// EdgeType, sorted or huge compare equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj is FilteredRelation)
      {
        FilteredRelation filteredRelation=(FilteredRelation)obj;
        if (filteredRelation.StartKind!=StartKind) return false;
        if (filteredRelation.EndKind!=EndKind) return false;
        if (filteredRelation.Relation!=Relation) return false;
        return true;
      }
      return false;
    }
    public override int GetHashCode()
    {
      // Sums the hashes of the same three members that Equals compares, so equal instances hash
      // alike.
      return StartKind.GetHashCode()+EndKind.GetHashCode()+Relation.GetHashCode();
    }
    public FilteredRelation(Kind startKind, Kind endKind, IKindRelation relation, EdgeType edgeType, bool sorted, bool huge, BaseTransaction transaction)
    {
      this.relation=relation;
      this.edgeType=edgeType;
      this.startKind=startKind;
      this.endKind=endKind;
      this.sorted=sorted;
      this.huge=huge;
      if (IsBackward)
      {
        startKindByRelation=relation.Kind;
        endKindByRelation=relation.GetParentKind(transaction);
      }
      else
      {
        startKindByRelation=relation.GetParentKind(transaction);
        endKindByRelation=relation.Kind;
      }
    }
    /// <summary>
    /// Forward case: the start node must also be of the relation's parent kind. Unless the end kind
    /// is an inheritance layer or the relation is a Contributor, at least one child constraint of
    /// the start node's kind under Relation must share a mode kind with EndKind. Backward case: the
    /// node's actual parent must exist and be of EndKind.
    /// </summary>
    public bool CanApplyOn(Node startNode, bool endKindIsInheritanceLayer, BaseTransaction transaction)
    {
      if (!startNode.Is(StartKind, transaction)) return false;
      if (IsForward)
      {
        if (!startNode.Is(Relation.GetParentKind(transaction), transaction)) return false;
        if (!endKindIsInheritanceLayer)
        {
          if (!(Relation is Contributor))
          {
            foreach(Kind tmpEndKind in startNode.GetKind(transaction).ChildConstraints.GetChildren(Relation, transaction))
              if (EndKind.HasCommonModeKindWith(tmpEndKind, transaction)) return true;
            return false;
          }
        }
      }
      else
      {
        Node parent=Relation.GetParent(startNode, transaction);
        if (parent==null)
          return false;
        if (!parent.Is(EndKind, transaction)) return false;
      }
      return true;
    }

    /// <summary>
    /// Walks the relation against its direction. Forward: endNode is a child, so its parent (if of
    /// StartKind) is the single start node. Backward: endNode is the parent, and every child of
    /// StartKind is a start node.
    /// </summary>
    public UniqueLinkedList<Node> GetStartNodes(Node endNode, BaseTransaction transaction)
    {
      UniqueLinkedList<Node> startNodes=new UniqueLinkedList<Node>();
      if (!huge)
        if (endNode.Is(endKind, transaction))
        {
          if (IsForward)
          {
            if (endNode.Is(relation.Kind, transaction))
            {
              Node node=relation.GetParent(endNode, transaction);
              if (node!=null)
                if (node.Is(StartKind, transaction))
                  startNodes.Add(node);
            }
          }
          else
          {
            if (endNode.Is(relation.GetParentKind(transaction), transaction))
            {
              List<Node> allChildren;
              if (sorted)
                allChildren=relation.GetChildrenSorted(endNode, transaction);
              else
                allChildren=relation.GetChildren(endNode, transaction);
              foreach (Node node in allChildren) 
                if (node.Is(StartKind, transaction))
                  startNodes.Add(node);
            }
          }
        }
      return startNodes;
    }

    /// <summary>
    /// Calls the single-node overload for each end node and appends the results in the order of
    /// endNodeList.
    /// </summary>
    public UniqueLinkedList<Node> GetStartNodes(IEnumerable<Node> endNodeList, BaseTransaction transaction)
    {
      UniqueLinkedList<Node> startNodes=new UniqueLinkedList<Node>();
      foreach (Node endNode in endNodeList)
      {
        UniqueLinkedList<Node> partialStartNodes=GetStartNodes(endNode, transaction);
        startNodes.AddRange(partialStartNodes);
      }
      return startNodes;
    }

    /// <summary>
    /// Mirror of GetStartNodes. Forward lists the start node's children of EndKind. Backward yields
    /// the start node's parent when it exists and is of EndKind.
    /// </summary>
    public List<Node> GetEndNodes(Node startNode, BaseTransaction transaction)
    {
      List<Node> endNodes=new List<Node>();
      if (!huge)
        if (startNode.Is(startKind, transaction))
        {
          if (IsForward)
          {
            if (startNode.Is(relation.GetParentKind(transaction), transaction))
            {
              List<Node> allChildren;
              if (sorted)
                allChildren=relation.GetChildrenSorted(startNode, transaction);
              else
                allChildren=relation.GetChildren(startNode, transaction);
              foreach (Node node in allChildren)
                if (node.Is(EndKind, transaction))
                  endNodes.Add(node);
            }
          }
          else
          {
            if (startNode.Is(relation.Kind, transaction))
            {
              Node node=relation.GetParent(startNode, transaction);
              if (node!=null)
                if (node.Is(EndKind, transaction))
                  endNodes.Add(node);
            }
          }
        }
      return endNodes;
    }
    /// <summary>
    /// Works on NodeGuid values and checks kinds through node.Kind. A parent guid that is null or
    /// Guid.Empty counts as no parent. Unlike GetEndNodes, huge does not block the backward parent
    /// lookup.
    /// </summary>
    public List<NodeGuid> GetEndNodeGuids(Node startNode, BaseTransaction transaction)
    {
      List<NodeGuid> endNodes=new List<NodeGuid>();
      if (startNode.Is(startKind, transaction))
      {
        if (IsForward)
        {
          if (startNode.Is(relation.GetParentKind(transaction), transaction))
          {
            if (!huge)
            {
              List<NodeGuid> allChildren;
              allChildren=relation.GetChildrenNodeGuids(startNode, transaction);
              foreach (NodeGuid node in allChildren)
                if (node.Kind.Is(EndKind, transaction))
                  endNodes.Add(node);
            }
          }
        }
        else
        {
          if (startNode.Is(relation.Kind, transaction))
          {
            NodeGuid node=relation.GetParentNodeGuid(startNode, transaction);
            if (node!=null && node.Guid!=Guid.Empty)
              if (node.Kind.Is(EndKind, transaction))
                endNodes.Add(node);
          }
        }
      }
      return endNodes;
    }
    public override string ToString()
    {
      return StartKind+" -> "+EndKind;
    }
    /// <summary>
    /// Only forward relations qualify. A KeyKind qualifies at rank 1, and every OnlyParentRelation
    /// or TreeParentRelation qualifies. A State on a HeapKind qualifies only when it is the first
    /// entry in that kind's States, because the loop returns on its first iteration. An empty
    /// States list falls through to false.
    /// </summary>
    bool canBeRankedRelation(BaseTransaction transaction)
    {
      if(!IsForward) return false;
      if(relation is KeyKind) return ((KeyKind)relation).GetRank(transaction)==1;
      if(relation is OnlyParentRelation) return true;
      if(relation is TreeParentRelation) return true;
      if(relation is State && relation.Kind is HeapKind)
        foreach(State state in relation.Kind.States[transaction])
        {
          if(state==relation)
            return true;
          else
            return false;
        }
      return false;
    }
    
    /// <summary>
    /// True when the relation qualifies and its kind can carry a rank: a TreeKind keyed by a
    /// RankKey, an OnlyKind, or any kind with a RankField property.
    /// </summary>
    public bool IsNodeRanked(BaseTransaction transaction)
    {
      if(canBeRankedRelation(transaction))
      {
        if(relation.Kind is TreeKind && ((TreeKind)relation.Kind).GetKey(transaction) is RankKey)
          return true;
        else if(relation.Kind is OnlyKind)
          return true;
        else
          foreach (Property property in relation.Kind.GetProperties(transaction))
            if (property is RankField)
              return true;
        return false;
      }
      return false;
    }
  }
  #endregion

  #region InheritanceMappingTable
  public class InheritanceMappingTable
  {
    #region InheritanceMappingRow
    public class InheritanceMappingRow
    {
      public readonly InheritanceMappingTable Table;
      public readonly TypedRuleSet.MonoParentKind RsKind;
      /// <summary>
      /// Parallel to Table.columns, one slot per column. Slots stay null for layers where the kind
      /// has no mode genesis.
      /// </summary>
      string[] modePrefixValues;
      internal InheritanceMappingRow(InheritanceMappingTable table, TypedRuleSet.MonoParentKind kind, BaseTransaction transaction)
      {
        Table=table;
        RsKind=kind;
        modePrefixValues=new string[Table.columns.Count];
        // Relies on Table.columns being complete already, since the array was sized from its
        // count.
        initModePrefix(transaction);
      }
      private void initModePrefix(BaseTransaction transaction)
      {
        // A base kind has no mode prefixes, so all of its cells stay null.
        if (RsKind is TypedRuleSet.BaseKind) return;
        foreach (TypedRuleSet.ModeGenesis modeGenesis in ((TypedRuleSet.ModeMonoParentKind)RsKind).ModeGeneses)
        {
          // Each mode genesis points at a heap node whose contributor is a tree node. That tree
          // node's key is stored under the column of its tree kind.
          HeapNode modePrefixNode=(HeapNode)modeGenesis.ModePrefix.Node.Node_;
          TreeNode treeNode=(TreeNode)modePrefixNode.GetContributor(transaction);
          string key=(string)treeNode.GetKey(transaction);
          this[treeNode.GetTreeKind(transaction)]=key;
        }
      }
      public string this[TreeKind treeKind]
      {
        get
        {
          // IndexOf gives -1 for a tree kind that is not a column, and the array access then
          // throws.
          int i=Table.columns.IndexOf(treeKind);
          return modePrefixValues[i];
        }
        set
        {
          int i=Table.columns.IndexOf(treeKind);
          modePrefixValues[i]=value;
        }
      }
      /// <summary>
      /// Scans columns from the root-most layer down. Here oldMinimumKey is this row's own value.
      /// At the first column where the old minimum agrees with this row and the candidate does not,
      /// the result is false. At the first column where the candidate agrees and the old minimum
      /// does not, the result is true. Columns where both agree or both differ are skipped.
      /// Example: this=(x,y), old=(x,z), candidate=(x,y) skips column one and returns true at
      /// column two.
      /// </summary>
      public bool IsNearer(InheritanceMappingRow oldMinimum, InheritanceMappingRow candidateRow)
      {
        foreach (TreeKind treeKind in Table.Columns)
        {
          string oldMinimumKey=this[treeKind];
          string oldMinimumKeyInCurrent=oldMinimum[treeKind];
          string candidateKey=candidateRow[treeKind];
          if (oldMinimumKey==oldMinimumKeyInCurrent && oldMinimumKey!=candidateKey) return false;
          if (oldMinimumKey!=oldMinimumKeyInCurrent && oldMinimumKey==candidateKey) return true;
        }
        return false;
      }
    }
    #endregion InheritanceMappingRow

    public TypedRuleSet.TypedRuleSet RuleSet { get { return RsBaseKind.TypedRuleSet; } }
    public NodeSet NodeSet { get { return (NodeSet)RuleSet.WritableNodeSet.NodeSet; } }
    public readonly TypedRuleSet.BaseMonoParentKind RsBaseKind;
    /// <summary>
    /// Ordered ancestors first, because addInheritanceLayerColumns recurses to the parent layer
    /// before adding its own kind.
    /// </summary>
    List<TreeKind> columns=new List<TreeKind>();
    List<InheritanceMappingRow> rows=new List<InheritanceMappingRow>();
    public InheritanceMappingTable(TypedRuleSet.BaseMonoParentKind baseKind, BaseTransaction transaction)
    {
      RsBaseKind=baseKind;
      // Columns must exist before rows, because each row sizes its value array from columns.Count.
      initColumns(transaction);
      initRows(transaction);
    }
    private void initColumns(BaseTransaction transaction)
    {
      foreach (TypedRuleSet.ApplyingOfInheritance applyingOfInheritance in RsBaseKind.ApplyingOfInheritances)
        addInheritanceLayerColumns(applyingOfInheritance.InheritanceLayer, transaction);
    }
    private void addInheritanceLayerColumns(TypedRuleSet.InheritanceLayer rsInheritanceLayer, BaseTransaction transaction)
    {
      // A layer without a parent must be the one coded "iRoot". That root adds no column, and any
      // other parentless layer throws.
      if (rsInheritanceLayer.ParentInheritanceLayer==null)
      {
        if (rsInheritanceLayer.Code!="iRoot") 
          throw new ArgumentException();
      }
      else
      {
        addInheritanceLayerColumns(rsInheritanceLayer.ParentInheritanceLayer, transaction);
        // Each non-root layer's code must name a kind in the node set. A missing kind throws; a
        // kind that is not a TreeKind fails the cast.
        TreeKind kind=(TreeKind)NodeSet.FindKind(rsInheritanceLayer.Code, transaction);
        if (kind==null) throw new ArgumentException();
        columns.Add(kind);
      }
    }
    /// <summary>
    /// Breadth-first walk from the base kind, following links in which the current kind is the core
    /// and enqueuing the mode kinds. The dictionary serves as a visited set, so a kind reached by
    /// several links gets one row. Rows end up in breadth-first order with the base kind first.
    /// </summary>
    private void initRows(BaseTransaction transaction)
    {
      Queue<TypedRuleSet.Kind> queue=new Queue<TypedRuleSet.Kind>();
      Dictionary<TypedRuleSet.Kind, object> alreadyProcessedKing=new Dictionary<TypedRuleSet.Kind, object>();
      queue.Enqueue(RsBaseKind);
      while (queue.Count>0)
      {
        TypedRuleSet.Kind kind=queue.Dequeue();
        if (alreadyProcessedKing.ContainsKey(kind)) continue;
        alreadyProcessedKing.Add(kind, null);
        InheritanceMappingRow row=new InheritanceMappingRow(this, (TypedRuleSet.MonoParentKind)kind, transaction);
        rows.Add(row);
        foreach (TypedRuleSet.LinkBetweenModeAndCore link in kind.LinksBetweenModeAndCoreBeingCoreKind)
          queue.Enqueue(link.ModeKind);
      }
    }
    public IEnumerable<TreeKind> Columns { get { return columns; } }
    public IEnumerable<InheritanceMappingRow> Rows { get { return rows; } }
    /// <summary>
    /// Linear search using Equals; returns null when the kind has no row.
    /// </summary>
    public InheritanceMappingRow GetRow(TypedRuleSet.Kind kind)
    {
      foreach (InheritanceMappingRow row in Rows)
        if (row.RsKind.Equals(kind))
          return row;
      return null;
    }
  }
  #endregion

}
