/*
 * Holds the StringFieldEditor objects of one TypedRuleSet and offers the list of their codes plus
 * an ordering by code through the base Sort.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class StringFieldEditors : __TypedRuleSetObjectList<StringFieldEditor>
	{
		#region Static members
		private static Comparison<StringFieldEditor> __CodeComparison1 = delegate(StringFieldEditor stringFieldEditor1, StringFieldEditor stringFieldEditor2)
		{
			return
				String.Compare(
					stringFieldEditor1.Code,
					stringFieldEditor2.Code);
		};
		#endregion
		internal StringFieldEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<StringFieldEditor> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal StringFieldEditors(TypedRuleSet typedRuleSet, List<StringFieldEditor> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		public Root Root
		{
			get
			{
				return
					typedRuleSet.Root;
			}
		}
		/// <summary>
		/// Builds a fresh list on each read, one entry per item in enumeration order, so repeated
		/// and null codes are kept and an empty collection gives an empty list.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (StringFieldEditor StringFieldEditor in this)
				{
					derivativeEnumerator.Add(StringFieldEditor.Code);
				}
				return
					derivativeEnumerator;
			}
		}
		/// <summary>
		/// The cast requires the base Sort to return an instance of this class; otherwise it throws
		/// InvalidCastException.
		/// </summary>
		public StringFieldEditors SortByCode()
		{
			return (StringFieldEditors)Sort(__CodeComparison1);
		}
	}
}
