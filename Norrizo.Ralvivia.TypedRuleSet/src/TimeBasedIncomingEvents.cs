/*
 * Groups the TimeBasedIncomingEvent objects of one TypedRuleSet and works across them as a set. It
 * reads their names and descriptions as parallel lists, sorts by either field, writes one
 * description to every item inside a single TypedRuleSetBuffer, and collects the IncomingEvent
 * linked under each item's node. Every derived list and new IncomingEvent wrapper is built with
 * the typedRuleSet field inherited from the base class.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class TimeBasedIncomingEvents : __TypedRuleSetObjectList<TimeBasedIncomingEvent>
	{
		#region Static members
		private static Comparison<TimeBasedIncomingEvent> __NameComparison1 = delegate(TimeBasedIncomingEvent timeBasedIncomingEvent1, TimeBasedIncomingEvent timeBasedIncomingEvent2)
		{
			return
				String.Compare(
					timeBasedIncomingEvent1.Name,
					timeBasedIncomingEvent2.Name);
		};
		private static Comparison<TimeBasedIncomingEvent> __DescriptionComparison1 = delegate(TimeBasedIncomingEvent timeBasedIncomingEvent1, TimeBasedIncomingEvent timeBasedIncomingEvent2)
		{
			return
				String.Compare(
					timeBasedIncomingEvent1.Description,
					timeBasedIncomingEvent2.Description);
		};
		#endregion
		internal TimeBasedIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<TimeBasedIncomingEvent> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal TimeBasedIncomingEvents(TypedRuleSet typedRuleSet, List<TimeBasedIncomingEvent> enumerator)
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
		public List<string> Names
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (TimeBasedIncomingEvent TimeBasedIncomingEvent in this)
				{
					derivativeEnumerator.Add(TimeBasedIncomingEvent.Name);
				}
				return
					derivativeEnumerator;
			}
		}
		public TimeBasedIncomingEvents SortByName()
		{
			return (TimeBasedIncomingEvents)Sort(__NameComparison1);
		}
		public List<string> Descriptions
		{
			get
			{
				List<string>
					derivativeEnumerator = new List<string>();
				foreach (TimeBasedIncomingEvent TimeBasedIncomingEvent in this)
				{
					derivativeEnumerator.Add(TimeBasedIncomingEvent.Description);
				}
				return
					derivativeEnumerator;
			}
		}
		/// <summary>
		/// All assignments happen inside one buffer, and Send runs only after the loop finishes; if
		/// a setter throws, Send is skipped while the using block still disposes the buffer.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (TimeBasedIncomingEvent TimeBasedIncomingEvent in this)
				{
					TimeBasedIncomingEvent.Description = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public TimeBasedIncomingEvents SortByDescription()
		{
			return (TimeBasedIncomingEvents)Sort(__DescriptionComparison1);
		}
		/// <summary>
		/// Looks up each item's child node of the IncomingEvent structure type and wraps only those
		/// found, so items without one are skipped and the result can be shorter than this list;
		/// e.g. three events where one lacks the child give two entries.
		/// </summary>
		public IncomingEvents IncomingEvents
		{
			get
			{
				UniqueLinkedList<IncomingEvent>
					derivativeEnumerator = new UniqueLinkedList<IncomingEvent>();
				foreach (TimeBasedIncomingEvent TimeBasedIncomingEvent in this)
				{
					HeapNode incomingEventNode =
						TimeBasedIncomingEvent.Node.Child(
							typedRuleSet.Structure.IncomingEvent);
					if (incomingEventNode != null)
					{
						derivativeEnumerator.Add(IncomingEvent.New(typedRuleSet, incomingEventNode));
					}
				}
				return
					new IncomingEvents(
						typedRuleSet,
						derivativeEnumerator);
			}
		}
	}
}
