using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
 
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>Provides access to objects named <c>BackwardEdge</c> in the <see cref="Global"/> NodeSet.</summary>
  /// <remarks>
  /// Note that this class should only be used in  methods defined in RuleSets, 
  /// and not in methods defined in a PlugIn.
  /// </remarks>
#if !DISABLE_ALL_MULTITHREADING
  [Norrizo.Ralvivia.NodeSet.Multithreading.Shared]
#endif
  public class BackwardEdgeGlobal : __TypedRuleSetGlobal
  {
    private TypedRuleSet typedRuleSet;
 
    // DO NOT CALL THIS CONSTRUCTOR YOURSELF - an instance of this class is passed to RuleSets automatically by our preprocessor
    public BackwardEdgeGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
 
    /// <summary>An event that is activated when an object of this type is about to be changed, and isn't new.</summary>
    public event EventDelegate BeforeChange
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>An event that is activated when an object of this type is about to be deleted.</summary>
    public event EventDelegate BeforeDelete
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>An event that is activated after an object of this type has been changed, and wasn't new.</summary>
    public event EventDelegate AfterChange
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>An event that is activated after an object of this type has been inserted.</summary>
    public event EventDelegate AfterInsert
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>An event that is activated after an object of this type has been deleted.</summary>
    public event EventDelegate AfterDelete
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>An event that is activated after all the events that were activated by a particular
    ///          change to an object of this type have been processed.</summary>
    public event EventDelegate JustAfterChange
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>An event that is activated after all the events that were activated by a particular
    ///          insertion of an object of this type have been processed.</summary>
    public event EventDelegate JustAfterInsert
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>An event that is activated after all the events that were activated by a particular
    ///          deletion of an object of this type have been processed.</summary>
    public event EventDelegate JustAfterDelete
    {
      add
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        ((WritableNodeSet.Kind) typedRuleSet.Structure.BackwardEdge).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
 
    /// <summary>Represents a RuleSet-method attached to one or more events in the RuleSet.</summary>
    /// <param name="backwardEdge">When the Method is called, 
    ///          this parameter is initialized to the <see cref= "BackwardEdge"/> that was updated.</param>
    /// <param name="advancedDetails">When the method is called, this parameter is initialized 
    ///          to an instance of <see cref="EventContextArgs"/> that provides access to 
    ///          additional information about the change to the NodeSet.</param>
    public delegate void EventDelegate(BackwardEdge backwardEdge, EventContextArgs advancedDetails);
 
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
 
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
 
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function((BackwardEdge) _InterfaceManager.TypedEdgeNew(this.typedRuleSet, (OnlyNode) updatedNode), new EventContextArgs(args, this.typedRuleSet));
      }
    }
 
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
 
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
 
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function((BackwardEdge) _InterfaceManager.TypedEdgeNew(this.typedRuleSet, (OnlyNode) updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
      }
    }
 
    /// <summary>Represents a RuleSet-method attached to one or more events in the RuleSet, and also notified
    ///          with a list of 0 or more parameters.</summary>
    /// <param name="backwardEdge">When the Method is called, 
    ///          this parameter is initialized to the <see cref= "BackwardEdge"/> that was updated.</param>
    /// <param name = "parameters">When the method is called, this parameter is initialized
    ///          to an array of 0 or more arbitrary parameters sent by the Event-notifier.</param>
    /// <param name="advancedDetails">When the method is called, this parameter is initialized 
    ///          to an instance of <see cref="EventContextArgs"/> that provides access to 
    ///          additional information about the change to the NodeSet.</param>
    public delegate void EventWithParametersDelegate(BackwardEdge backwardEdge, String[] parameters, EventContextArgs advancedDetails);
  }
}
