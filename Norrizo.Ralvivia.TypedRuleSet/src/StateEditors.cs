/*
 * Wraps a list of StateEditor objects that belong to one TypedRuleSet. On top of the shared base
 * list it adds a projection to each item's Code and a sort by Code.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class StateEditors : __TypedRuleSetObjectList<StateEditor>
	{
		#region Static members
		/// <summary>
		/// Orders by Code with String.Compare, which is culture-sensitive and places a null Code
		/// before any non-null one; e.g. codes "b", null, "a" sort as null, "a", "b".
		/// </summary>
		private static Comparison<StateEditor> __CodeComparison1 = delegate(StateEditor stateEditor1, StateEditor stateEditor2)
		{
			return
				String.Compare(
					stateEditor1.Code,
					stateEditor2.Code);
		};
		#endregion
		internal StateEditors(TypedRuleSet typedRuleSet, UniqueLinkedList<StateEditor> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal StateEditors(TypedRuleSet typedRuleSet, List<StateEditor> enumerator)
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
		public List<string> Codes
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (StateEditor StateEditor in this)
				{
					derivativeEnumerator.Add(StateEditor.Code);
				}
				return
					derivativeEnumerator;
			}
		}
		public StateEditors SortByCode()
		{
			return (StateEditors)Sort(__CodeComparison1);
		}
	}
}
