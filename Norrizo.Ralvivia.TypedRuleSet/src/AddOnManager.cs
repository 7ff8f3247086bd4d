/*
 * Wraps an OnlyNode of the AddOnManager structure type and exposes its URL and PublicKey fields
 * and its ServerAddOn and ClientAddOn children as typed objects. The New factory turns a null node
 * into null, accepts only nodes whose type is the structure's AddOnManager entry, and throws
 * ArgumentException for any other type. Field reads use the node indexer keyed by a structure
 * field, and writes also pass the rule set's RoleNode. Each child kind can be fetched by rank,
 * listed in full, or inserted with a name, file name and description and then wrapped.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  using global::Norrizo.Ralvivia.WritableNodeSet;
  
  public class AddOnManager : __TypedRuleSetObject
  {
    /// <summary>
    /// The cast cannot fail for instances built here, because the only constructor takes an
    /// OnlyNode.
    /// </summary>
    public OnlyNode OnlyNode { get { return (OnlyNode) Node; } }

    protected AddOnManager(TypedRuleSet typedRuleSet, OnlyNode addOnManagerOnlyNode) 
      : base(typedRuleSet, addOnManagerOnlyNode)
    { }

    internal static AddOnManager New(TypedRuleSet typedRuleSet, OnlyNode addOnManagerOnlyNode)
    {
      // A missing node yields a null wrapper rather than an exception, so callers must check the
      // result.
      if (addOnManagerOnlyNode == null) return null;

      if (addOnManagerOnlyNode.Is(typedRuleSet.Structure.AddOnManager)) 
        return new AddOnManager(typedRuleSet, addOnManagerOnlyNode);

      // Reached only when the node exists but has another structure type.
      throw new System.ArgumentException("Unexpected type of OnlyNode.");
    }

    public Root Root { get { return typedRuleSet.Root; } }

    public string URL
    {
      get { return OnlyNode[typedRuleSet.Structure.AddOnManager__URL]; }
      // Unlike the getter, the setter passes typedRuleSet.RoleNode as a second index; keep both
      // arguments when adding fields.
      set { OnlyNode[typedRuleSet.Structure.AddOnManager__URL, typedRuleSet.RoleNode] = value; }
    }

    public string PublicKey
    {
      get { return OnlyNode[typedRuleSet.Structure.AddOnManager__PublicKey]; }
      set { OnlyNode[typedRuleSet.Structure.AddOnManager__PublicKey, typedRuleSet.RoleNode] = value; }
    }

    public ServerAddOn ServerAddOn(int rank)
    {
      // The rank is handed straight to Node.Child, and whatever node comes back is wrapped by
      // ServerAddOn.New.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode serverAddOnTreeNode = Node.Child(typedRuleSet.Structure.ServerAddOn, rank);
      return Ralvivia.TypedRuleSet.ServerAddOn.New(typedRuleSet, serverAddOnTreeNode);
    }

    public ServerAddOns ServerAddOns
    {
      get
      {
        // Each read walks the children again and builds a new ServerAddOns, so cache the result
        // inside loops.
        List<ServerAddOn> addProductionCounterGroupEnumerator = new List<ServerAddOn>();
        foreach (Ralvivia.WritableNodeSet.TreeNode serverAddOnTreeNode in Node.Children(typedRuleSet.Structure.ServerAddOn))
        {
          addProductionCounterGroupEnumerator.Add(Ralvivia.TypedRuleSet.ServerAddOn.New(typedRuleSet, serverAddOnTreeNode));
        }
        return new ServerAddOns(typedRuleSet, addProductionCounterGroupEnumerator);
      }
    }

    public ServerAddOn InsertServerAddOn(string name, string fileName, string description)
    {
      // The new child gets its three field values in the same InsertChild call as the node is
      // created.
      TreeNode childServerAddOnTreeNode = Node.InsertChild(
        typedRuleSet.Structure.ServerAddOn, null,
        new FieldValue(TypedRuleSet.Structure.ServerAddOn__Name, name),
        new FieldValue(TypedRuleSet.Structure.ServerAddOn__FileName, fileName),
        new FieldValue(TypedRuleSet.Structure.ServerAddOn__Description, description));
      return Ralvivia.TypedRuleSet.ServerAddOn.New(typedRuleSet, childServerAddOnTreeNode);
    }

    public ClientAddOn ClientAddOn(int rank)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode clientAddOnTreeNode = Node.Child(typedRuleSet.Structure.ClientAddOn, rank);
      return Ralvivia.TypedRuleSet.ClientAddOn.New(typedRuleSet, clientAddOnTreeNode);
    }

    public ClientAddOns ClientAddOns
    {
      get
      {
        List<ClientAddOn> clientAddOnEnumerator = new List<ClientAddOn>();
        foreach (Ralvivia.WritableNodeSet.TreeNode clientAddOnTreeNode in Node.Children(typedRuleSet.Structure.ClientAddOn))
        {
          clientAddOnEnumerator.Add(Ralvivia.TypedRuleSet.ClientAddOn.New(typedRuleSet, clientAddOnTreeNode));
        }
        return new ClientAddOns(typedRuleSet, clientAddOnEnumerator);
      }
    }

    public ClientAddOn InsertClientAddOn(string name, string fileName, string description)
    {
      TreeNode childClientAddOnTreeNode = Node.InsertChild(
        typedRuleSet.Structure.ClientAddOn, null,
        new FieldValue(TypedRuleSet.Structure.ClientAddOn__Name, name),
        new FieldValue(TypedRuleSet.Structure.ClientAddOn__FileName, fileName),
        new FieldValue(TypedRuleSet.Structure.ClientAddOn__Description, description));
      return Ralvivia.TypedRuleSet.ClientAddOn.New(typedRuleSet, childClientAddOnTreeNode);
    }
  }
}
