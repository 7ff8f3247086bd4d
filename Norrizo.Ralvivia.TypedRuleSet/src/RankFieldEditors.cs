/*
 * Wraps RankFieldEditor items of one TypedRuleSet, exposing the rule set's Root, the items' codes
 * as a list, and a sort by code.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
#pragma warning disable 108
	public class RankFieldEditors : __TypedRuleSetObjectList<RankFieldEditor>
	{
		// generic constructor

		internal RankFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<RankFieldEditor> enumerator) : base(typedRuleSet, enumerator) {}
		internal RankFieldEditors(TypedRuleSet typedRuleSet, List<RankFieldEditor> enumerator) : base(typedRuleSet, enumerator) {}

		/// <summary>
		/// Comes from the rule set rather than any item, so it does not depend on which items the
		/// list holds.
		/// </summary>
		public Root Root { get { return typedRuleSet.Root; } }

		public List<string> Codes
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (RankFieldEditor obj in this)
				{
					ret.Add(obj.Code);
				}
				return ret;
			}
		}

		public RankFieldEditors SortByCode()
		{
			return (RankFieldEditors)Sort
			(
				delegate(RankFieldEditor rankFieldEditor1, RankFieldEditor rankFieldEditor2)
				{
					// Culture-aware comparison; a null Code sorts before any non-null one.
					return string.Compare(rankFieldEditor1.Code, rankFieldEditor2.Code);
				} 
			);
		}
	}
}
