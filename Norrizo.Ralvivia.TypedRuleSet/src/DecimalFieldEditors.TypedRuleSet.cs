/*
 * Wraps a list of DecimalFieldEditor items tied to one TypedRuleSet. Root is passed through from
 * that rule set, Codes reads each editor's Code into a new list, and SortByCode orders the editors
 * by that same value.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
#pragma warning disable 649
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class DecimalFieldEditors : __TypedRuleSetObjectList<DecimalFieldEditor>
	{
		internal DecimalFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<DecimalFieldEditor> enumerator)
			:
			base(typedRuleSet, enumerator)
		{
		}
		internal DecimalFieldEditors(TypedRuleSet typedRuleSet, List<DecimalFieldEditor> enumerator)
			:
			base(typedRuleSet, enumerator)
		{
		}
		public Root Root
		{
			get
			{
				return typedRuleSet.Root;
			}
		}
		public List<string> Codes
		{
			get
			{
				List<string> result=new List<string>();
				foreach (DecimalFieldEditor element in this)
				{
					result.Add(element.Code);
				}
				return result;
			}
		}
		public DecimalFieldEditors SortByCode()
		{
			// The comparison is culture-sensitive and puts null Codes first; the cast through
			// object converts the base Sort result back to this collection type.
			return (DecimalFieldEditors)(object)Sort(new Comparison<DecimalFieldEditor>((first,second)=>String.Compare(first.Code,second.Code)));
		}
	}
	
}
