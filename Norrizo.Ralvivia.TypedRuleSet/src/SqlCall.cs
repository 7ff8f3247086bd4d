/*
 * Narrows an external call to an SQL call, choosing a script or procedure wrapper and exposing the
 * called function as an SQL function plus a service info string.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public abstract class SqlCall:ExternalCall
  {    
    protected SqlCall(TypedRuleSet typedRuleSet, TreeNode sqlCallTreeNode):base(typedRuleSet, sqlCallTreeNode){}

    internal static new SqlCall New(TypedRuleSet typedRuleSet, TreeNode sqlCallTreeNode)
    {
      if (sqlCallTreeNode==null) return null;
      // Only script and procedure nodes are accepted, so any other SQL call node throws
      // ArgumentException.
      if (sqlCallTreeNode.Is(typedRuleSet.Structure.SqlCallScript)) return SqlCallScript.New(typedRuleSet, sqlCallTreeNode);
      if (sqlCallTreeNode.Is(typedRuleSet.Structure.SqlCallProcedure)) return SqlCallProcedure.New(typedRuleSet, sqlCallTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
            

    public SqlFunction SqlFunction
    {
      get {
        // Reads the same ExternalCall__ExternalFunction link as the inherited ExternalFunction, so
        // setting either one replaces the value seen through both.
        TreeNode res=TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction];
        SqlFunction sqlFunction=SqlFunction.New(typedRuleSet, res);
        return sqlFunction;}
      set {if (value==null) TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=null; else TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=value.Node;}
    }
    public string SqlServiceInfo{get{return (string)TreeNode[typedRuleSet.Structure.SqlCall__SqlServiceInfo];}set{TreeNode[typedRuleSet.Structure.SqlCall__SqlServiceInfo, typedRuleSet.RoleNode]=value;}}
  }
}
