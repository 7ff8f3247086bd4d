/*
 * Narrows an SQL call to a procedure call, dispatching to non-query or reader wrappers and viewing
 * the called function as an SQL procedure.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public abstract class SqlCallProcedure:SqlCall
  {    
    protected SqlCallProcedure(TypedRuleSet typedRuleSet, TreeNode sqlCallProcedureTreeNode):base(typedRuleSet, sqlCallProcedureTreeNode){}

    internal static new SqlCallProcedure New(TypedRuleSet typedRuleSet, TreeNode sqlCallProcedureTreeNode)
    {
      if (sqlCallProcedureTreeNode==null) return null;
      if (sqlCallProcedureTreeNode.Is(typedRuleSet.Structure.SqlCallProcedureNonQuery)) return SqlCallProcedureNonQuery.New(typedRuleSet, sqlCallProcedureTreeNode);
      if (sqlCallProcedureTreeNode.Is(typedRuleSet.Structure.SqlCallProcedureReader)) return SqlCallProcedureReader.New(typedRuleSet, sqlCallProcedureTreeNode);
      // An SQL procedure call node that is neither non-query nor reader throws ArgumentException.
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
            

    public SqlProcedure SqlProcedure
    {
      get {
        // Uses the same stored link as ExternalFunction and SqlFunction, wrapped by the procedure
        // factory instead; a null write clears it.
        TreeNode res=TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction];
        SqlProcedure sqlProcedure=SqlProcedure.New(typedRuleSet, res);
        return sqlProcedure;}
      set {if (value==null) TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=null; else TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=value.Node;}
    }
  }
}
