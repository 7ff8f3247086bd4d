/*
 * Wraps a list of IconFieldEditor objects tied to one TypedRuleSet, with a Codes column view, a
 * sort by Code and access to the rule set's Root.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class IconFieldEditors : __TypedRuleSetObjectList<IconFieldEditor>
	{
		internal IconFieldEditors(
			TypedRuleSet typedRuleSet,
			UniqueLinkedList<IconFieldEditor> enumerator) : base(typedRuleSet, enumerator) { }
		internal IconFieldEditors(
			TypedRuleSet typedRuleSet,
			List<IconFieldEditor> enumerator) : base(typedRuleSet, enumerator) { }

		public Root Root
		{
			// Returns the rule set's Root regardless of which editors the list holds, even when it
			// is empty.
			get
			{
				return this.typedRuleSet.Root;
			}
		}
		
		public List<string> Codes
		{
			get
			{
				List<string> list = new List<string>();
				foreach( IconFieldEditor iconFieldEditor in this )
				{
					list.Add( iconFieldEditor.Code );
				}
				return list;
			}
		}
		public IconFieldEditors SortByCode()
		{
			// Culture-sensitive string.Compare places editors with a null Code first.
			return (IconFieldEditors) this.Sort(
				delegate( IconFieldEditor iconFieldEditor1, IconFieldEditor iconFieldEditor2 )
				{
					return string.Compare( iconFieldEditor1.Code, iconFieldEditor2.Code );
				});
		}
	}
}
