/*
 * Serves as the abstract typed base for stored-procedure nodes. It adds the stored procedure name,
 * named SqlArgument children and per-service procedure-info links on top of SqlFunction. The
 * static New reads the node's type and builds the concrete subclass, so callers never construct
 * this type directly. Arguments are keyed by name under the SqlArgument structure. Info links are
 * shared with other SqlFunction kinds under the SqlFunctionInfo__SqlFunction role.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Encapsulates access to a concept node of type SqlProcedure.
  /// </summary>
  public abstract class SqlProcedure : SqlFunction {
    /// <summary>
    /// Initializes an instance of SqlProcedure. Protected because the
    /// class is abstract.
    /// </summary>
    protected SqlProcedure(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode sqlProcedureTreeNode)
      : base(typedRuleSet, sqlProcedureTreeNode) {
    }
    /// <summary>
    /// Dispatches on node type, testing SqlProcedureNonQuery before SqlProcedureReader. Null
    /// returns null, and a tree node of neither type throws ArgumentException.
    /// </summary>
    internal static new SqlProcedure New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode sqlProcedureTreeNode) {
      if (sqlProcedureTreeNode == null) return null;
      else if (sqlProcedureTreeNode.Is(typedRuleSet.Structure.SqlProcedureNonQuery)) {
        return SqlProcedureNonQuery.New(typedRuleSet, sqlProcedureTreeNode);
      }
      else if (sqlProcedureTreeNode.Is(typedRuleSet.Structure.SqlProcedureReader)) {
        return SqlProcedureReader.New(typedRuleSet, sqlProcedureTreeNode);
      }
      else throw new System.ArgumentException("Unexpected type of TreeNode.");
    }
    public string StoredProcedureName {
      get {
        return (string)this.TreeNode[this.typedRuleSet.Structure.SqlProcedure__StoredProcedureName];
      }
      set {
        this.TreeNode[this.typedRuleSet.Structure.SqlProcedure__StoredProcedureName, this.typedRuleSet.RoleNode] = value;
      }
    }
    public SqlArgument SqlArgument(string name) {
      // The argument is matched by its key, which is the value exposed as SqlArgument.Name.
      // Passing an unknown name gives null through SqlArgument.New.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.Node.Child(this.TypedRuleSet.Structure.SqlArgument, name);
      return Norrizo.Ralvivia.TypedRuleSet.SqlArgument.New(typedRuleSet, treeNode);
    }
    public SqlArguments SqlArguments {
      get {
        System.Collections.Generic.List<SqlArgument> concepts = new System.Collections.Generic.List<SqlArgument>();
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in this.Node.Children(this.TypedRuleSet.Structure.SqlArgument)) {
          concepts.Add(Norrizo.Ralvivia.TypedRuleSet.SqlArgument.New(this.TypedRuleSet, treeNode));
        }
        return new Norrizo.Ralvivia.TypedRuleSet.SqlArguments(this.TypedRuleSet, concepts);
      }
    }
    public SqlArgument InsertSqlArgument(string name, string sqlParameterName, Property property) {
      // Inserts the argument with its key, parameter-name field and property reference in one
      // call. A null property stores a null reference rather than failing.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.Node.InsertChild(this.TypedRuleSet.Structure.SqlArgument, name, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.SqlArgument__SqlParameterName, sqlParameterName), new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.SqlArgument__Property, (property == null) ? null : property.Node));
      return Norrizo.Ralvivia.TypedRuleSet.SqlArgument.New(typedRuleSet, treeNode);
    }
    public SqlProcedureInfo SqlProcedureInfo(SqlServiceInfo sqlServiceInfo) {
      // Looks up the link keyed by the service info's node and hands it to SqlProcedureInfo.New.
      // Unlike SqlProcedureInfos, it does not first test the link's type.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlFunction, sqlServiceInfo.Node);
      SqlProcedureInfo concept = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfo.New(this.typedRuleSet, linkNode);
      return concept;
    }
    public SqlProcedureInfos SqlProcedureInfos {
      get {
        System.Collections.Generic.List<SqlProcedureInfo> concepts = new System.Collections.Generic.List<SqlProcedureInfo>();
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlFunction)) {
          // Links under this role can be infos of other function kinds, so only those of
          // SqlProcedureInfo type are wrapped.
          if (linkNode.Is(this.typedRuleSet.Structure.SqlProcedureInfo)) {
            concepts.Add(Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfo.New(this.typedRuleSet, linkNode));
          }
        }
        return new Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfos(this.typedRuleSet, concepts);
      }
    }
  }
}
