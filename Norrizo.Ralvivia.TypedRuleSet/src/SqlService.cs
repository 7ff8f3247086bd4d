/*
 * Typed view of a SqlService tree node: four string fields for server, database, login and
 * password, plus lookup, listing and insertion of the SQL functions stored beneath it. Every
 * function kind shares one child role, Structure.Function, and is told apart only by each node's
 * Is check, so the name lookups and list getters all read the same children and filter them per
 * kind. Insert methods create a child of the requested kind with a name, the source kind as a link
 * and, for procedures, the stored procedure name, then wrap it with that kind's New factory.
 * SqlServiceInfos collects the nodes under a separate role.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using Norrizo.Ralvivia.WritableNodeSet;
  using System.Collections.Generic;

  public
    class SqlService : ExternalService
  {

    protected
    SqlService( TypedRuleSet typedRuleSet, TreeNode sqlServiceTreeNode )
    : base( typedRuleSet, sqlServiceTreeNode )
    { }


    internal
      static SqlService
    New( TypedRuleSet typedRuleSet, TreeNode sqlServiceTreeNode )
    {
      // New gives null for a null node and throws ArgumentException when the node fails the
      // SqlService type check.
      if ( sqlServiceTreeNode == null )
      {
        return null;
      }
      else if
      ( sqlServiceTreeNode.Is( typedRuleSet.Structure.SqlService ) )
      {
        return new SqlService( typedRuleSet, sqlServiceTreeNode );
      }
      else throw new System.ArgumentException( "Unexpected type of TreeNode." );
    }


    public
      string
    Server
    {
      get
      {
        // Each field getter casts the stored value to string, so a null value reads as null and a
        // non-string value throws InvalidCastException; each setter writes through the two-key
        // indexer with typedRuleSet.RoleNode.
        return
          ( string )TreeNode[ typedRuleSet.Structure.SqlService__Server ];
      }
      set
      {
        TreeNode
          [
            typedRuleSet.Structure.SqlService__Server,
            typedRuleSet.RoleNode
          ] = value;
      }
    }


    public
      string
    Database
    {
      get
      {
        return
          ( string )TreeNode[ typedRuleSet.Structure.SqlService__Database ];
      }
      set
      {
        TreeNode
          [
            typedRuleSet.Structure.SqlService__Database,
            typedRuleSet.RoleNode
          ] = value;
      }
    }


    public
      string
    Login
    {
      get
      {
        return
          ( string )TreeNode[ typedRuleSet.Structure.SqlService__Login ];
      }
      set
      {
        TreeNode
          [
            typedRuleSet.Structure.SqlService__Login,
            typedRuleSet.RoleNode
          ] = value;
      }
    }


    public
      string
    Password
    {
      get
      {
        return
          ( string )TreeNode[ typedRuleSet.Structure.SqlService__Password ];
      }
      set
      {
        TreeNode
          [
            typedRuleSet.Structure.SqlService__Password,
            typedRuleSet.RoleNode
          ] = value;
      }
    }


    public
      SqlFunction
    SqlFunction( string name )
    {
      // Named lookup: the child under the shared Function role with this name, kept only if it
      // passes the SqlFunction check. A name held by another kind returns null here rather than an
      // ArgumentException from New, because the Is test runs first.
      var child =
        Node.Child( typedRuleSet.Structure.Function, name ) as TreeNode;
      // Function
      if
      (
        child != null &&
        child.Is( typedRuleSet.Structure.SqlFunction )
      )
      {
        return Norrizo.Ralvivia.TypedRuleSet.SqlFunction.New( typedRuleSet, child );
      }
      else
      {
        return null;
      }
    }


    public
      SqlFunctions
    SqlFunctions
    {
      get
      {
        var list = new List< SqlFunction >();
        // Walks every child under Function and keeps those passing the SqlFunction check; the
        // explicit TreeNode cast in foreach throws InvalidCastException for a child of another
        // node class.
        foreach
        (
          TreeNode child in
          Node.Children( typedRuleSet.Structure.Function )
        )
        {
          // Function
          if ( child.Is( typedRuleSet.Structure.SqlFunction ) )
          {
            list.Add
            (
              Norrizo.Ralvivia.TypedRuleSet.SqlFunction.New( typedRuleSet, child )
            );
          }
        }
        return new SqlFunctions( typedRuleSet, list );
      }
    }


    public
      SqlScript
    SqlScript( string name )
    {
      // Same lookup as SqlFunction(name) with the SqlScript check; for example, if the child with
      // this name passes only the SqlProcedure check, this returns null.
      var child =
        Node.Child( typedRuleSet.Structure.Function, name ) as TreeNode;
      // Function
      if
      (
        child != null &&
        child.Is( typedRuleSet.Structure.SqlScript )
      )
      {
        return Norrizo.Ralvivia.TypedRuleSet.SqlScript.New( typedRuleSet, child );
      }
      else
      {
        return null;
      }
    }


    public
      SqlScripts
    SqlScripts
    {
      get
      {
        // Filters the shared Function children to those passing the SqlScript check, so the list
        // can be empty even when children of other function kinds exist.
        var list = new List< SqlScript >();
        foreach
        (
          TreeNode child in
          Node.Children( typedRuleSet.Structure.Function )
        )
        {
          // Function
          if ( child.Is( typedRuleSet.Structure.SqlScript ) )
          {
            list.Add
            (
              Norrizo.Ralvivia.TypedRuleSet.SqlScript.New( typedRuleSet, child )
            );
          }
        }
        return new SqlScripts( typedRuleSet, list );
      }
    }


    public
      SqlScriptReader
    SqlScriptReader( string name )
    {
      // Lookup by name restricted to nodes passing the SqlScriptReader check; absent names and
      // other kinds both give null.
      var child =
        Node.Child( typedRuleSet.Structure.Function, name ) as TreeNode;
      // Function
      if
      (
        child != null &&
        child.Is( typedRuleSet.Structure.SqlScriptReader )
      )
      {
        return Norrizo.Ralvivia.TypedRuleSet.SqlScriptReader.New( typedRuleSet, child );
      }
      else
      {
        return null;
      }
    }


    public
      SqlScriptsReader
    SqlScriptsReader
    {
      get
      {
        // Returns the SqlScriptReader children as a SqlScriptsReader collection; with no matches
        // the list passed in is empty, not null.
        var list = new List< SqlScriptReader >();
        foreach
        (
          TreeNode child in
          Node.Children( typedRuleSet.Structure.Function )
        )
        {
          // Function
          if ( child.Is( typedRuleSet.Structure.SqlScriptReader ) )
          {
            list.Add
            (
              Norrizo.Ralvivia.TypedRuleSet.SqlScriptReader.New( typedRuleSet, child )
            );
          }
        }
        return new SqlScriptsReader( typedRuleSet, list );
      }
    }


    public
      SqlScriptReader
    InsertSqlScriptReader
    (
      string name,
      Kind sourceKind
    )
    {
      // Inserts a SqlScriptReader child with the given name and a SourceKind link; a null
      // sourceKind is passed on as a null link target instead of throwing.
      var child =
        Node.InsertChild
        (
          typedRuleSet.Structure.SqlScriptReader,
          name,
          new StateNode
          (
            TypedRuleSet.Structure.SqlFunction__SourceKind,
            sourceKind == null ? null : sourceKind.Node
          )
        );
      // The inserted node is wrapped through New, which runs the SqlScriptReader type check on it
      // again.
      return Norrizo.Ralvivia.TypedRuleSet.SqlScriptReader.New( typedRuleSet, child );
    }


    public
      SqlScriptNonQuery
    SqlScriptNonQuery( string name )
    {
      // Name lookup filtered by the SqlScriptNonQuery check; null when the name is absent or held
      // by another kind.
      var child =
        Node.Child( typedRuleSet.Structure.Function, name ) as TreeNode;
      // Function
      if
      (
        child != null &&
        child.Is( typedRuleSet.Structure.SqlScriptNonQuery )
      )
      {
        return Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQuery.New( typedRuleSet, child );
      }
      else
      {
        return null;
      }
    }


    public
      SqlScriptsNonQuery
    SqlScriptsNonQuery
    {
      get
      {
        // Collects the SqlScriptNonQuery children of the Function role in the order Node.Children
        // yields them.
        var list = new List< SqlScriptNonQuery >();
        foreach
        (
          TreeNode child in
          Node.Children( typedRuleSet.Structure.Function )
        )
        {
          // Function
          if ( child.Is( typedRuleSet.Structure.SqlScriptNonQuery ) )
          {
            list.Add
            (
              Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQuery.New( typedRuleSet, child )
            );
          }
        }
        return new SqlScriptsNonQuery( typedRuleSet, list );
      }
    }


    public
      SqlScriptNonQuery
    InsertSqlScriptNonQuery
    (
      string name,
      Kind sourceKind
    )
    {
      // Same insertion shape as InsertSqlScriptReader, differing only in the node type created,
      // SqlScriptNonQuery.
      var child =
        Node.InsertChild
        (
          typedRuleSet.Structure.SqlScriptNonQuery,
          name,
          new StateNode
          (
            TypedRuleSet.Structure.SqlFunction__SourceKind,
            sourceKind == null ? null : sourceKind.Node
          )
        );
      return Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQuery.New( typedRuleSet, child );
    }


    public
      SqlProcedure
    SqlProcedure( string name )
    {
      // Returns the named child only when it passes the SqlProcedure check.
      var child =
        Node.Child( typedRuleSet.Structure.Function, name ) as TreeNode;
      // Function
      if
      (
        child != null &&
        child.Is( typedRuleSet.Structure.SqlProcedure )
      )
      {
        return Norrizo.Ralvivia.TypedRuleSet.SqlProcedure.New( typedRuleSet, child );
      }
      else
      {
        return null;
      }
    }


    public
      SqlProcedures
    SqlProcedures
    {
      get
      {
        // Lists the children passing the SqlProcedure check; whether reader and non-query
        // procedure nodes appear here depends only on how Is treats those types.
        var list = new List< SqlProcedure >();
        foreach
        (
          TreeNode child in
          Node.Children( typedRuleSet.Structure.Function )
        )
        {
          // Function
          if ( child.Is( typedRuleSet.Structure.SqlProcedure ) )
          {
            list.Add
            (
              Norrizo.Ralvivia.TypedRuleSet.SqlProcedure.New( typedRuleSet, child )
            );
          }
        }
        return new SqlProcedures( typedRuleSet, list );
      }
    }


    public
      SqlProcedureNonQuery
    SqlProcedureNonQuery( string name )
    {
      // Lookup by name for the SqlProcedureNonQuery kind, giving null for an absent name or for
      // any node failing that check.
      var child =
        Node.Child( typedRuleSet.Structure.Function, name ) as TreeNode;
      // Function
      if
      (
        child != null &&
        child.Is( typedRuleSet.Structure.SqlProcedureNonQuery )
      )
      {
        return Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQuery.New( typedRuleSet, child );
      }
      else
      {
        return null;
      }
    }


    public
      SqlProceduresNonQuery
    SqlProceduresNonQuery
    {
      get
      {
        // Builds the SqlProceduresNonQuery collection from the matching Function children.
        var list = new List< SqlProcedureNonQuery >();
        foreach
        (
          TreeNode child in
          Node.Children( typedRuleSet.Structure.Function )
        )
        {
          // Function
          if ( child.Is( typedRuleSet.Structure.SqlProcedureNonQuery ) )
          {
            list.Add
            (
              Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQuery.New( typedRuleSet, child )
            );
          }
        }
        return new SqlProceduresNonQuery( typedRuleSet, list );
      }
    }


    public
      SqlProcedureNonQuery
    InsertSqlProcedureNonQuery
    (
      string name,
      Kind sourceKind,
      string storedProcedureName
    )
    {
      // Besides the name and SourceKind link, procedure inserts also set the
      // SqlProcedure__StoredProcedureName field from storedProcedureName, so a node created here
      // carries both values from the start.
      var child =
        Node.InsertChild
        (
          typedRuleSet.Structure.SqlProcedureNonQuery,
          name,
          new StateNode
          (
            TypedRuleSet.Structure.SqlFunction__SourceKind,
            sourceKind == null ? null : sourceKind.Node
          ),
          new FieldValue
          (
            TypedRuleSet.Structure.SqlProcedure__StoredProcedureName,
            storedProcedureName
          )
        );
      return Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQuery.New( typedRuleSet, child );
    }


    public
      SqlProcedureReader
    SqlProcedureReader( string name )
    {
      // Lookup by name for the SqlProcedureReader kind; the Is test runs before New, so a
      // mismatched node yields null instead of an exception.
      var child =
        Node.Child( typedRuleSet.Structure.Function, name ) as TreeNode;
      // Function
      if
      (
        child != null &&
        child.Is( typedRuleSet.Structure.SqlProcedureReader )
      )
      {
        return Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReader.New( typedRuleSet, child );
      }
      else
      {
        return null;
      }
    }


    public
      SqlProceduresReader
    SqlProceduresReader
    {
      get
      {
        // Collects the SqlProcedureReader children into a SqlProceduresReader collection, empty
        // when none match.
        var list = new List< SqlProcedureReader >();
        foreach
        (
          TreeNode child in
          Node.Children( typedRuleSet.Structure.Function )
        )
        {
          // Function
          if ( child.Is( typedRuleSet.Structure.SqlProcedureReader ) )
          {
            list.Add
            (
              Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReader.New( typedRuleSet, child )
            );
          }
        }
        return new SqlProceduresReader( typedRuleSet, list );
      }
    }


    public
      SqlProcedureReader
    InsertSqlProcedureReader
    (
      string name,
      Kind sourceKind,
      string storedProcedureName
    )
    {
      // Inserts a SqlProcedureReader node with the same three values as
      // InsertSqlProcedureNonQuery: the name, the SourceKind link (null allowed) and the stored
      // procedure name.
      var child =
        Node.InsertChild
        (
          typedRuleSet.Structure.SqlProcedureReader,
          name,
          new StateNode
          (
            TypedRuleSet.Structure.SqlFunction__SourceKind,
            sourceKind == null ? null : sourceKind.Node
          ),
          new FieldValue
          (
            TypedRuleSet.Structure.SqlProcedure__StoredProcedureName,
            storedProcedureName
          )
        );
      return Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReader.New( typedRuleSet, child );
    }


    public
      SqlServiceInfos
    SqlServiceInfos
    {
      get
      {
        // Reads the children under the SqlServiceInfo__SqlService role and converts them with
        // SqlServiceInfos_Convert before wrapping them in a SqlServiceInfos collection.
        return
          new SqlServiceInfos
          (
            typedRuleSet,
            SqlServiceInfos_Convert
            (
              Node.Children( typedRuleSet.Structure.SqlServiceInfo__SqlService )
            )
          );
      }
    }


    private
      List< SqlServiceInfo >
    SqlServiceInfos_Convert( IEnumerable< Node > kindNodes )
    {
      var list = new List< SqlServiceInfo >();
      // Each node is cast to HeapNode, which throws InvalidCastException for a node of another
      // class; the list keeps the order of the input sequence.
      foreach( var node in kindNodes )
      {
        list.Add
        (
          SqlServiceInfo.New( typedRuleSet, ( HeapNode )node )
        );
      }
      return list;
    }
  }
}
