/*
 * Wraps a list of DateTimeTreeKindAccuracy items tied to one TypedRuleSet. It reads Name,
 * Description and Rank out into new lists, and it sorts by Name or Description through the base
 * Sort. It can also set one Description or Rank on every element. Each bulk setter makes its
 * writes inside a TypedRuleSetBuffer scope and calls Send after the last element.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
#pragma warning disable 649
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class DateTimeTreeKindAccuracies : __TypedRuleSetObjectList<DateTimeTreeKindAccuracy>
	{
		internal DateTimeTreeKindAccuracies(TypedRuleSet typedRuleSet, UniqueLinkedList<DateTimeTreeKindAccuracy> enumerator)
			:
			base(typedRuleSet, enumerator)
		{
		}
		internal DateTimeTreeKindAccuracies(TypedRuleSet typedRuleSet, List<DateTimeTreeKindAccuracy> enumerator)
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
		public List<string> Names
		{
			get
			{
				List<string> result=new List<string>();
				foreach (DateTimeTreeKindAccuracy element in this)
				{
					result.Add(element.Name);
				}
				return result;
			}
		}
		public DateTimeTreeKindAccuracies SortByName()
		{
			// String.Compare here is culture-sensitive, and a null Name sorts before any non-null
			// one. The result goes through object because Sort's declared return type is not this
			// class.
			return (DateTimeTreeKindAccuracies)(object)Sort(new Comparison<DateTimeTreeKindAccuracy>((first,second)=>String.Compare(first.Name,second.Name)));
		}
		public List<string> Descriptions
		{
			get
			{
				List<string> result=new List<string>();
				foreach (DateTimeTreeKindAccuracy element in this)
				{
					result.Add(element.Description);
				}
				return result;
			}
		}
		public void SetDescriptionAcrossList(string value)
		{
			// Send is only reached if every assignment succeeds; if one throws, the using block
			// still disposes the buffer, but without sending it.
			using(TypedRuleSetBuffer buffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (DateTimeTreeKindAccuracy element in this)
				{
					element.Description=value;
				}
				buffer.Send();
			}
		}
		public DateTimeTreeKindAccuracies SortByDescription()
		{
			// Same ordering rule as SortByName, but on Description: culture-sensitive, with nulls
			// first.
			return (DateTimeTreeKindAccuracies)(object)Sort(new Comparison<DateTimeTreeKindAccuracy>((first,second)=>String.Compare(first.Description,second.Description)));
		}
		public List<int> Ranks
		{
			get
			{
				List<int> result=new List<int>();
				foreach (DateTimeTreeKindAccuracy element in this)
				{
					result.Add(element.Rank);
				}
				return result;
			}
		}
		/// <summary>
		/// The same buffered pattern as SetDescriptionAcrossList, applied to Rank.
		/// </summary>
		public void SetRankAcrossList(int value)
		{
			using(TypedRuleSetBuffer buffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (DateTimeTreeKindAccuracy element in this)
				{
					element.Rank=value;
				}
				buffer.Send();
			}
		}
	}
	
}
