/*
 * Wraps the BoolFieldEditor items of one TypedRuleSet. It exposes the rule set's Root, each item's
 * Code in list order, and a copy sorted by Code through the base Sort.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
//AutoCodeStart:Usings;End

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class BoolFieldEditors : __TypedRuleSetObjectList<BoolFieldEditor>
	{
		//AutoCodeStart:Painters;End
		//AutoCodeStart:Comparators;End
		
		internal BoolFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<BoolFieldEditor> enumerator) : base(typedRuleSet, enumerator)
		{
			
		}
		
		internal BoolFieldEditors(TypedRuleSet typedRuleSet, List<BoolFieldEditor> enumerator) : base(typedRuleSet, enumerator)
		{
			
		}
		
		#region "Properties retrieving Master and Masters"
		
		//AutoCodeStart:Masters;End

		public Root Root
		{
			// Taken from the rule set rather than from any item, so it is returned even when the
			// list is empty.
			get
			{
				return typedRuleSet.Root;
			}
		}

		#endregion

		#region "Properties retrieving normal types"

		//AutoCodeStart:PropertyNative;End
		
		public List<string> Codes
		{
			get
			{
				List<string> code = new List<string>();
				
				foreach(BoolFieldEditor item in this)
				{
					code.Add(item.Code);
				}
				
				return code;
			}
		}
		
		public BoolFieldEditors SortByCode()
		{
			// String.Compare orders codes culture-sensitively and ranks a null Code before any
			// non-null one.
			return (BoolFieldEditors)base.Sort(delegate(BoolFieldEditor boolFieldEditor1, BoolFieldEditor boolFieldEditor2)
				{ return String.Compare(boolFieldEditor1.Code, boolFieldEditor2.Code); });
		}

		#endregion
	}
}
