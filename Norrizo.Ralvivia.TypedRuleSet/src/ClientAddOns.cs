/*
 * Wraps a list of ClientAddOn objects tied to one TypedRuleSet and gives bulk access to their
 * fields. Getters walk the items in enumeration order and collect one field each, either as a
 * plain List with one entry per item or wrapped in another typed list bound to the same
 * typedRuleSet. Setters assign one value to every item inside a TypedRuleSetBuffer and call Send
 * after the loop. Sort helpers pass a string.Compare comparison to the base Sort and cast the
 * result back to ClientAddOns.
 */
using System.Collections.Generic;
using _System = System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ClientAddOns : __TypedRuleSetObjectList<ClientAddOn>
  {
    /// <summary>
    /// Both constructors only hand the rule set and the source sequence to the base class; being
    /// internal, they can only be called from this assembly.
    /// </summary>
    internal ClientAddOns(TypedRuleSet typedRuleSet, UniqueLinkedList<ClientAddOn> enumerator) : base(typedRuleSet, enumerator) { }
    internal ClientAddOns(TypedRuleSet typedRuleSet, List<ClientAddOn> enumerator) : base(typedRuleSet, enumerator) { }

    public AddOnManagers AddOnManagers
    {
      get
      {
        UniqueLinkedList<AddOnManager> result = new UniqueLinkedList<AddOnManager>();

        foreach (ClientAddOn item in this)
        {
          // Each add-on's AddOnManager is added to a UniqueLinkedList, and that list is wrapped
          // with the same typedRuleSet as this one.
          result.Add(item.AddOnManager);
        }

        return new AddOnManagers(typedRuleSet, result);
      }
    }

    public List<int> Ranks
    {
      get
      {
        // A plain List keeps one rank per item in order, duplicates included: items ranked 3, 3, 1
        // give [3, 3, 1].
        List<int> result = new List<int>();

        foreach (ClientAddOn item in this)
        {
          result.Add(item.Rank);
        }

        return result;
      }
    }

    public List<string> Names
    {
      get
      {
        List<string> result = new List<string>();

        foreach (ClientAddOn item in this)
        {
          result.Add(item.Name);
        }

        return result;
      }
    }

    public void SetNameAcrossList(string value)
    {
      // Send is only reached when every assignment succeeds; if a setter throws, the using
      // statement still disposes the buffer but Send is skipped. An empty list still opens the
      // buffer and calls Send.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ClientAddOn item in this)
        {
          item.Name = value;
        }

        buffer.Send();
      }
    }

    public ClientAddOns SortByName()
    {
      // string.Compare orders null before any string, so names null, "b", "a" come out as null,
      // "a", "b". The cast needs the base Sort to return an object whose runtime type is
      // ClientAddOns.
      return (ClientAddOns)Sort((ClientAddOn clientAddOn1, ClientAddOn clientAddOn2) => string.Compare(clientAddOn1.Name, clientAddOn2.Name));
    }

    public List<string> FileNames
    {
      get
      {
        List<string> result = new List<string>();

        foreach (ClientAddOn item in this)
        {
          result.Add(item.FileName);
        }

        return result;
      }
    }

    public void SetFileNameAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ClientAddOn item in this)
        {
          item.FileName = value;
        }

        buffer.Send();
      }
    }

    public ClientAddOns SortByFileName()
    {
      return (ClientAddOns)Sort((ClientAddOn clientAddOn1, ClientAddOn clientAddOn2) => string.Compare(clientAddOn1.FileName, clientAddOn2.FileName));
    }

    public List<string> Descriptions
    {
      get
      {
        List<string> result = new List<string>();

        foreach (ClientAddOn item in this)
        {
          result.Add(item.Description);
        }

        return result;
      }
    }

    public void SetDescriptionAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ClientAddOn item in this)
        {
          item.Description = value;
        }

        buffer.Send();
      }
    }

    public ClientAddOns SortByDescription()
    {
      return (ClientAddOns)Sort((ClientAddOn clientAddOn1, ClientAddOn clientAddOn2) => string.Compare(clientAddOn1.Description, clientAddOn2.Description));
    }

    public List<bool> Mandatories
    {
      get
      {
        List<bool> result = new List<bool>();

        foreach (ClientAddOn item in this)
        {
          result.Add(item.Mandatory);
        }

        return result;
      }
    }

    public void SetMandatoryAcrossList(bool value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (ClientAddOn item in this)
        {
          item.Mandatory = value;
        }

        buffer.Send();
      }
    }

    public ClientAddOnRoleKinds ClientAddOnRoleKinds
    {
      get
      {
        UniqueLinkedList<ClientAddOnRoleKind> result = new UniqueLinkedList<ClientAddOnRoleKind>();
        LinkNode linkNode;

        foreach (ClientAddOn item in this)
        {
          // For each add-on, children under the ClientAddOnRoleKind__ClientAddOn key are read, and
          // each one is cast to LinkNode; any other node type makes the cast throw
          // InvalidCastException.
          foreach (Node child in item.Node.Children((Norrizo.Ralvivia.WritableNodeSet.KeyKind)this.typedRuleSet.Structure.ClientAddOnRoleKind__ClientAddOn))
          {
            linkNode = (LinkNode)child;
            result.Add(ClientAddOnRoleKind.New(this.typedRuleSet, linkNode));
          }
        }

        return new ClientAddOnRoleKinds(this.typedRuleSet, result);
      }
    }
  }
}
