/*
 * Wraps a list of Administrator objects bound to one TypedRuleSet and adds name listing, name
 * sorting and navigation to each administrator's config and role child nodes. The navigation
 * properties walk every item, look up one child node by the structure's type, wrap the nodes they
 * find, and return them as a new typed list on the same rule set.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using StringList = System.Collections.Generic.List<string>;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>TypedRuleSetObjects of class Administrator.</summary>
	public class Administrators : __TypedRuleSetObjectList<Administrator>
	{
		internal Administrators(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<Administrator> enumerator)
			: base(typedRuleSet, enumerator)
		{}
		
		internal Administrators(TypedRuleSet typedRuleSet, List<Administrator> enumerator)
			: base(typedRuleSet, enumerator)
		{}
		
		public Root Root
		{
			get
			{
				return typedRuleSet.Root;
			}
		}
		public List<string> Names
		{
			get
			{
				// Builds a fresh list on each read, with one name per item in enumeration order,
				// so an empty collection gives an empty list.
				List<string> result = new List<string>();
				foreach(Administrator ring in this)
				{
					result.Add(ring.Name);
				}
				return result;
			}
		}
		public Administrators SortByName()
		{
			// String.Compare is culture-sensitive and orders null names before non-null ones. The
			// cast requires base.Sort to return an Administrators instance, or an
			// InvalidCastException is thrown.
			return (Administrators) base.Sort(delegate(Administrator administrator1, Administrator administrator2)
				{
					return String.Compare(administrator1.Name, administrator2.Name);
				});
		}
		public Configs Configs
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<Config> result = new Norrizo.Tools.Common.UniqueLinkedList<Config>();
				foreach(Administrator ring in this)
				{
					// An administrator with no config child node is skipped, so the result can
					// hold fewer entries than this list.
					HeapNode tempRing = ring.Node.Child(typedRuleSet.Structure.Config);
					if(tempRing != null)
					{
						result.Add(Config.New(typedRuleSet, tempRing));
					}
				}
				return new Configs(typedRuleSet, result);
			}
		}
		public Roles Roles
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<Role> result = new Norrizo.Tools.Common.UniqueLinkedList<Role>();
				foreach(Administrator ring in this)
				{
					HeapNode tempRing = ring.Node.Child(typedRuleSet.Structure.Role);
					if(tempRing != null)
					{
						result.Add(Role.New(typedRuleSet, tempRing));
					}
				}
				return new Roles(typedRuleSet, result);
			}
		}
	}
}
