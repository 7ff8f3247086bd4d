/*
 * Typed list of FieldEditor objects in a TypedRuleSet. It exposes the rule set's Root, each
 * editor's Code in list order, and an ascending sort by Code.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class FieldEditors : __TypedRuleSetObjectList<FieldEditor>
	{
		internal FieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<FieldEditor> enumerator) :
			base(typedRuleSet, enumerator) { }

		internal FieldEditors(TypedRuleSet typedRuleSet, List<FieldEditor> enumerator) :
			base(typedRuleSet, enumerator) { }

		/// <summary>
		/// Root comes from the shared typedRuleSet, so it is the same whatever editors the list
		/// holds, even when the list is empty.
		/// </summary>
		public Root Root { get { return typedRuleSet.Root; } }

		public System.Collections.Generic.List<string> Codes
		{
			get
			{
				var strs = new System.Collections.Generic.List<string>();
				foreach (var fieldEditor in this) { strs.Add(fieldEditor.Code); }
				return strs;
			}
		}

		public FieldEditors SortByCode()
		{
			return (FieldEditors)Sort((fieldEditor1, fieldEditor2) =>
			{
				return string.Compare(fieldEditor1.Code, fieldEditor2.Code);
			});
		}

	}
}
