/*
 * Wraps a list of ContributorNodeColumn objects and builds related collections from it. HeapViews
 * and ShowIconInDataGrids read one property from each element. The setter assigns a flag to every
 * element inside a TypedRuleSetBuffer. Columns and ContributorNodeColumnContributors look under
 * each element's node for child nodes of a given structure role and wrap them as typed objects.
 * Each derived collection is built anew on every get and bound to the same typedRuleSet.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class ContributorNodeColumns : __TypedRuleSetObjectList<ContributorNodeColumn> 
 // {{{:UserNamespace:
 // }}}
 {
  internal ContributorNodeColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<ContributorNodeColumn> enumerator) : base(typedRuleSet, enumerator) {}
  internal ContributorNodeColumns(TypedRuleSet typedRuleSet, List<ContributorNodeColumn> enumerator) : base(typedRuleSet, enumerator) {}
  
  // --------------------------------------------------------------------------------
  // HeapViews
  // --------------------------------------------------------------------------------
  public HeapViews HeapViews
  // {{{:OneToOneAxis.HeapView.Role.Code:
  {
    get 
    {
      UniqueLinkedList<HeapView> result = new UniqueLinkedList<HeapView>();
      // One HeapView per element is added in list order. Whether repeated HeapViews are collapsed
      // is left to UniqueLinkedList.
      foreach(ContributorNodeColumn contributorNodeColumn in this) result.Add(contributorNodeColumn.HeapView);
      return new HeapViews(typedRuleSet, result);      
    }
  }
  // }}}

  // --------------------------------------------------------------------------------
  // ShowIconInDataGrids
  // Getters.
  // {{{:Code.Method:
  public List<bool> ShowIconInDataGrids
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(ContributorNodeColumn contributorNodeColumn in this) result.Add(contributorNodeColumn.ShowIconInDataGrid);
      return result;
    }
  }

  public void SetShowIconInDataGridAcrossList(bool value) 
  {
    // Send is called once, after every flag is set. The buffer is still disposed if a setter
    // throws partway through.
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(ContributorNodeColumn contributorNodeColumn in this) contributorNodeColumn.ShowIconInDataGrid = value;  
      buffer.Send();
    }  
  }
// }}}

  // --------------------------------------------------------------------------------
  // Columns
  // {{{:Collection-From-Child.Role.Code:
  // --------------------------------------------------------------------------------
  public Columns Columns
  {
    get
    {
			UniqueLinkedList<Column> result = new UniqueLinkedList<Column>();
			foreach(ContributorNodeColumn __item in this)
      {
				// Child gives back a single node or null for the Column role. Elements without
				// that child are skipped, so the result can be shorter than this list.
				HeapNode childNode = __item.Node.Child(typedRuleSet.Structure.Column);
				if (childNode != null) result.Add(Column.New(typedRuleSet, childNode));
      }
			return new Columns(typedRuleSet, result);
    }
  }
  // }}}
  // --------------------------------------------------------------------------------
  // ContributorNodeColumnContributors
  // {{{:Collection-From-Linkers.ImplicitForward.Kind.Code:
  // --------------------------------------------------------------------------------
  public ContributorNodeColumnContributors ContributorNodeColumnContributors
  {
    get
    {
			UniqueLinkedList<ContributorNodeColumnContributor> result = new UniqueLinkedList<ContributorNodeColumnContributor>();
			foreach(ContributorNodeColumn __item in this)
      {
				// Unlike Columns, this takes every child in the linker role. An element with three
				// linkers adds three entries, and one with none adds nothing.
				NodeList childNodes = __item.Node.Children(typedRuleSet.Structure.ContributorNodeColumnContributor__ContributorNodeColumn);
				foreach(LinkNode childNode in childNodes) result.Add(ContributorNodeColumnContributor.New(typedRuleSet, childNode));
      }
			// The wrapper is new on each read, so it reflects the children present at that moment.
			return new ContributorNodeColumnContributors(typedRuleSet, result);
    }
  }
  // }}}
 }
}
