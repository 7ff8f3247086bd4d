/*
 * Wraps a list of AppliArchitect items bound to one TypedRuleSet and derives views from it: the
 * names, a copy sorted by name, each member's Config, and each member's Role child node wrapped as
 * a Role. Every derived collection is rebuilt on each read by walking the list in enumeration
 * order, so it reflects the items at that moment.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
public class AppliArchitects : __TypedRuleSetObjectList<AppliArchitect>
{
	internal AppliArchitects(TypedRuleSet typedRuleSet, UniqueLinkedList<AppliArchitect> enumerator)
		: base(typedRuleSet, enumerator)
	{
	}
	internal AppliArchitects(TypedRuleSet typedRuleSet, List<AppliArchitect> enumerator)
		: base(typedRuleSet, enumerator)
	{
	}

	// Access to global root
	public Root Root
	{
		get
		{
			return typedRuleSet.Root;
		}
	}

	/// <summary>
	/// Repeated names are kept, and an empty list gives an empty result.
	/// </summary>
	public List<string> Names
	{
		get
		{
			List<string> names = new List<string>();
			foreach (AppliArchitect appliArchitect in this)
			{
				names.Add(appliArchitect.Name);
			}
			return names;
		}
	}

	/// <summary>
	/// Sort list
	/// </summary>
	public AppliArchitects SortByName()
	{
		return (AppliArchitects)Sort(delegate(AppliArchitect appliArchitect1, AppliArchitect appliArchitect2)
		{
			int value = String.Compare(appliArchitect1.Name, appliArchitect2.Name);
			return value;
		}
		);
	}

	public Configs Configs
	{
		get
		{
			UniqueLinkedList<Config> list = new UniqueLinkedList<Config>();
			Config targetNode;
			foreach (AppliArchitect appliArchitect in this)
			{
				targetNode = appliArchitect.Config;
				list.Add(targetNode);
			}
			return new Configs(typedRuleSet, list);
		}
	}

	public Roles Roles
	{
		get
		{
			UniqueLinkedList<Role> list = new UniqueLinkedList<Role>();
			HeapNode targetNode;
			foreach (AppliArchitect appliArchitect in this)
			{
				// Members without a Role child are skipped, so three architects with one of them
				// lacking the child yield two roles.
				targetNode = appliArchitect.Node.Child(typedRuleSet.Structure.Role);
				if (targetNode != null)
				{
					list.Add(Role.New(typedRuleSet, targetNode));
				}
			}
			return new Roles(typedRuleSet, list);
		}
	}
}
}
