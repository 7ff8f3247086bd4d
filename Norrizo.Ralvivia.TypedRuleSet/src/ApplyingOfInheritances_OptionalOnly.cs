/*
 * Wraps a list of ApplyingOfInheritance_OptionalOnly items bound to one TypedRuleSet. It projects
 * each item's BaseMonoParentKind, InheritanceLayer and Rank into new collections, and it can write
 * one Rank to every item. Projections are rebuilt on each read in enumeration order. The bulk
 * write routes all of its assignments through a single TypedRuleSetBuffer.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
public class ApplyingOfInheritances_OptionalOnly : __TypedRuleSetObjectList<ApplyingOfInheritance_OptionalOnly>
{
	internal ApplyingOfInheritances_OptionalOnly(TypedRuleSet typedRuleSet, UniqueLinkedList<ApplyingOfInheritance_OptionalOnly> enumerator)
		: base(typedRuleSet, enumerator)
	{
	}
	internal ApplyingOfInheritances_OptionalOnly(TypedRuleSet typedRuleSet, List<ApplyingOfInheritance_OptionalOnly> enumerator)
		: base(typedRuleSet, enumerator)
	{
	}

	public BaseMonoParentKinds BaseMonoParentKinds
	{
		get
		{
			UniqueLinkedList<BaseMonoParentKind> basephyLogicalKinds = new UniqueLinkedList<BaseMonoParentKind>();
			foreach (ApplyingOfInheritance_OptionalOnly applyingOfInheritance in this)
			{
				basephyLogicalKinds.Add(applyingOfInheritance.BaseMonoParentKind);
			}
			return new BaseMonoParentKinds(typedRuleSet, basephyLogicalKinds);
		}
	}
	public InheritanceLayers InheritanceLayers
	{
		get
		{
			UniqueLinkedList<InheritanceLayer> inheritanceLayers = new UniqueLinkedList<InheritanceLayer>();
			foreach (ApplyingOfInheritance_OptionalOnly applyingOfInheritance in this)
			{
				inheritanceLayers.Add(applyingOfInheritance.InheritanceLayer);
			}
			return new InheritanceLayers(typedRuleSet, inheritanceLayers);
		}
	}
	public List<int> Ranks
	{
		get
		{
			// A plain List, so equal ranks repeat: items ranked 2, 2 and 5 give [2, 2, 5].
			List<int> value = new List<int>();
			foreach (ApplyingOfInheritance_OptionalOnly applyingOfInheritance in this)
			{
				value.Add(applyingOfInheritance.Rank);
			}
			return value;
		}
	}
	public void SetRankAcrossList(int value)
	{
		using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
		{
			foreach (ApplyingOfInheritance_OptionalOnly applyingOfInheritance in this)
			{
				applyingOfInheritance.Rank = value;
			}
			// Send is reached only after every assignment succeeds; if one throws, the using block
			// still disposes the buffer, but Send is skipped.
			typedRuleSetBuffer.Send();
		}
	}
}
}
