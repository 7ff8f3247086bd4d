/*
 * Wraps a tree node as a typed SQL argument that belongs to a stored procedure. The argument's
 * Name is the node's key, which is what SqlProcedure.SqlArgument(name) matches on. The parent
 * procedure comes from the parent tree node. Per-procedure-info link nodes hang under the argument
 * and are keyed by the SqlProcedureInfo node. They can be looked up one at a time, listed, or
 * inserted with their own parameter name.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Encapsulates access to a concept node of type SqlArgument.
  /// </summary>
  public class SqlArgument : __TypedRuleSetObject {
    /// <summary>
    /// Safe to cast because New admits only nodes that pass the SqlArgument type check.
    /// </summary>
    public new Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode {
      get { return (Norrizo.Ralvivia.WritableNodeSet.TreeNode)this.Node; }
    }
    /// <summary>
    /// Initializes an instance of SqlArgument.
    /// </summary>
    protected SqlArgument(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode sqlArgumentTreeNode)
      : base(typedRuleSet, sqlArgumentTreeNode) {
    }
    /// <summary>
    /// Null in gives null out. A tree node that is not a SqlArgument throws ArgumentException.
    /// </summary>
    internal static SqlArgument New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode sqlArgumentTreeNode) {
      if (sqlArgumentTreeNode == null) return null;
      else if (sqlArgumentTreeNode.Is(typedRuleSet.Structure.SqlArgument)) {
        return new SqlArgument(typedRuleSet, sqlArgumentTreeNode);
      }
      else throw new System.ArgumentException("Unexpected type of TreeNode.");
    }
    public string Name {
      get {
        return (string)this.TreeNode.Key;
      }
      set {
        // Renames the argument by changing the node's key, which changes the name that
        // SqlProcedure.SqlArgument(name) must be called with.
        this.TreeNode.UpdateKey(value);
      }
    }
    public SqlProcedure SqlProcedure {
      get {
        // The parent node goes through SqlProcedure.New, which picks the NonQuery or Reader
        // subtype.
        Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.TreeNode.ParentTreeNode;
        SqlProcedure concept = Norrizo.Ralvivia.TypedRuleSet.SqlProcedure.New(this.typedRuleSet, treeNode);
        return concept;
      }
    }
    public string SqlParameterName {
      get {
        return (string)this.TreeNode[this.typedRuleSet.Structure.SqlArgument__SqlParameterName];
      }
      set {
        this.TreeNode[this.typedRuleSet.Structure.SqlArgument__SqlParameterName, this.typedRuleSet.RoleNode] = value;
      }
    }
    public Property Property {
      get {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.SqlArgument__Property];
        return Norrizo.Ralvivia.TypedRuleSet.Property.New(this.typedRuleSet, treeNode);
      }
      set {
        if (value == null) {
          this.TreeNode[this.typedRuleSet.Structure.SqlArgument__Property, this.typedRuleSet.RoleNode] = null;
        }
        else {this.TreeNode[this.typedRuleSet.Structure.SqlArgument__Property, this.typedRuleSet.RoleNode] = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)value.Node;}
      }
    }
    public SqlArgumentInfo SqlArgumentInfo(SqlProcedureInfo sqlProcedureInfo) {
      // Looks up the single link child under the SqlArgumentInfo__SqlArgument role whose key is
      // the given procedure info's node. A null sqlProcedureInfo throws NullReferenceException
      // when its Node is read.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlArgumentInfo__SqlArgument, sqlProcedureInfo.Node);
      SqlArgumentInfo concept = Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(this.typedRuleSet, linkNode);
      return concept;
    }
    public SqlArgumentInfos SqlArgumentInfos {
      get {
        System.Collections.Generic.List<SqlArgumentInfo> concepts = new System.Collections.Generic.List<SqlArgumentInfo>();
        // Wraps every child link under that role without filtering by type, keeping the order
        // returned by Children.
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlArgumentInfo__SqlArgument)) {
          concepts.Add(Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(this.typedRuleSet, linkNode));
        }
        return new Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfos(this.TypedRuleSet, concepts);
      }
    }
    public SqlArgumentInfo InsertSqlArgumentInfo(SqlProcedureInfo sqlProcedureInfo, string sqlParameterName) {
      // Creates a SqlArgumentInfo link under this argument, keyed by the procedure info node, with
      // its SqlParameterName field set in the same call.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.SqlArgumentInfo, this.typedRuleSet.Structure.SqlArgumentInfo__SqlArgument, new Norrizo.Ralvivia.WritableNodeSet.Node[] {sqlProcedureInfo.Node}, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.SqlArgumentInfo__SqlParameterName, sqlParameterName));
      return Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(typedRuleSet, linkNode);
    }
  }
}
