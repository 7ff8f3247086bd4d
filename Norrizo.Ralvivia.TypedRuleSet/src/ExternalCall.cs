/*
 * Wraps an external-call tree node and exposes its linked external function as a typed object,
 * through a factory whose only recognised kind is the SQL call.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public abstract class ExternalCall:OutgoingAction
  {    
    protected ExternalCall(TypedRuleSet typedRuleSet, TreeNode externalCallTreeNode):base(typedRuleSet, externalCallTreeNode){}

    internal static new ExternalCall New(TypedRuleSet typedRuleSet, TreeNode externalCallTreeNode)
    {
      if (externalCallTreeNode==null) return null;
      // Only SQL calls get a wrapper, and every other node type falls through to the
      // ArgumentException; a null node gives null.
      if (externalCallTreeNode.Is(typedRuleSet.Structure.SqlCall)) return SqlCall.New(typedRuleSet, externalCallTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
            

    public ExternalFunction ExternalFunction
    {
      get {
        TreeNode res=TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction];
        ExternalFunction externalFunction=ExternalFunction.New(typedRuleSet, res);
        return externalFunction;}
      // Assigning null clears the link; otherwise the wrapped node is stored, with the rule set's
      // role node passed on the write.
      set {if (value==null) TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=null; else TreeNode[typedRuleSet.Structure.ExternalCall__ExternalFunction, typedRuleSet.RoleNode]=value.Node;}
    }
  }
}
