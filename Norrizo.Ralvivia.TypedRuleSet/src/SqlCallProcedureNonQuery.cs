/*
 * Concrete wrapper for the non-query kind of SQL procedure call, exposing its called function as a
 * non-query procedure.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class SqlCallProcedureNonQuery:SqlCallProcedure
  {    
    protected SqlCallProcedureNonQuery(TypedRuleSet typedRuleSet, TreeNode sqlCallProcedureNonQueryTreeNode):base(typedRuleSet, sqlCallProcedureNonQueryTreeNode){}

    internal static new SqlCallProcedureNonQuery New(TypedRuleSet typedRuleSet, TreeNode sqlCallProcedureNonQueryTreeNode)
    {
      if (sqlCallProcedureNonQueryTreeNode==null) return null;
      // Ends the factory chain that starts in ExternalCall.New: a matching node is wrapped
      // directly here, and any other type throws ArgumentException.
      if (sqlCallProcedureNonQueryTreeNode.Is(typedRuleSet.Structure.SqlCallProcedureNonQuery)) return new SqlCallProcedureNonQuery(typedRuleSet, sqlCallProcedureNonQueryTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
            

    public SqlProcedureNonQuery SqlProcedureNonQuery
    {
      get {
        // All four typed function properties in this class chain read and write the one
        // ExternalCall__ExternalFunction slot, so this is one more view of that link.
        TreeNode res=TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction];
        SqlProcedureNonQuery sqlProcedureNonQuery=SqlProcedureNonQuery.New(typedRuleSet, res);
        return sqlProcedureNonQuery;}
      set {if (value==null) TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=null; else TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=value.Node;}
    }
  }


}
