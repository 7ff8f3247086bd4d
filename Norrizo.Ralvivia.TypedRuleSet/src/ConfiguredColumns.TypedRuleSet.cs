/*
 * Wraps a list of ConfiguredColumn items tied to one TypedRuleSet and derives per-column values
 * from it. ConfiguredViews puts each column's ConfiguredView into a UniqueLinkedList, in
 * enumeration order, and wraps it with the same TypedRuleSet.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
#pragma warning disable 649
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ConfiguredColumns : __TypedRuleSetObjectList<ConfiguredColumn>
	{
		internal ConfiguredColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<ConfiguredColumn> enumerator)
			:
			base(typedRuleSet, enumerator)
		{
		}
		internal ConfiguredColumns(TypedRuleSet typedRuleSet, List<ConfiguredColumn> enumerator)
			:
			base(typedRuleSet, enumerator)
		{
		}
		public ConfiguredViews ConfiguredViews
		{
			get
			{
				UniqueLinkedList<ConfiguredView>list=new UniqueLinkedList<ConfiguredView>();
				foreach (ConfiguredColumn element in this)
				{
					list.Add(element.ConfiguredView);
				}
				return new ConfiguredViews(typedRuleSet,list);
			}
		}
		public List<int> CreationOrders
		{
			get
			{
				// A new list is built on every read, so changing it does not change the columns;
				// an empty collection gives an empty list.
				List<int> result=new List<int>();
				foreach (ConfiguredColumn element in this)
				{
					result.Add(element.CreationOrder);
				}
				return result;
			}
		}
	}
	
}
