/*
 * Provides the concrete non-query stored procedure type. Its factory is the one that
 * SqlProcedure.New calls for non-query nodes. It also exposes a companion SqlFunctionNonQuery
 * child, plus the per-service info links narrowed to the non-query info type.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Encapsulates access to a concept node of type SqlProcedureNonQuery.
  /// </summary>
  public class SqlProcedureNonQuery : SqlProcedure {
    /// <summary>
    /// Initializes an instance of SqlProcedureNonQuery.
    /// </summary>
    protected SqlProcedureNonQuery(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode sqlProcedureNonQueryTreeNode)
      : base(typedRuleSet, sqlProcedureNonQueryTreeNode) {
    }
    /// <summary>
    /// Null gives null. Any node that is not a SqlProcedureNonQuery, including a reader procedure,
    /// throws ArgumentException.
    /// </summary>
    internal static new SqlProcedureNonQuery New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode sqlProcedureNonQueryTreeNode) {
      if (sqlProcedureNonQueryTreeNode == null) return null;
      else if (sqlProcedureNonQueryTreeNode.Is(typedRuleSet.Structure.SqlProcedureNonQuery)) {
        return new SqlProcedureNonQuery(typedRuleSet, sqlProcedureNonQueryTreeNode);
      }
      else throw new System.ArgumentException("Unexpected type of TreeNode.");
    }
    public SqlFunctionNonQuery SqlFunctionNonQuery {
      get {
        // Finds the companion non-query function as a child heap node, giving null when none
        // exists.
        Norrizo.Ralvivia.WritableNodeSet.HeapNode heapNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionNonQuery);
        SqlFunctionNonQuery concept = Norrizo.Ralvivia.TypedRuleSet.SqlFunctionNonQuery.New(this.typedRuleSet, heapNode);
        return concept;
      }
    }
    public SqlProcedureNonQueryInfo SqlProcedureNonQueryInfo(SqlServiceInfo sqlServiceInfo) {
      // Uses the same lookup as the inherited SqlProcedureInfo(sqlServiceInfo), but wraps the link
      // with the non-query info factory instead.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlFunction, sqlServiceInfo.Node);
      SqlProcedureNonQueryInfo concept = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQueryInfo.New(this.typedRuleSet, linkNode);
      return concept;
    }
    public SqlProcedureNonQueryInfos SqlProcedureNonQueryInfos {
      get {
        System.Collections.Generic.List<SqlProcedureNonQueryInfo> concepts = new System.Collections.Generic.List<SqlProcedureNonQueryInfo>();
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlFunction)) {
          // Narrows the shared SqlFunctionInfo__SqlFunction children to SqlProcedureNonQueryInfo
          // links and skips every other info type.
          if (linkNode.Is(this.typedRuleSet.Structure.SqlProcedureNonQueryInfo)) {
            concepts.Add(Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQueryInfo.New(this.typedRuleSet, linkNode));
          }
        }
        return new Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQueryInfos(this.typedRuleSet, concepts);
      }
    }
  }
}
