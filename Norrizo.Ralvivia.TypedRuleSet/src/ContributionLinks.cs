/*
 * Gathers related objects from a list of ContributionLink items bound to one TypedRuleSet. Each
 * getter walks the links in order and collects one object per link, or for column contributors one
 * per matching child link node, into a UniqueLinkedList. That list is then wrapped in the typed
 * list class that shares the same typedRuleSet. No property here writes to the links.
 */
using System.Collections.Generic;
using _System = System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ContributionLinks : __TypedRuleSetObjectList<ContributionLink>
  {
    internal ContributionLinks(TypedRuleSet typedRuleSet, UniqueLinkedList<ContributionLink> enumerator) : base(typedRuleSet, enumerator) { }
    internal ContributionLinks(TypedRuleSet typedRuleSet, List<ContributionLink> enumerator) : base(typedRuleSet, enumerator) { }

    public BaseHeapKinds BaseHeapKinds
    {
      get
      {
        UniqueLinkedList<BaseHeapKind> result = new UniqueLinkedList<BaseHeapKind>();

        foreach (ContributionLink item in this)
        {
          result.Add(item.BaseHeapKind);
        }

        return new BaseHeapKinds(typedRuleSet, result);
      }
    }

    public DsetaClasses ContributorDsetaClasses
    {
      get
      {
        UniqueLinkedList<DsetaClass> result = new UniqueLinkedList<DsetaClass>();

        foreach (ContributionLink item in this)
        {
          result.Add(item.ContributorDsetaClass);
        }

        return new DsetaClasses(typedRuleSet, result);
      }
    }

    public TextStyles NodeTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
        TextStyle nodeTextStyle;

        foreach (ContributionLink item in this)
        {
          // Whatever NodeTextStyle returns is added as is; no null check is made here.
          nodeTextStyle = item.NodeTextStyle;
          result.Add(nodeTextStyle);
        }

        return new TextStyles(this.typedRuleSet, result);
      }
    }

    public TextAlignments NodeTextAlignments
    {
      get
      {
        UniqueLinkedList<TextAlignment> result = new UniqueLinkedList<TextAlignment>();
        TextAlignment nodeTextAlignment;

        foreach (ContributionLink item in this)
        {
          nodeTextAlignment = item.NodeTextAlignment;
          result.Add(nodeTextAlignment);
        }

        return new TextAlignments(this.typedRuleSet, result);
      }
    }

    public ContributorNodeColumnContributors ContributorNodeColumnContributors
    {
      get
      {
        UniqueLinkedList<ContributorNodeColumnContributor> result = new UniqueLinkedList<ContributorNodeColumnContributor>();
        LinkNode linkNode;

        foreach (ContributionLink item in this)
        {
          // Children are filtered by the ContributorNodeColumnContributor__ContributionLink key,
          // cast to the WritableNodeSet KeyKind type. A link with no such children adds nothing,
          // and a child that is not a LinkNode makes the cast throw.
          foreach (Node child in item.Node.Children((Norrizo.Ralvivia.WritableNodeSet.KeyKind)this.typedRuleSet.Structure.ContributorNodeColumnContributor__ContributionLink))
          {
            linkNode = (LinkNode)child;
            result.Add(ContributorNodeColumnContributor.New(this.typedRuleSet, linkNode));
          }
        }

        // An empty list, or links with no matching children, give an empty
        // ContributorNodeColumnContributors.
        return new ContributorNodeColumnContributors(this.typedRuleSet, result);
      }
    }
  }
}
