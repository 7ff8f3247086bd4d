/*
 * Wraps the ExternalService objects of one TypedRuleSet and derives related collections from them:
 * their configs, their names, and the external-function and function children under each service's
 * node. Each derived collection is rebuilt on every property read by walking the services in list
 * order, so nothing is cached and each result reflects the tree at the moment of the call.
 */
#region Using directives
using System.Collections.Generic; using System;
using Norrizo.Tools.Common;  using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
#endregion
namespace Norrizo.Ralvivia.TypedRuleSet
{
public class ExternalServices : __TypedRuleSetObjectList<ExternalService>
  {
  private static Comparison<ExternalService> externalServiceSorter = (externalService1, externalService2) => string.Compare(externalService1.Name, externalService2.Name);
  internal ExternalServices(TypedRuleSet typedRuleSet, UniqueLinkedList<ExternalService> enumerator) : base(typedRuleSet, enumerator)
    {
    }
  internal ExternalServices(TypedRuleSet typedRuleSet, List<ExternalService> enumerator) : base(typedRuleSet, enumerator)
    {
    }
  public Configs Configs
    {
    get
      {
      var outcome = new UniqueLinkedList<Config>();
      // Each service passes its config to Add, even when services share one; how repeats are
      // handled is left to UniqueLinkedList.
      foreach (var externalService in this) outcome.Add(externalService.Config);
      return new Configs(typedRuleSet, outcome);
      }
    }
  public List<string> Names
    {
    get
      {
      var outcome = new List<string>();
      foreach (var externalService in this) outcome.Add(externalService.Name);
      return outcome;
      }
    }
  public ExternalServices SortByName()
    {
    return (ExternalServices)Sort(ExternalServices.externalServiceSorter);
    }
  public ExternalFunctions ExternalFunctions
    {
    get
      {
      var outcome = new UniqueLinkedList<ExternalFunction>();
      // Only children matching the rule set's ExternalFunction structure entry are taken, and a
      // fresh wrapper is made for each, grouped service by service.
      foreach (var externalService in this)
        foreach (TreeNode treenode in externalService.Node.Children(typedRuleSet.Structure.ExternalFunction)) outcome.Add(ExternalFunction.New(typedRuleSet, treenode));
      return new ExternalFunctions(typedRuleSet, outcome);
      }
    }
  public Functions Functions
    {
    get
      {
      var outcome = new UniqueLinkedList<Function>();
      // Same walk as ExternalFunctions, but selecting the Function children of each service node.
      foreach (var externalService in this) foreach (TreeNode treenode in externalService.Node.Children(typedRuleSet.Structure.Function)) outcome.Add(Function.New(typedRuleSet, treenode));
      return new Functions(typedRuleSet, outcome);
      }
    }
  }
}
