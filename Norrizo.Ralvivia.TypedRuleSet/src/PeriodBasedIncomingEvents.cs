/*
 * A typed collection of PeriodBasedIncomingEvent items tied to one TypedRuleSet, which every
 * member reads through the inherited typedRuleSet field. For each attribute (Name, Period,
 * StartsOn, EndsOn, Description) it offers a projection getter that copies that value from each
 * item, in list order, into a new list, plus a sort method built on the base Sort. For every
 * attribute except Name it also has a bulk setter that writes one value into every item inside a
 * TypedRuleSetBuffer scope. The IncomingEvents getter follows each item's node to an IncomingEvent
 * child and wraps the children it finds in a new collection.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class PeriodBasedIncomingEvents : __TypedRuleSetObjectList<PeriodBasedIncomingEvent>
	{
	#region constructors
		
		/// <summary>
		/// Both constructors are internal and only forward their item source, a UniqueLinkedList or
		/// a plain List, to the base class.
		/// </summary>
		internal PeriodBasedIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<PeriodBasedIncomingEvent> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		internal PeriodBasedIncomingEvents(TypedRuleSet typedRuleSet, List<PeriodBasedIncomingEvent> enumerator) : base(typedRuleSet, enumerator)
		{
		}
		
	#endregion
		
	#region relationships
	
		/// <summary>
		/// Comes from the shared rule set, not from any item, so it is the same for every list
		/// built on that rule set, including an empty one.
		/// </summary>
		public Root Root
		{
			get {
				return typedRuleSet.Root;
			}
		}
		
	#endregion
		
	#region attributes		
		#region name
		
		public List<string> Names
		{
			get {
				List<string> names = new List<string>();
				
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					names.Add(periodBasedIncomingEvent.Name);
				}
				
				return names;
			}
		}
		
		/// <summary>
		/// The base Sort result is cast back to this type; String.Compare orders a null name before
		/// any non-null name.
		/// </summary>
		public PeriodBasedIncomingEvents SortByName()
		{
			return (PeriodBasedIncomingEvents) Sort(delegate(PeriodBasedIncomingEvent periodBasedIncomingEvent1, PeriodBasedIncomingEvent periodBasedIncomingEvent2) { return String.Compare(periodBasedIncomingEvent1.Name, periodBasedIncomingEvent2.Name);});
		}

		#endregion
		#region period
		
		public List<double> Periods
		{
			get {
				List<double> periods = new List<double>();
				
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					periods.Add(periodBasedIncomingEvent.Period);
				}
				
				return periods;
			}
		}
		
		/// <summary>
		/// Every assignment runs inside one buffer and Send is called once after the loop; if a
		/// setter throws partway, Send is skipped but the using block still disposes the buffer.
		/// </summary>
		public void SetPeriodAcrossList(double value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					periodBasedIncomingEvent.Period = value;
				}
				
				buffer.Send();
			}
		}
		
		public PeriodBasedIncomingEvents SortByPeriod()
		{
			// double.CompareTo puts NaN before every other value, so items with a NaN period come
			// first.
			return (PeriodBasedIncomingEvents) Sort(delegate(PeriodBasedIncomingEvent periodBasedIncomingEvent1, PeriodBasedIncomingEvent periodBasedIncomingEvent2) { return periodBasedIncomingEvent1.Period.CompareTo(periodBasedIncomingEvent2.Period);});
		}

		#endregion
		#region startsOn
		
		public List<DateTime?> StartsOns
		{
			get {
				List<DateTime?> startsOns = new List<DateTime?>();
				
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					startsOns.Add(periodBasedIncomingEvent.StartsOn);
				}
				
				return startsOns;
			}
		}
		
		public void SetStartsOnAcrossList(DateTime? value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					periodBasedIncomingEvent.StartsOn = value;
				}
				
				buffer.Send();
			}
		}
		
		public PeriodBasedIncomingEvents SortByStartsOn()
		{
			// Equal values, including two nulls, give 0; a null date sorts before any set date;
			// otherwise the later date gives 1. For dates null, day 5 and day 2 the order becomes
			// null, day 2, day 5.
			return (PeriodBasedIncomingEvents) Sort(delegate(PeriodBasedIncomingEvent periodBasedIncomingEvent1, PeriodBasedIncomingEvent periodBasedIncomingEvent2) { return periodBasedIncomingEvent1.StartsOn == periodBasedIncomingEvent2.StartsOn ? 0 : periodBasedIncomingEvent1.StartsOn == null ? -1 : periodBasedIncomingEvent2.StartsOn == null ? 1 : periodBasedIncomingEvent1.StartsOn.Value > periodBasedIncomingEvent2.StartsOn.Value ? 1 : -1;});
		}

		#endregion
		#region endsOn
		
		public List<DateTime?> EndsOns
		{
			get {
				List<DateTime?> endsOns = new List<DateTime?>();
				
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					endsOns.Add(periodBasedIncomingEvent.EndsOn);
				}
				
				return endsOns;
			}
		}
		
		public void SetEndsOnAcrossList(DateTime? value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					periodBasedIncomingEvent.EndsOn = value;
				}
				
				buffer.Send();
			}
		}
		
		public PeriodBasedIncomingEvents SortByEndsOn()
		{
			// Same ordering as SortByStartsOn: nulls first, then EndsOn dates in ascending order.
			return (PeriodBasedIncomingEvents) Sort(delegate(PeriodBasedIncomingEvent periodBasedIncomingEvent1, PeriodBasedIncomingEvent periodBasedIncomingEvent2) { return periodBasedIncomingEvent1.EndsOn == periodBasedIncomingEvent2.EndsOn ? 0 : periodBasedIncomingEvent1.EndsOn == null ? -1 : periodBasedIncomingEvent2.EndsOn == null ? 1 : periodBasedIncomingEvent1.EndsOn.Value > periodBasedIncomingEvent2.EndsOn.Value ? 1 : -1;});
		}

		#endregion
		#region description
		
		public List<string> Descriptions
		{
			get {
				List<string> descriptions = new List<string>();
				
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					descriptions.Add(periodBasedIncomingEvent.Description);
				}
				
				return descriptions;
			}
		}
		
		/// <summary>
		/// Same pattern as the other bulk setters, so one Send covers every description change;
		/// passing null writes null into each item.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					periodBasedIncomingEvent.Description = value;
				}
				
				buffer.Send();
			}
		}
		
		public PeriodBasedIncomingEvents SortByDescription()
		{
			return (PeriodBasedIncomingEvents) Sort(delegate(PeriodBasedIncomingEvent periodBasedIncomingEvent1, PeriodBasedIncomingEvent periodBasedIncomingEvent2) { return String.Compare(periodBasedIncomingEvent1.Description, periodBasedIncomingEvent2.Description);});
		}

		#endregion
	#endregion
	#region relationships	
		
		/// <summary>
		/// Items whose node has no child for the IncomingEvent structure entry are skipped, so the
		/// result can be shorter than this list, or empty.
		/// </summary>
		public IncomingEvents IncomingEvents
		{
			get {
				UniqueLinkedList<IncomingEvent> incomingEvents = new UniqueLinkedList<IncomingEvent>();
				
				foreach (PeriodBasedIncomingEvent periodBasedIncomingEvent in this)
				{
					// The child is looked up through the structure entry of the shared rule set,
					// so every item is searched with the same entry.
					HeapNode node = periodBasedIncomingEvent.Node.Child(typedRuleSet.Structure.IncomingEvent);
					
					if (node != null)
					{
						incomingEvents.Add(IncomingEvent.New(typedRuleSet, node));
					}
				}
				
				return new IncomingEvents(typedRuleSet, incomingEvents);
			}
		}
	#endregion
	}
}
