/*
 * Base wrapper for actions stored as tree nodes under an incoming event's heap node. The factory
 * dispatches to node-action, message or external-call wrappers, and plain properties read and
 * write the node's values. The evaluation order lives in the node's key, which also drives sorting
 * through CompareTo. IsMessage and IsOutgoingNodeAction evaluate global expressions against this
 * node inside a short read transaction.
 */
using System;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public abstract class OutgoingAction:__TypedRuleSetObject, IComparable
  {    
    public TreeNode TreeNode {get {return (TreeNode)Node;}}
    protected OutgoingAction(TypedRuleSet typedRuleSet, TreeNode outgoingActionTreeNode):base(typedRuleSet, outgoingActionTreeNode){}

    internal static new OutgoingAction New(TypedRuleSet typedRuleSet, TreeNode outgoingActionTreeNode)
    {
      if (outgoingActionTreeNode==null) return null;
      // No plain OutgoingAction is ever built: a node matching none of the three kinds throws
      // ArgumentException.
      if (outgoingActionTreeNode.Is(typedRuleSet.Structure.OutgoingNodeAction)) return OutgoingNodeAction.New(typedRuleSet, outgoingActionTreeNode);
      if (outgoingActionTreeNode.Is(typedRuleSet.Structure.Message)) return Message.New(typedRuleSet, outgoingActionTreeNode);
      if (outgoingActionTreeNode.Is(typedRuleSet.Structure.ExternalCall)) return ExternalCall.New(typedRuleSet, outgoingActionTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
            

    public int EvaluationOrder 
    {
      // A key that is not an int, including a missing one, reads as -1, so such actions sort
      // before any action with order 0 or more; for example, key 3 reads as 3.
      get {return (TreeNode.Key as int?)??-1;}
      // Writing replaces the node's key itself rather than a property value.
      set {TreeNode.UpdateKey(value);}
    }
    public IncomingEvent IncomingEvent
    {
      get {
          // The event is this tree node's parent heap node, wrapped through the event factory.
          HeapNode res=TreeNode.ParentHeapNode;
          IncomingEvent incomingEvent=IncomingEvent.New(typedRuleSet, res);
          return incomingEvent;}
    }
    public string Condition{get{return (string)TreeNode[typedRuleSet.Structure.OutgoingAction__Condition];}set{TreeNode[typedRuleSet.Structure.OutgoingAction__Condition, typedRuleSet.RoleNode]=value;}}
    public bool BreaksIfConditionIsTrue{get{return (bool)TreeNode[typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue];}set{TreeNode[typedRuleSet.Structure.OutgoingAction__BreaksIfConditionIsTrue, typedRuleSet.RoleNode]=value;}}
    public string Description{get{return (string)TreeNode[typedRuleSet.Structure.OutgoingAction__Description];}set{TreeNode[typedRuleSet.Structure.OutgoingAction__Description, typedRuleSet.RoleNode]=value;}}
    public DataProcessingLocation DataProcessingLocation
    {
      get {
        TreeNode res=TreeNode[typedRuleSet.Structure.OutgoingAction__DataProcessingLocation];
        DataProcessingLocation dataProcessingLocation=DataProcessingLocation.New(typedRuleSet, res);
        return dataProcessingLocation;}
      // Null clears the location link; otherwise the wrapped node is stored.
      set {if (value==null) TreeNode[typedRuleSet.Structure.OutgoingAction__DataProcessingLocation, typedRuleSet.RoleNode]=null; else TreeNode[typedRuleSet.Structure.OutgoingAction__DataProcessingLocation, typedRuleSet.RoleNode]=value.Node;}
    }
    public bool IsMessage
    {
      get {
        
        bool? res;
        // The transaction is opened over the rule set's node set only for the evaluation and is
        // disposed before the result is checked.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          res= typedRuleSet.Global.OutgoingAction.IsMessageExpression.Evaluate(Node, transaction);
                };
        // A null evaluation result is treated as an application error, not as false.
        if(res!=null) return (bool)res; else throw new ApplicationErrorException("Evaluation of bool IsMessage should not return null");
      }
    }
    public bool IsOutgoingNodeAction
    {
      get {
        
        bool? res;
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          res= typedRuleSet.Global.OutgoingAction.IsOutgoingNodeActionExpression.Evaluate(Node, transaction);
                };
        if(res!=null) return (bool)res; else throw new ApplicationErrorException("Evaluation of bool IsOutgoingNodeAction should not return null");
      }
    }
    public int CompareTo(object obj)
    {
      // Sorts by EvaluationOrder; for example, orders 1 and -1 compare as positive. Any
      // non-OutgoingAction argument throws ArgumentException.
      if (obj is OutgoingAction) return this.EvaluationOrder.CompareTo((obj as OutgoingAction).EvaluationOrder);
      throw new ArgumentException("Cannot compare a OutgoingAction with a " +obj.GetType().ToString());
    }    
  }





}
