/*
 * Typed list of DsetaClassFilter objects in a TypedRuleSet. It offers views of each filter's
 * Config, Code and Description, sorts by Code or Description, and a bulk Description setter. It
 * also reaches the DsetaClassFiltering objects linked under each filter's node. Every view walks
 * the list in its current order and passes typedRuleSet on to the new wrapper.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class DsetaClassFilters : __TypedRuleSetObjectList<DsetaClassFilter>
	{
		internal DsetaClassFilters(TypedRuleSet typedRuleSet, UniqueLinkedList<DsetaClassFilter> enumerator) :
			base(typedRuleSet, enumerator) { }

		internal DsetaClassFilters(TypedRuleSet typedRuleSet, List<DsetaClassFilter> enumerator) :
			base(typedRuleSet, enumerator) { }

		public Configs Configs
		{
			get
			{
				var configs = new UniqueLinkedList<Config>();
				foreach (var filter in this) { configs.Add(filter.Config); }
				return new Configs(typedRuleSet, configs);
			}
		}

		public System.Collections.Generic.List<string> Codes
		{
			get
			{
				var strs = new System.Collections.Generic.List<string>();
				foreach (var dsetaClassFilter in this) { strs.Add(dsetaClassFilter.Code); }
				return strs;
			}
		}

		public DsetaClassFilters SortByCode()
		{
			// string.Compare sorts ascending and puts null before any string, and the base Sort
			// result is cast back to this type.
			return (DsetaClassFilters)Sort((dsetaClassFilter1, dsetaClassFilter2) =>
			{
				return string.Compare(dsetaClassFilter1.Code, dsetaClassFilter2.Code);
			});
		}

		public System.Collections.Generic.List<string> Descriptions
		{
			get
			{
				var strs = new System.Collections.Generic.List<string>();
				foreach (var dsetaClassFilter in this) { strs.Add(dsetaClassFilter.Description); }
				return strs;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			// All assignments run inside one TypedRuleSetBuffer scope, and Send runs once after
			// the loop, before the buffer is disposed. On an empty list, Send runs with nothing
			// assigned.
			using (var dsetaClassFilterBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var dsetaClassFilter in this)
				{
					dsetaClassFilter.Description = value;
				}
				dsetaClassFilterBuffer.Send();
			}
		}

		public DsetaClassFilters SortByDescription()
		{
			return (DsetaClassFilters)Sort((dsetaClassFilter1, dsetaClassFilter2) =>
			{
				return string.Compare(dsetaClassFilter1.Description, dsetaClassFilter2.Description);
			});
		}

		public DsetaClassFilterings DsetaClassFilterings
		{
			get
			{
				var dsetaClassFilterings = new UniqueLinkedList<DsetaClassFiltering>();
				foreach (DsetaClassFilter filter in this)
				{
					// Children yields every link under the DsetaClassFiltering__DsetaClassFilter
					// key. A filter with none adds nothing, and a filter with several adds each
					// one.
					foreach (WritableNodeSet.LinkNode edge in filter.Node.Children(typedRuleSet.Structure.DsetaClassFiltering__DsetaClassFilter))
					{
						dsetaClassFilterings.Add(DsetaClassFiltering.New(typedRuleSet, edge));
					}
				}
				return new DsetaClassFilterings(typedRuleSet, dsetaClassFilterings);
			}
		}
	}
}
